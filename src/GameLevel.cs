//游戏难度：新手、简单、普通、困难
public enum GameLevel
{
    /// <summary>
    /// New is picked by NewBtn, the only mode that clears deadCount.
    /// </summary>
    New,
    Easy,
    Normal,
    Hard
}
