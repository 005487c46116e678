/*
 * Main play screen with tile buttons, a player marker and a target. Show resets the board with
 * random start and target tiles and rerolls each tile's trap. OnTileClick tweens the player to a
 * nearby tile. MoveEnd runs when the tween arrives: on a trap it plays the death sequence, and
 * next to the target it saves progress and opens the win dialog.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Game : MenuBasic {
    public Button[] allTiles;
    private GameObject player;
    private GameObject target;
    private bool isdie;
    private Text text_step;
    private int Step
    {
        // The step count lives only in the label text, so the label must always hold an integer;
        // Awake sets it to 0 before any read.
        get { return int.Parse(text_step.text); }
        set { text_step.text = value.ToString(); }
    }
    private Text pianjuname;
    protected override void Awake()
    {
        base.Awake();
        allTiles = transform.Find("Scroll View/Viewport/Content").GetComponentsInChildren<Button>();
        player = transform.Find("player").gameObject;
        target = transform.Find("target").gameObject;
        text_step = transform.Find("bushu/value").GetComponent<Text>();
        Step = 0;
		pianjuname = transform.Find ("Text").GetComponent<Text> ();
    }

    public override void OnButtonClick(GameObject gameObject)
    {
        base.OnButtonClick(gameObject);
        switch (gameObject.name)
        {
            case "Btn_Exit":
                DialogManager.Instance.ShowDialog(DialogType.DialogExit, null);
                break;
        }
    }

    public void InitDatas()
    {
		LevelInfo info = StaticData.Instance.GetLevelMessage (GameController.Instance.selectLevel);
		pianjuname.text = info.title;
        isdie = false;
        // Integer Random.Range excludes 9, giving 0–8: the player starts on one of the last nine
        // tiles (0 picks the very last) and the target on one of the first nine.
        int index = Random.Range(0, 9);
		GameObject playerStartTile = allTiles [allTiles.Length - (index + 1)].gameObject;
        index = Random.Range(0, 9);
        GameObject targetTile = allTiles[index].gameObject;
        player.transform.position = playerStartTile.transform.position;
        target.transform.position = targetTile.transform.position;
        currentPos = playerStartTile;
        Step = 0;
        foreach (var t in allTiles)
        {
            t.gameObject.GetComponent<Title>().InitXianjing(GameController.Instance.GameNandu);
        }
    }

    public override void Show()
    {
        base.Show();
        InitDatas();
        AudioManager.Instance.PlayMusic(1);
    }

    private GameObject currentPos;
    public void OnTileClick(GameObject select)
    {
        if (isdie)
            return;
        float distance = Vector3.Distance(currentPos.transform.position, select.transform.position);
        if (distance == 0)
            return;
		// Input is blocked while the lose or win dialog is open.
		if (DialogManager.Instance.AllDialog [(int)DialogType.DialogLose].gameObject.activeSelf || DialogManager.Instance.AllDialog [(int)DialogType.DialogWin].gameObject.activeSelf) {
			return;
		}
		// The reach threshold scales with screen width from a 480 reference: on a 960-wide screen,
		// tiles closer than 160 units are reachable.
		if (distance < 80*Screen.width/480f) {
			if (!isMoveing) {
				AudioManager.Instance.PlaySound (3);
				MyTween._instance.MoveTo (player, select.transform.position, 400, MoveEnd);
				// currentPos and Step change when the move starts; MoveEnd later treats currentPos
				// as the landing tile, and isMoveing blocks clicks until then.
				currentPos = select;
				Step++;
				isMoveing = true;
			}
		}

    }

    public void GameLose()
    {
        // isdie blocks tile clicks until InitDatas clears it on the next Show.
        isdie = true;
        StartCoroutine(GameOver());
    }

    IEnumerator GameOver()
    {
        AudioManager.Instance.PlaySound(2);
        player.GetComponent<Animator>().Play("player_die");
        transform.Find("DieTX").gameObject.SetActive(true);
        transform.Find("DieTX").position=player.transform.position;
        // The two-second wait lets the death animation and effect play before the lose dialog
        // opens.
        yield return new WaitForSeconds(2);
        transform.Find("DieTX").gameObject.SetActive(false);
        player.GetComponent<Animator>().Play("player_anim");
        Debug.Log("游戏失败");
        DialogManager.Instance.ShowDialog(DialogType.DialogLose, null);
    }
    public bool isMoveing;
    public void MoveEnd()
    {
        isMoveing = false;
        if (currentPos.GetComponent<Title>().IsXianjing)
        {
            GameLose();
            return;
        }
        if(Vector3.Distance(currentPos.transform.position,target.transform.position)<80*Screen.width/480f)
        {
            Debug.Log("游戏胜利");
			// GameProgress only accepts larger values, so replaying an earlier level keeps saved
			// progress.
			GameController.Instance.GameProgress = GameController.Instance.selectLevel + 1;
            DialogManager.Instance.ShowDialog(DialogType.DialogWin, null);
			DialogManager.Instance.transform.Find ("win").GetComponent<Dialog_Win> ().InitDatas (Step);
        }
    }
}
