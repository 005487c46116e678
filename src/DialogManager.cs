/*
 * Registry of dialogs indexed by DialogType: ShowDialog hides an optional current dialog and shows
 * the entry at the enum's integer value, so AllDialog order must match the enum.
 */
using UnityEngine;

public class DialogManager : Singleton<DialogManager>
{
    public DialogBase[] AllDialog;
    protected override void Awake()
    {
        base.Awake();
    }
    public void ShowDialog(DialogType dialogType, DialogBase current)
    {
        if (current!=null) current.Hide();
        AllDialog[(int)dialogType].Show();
    }
}

public enum DialogType
{
    DialogExit=0,
    DialogLose=1,
    DialogWin=2,
    DialogSelectLevel=3,
    DialogMessage=4,
}
