/// <summary>
/// Values follow declaration order, 0 to 4; inserting a member shifts the numbers of every later
/// one.
/// </summary>
public enum DialogType
{
    /// <summary>
    /// 选择关卡界面
    /// </summary>
    DialogSelectLevel,
    /// <summary>
    /// 胜利界面
    /// </summary>
    DialogWin,
    /// <summary>
    /// 失败界面
    /// </summary>
    DialogLose,
    /// <summary>
    /// 退出界面
    /// </summary>
    DialogExit,
    /// <summary>
    /// 通过后的提示信息界面
    /// </summary>
    DialogMessage
}
