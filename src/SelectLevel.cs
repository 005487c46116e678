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
                // Opens the select-level dialog over the level select; its Start opens the game.
                DialogManager.Instance.ShowDialog(DialogType.DialogSelectLevel, null);
                break;
        }
    }
}
