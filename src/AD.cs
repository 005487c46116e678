/*
 * Opens a fixed web page in the device's browser whenever OpenURL is invoked.
 */
using UnityEngine;

public class AD : MonoBehaviour
{
    public void OpenURL()
    {
        Application.OpenURL("http://www.baidu.com");
    }
}
