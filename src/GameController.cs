/*
 * Singleton holding the menu list, persisted settings and level state. Music, Sound and
 * GameProgress read and write PlayerPrefs on every access, so they persist across sessions without
 * caching, while selectLevel lives only in memory. ShowMenu hides a current menu, given as an
 * object or as an index into AllMenu, then shows the menu at index. Start opens menu 3 first.
 */
using UnityEngine;

public class GameController : Singleton<GameController>
{
    public MenuBasic[] AllMenu;
    public bool Music
    {
        get { return PlayerPrefs.GetInt("music", 1) == 1; }
        set
        {
            if (value)
            {
                PlayerPrefs.SetInt("music", 1);
                // Re-enabling music resumes the current clip, or starts music 0 when no clip has
                // been assigned yet.
                if (AudioManager.Instance.music.clip == null)
                {
                    AudioManager.Instance.PlayMusic(0);
                }
                else
                {
                    AudioManager.Instance.music.Play();
                }
            }
            else
            {
                AudioManager.Instance.music.Stop();
                PlayerPrefs.SetInt("music", 0);
            }
        }
    }
    public bool Sound
    {
        get { return PlayerPrefs.GetInt("sound", 1) == 1; }
        set
        {
            if (value)
            {
                PlayerPrefs.SetInt("sound", 1);
            }
            else
            {
                PlayerPrefs.SetInt("sound", 0);
            }
        }
    }
	public int GameProgress
	{
		// Defaults to 1 when nothing is saved: a new player has level 1 open.
		get{return PlayerPrefs.GetInt("gameprogress",1);}
		set
		{
			// Only larger values are saved: with 4 stored, setting 3 changes nothing.
			if (value > GameProgress) {
				PlayerPrefs.SetInt("gameprogress",value);
			}
		}
	}
	public int selectLevel{ get; set; }

    public float GameNandu
    {
        get
        {
            float a;
            // Every branch yields 0.1, so each level passes the same value to the tiles.
            if (GameController.Instance.selectLevel <= 5)
            {
                a = 0.1f;
            }
            else if (GameController.Instance.selectLevel > 5 && GameController.Instance.selectLevel <= 15)
            {
                a = 0.1f;
            }
            else
            {
                a = 0.1f;
            }
            return a;
        }
    }
    public void ShowMenu(int index, MenuBasic currentMenu)
    {
        if (currentMenu != null)
            currentMenu.Hide();
        AllMenu[index].Show();
    }
    public void ShowMenu(int index, int currentMenu)
    {
        // This overload indexes AllMenu directly, so currentMenu must be a valid index even if
        // that menu is not showing.
        if (AllMenu[currentMenu] != null)
            AllMenu[currentMenu].Hide();
        AllMenu[index].Show();
    }
    protected override void Awake()
    {
        base.Awake();
    }
    void Start()
    {
        ShowMenu(3, null);
    }
}

public enum MenuType
{
    MainMenu,
    SelectLevel,
    Game,
}
