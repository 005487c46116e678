/*
 * Details dialog that fills title, message and measure from the selected level's data each time it
 * is shown; any button click closes it.
 */
using UnityEngine;
using UnityEngine.UI;
public class Dialog_ShowMessage : DialogBase {
	private ScrollTextView message;
	private ScrollTextView measure;
	private Text title;
	protected override void Awake()
	{
		base.Awake ();
		message = transform.Find ("pass/message").GetComponent<ScrollTextView> ();
		measure = transform.Find ("pass/measure").GetComponent<ScrollTextView> ();
		title = transform.Find ("title").GetComponent<Text> ();
	}
	public override void Show ()
	{
		base.Show ();
		LevelInfo info = StaticData.Instance.GetLevelMessage (GameController.Instance.selectLevel);
		message.SetText (info.message);
		measure.SetText (info.measure);
		title.text = info.title;
	}

	public override void OnButtonClick (GameObject gameObject)
	{
		base.OnButtonClick (gameObject);
		// Hiding lets DialogBase drop the backdrop only if no other dialog, such as the win or
		// lose dialog beneath, is still active.
		Hide ();
	}
}
