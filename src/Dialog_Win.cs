/*
 * Win dialog with the step count and level title, a next-level button, an exit to menu 1 and a
 * details dialog. Show itself only plays sound 1. Game fills the texts by calling InitDatas right
 * after showing the dialog.
 */
using UnityEngine;
using UnityEngine.UI;
public class Dialog_Win : DialogBase
{
	private Text bushu;
	private Text pianjuname;
	private Button btn_next;
	protected override void Awake()
	{
		base.Awake ();
		bushu = transform.Find ("content/value").GetComponent<Text> ();
		pianjuname = transform.Find ("content/name").GetComponent<Text> ();
		btn_next = transform.Find ("btn_next").GetComponent<Button> ();
	}
	public void InitDatas(int bushuNum)
	{
		bushu.text = bushuNum.ToString ();
		LevelInfo info = StaticData.Instance.GetLevelMessage (GameController.Instance.selectLevel);
		pianjuname.text = info.title;
		// Levels 20 and above disable Next, so finishing level 20 leaves only exit or details.
		if (GameController.Instance.selectLevel >= 20)
			btn_next.interactable = false;
		else
			btn_next.interactable = true;
	}
    public override void Show()
    {
        base.Show();
        AudioManager.Instance.PlaySound(1);
    }
    public override void OnButtonClick(GameObject gameObject)
    {
        base.OnButtonClick(gameObject);
        switch (gameObject.name)
        {
            case "btn_next":
                // Raising selectLevel before showing the game menu makes Game.InitDatas set up the
                // following level.
                GameController.Instance.selectLevel++;
                GameController.Instance.ShowMenu(2, null);
                Hide();
                break;
            case "btn_exit":
                GameController.Instance.ShowMenu(1, 2);
                Hide();
                break;
			case "btn_xiangxi":
				DialogManager.Instance.ShowDialog (DialogType.DialogMessage, null);
				break;
        }
    }
}
