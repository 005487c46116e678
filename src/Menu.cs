/*
 * Main menu handling play, back and the sound and music toggles. Each toggle flips the persisted
 * setting through GameController and then refreshes both button sprites.
 */
using UnityEngine;
using UnityEngine.UI;
public class Menu : MenuBasic {
	public Sprite[] music;
	public Sprite[] sound;

	private Image btn_music;
	private Image btn_sound;
	protected override void Awake()
	{
		base.Awake ();
		btn_music = transform.Find ("Btn_Music").GetComponent<Image> ();
		btn_sound = transform.Find ("Btn_Sound").GetComponent<Image> ();
		UpdateButtonSprite ();
	}
	public override void OnButtonClick (GameObject gameObject)
	{
		base.OnButtonClick (gameObject);
		switch (gameObject.name) {
		case "Btn_Play":
			Debug.Log (" play ");
			GameController.Instance.ShowMenu (1, this);
			break;
		case "Btn_Sound":
			
			// Setting Sound only updates the saved flag; AudioManager checks it again on every
			// later PlaySound.
			GameController.Instance.Sound = !GameController.Instance.Sound;
			UpdateButtonSprite ();
			break;
		case "Btn_Music":
			GameController.Instance.Music = !GameController.Instance.Music;
			UpdateButtonSprite ();
			break;
		case "Btn_back":
			// The int overload hides menu 0 and shows menu 3.
			GameController.Instance.ShowMenu(3, 0);
			break;
		}
	}

	public void UpdateButtonSprite()
	{
        // Sprite 0 is used while a setting is on, and sprite 1 while it is off.
        btn_music.sprite = GameController.Instance.Music? music[0]:music[1];
        btn_sound.sprite = GameController.Instance.Sound ? sound[0] : sound[1];
	}

	public override void Show ()
	{
		base.Show ();
		AudioManager.Instance.PlayMusic (0);
	}
}
