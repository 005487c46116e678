using UnityEngine;

public class SelectLevel : MenuBasic {
    public override void OnButtonClick(GameObject gameObject)
    {
        base.OnButtonClick(gameObject);
        switch (gameObject.name)
        {
            case "Back":
                Debug.Log("back");
                GameController.Instance.ShowMenu(0, this);
                break;
            default:
                // Each level button's GameObject name must be its level number.
                GameController.Instance.selectLevel = int.Parse(gameObject.name);//设置选中的等级
                // Opens the game menu right away, without going through the select-level dialog.
                GameController.Instance.ShowMenu(2, this);
                break;
        }
    }
}
