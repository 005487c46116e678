/*
 * SetText passes text to the child textalen component, then copies its Textshow height onto
 * Content so the scroll range covers the whole text.
 */
using UnityEngine;
using UnityEngine.UI;
public class ScrollTextView : MonoBehaviour {
	private textalen textAlen;
	private RectTransform Content;
	void Awake()
	{
		textAlen = transform.Find ("Viewport/Content/AutoText").GetComponent<textalen> ();
		Content = transform.Find ("Viewport/Content").GetComponent<RectTransform> ();
	}
	public void SetText(string text)
	{
		textAlen.SetText (text);
		Content.sizeDelta = new Vector2(Content.sizeDelta.x,textAlen.Textshow.rectTransform.sizeDelta.y);
	}
}
