/*
 * Sets the fonts of the in-game labels and handles the pause, resume and exit buttons. Pausing
 * sets Time.timeScale to 0 and stops the boxes through ComponentFactory.boxManager.isStart.
 */
using UnityEngine;

public class GamePlayUI : MonoBehaviour {

    public GameObject homePageUI;
	public GameObject pauseUI;
	public GameObject pauseBtn;
    public GameObject tips1;
    public GameObject tips2;
    public GameObject tips3;
    public GameObject tips4;  
	public GameObject tips5;
	public GameObject liftName;
	public GameObject deadName;
    

	public Font chineseFont;
    public Font englishFont;

	private bool isPause = false;

	// Use this for initialization
	void Start () {
		//和过渡页一样，按开始的语言选字体
		Font font = ComponentFactory.localization.startingLanguage.Equals("Chinese") ? chineseFont : englishFont;
		// All seven objects must be assigned and hold a UILabel, or Start throws before the rest
		// get their font.
		GameObject[] labels = {tips1, tips2, tips3, tips4, tips5, liftName, deadName};
		for (int i = 0; i < labels.Length; i++)
		{
			labels[i].GetComponent<UILabel>().trueTypeFont = font;
		}
	}
	
	// Update is called once per frame
	void Update () {

	}

	private void OnClick(GameObject button)
	{
		switch(button.name)
		{
		case "PauseBtn" :
			ShowPause(true);
			// A timeScale of 0 stops time-scaled motion, and both Resume and Exit set it back to
			// 1.
			Time.timeScale = 0;
			ComponentFactory.boxManager.isStart = false;
			isPause = true;
			break;
		case "Resume" :
			Time.timeScale = 1;
			ComponentFactory.boxManager.isStart = true;
			isPause = false;
			ShowPause(false);
			break;
		case "Exit" :
			// Restored first, since this may follow a pause that set it to 0.
			Time.timeScale = 1;
			ComponentFactory.levelManager.Init();
			ComponentFactory.boxManager.PositionBoxGuodu();
			homePageUI.GetComponent<HomePageUI>().InitHomePage();
			Config.curScreenMode = ScreenMode.HomePage;
			homePageUI.SetActive(true);
			this.gameObject.SetActive(false);
			break;
		}
	}

	public void ShowPause(bool isShow)
	{
		pauseUI.SetActive(isShow);
	}
}
