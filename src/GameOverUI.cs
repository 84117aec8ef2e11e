/*
 * Handles clicks on the game-over screen, choosing the action by the clicked button's name.
 * BackBtn returns to the home page, and ReplayBtn restarts play at the level in
 * Config.curGameLevel, showing the one guodu object that matches that level. Both paths reset the
 * boxes through PositionBoxGuodu and set Config.curScreenMode, then deactivate this screen's own
 * GameObject.
 */
using UnityEngine;

public class GameOverUI : MonoBehaviour {

    public GameObject homepageUI;
    /// <summary>
    /// Must carry a BoxManager component, which each ReplayBtn branch fetches with GetComponent.
    /// </summary>
    public GameObject boxManager;
    public GameObject gamePlayUI;
    /// <summary>
    /// guodu1 and the three level objects below are toggled so that exactly one is active after a
    /// replay.
    /// </summary>
    public GameObject guodu1;
    public GameObject guoduEasy;       //简单过渡页
    public GameObject guoduNormal;
    public GameObject guoduHard;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Names that match no case leave every object and Config value unchanged.
    /// </summary>
    private void OnClick(GameObject button)
    {
        switch (button.name)
        {
            case "BackBtn":
                ComponentFactory.boxManager.PositionBoxGuodu();
                // InitHomePage runs before SetActive(true), so the page is already reset when it
                // becomes visible.
                homepageUI.GetComponent<HomePageUI>().InitHomePage();
                Config.curScreenMode = ScreenMode.HomePage;
                homepageUI.SetActive(true);
                this.gameObject.SetActive(false);
                break;
            case "ShareBtn":
                break;
            case "SubmitScoreBtn":
                break;
            case "ReplayBtn":
                // Each branch keeps the current level and differs mainly in which guodu object it
                // shows; a level outside these four does nothing and leaves the game-over screen
                // active.
                switch (Config.curGameLevel)
                {
                    // Only this branch also zeroes Config.scoreModel.deadCount; the Easy, Normal
                    // and Hard branches leave it unchanged.
                    case GameLevel.New:  
						Config.curGameLevel = GameLevel.New;
						Config.curScreenMode = ScreenMode.GamePlay;
						boxManager.GetComponent<BoxManager>().SetIsShift(true);
						boxManager.GetComponent<BoxManager>().PositionBoxGuodu();
						gamePlayUI.SetActive(true);
						// Config.index goes back to 0 in every replay branch.
						Config.index = 0;
						Config.scoreModel.deadCount = 0;
						guodu1.SetActive(true);
						guoduEasy.SetActive(false);
						guoduNormal.SetActive(false);
						guoduHard.SetActive(false);
						this.gameObject.SetActive(false);
						break;
                    case GameLevel.Easy:
                        Config.curGameLevel = GameLevel.Easy;
                        boxManager.GetComponent<BoxManager>().SetIsShift(true);
                        boxManager.GetComponent<BoxManager>().PositionBoxGuodu();
						guodu1.SetActive(false);
						guoduEasy.SetActive(true);
						guoduNormal.SetActive(false);
						guoduHard.SetActive(false);
                        Config.curScreenMode = ScreenMode.GamePlay;
                        gamePlayUI.SetActive(true);
                        Config.index = 0;
                        this.gameObject.SetActive(false);
                        break;
                    case GameLevel.Normal:
                        Config.curGameLevel = GameLevel.Normal;
                        boxManager.GetComponent<BoxManager>().SetIsShift(true);
                        boxManager.GetComponent<BoxManager>().PositionBoxGuodu();
						guodu1.SetActive(false);
						guoduEasy.SetActive(false);
						guoduNormal.SetActive(true);
						guoduHard.SetActive(false);
                        Config.curScreenMode = ScreenMode.GamePlay;
                        gamePlayUI.SetActive(true);
                        Config.index = 0;
                        this.gameObject.SetActive(false);
                        break;
                    case GameLevel.Hard:
                        Config.curGameLevel = GameLevel.Hard;
                        boxManager.GetComponent<BoxManager>().SetIsShift(true);
                        boxManager.GetComponent<BoxManager>().PositionBoxGuodu();
						guodu1.SetActive(false);
						guoduEasy.SetActive(false);
						guoduNormal.SetActive(false);
						guoduHard.SetActive(true);
                        Config.curScreenMode = ScreenMode.GamePlay;
                        gamePlayUI.SetActive(true);
                        Config.index = 0;
                        this.gameObject.SetActive(false);
                        break;
                }
                break;
        }
    }
}
