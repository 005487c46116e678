/*
 * Splash menu that, once shown, waits ten seconds, then hides itself and opens menu 0.
 */
using UnityEngine;
using System.Collections;

public class Loading : MenuBasic
{
    IEnumerator loading()
    {
        yield return new WaitForSeconds(10f);
        GameController.Instance.ShowMenu(0, this);
    }
    public override void Show()
    {
        base.Show();
        StartCoroutine(loading());
    }
}
