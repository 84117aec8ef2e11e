/*
 * Runs the home page's mode buttons: a click message carries the pressed button, whose name picks
 * a difficulty. StartGame then sets Config.curGameLevel, readies the gameplay box, shows only that
 * difficulty's transition page, switches to gameplay and hides the home page. InitHomePage resets
 * the home box to the first floor, moving right.
 */
using UnityEngine;

/// <summary>
/// Home page. Like GameOverUI, buttons are told apart by GameObject name, and each mode button
/// starts its mode the way GameOverUI's ReplayBtn does.
/// </summary>
public class HomePageUI : MonoBehaviour {

    public GameObject boxManager;
    public GameObject gamePlayUI;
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

    //主页回到启动时的状态：第一层，向右运动
    public void InitHomePage()
    {
        BoxHomepageManager boxHomepageManager = ComponentFactory.boxHomepageManager;
        Config.index = 0;
        // A negative speedUp is flipped, e.g. -2 becomes 2; a positive one is kept.
        if (boxHomepageManager.speedUp < 0)
        {
            boxHomepageManager.speedUp = -boxHomepageManager.speedUp;
        }
        boxHomepageManager.LeftObj.SetActive(false);
        boxHomepageManager.RightObj.SetActive(true);
        boxHomepageManager.LeftSide.SetActive(true);
        boxHomepageManager.RightSide.SetActive(false);
        boxHomepageManager.PositionChange();
    }

    private void OnClick(GameObject button)
    {
        switch (button.name)
        {
            case "NewBtn":
                // Only New mode clears deadCount; the other modes keep it.
                Config.scoreModel.deadCount = 0;
                StartGame(GameLevel.New, guodu1);
                break;
            case "EasyBtn":
                StartGame(GameLevel.Easy, guoduEasy);
                break;
            case "NormalBtn":
                StartGame(GameLevel.Normal, guoduNormal);
                break;
            case "HardBtn":
                StartGame(GameLevel.Hard, guoduHard);
                break;
        }
    }

    //打开该难度的过渡页，隐藏主页
    private void StartGame(GameLevel gameLevel, GameObject guodu)
    {
        Config.curGameLevel = gameLevel;
        boxManager.GetComponent<BoxManager>().SetIsShift(true);
        boxManager.GetComponent<BoxManager>().PositionBoxGuodu();
        // Exactly one of the four pages ends up active, the one passed in; the rest are hidden
        // even if a previous game left them on.
        guodu1.SetActive(guodu == guodu1);
        guoduEasy.SetActive(guodu == guoduEasy);
        guoduNormal.SetActive(guodu == guoduNormal);
        guoduHard.SetActive(guodu == guoduHard);
        Config.curScreenMode = ScreenMode.GamePlay;
        gamePlayUI.SetActive(true);
        Config.index = 0;
        this.gameObject.SetActive(false);
    }
}
