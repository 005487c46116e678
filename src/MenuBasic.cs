using UnityEngine;

/// <summary>
/// Base of every menu and dialog: shows and hides its own GameObject, and a button click plays the
/// click sound (sound 0).
/// </summary>
public class MenuBasic : MonoBehaviour
{
    protected virtual void Awake()
    {
    }

    public virtual void Show()
    {
        gameObject.SetActive(true);
    }

    public virtual void Hide()
    {
        gameObject.SetActive(false);
    }

    public virtual void OnButtonClick(GameObject gameObject)
    {
        AudioManager.Instance.PlaySound(0);
    }
}
