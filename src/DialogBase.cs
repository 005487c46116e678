/*
 * Dialog base that shows the shared sibling backdrop named bg with each dialog, and hides it only
 * when no dialog listed in DialogManager.AllDialog is still active.
 */
using UnityEngine;

public class DialogBase : MenuBasic
{
    public override void Show()
    {
        base.Show();
		transform.parent.Find("bg").gameObject.SetActive (true);
    }

    public override void Hide()
    {
        base.Hide();
        foreach (var t in DialogManager.Instance.AllDialog)
        {
			if (t.gameObject.activeSelf) {
				return;
			}
		}
		transform.parent.Find ("bg").gameObject.SetActive (false);
    }
}
