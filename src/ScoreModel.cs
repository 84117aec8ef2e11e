public class ScoreModel
{
	public ScoreModel ()
	{
	}
	/// <summary>
	/// Reset to zero only when a New game starts, by GameOverUI's ReplayBtn or HomePageUI's NewBtn.
	/// </summary>
	public int deadCount { get; set; }
	public int jumpCount { get; set; }
}
