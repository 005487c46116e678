/*
 * Sets a UI Text's string, then resizes its height to fit the text, assuming a fixed number of
 * characters per row.
 */
using UnityEngine;
using UnityEngine.UI;

public class textalen : MonoBehaviour
{
    public Text Textshow;

    int Rowindex = 1;
    /// <summary>
    /// 每行最多文字个数
    /// </summary>
    public int wordNumber = 13;

    private void Awake()
    {
        Textshow = GetComponent<Text>();
    }

    public void SetText(string value)
    {
        Textshow.text = value;
        CaculateHeight();
    }

    public void CaculateHeight()
    {
        // Integer division plus one: 30 characters at 13 per row gives 3 rows. A wordNumber of 0
        // throws.
        Rowindex = Textshow.text.Length / wordNumber + 1;
        Textshow.GetComponent<RectTransform>().sizeDelta = new Vector2(Textshow.GetComponent<RectTransform>().sizeDelta.x, Textshow.fontSize * Rowindex + 40);
    }
}
