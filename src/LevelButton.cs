/*
 * Level-select button whose GameObject name must be its level number. Each time it is enabled, it
 * shows sprite 1 and its label for levels up to saved progress, and otherwise sprite 0 with the
 * label hidden, so the display refreshes whenever the menu reappears.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelButton : MonoBehaviour {
    private int levelIndex;
    public Sprite[] sprites;
    private Text text;
    void Awake()
    {
        levelIndex = int.Parse(gameObject.name);
        text = transform.Find("Text").GetComponent<Text>();
    }
    void OnEnable()
    {
        if (levelIndex <= GameController.Instance.GameProgress)
        {
            transform.GetComponent<Image>().sprite = sprites[1];
            text.gameObject.SetActive(true);
        }
        else
        {
            transform.GetComponent<Image>().sprite = sprites[0];
            text.gameObject.SetActive(false);
        }
    }
	void Start () {
	
	}
	

	void Update () {
	
	}
}
