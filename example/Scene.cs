// The host's part that the Unity engine and its scene would do: builds in code the objects,
// components, Inspector fields and On Click of the game's one scene, named as the scripts look them
// up, and passes the player's clicks on.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    private static Transform s_Canvas;

    /// <summary>
    /// Builds the scene under an inactive canvas, then activates it, so that its active objects
    /// awake once the scene is whole, as when Unity loads it. Returns the canvas.
    /// </summary>
    public static GameObject Build()
    {
        GameObject canvas = new GameObject("Canvas");
        canvas.SetActive(false);
        s_Canvas = canvas.transform;

        GameObject controllerObject = Add(s_Canvas, "GameController");
        GameController controller = controllerObject.AddComponent<GameController>();
        controllerObject.AddComponent<StaticData>();
        controllerObject.AddComponent<MyTween>();

        AudioManager audio = Add(s_Canvas, "AudioManager").AddComponent<AudioManager>();
        audio.music = Add(audio.transform, "music").AddComponent<AudioSource>();
        audio.sound = Add(audio.transform, "sound").AddComponent<AudioSource>();
        audio.musics = new[] { new AudioClip("menu"), new AudioClip("game") };
        audio.sounds = new[] { new AudioClip("click"), new AudioClip("win"), new AudioClip("die"), new AudioClip("move") };

        Menu menu = Inactive(s_Canvas, "Menu").AddComponent<Menu>();
        menu.music = new[] { new Sprite("music_on"), new Sprite("music_off") };
        menu.sound = new[] { new Sprite("sound_on"), new Sprite("sound_off") };
        AddButton(menu.transform, "Btn_Play", menu);
        AddButton(menu.transform, "Btn_Sound", menu).gameObject.AddComponent<Image>();
        AddButton(menu.transform, "Btn_Music", menu).gameObject.AddComponent<Image>();
        AddButton(menu.transform, "Btn_back", menu);
        GameObject adObject = Add(menu.transform, "AD");
        adObject.AddComponent<Button>().onClick.AddListener(adObject.AddComponent<AD>().OpenURL);

        SelectLevel selectLevel = Inactive(s_Canvas, "SelectLevel").AddComponent<SelectLevel>();
        AddButton(selectLevel.transform, "Back", selectLevel);
        Sprite[] locks = { new Sprite("locked"), new Sprite("unlocked") };
        for (int level = 1; level <= 20; level++)
        {
            Button levelButton = AddButton(selectLevel.transform, level.ToString(), selectLevel);
            levelButton.gameObject.AddComponent<Image>();
            levelButton.gameObject.AddComponent<LevelButton>().sprites = locks;
            AddText(levelButton.transform, "Text").text = level.ToString();
        }

        Game game = Inactive(s_Canvas, "Game").AddComponent<Game>();
        Transform content = Add(game.transform, "Scroll View/Viewport/Content").transform;
        for (int i = 0; i < 72; i++)
        {
            GameObject tile = Add(content, "t" + i);
            tile.transform.localPosition = new Vector3(i % 9 * 50, -(i / 9) * 50, 0);
            tile.AddComponent<Image>();
            tile.AddComponent<Title>();
            tile.AddComponent<Button>().onClick.AddListener(() => game.OnTileClick(tile));
        }
        Add(game.transform, "player").AddComponent<Animator>();
        Add(game.transform, "target");
        AddText(game.transform, "bushu/value");
        AddText(game.transform, "Text");
        Inactive(game.transform, "DieTX");
        AddButton(game.transform, "Btn_Exit", game);

        Loading loading = Inactive(s_Canvas, "Loading").AddComponent<Loading>();
        AddText(loading.transform, "Text").text = "Loading";
        controller.AllMenu = new MenuBasic[] { menu, selectLevel, game, loading };

        DialogManager dialogs = Add(s_Canvas, "DialogManager").AddComponent<DialogManager>();
        Inactive(dialogs.transform, "bg");
        Dialog_Exit exit = AddDialog<Dialog_Exit>(dialogs.transform, "exit", "btn_yes", "btn_cancel");
        Dialog_Lose lose = AddDialog<Dialog_Lose>(dialogs.transform, "lose", "btn_gameagain", "btn_exitgame", "btn_xiangxi");
        AddText(lose.transform, "content/name");
        Dialog_Win win = AddDialog<Dialog_Win>(dialogs.transform, "win", "btn_next", "btn_exit", "btn_xiangxi");
        AddText(win.transform, "content/value");
        AddText(win.transform, "content/name");
        Dialog_SelectLevel levelDialog = AddDialog<Dialog_SelectLevel>(dialogs.transform, "selectlevel", "Btn_StartGame", "Btn_Close");
        AddLevelTexts(levelDialog.transform);
        Add(levelDialog.transform, "notPass");
        Dialog_ShowMessage message = AddDialog<Dialog_ShowMessage>(dialogs.transform, "message", "btn_close");
        AddLevelTexts(message.transform);
        dialogs.AllDialog = new DialogBase[] { exit, lose, win, levelDialog, message };

        canvas.SetActive(true);
        return canvas;
    }

    /// <summary>
    /// The player's finger: invokes the On Click of the visible, interactable button of that name.
    /// </summary>
    public static bool Click(string name)
    {
        bool backdrop = s_Canvas.Find("DialogManager/bg").gameObject.activeSelf;
        List<Transform> screens = Visible();
        for (int i = screens.Count - 1; i >= 0; i--)
        {
            if (backdrop && screens[i].GetComponent<DialogBase>() == null)
                continue;
            foreach (Button button in screens[i].GetComponentsInChildren<Button>())
            {
                if (button.name == name && button.interactable)
                {
                    button.onClick.Invoke();
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// What the player sees: the last active menu, which covers the ones before it, then the open
    /// dialogs, the top one last.
    /// </summary>
    public static List<Transform> Visible()
    {
        List<Transform> screens = new List<Transform>();
        foreach (MenuBasic menu in GameController.Instance.AllMenu)
        {
            if (menu.gameObject.activeSelf)
                screens = new List<Transform> { menu.transform };
        }
        foreach (DialogBase dialog in DialogManager.Instance.AllDialog)
        {
            if (dialog.gameObject.activeSelf)
                screens.Add(dialog.transform);
        }
        return screens;
    }

    /// <summary>
    /// Adds the objects of a path of names under the parent, reusing those that are there.
    /// </summary>
    private static GameObject Add(Transform parent, string path)
    {
        foreach (string name in path.Split('/'))
        {
            Transform child = parent.Find(name);
            if (child == null)
            {
                child = new GameObject(name).transform;
                child.SetParent(parent);
            }
            parent = child;
        }
        return parent.gameObject;
    }

    private static GameObject Inactive(Transform parent, string name)
    {
        GameObject added = Add(parent, name);
        added.SetActive(false);
        return added;
    }

    private static Text AddText(Transform parent, string path)
    {
        return Add(parent, path).AddComponent<Text>();
    }

    /// <summary>
    /// A button whose On Click calls OnButtonClick of the menu or dialog that holds it.
    /// </summary>
    private static Button AddButton(Transform parent, string name, MenuBasic menu)
    {
        Button button = Add(parent, name).AddComponent<Button>();
        button.onClick.AddListener(() => menu.OnButtonClick(button.gameObject));
        return button;
    }

    private static T AddDialog<T>(Transform parent, string name, params string[] buttons) where T : DialogBase, new()
    {
        T dialog = Inactive(parent, name).AddComponent<T>();
        foreach (string button in buttons)
            AddButton(dialog.transform, button, dialog);
        return dialog;
    }

    /// <summary>
    /// A level's title, and its message and measure, each in a scroll view of its own.
    /// </summary>
    private static void AddLevelTexts(Transform dialog)
    {
        AddText(dialog, "title");
        foreach (string name in new[] { "pass/message", "pass/measure" })
        {
            GameObject view = Add(dialog, name);
            view.AddComponent<ScrollTextView>();
            Text text = AddText(view.transform, "Viewport/Content/AutoText");
            text.fontSize = 20;
            text.gameObject.AddComponent<textalen>();
        }
    }
}
