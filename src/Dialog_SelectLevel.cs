/*
 * Level preview dialog: each Show reads the selected level's data and compares the level with
 * saved progress to choose which panel to show and whether Start is enabled. A locked level beyond
 * progress shows the notPass panel with Start disabled. The frontier level equal to progress also
 * shows notPass but allows Start. Only cleared levels reveal the pass panel with message and
 * measure text. Start hides the dialog and switches from menu 1 to the game menu.
 */
using UnityEngine;
using UnityEngine.UI;
public class Dialog_SelectLevel : DialogBase {
    private Text title;
    private GameObject pass;
    private GameObject notPass;
    private ScrollTextView message;
    private ScrollTextView measure;

	private Button btn_start;
	protected override void Awake()
	{
		base.Awake ();
		title = transform.Find ("title").GetComponent<Text> ();
		pass = transform.Find ("pass").gameObject;
		notPass = transform.Find ("notPass").gameObject;
		message = transform.Find ("pass/message").GetComponent<ScrollTextView> ();
		measure = transform.Find ("pass/measure").GetComponent<ScrollTextView> ();
		btn_start = transform.Find ("Btn_StartGame").GetComponent<Button> ();
	}

    public override void OnButtonClick(GameObject gameObject)
    {
        base.OnButtonClick(gameObject);
        switch (gameObject.name)
        {
            case "Btn_Close":
                Hide();
                break;
            case "Btn_StartGame":
                // Hides this dialog first so its backdrop logic runs before the game menu opens, and
                // hides the level select (1), whose level buttons refresh when it is shown again.
                Hide();
                GameController.Instance.ShowMenu(2, 1);
                break;
        }
    }

    private void InitDatas()
    {
		LevelInfo info = StaticData.Instance.GetLevelMessage (GameController.Instance.selectLevel);
		// Example with progress 3: selecting 5 is locked, selecting 3 is playable without texts,
		// and selecting 2 shows the full texts.
		if (GameController.Instance.selectLevel > GameController.Instance.GameProgress)
        {
            pass.SetActive(false);
            notPass.SetActive(true);
			btn_start.interactable = false;
			title.text = info.title;
        }
		else if(GameController.Instance.selectLevel==GameController.Instance.GameProgress)
		{
			pass.SetActive(false);
			notPass.SetActive(true);
			btn_start.interactable = true;
			title.text = info.title;
		}
		else
		{
			pass.SetActive(true);
			notPass.SetActive(false);
			btn_start.interactable = true;
			title.text = info.title;
			message.SetText (info.message);
			measure.SetText (info.measure);
		}
	}

    public override void Show()
    {
        base.Show();
        InitDatas();
    }
}
