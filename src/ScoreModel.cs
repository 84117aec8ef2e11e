public class ScoreModel
{
	public ScoreModel ()
	{
	}
	/// <summary>
	/// Reset to zero by GameOverUI only when replaying at the New level.
	/// </summary>
	public int deadCount { get; set; }
	public int jumpCunt { get; set; }
}
