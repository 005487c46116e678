/*
 * Lose dialog that shows the selected level's title and offers a retry, a return to menu 1, or a
 * details dialog layered on top.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dialog_Lose : DialogBase
{
	private Text pianjuname;

	protected override void Awake()
	{
		base.Awake ();
		pianjuname=transform.Find ("content/name").GetComponent<Text> ();
	}

	public override void Show ()
	{
		base.Show ();
		LevelInfo info = StaticData.Instance.GetLevelMessage (GameController.Instance.selectLevel);
		pianjuname.text = info.title;
	}

    public override void OnButtonClick(GameObject gameObject)
    {
        base.OnButtonClick(gameObject);
        switch (gameObject.name)
        {
            case "btn_gameagain":
                // Passing null hides no menu; showing the game menu again runs Game.Show, which
                // rerolls the board for the same level.
                GameController.Instance.ShowMenu(2, null);
                Hide();
                break;
            case "btn_exitgame":
                GameController.Instance.ShowMenu(1, 2);
                Hide();
                break;
			case "btn_xiangxi":
				// Details open without hiding this dialog, so the lose dialog stays active beneath
				// and keeps the backdrop up.
				DialogManager.Instance.ShowDialog (DialogType.DialogMessage, null);
				break;
        }
    }
}
