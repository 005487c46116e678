/*
 * These tests check single scripts on bare GameObjects, with no scene built: a tile's trap flag, a
 * label's height, the level lookup, and tweens driven through PlayerLoop.Run. Parallel runs are
 * turned off for the whole assembly, so PlayerLoop's static Start and coroutine lists are never
 * used by two tests at once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The rules that need no scene, each through the scripts on an object of its own.
/// </summary>
public class RulesTests
{
    [Fact]
    public void InitXianjing_OneAlwaysSetsATrap_ZeroNever()
    {
        GameObject tile = new GameObject("t0");
        Title title = tile.AddComponent<Title>();
        // Repeated fifty times, so each value must give its result on every call and not just
        // once.
        for (int i = 0; i < 50; i++)
        {
            title.InitXianjing(1);
            Assert.True(title.IsXianjing);
            title.InitXianjing(0);
            Assert.False(title.IsXianjing);
        }
    }

    [Fact]
    public void Textalen_HeightCountsRowsOfThirteenAtTheFontSize()
    {
        GameObject label = new GameObject("AutoText");
        label.AddComponent<Text>().fontSize = 20;
        textalen autoText = label.AddComponent<textalen>();
        // 26 characters fill exactly two rows of thirteen, and at font size 20 the expected height
        // is 100.
        autoText.SetText(new string('a', 26));
        Assert.Equal(100, label.GetComponent<RectTransform>().sizeDelta.y);
    }

    [Fact]
    public void StaticData_FindsEachLevelUnderItsNumber()
    {
        GameObject controller = new GameObject("GameController");
        StaticData data = controller.AddComponent<StaticData>();
        for (int level = 1; level <= 20; level++)
            Assert.Equal(level, data.GetLevelMessage(level).level);
        // Level 21 lies past the twenty levels, so the lookup must throw instead of returning a
        // default.
        Assert.Throws<KeyNotFoundException>(() => data.GetLevelMessage(21));
    }

    [Fact]
    public void MyTween_ReachesItsTargets()
    {
        GameObject root = new GameObject("root");
        MyTween tween = root.AddComponent<MyTween>();
        GameObject moved = new GameObject("moved");
        GameObject scaled = new GameObject("scaled");
        GameObject parent = new GameObject("parent");
        GameObject child = new GameObject("child");
        // The root stays at the origin, so SetParent keeps these local positions as world
        // positions: the parent is at (100, -50, 0).
        parent.transform.localPosition = new Vector3(100, -50, 0);
        child.transform.localPosition = new Vector3(30, 40, 0);
        foreach (GameObject item in new[] { moved, scaled, parent, child })
            item.transform.SetParent(root.transform);

        tween.LocalMoveTo(moved, new Vector3(60, 80, 0), 200);
        tween.ScaleTo(scaled, 2, 4);
        tween.LocalMoveEndSetParent(child, 200, parent.transform);
        // Three seconds is 150 frames at 0.02 s each, which gives all three tweens time to finish.
        PlayerLoop.Run(3);

        // Vector3's == counts vectors within 1e-5 as equal, so small float drift from stepping
        // still passes.
        Assert.True(moved.transform.localPosition == new Vector3(60, 80, 0));
        Assert.True(scaled.transform.localScale == new Vector3(2, 2, 2));
        Assert.Same(parent.transform, child.transform.parent);
        // The child ends at the parent's world position, (100, -50, 0), which is local (0, 0, 0)
        // under its new parent.
        Assert.True(child.transform.position == parent.transform.position);
        // Deactivating the root makes StopInactive end the coroutines of the behaviours under it,
        // so none carry into later PlayerLoop.Run calls.
        root.SetActive(false);
    }
}
