/*
 * Exit confirmation: yes shows menu 1 and hides menu 2; cancel or any other button just closes the
 * dialog.
 */
using UnityEngine;

public class Dialog_Exit : DialogBase
{
    public override void OnButtonClick(GameObject gameObject)
    {
        base.OnButtonClick(gameObject);
        switch (gameObject.name)
        {
            case "btn_yes":
                GameController.Instance.ShowMenu(1, 2);
                break;
            case "btn_cancel":
                Hide();
                break;
        }
        Hide();
    }
}
