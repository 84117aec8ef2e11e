//场景中的标签名，以及 PlayerPrefs 的键名
public enum ElementTag
{
    Role,
    RoleTrigger,
    RoleHomeTrigger,
    BoxHomePage,
    LevelManager,
    Localization,
    DangBan,
    /// <summary>
    /// Level, IsClearance, DeadTotalCount and JumpTotalCount are also the PlayerPrefs keys read by
    /// Program.
    /// </summary>
    Level,
    IsClearance,
    DeadTotalCount,
    JumpTotalCount
}
