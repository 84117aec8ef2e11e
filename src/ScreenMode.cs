//当前界面状态：主界面、游戏中、游戏结束
public enum ScreenMode
{
    /// <summary>
    /// Only HomePage makes Program.Status report the home box; GameOver reports the gameplay box.
    /// </summary>
    HomePage,
    GamePlay,
    GameOver
}
