/*
 * Drives the game scene end to end with xUnit. Each test builds a fresh scene, advances frames
 * with PlayerLoop.Run and presses buttons by name through Scene.Click. It then checks which
 * objects are active, which texts and sprite names they hold, what PlayerPrefs stores and what was
 * written to the console. The constructor clears saved prefs and redirects Console.Out into a
 * buffer; Dispose puts it back and deactivates the canvas. Helpers build on each other:
 * StartLevel1 calls StartToMenu, which calls Start. The code treats a tile index minus 9 as the
 * tile one row above the player.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job, each on a scene of its own, driven as the example does: through Scene.Click and
/// PlayerLoop.Run, reading what is shown, saved and printed.
/// </summary>
public class SceneTests : IDisposable
{
    /// <summary>
    /// Collects everything written to Console during a test; Printed reads and empties it.
    /// </summary>
    private readonly StringWriter printed = new StringWriter();
    /// <summary>
    /// Field initializers run before the constructor body, so this holds the writer from before the
    /// redirect and Dispose can restore it.
    /// </summary>
    private readonly TextWriter console = Console.Out;
    /// <summary>
    /// Stays null until Start runs, which is why Dispose checks it.
    /// </summary>
    private Transform canvas;

    public SceneTests()
    {
        // Clearing saved prefs first means every test starts with default sound, music and
        // progress, so only level 1 is unlocked.
        PlayerPrefs.DeleteAll();
        Console.SetOut(printed);
    }

    public void Dispose()
    {
        // Hides this test's scene so its objects are no longer active in the hierarchy after the
        // test.
        if (canvas != null)
            canvas.gameObject.SetActive(false);
        Console.SetOut(console);
    }

    /// <summary>
    /// Builds the scene and runs its first frame: the loading screen.
    /// </summary>
    private void Start()
    {
        canvas = Scene.Build().transform;
        PlayerLoop.Run(0);
    }

    private void StartToMenu()
    {
        Start();
        // Ten more frames get past the loading screen, which the first test shows is still up
        // after Run(0).
        PlayerLoop.Run(10);
    }

    private void StartLevel1()
    {
        StartToMenu();
        Click("Btn_Play");
        Click("1");
        Click("Btn_StartGame");
    }

    private void Click(string name)
    {
        // Scene.Click returns false for a button that can't be pressed, as the checks on a
        // non-interactable Btn_StartGame show; the name becomes the failure message. One frame
        // then lets the click's effects appear.
        Assert.True(Scene.Click(name), name);
        PlayerLoop.Run(1);
    }

    private bool Shown(string path)
    {
        // activeInHierarchy is false when any parent is inactive, so a dialog under a hidden
        // parent counts as hidden. A wrong path makes Find return null and throws here instead of
        // failing the assert.
        return canvas.Find(path).gameObject.activeInHierarchy;
    }

    private string TextOf(string path)
    {
        return canvas.Find(path).GetComponent<Text>().text;
    }

    private string SpriteOf(string path)
    {
        return canvas.Find(path).GetComponent<Image>().sprite.name;
    }

    /// <summary>
    /// Takes what was printed since the last call.
    /// </summary>
    private string Printed()
    {
        string text = printed.ToString();
        // Clearing after reading makes each call return only new output, so a test can isolate one
        // click's prints by discarding earlier ones first.
        printed.GetStringBuilder().Clear();
        return text;
    }

    private Button[] Tiles()
    {
        return canvas.Find("Game").GetComponent<Game>().allTiles;
    }

    private int TileIndexAt(string path)
    {
        // Matches a tile to the object at path by world position, using Unity's approximate
        // Vector3 equality; yields -1 if no tile sits there.
        return Array.FindIndex(Tiles(), tile => tile.transform.position == canvas.Find(path).position);
    }

    /// <summary>
    /// Sets the traps of the level: the tile given has one, no other has.
    /// </summary>
    private void SetTraps(int trapTile)
    {
        Button[] tiles = Tiles();
        // A trapTile of -1 equals no index, so it clears every trap.
        for (int i = 0; i < tiles.Length; i++)
            tiles[i].GetComponent<Title>().IsXianjing = i == trapTile;
    }

    private void StepOntoTrap()
    {
        // For example, a player on tile 67 gives 58, the tile one row up.
        int above = TileIndexAt("Game/player") - 9;
        SetTraps(above);
        // Tile buttons are clicked by the name "t" plus their index.
        Click("t" + above);
    }

    /// <summary>
    /// Walks over tiles without traps, each step to the neighbour nearest the target, until the win
    /// dialog opens.
    /// </summary>
    private void WalkToTarget()
    {
        SetTraps(-1);
        Vector3 target = canvas.Find("Game/target").position;
        // The ten-step cap ends the loop even if the win dialog never opens; the assert after the
        // loop then fails.
        for (int step = 0; step < 10 && !Shown("DialogManager/win"); step++)
        {
            Vector3 player = canvas.Find("Game/player").position;
            Button next = null;
            foreach (Button tile in Tiles())
            {
                float distance = Vector3.Distance(tile.transform.position, player);
                // A distance above 0 skips the player's own tile, and below 80 keeps only nearby
                // tiles. Among these it keeps the one closest to the target. If none qualify, next
                // stays null and the click throws.
                if (distance > 0 && distance < 80 && (next == null || Vector3.Distance(tile.transform.position, target) < Vector3.Distance(next.transform.position, target)))
                    next = tile;
            }
            Click(next.name);
        }
        Assert.True(Shown("DialogManager/win"));
    }

    [Fact]
    public void Start_ShowsTheLoadingScreen_ThenTheMainMenuWithItsMusic()
    {
        Start();
        Assert.True(Shown("Loading"));
        Assert.False(Shown("Menu"));
        PlayerLoop.Run(10);
        Assert.False(Shown("Loading"));
        Assert.True(Shown("Menu"));
        Assert.Contains("[audio] play menu", Printed());
    }

    [Fact]
    public void MainMenu_PlayOpensTheLevelSelect_BackShowsTheLoadingScreen()
    {
        StartToMenu();
        Click("Btn_Play");
        Assert.True(Shown("SelectLevel"));
        Assert.False(Shown("Menu"));
        Click("Back");
        Click("Btn_back");
        Assert.True(Shown("Loading"));
        Assert.False(Shown("Menu"));
        PlayerLoop.Run(10);
        Assert.True(Shown("Menu"));
    }

    [Fact]
    public void Sound_TurnsOffAndBackOn()
    {
        StartToMenu();
        Click("Btn_Sound");
        // A default of 1 proves the 0 was actually stored.
        Assert.Equal(0, PlayerPrefs.GetInt("sound", 1));
        Assert.Equal("sound_off", SpriteOf("Menu/Btn_Sound"));
        Printed();
        Click("Btn_Sound");
        // Only the second click's output is left after the Printed call above, so this checks that
        // turning sound on plays no one-shot.
        Assert.DoesNotContain("one shot", Printed());
        // A default of 0 proves the 1 was actually stored.
        Assert.Equal(1, PlayerPrefs.GetInt("sound", 0));
        Assert.Equal("sound_on", SpriteOf("Menu/Btn_Sound"));
    }

    [Fact]
    public void Music_SavedOff_TurnsOnWithTheMenuTrack_AndOffAgain()
    {
        // Saved before the scene is built, so startup reads music as off and plays nothing.
        PlayerPrefs.SetInt("music", 0);
        StartToMenu();
        Assert.DoesNotContain("[audio] play", Printed());
        Assert.Equal("music_off", SpriteOf("Menu/Btn_Music"));
        Click("Btn_Music");
        Assert.Equal(1, PlayerPrefs.GetInt("music", 0));
        Assert.Equal("music_on", SpriteOf("Menu/Btn_Music"));
        Assert.Contains("[audio] play menu", Printed());
        Click("Btn_Music");
        Assert.Equal(0, PlayerPrefs.GetInt("music", 1));
        Assert.Contains("[audio] stop menu", Printed());
    }

    [Fact]
    public void LevelSelect_LocksLevelsAboveProgress_AndItsDialogShowsTheLevel()
    {
        StartToMenu();
        Click("Btn_Play");
        Assert.Equal("unlocked", SpriteOf("SelectLevel/1"));
        // With progress cleared, every level from 2 to 20 shows the locked sprite.
        for (int level = 2; level <= 20; level++)
            Assert.Equal("locked", SpriteOf("SelectLevel/" + level));

        Click("2");
        Assert.True(Shown("DialogManager/selectlevel/notPass"));
        Assert.False(Shown("DialogManager/selectlevel/pass"));
        Assert.False(canvas.Find("DialogManager/selectlevel/Btn_StartGame").GetComponent<Button>().interactable);
        // The locked level's start button can neither be pressed nor is interactable.
        Assert.False(Scene.Click("Btn_StartGame"));
        Click("Btn_Close");
        Assert.False(Shown("DialogManager/selectlevel"));
        Assert.False(Shown("DialogManager/bg"));

        // Progress is raised before level 1 is clicked again; its dialog then shows the pass panel
        // with the level's texts.
        PlayerPrefs.SetInt("gameprogress", 3);
        Click("1");
        LevelInfo info = StaticData.Instance.GetLevelMessage(1);
        Assert.True(Shown("DialogManager/selectlevel/pass"));
        Assert.Equal(info.message, TextOf("DialogManager/selectlevel/pass/message/Viewport/Content/AutoText"));
        Assert.Equal(info.measure, TextOf("DialogManager/selectlevel/pass/measure/Viewport/Content/AutoText"));
        foreach (string view in new[] { "message", "measure" })
        {
            Transform content = canvas.Find("DialogManager/selectlevel/pass/" + view + "/Viewport/Content");
            // Each scroll Content must be as tall as its AutoText.
            Assert.Equal(content.Find("AutoText").GetComponent<RectTransform>().sizeDelta.y, content.GetComponent<RectTransform>().sizeDelta.y);
        }
        Click("Btn_StartGame");
        Assert.True(Shown("Game"));
        Assert.Equal(info.title, TextOf("Game/Text"));
    }

    [Fact]
    public void LevelStart_PlacesPlayerAndTarget_AndMovesToNeighboursOnly()
    {
        StartLevel1();
        Assert.Equal(StaticData.Instance.GetLevelMessage(1).title, TextOf("Game/Text"));
        Assert.Equal("0", TextOf("Game/bushu/value"));
        int start = TileIndexAt("Game/player");
        // The player starts on one of tiles 63 to 71, and the target is on one of tiles 0 to 8.
        Assert.InRange(start, 63, 71);
        Assert.InRange(TileIndexAt("Game/target"), 0, 8);
        Assert.Contains("[audio] play game", Printed());

        SetTraps(-1);
        // One row up from the start, with traps cleared, so the move succeeds and counts one step.
        Click("t" + (start - 9));
        Assert.Equal(start - 9, TileIndexAt("Game/player"));
        Assert.Equal("1", TextOf("Game/bushu/value"));
        Assert.Contains("[audio] one shot move", Printed());

        // start - 27 is two rows above the new position, and start - 9 is the player's own tile.
        // Neither move is taken: the step count stays 1 and no move sound is printed.
        foreach (int tile in new[] { start - 27, start - 9 })
        {
            Click("t" + tile);
            Assert.Equal(start - 9, TileIndexAt("Game/player"));
            Assert.Equal("1", TextOf("Game/bushu/value"));
        }
        Assert.DoesNotContain("move", Printed());
    }

    [Fact]
    public void Lose_ShowsTheDeathThenItsDialog_WhichRestartsOrExits()
    {
        StartLevel1();
        StepOntoTrap();
        string shown = Printed();
        Assert.Contains("[audio] one shot die", shown);
        Assert.Contains("[anim] player_die", shown);
        Assert.True(Shown("Game/DieTX"));
        Assert.False(Shown("DialogManager/lose"));
        // Two frames let the death effect end and the lose dialog open.
        PlayerLoop.Run(2);
        Assert.False(Shown("Game/DieTX"));
        Assert.True(Shown("DialogManager/lose"));
        Assert.Equal(StaticData.Instance.GetLevelMessage(1).title, TextOf("DialogManager/lose/content/name"));

        Click("btn_gameagain");
        Assert.False(Shown("DialogManager/lose"));
        Assert.True(Shown("Game"));
        // Restarting resets the step counter to 0.
        Assert.Equal("0", TextOf("Game/bushu/value"));

        // A second trap after the restart reaches the lose dialog again, this time to test its
        // exit button.
        StepOntoTrap();
        PlayerLoop.Run(2);
        Click("btn_exitgame");
        Assert.False(Shown("DialogManager/lose"));
        Assert.False(Shown("Game"));
        Assert.True(Shown("SelectLevel"));
    }

    [Fact]
    public void Win_SavesProgress_UnlocksTheNextLevel_AndNextStopsAtLevel20()
    {
        StartLevel1();
        WalkToTarget();
        // The win dialog repeats the step count shown in the game.
        Assert.Equal(TextOf("Game/bushu/value"), TextOf("DialogManager/win/content/value"));
        Assert.Equal(StaticData.Instance.GetLevelMessage(1).title, TextOf("DialogManager/win/content/name"));
        Assert.Contains("[audio] one shot win", Printed());
        // Winning level 1 with no saved progress stores 2.
        Assert.Equal(2, PlayerPrefs.GetInt("gameprogress", 0));

        Click("btn_exit");
        Assert.False(Shown("Game"));
        Assert.True(Shown("SelectLevel"));
        Assert.Equal("unlocked", SpriteOf("SelectLevel/2"));

        PlayerPrefs.SetInt("gameprogress", 20);
        Click("1");
        Click("Btn_StartGame");
        WalkToTarget();
        // Winning level 1 with progress at 20 leaves it at 20 instead of lowering it.
        Assert.Equal(20, PlayerPrefs.GetInt("gameprogress", 0));
        // Next loads level 2 with a fresh step count.
        Click("btn_next");
        Assert.False(Shown("DialogManager/win"));
        Assert.Equal(StaticData.Instance.GetLevelMessage(2).title, TextOf("Game/Text"));
        Assert.Equal("0", TextOf("Game/bushu/value"));

        // Exits to the level select through the confirm dialog, then starts level 20.
        Click("Btn_Exit");
        Click("btn_yes");
        Click("20");
        Click("Btn_StartGame");
        WalkToTarget();
        // Winning level 20 stores 21, and after the last level the next button can't be pressed.
        Assert.Equal(21, PlayerPrefs.GetInt("gameprogress", 0));
        Assert.False(Scene.Click("btn_next"));
    }

    [Fact]
    public void Exit_CancelClosesTheDialog_YesReturnsToTheLevelSelect()
    {
        StartLevel1();
        Click("Btn_Exit");
        Assert.True(Shown("DialogManager/exit"));
        Assert.True(Shown("DialogManager/bg"));
        Click("btn_cancel");
        Assert.False(Shown("DialogManager/exit"));
        Assert.False(Shown("DialogManager/bg"));
        Click("Btn_Exit");
        Click("btn_yes");
        Assert.False(Shown("DialogManager/exit"));
        Assert.False(Shown("Game"));
        Assert.True(Shown("SelectLevel"));
    }

    [Fact]
    public void Message_ShowsTheLevelsTexts_AndClosesOverTheLoseDialog()
    {
        StartLevel1();
        StepOntoTrap();
        PlayerLoop.Run(2);
        // Opens the message dialog from the lose dialog.
        Click("btn_xiangxi");
        LevelInfo info = StaticData.Instance.GetLevelMessage(1);
        Assert.True(Shown("DialogManager/message"));
        Assert.Equal(info.title, TextOf("DialogManager/message/title"));
        Assert.Equal(info.message, TextOf("DialogManager/message/pass/message/Viewport/Content/AutoText"));
        Assert.Equal(info.measure, TextOf("DialogManager/message/pass/measure/Viewport/Content/AutoText"));
        // Closing it returns to the lose dialog, and the shared bg stays shown.
        Click("btn_close");
        Assert.False(Shown("DialogManager/message"));
        Assert.True(Shown("DialogManager/lose"));
        Assert.True(Shown("DialogManager/bg"));
    }

    [Fact]
    public void AD_OpensItsAddress()
    {
        StartToMenu();
        Click("AD");
        // The AD button writes an "[open]" line with its address to the console.
        Assert.Contains("[open] http://www.baidu.com", Printed());
    }
}
