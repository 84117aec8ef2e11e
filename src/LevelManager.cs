/*
 * Runs a fifteen-stage game as a chain of screens, each swapped in behind a white overlay that
 * fades in and then out over 0.25 seconds. NextLevel is the one entry point for moving on, and it
 * reads the stored Level value in PlayerPrefs to decide what happens. Stages 0, 4 and 9 show an
 * intro or transition screen first, stage 14 leads to a game-over screen, and every other call
 * loads the next stage. The isFirst flag makes these special stages take two calls: the first
 * shows the special screen, the second loads the next stage. Game over adds to stored totals and
 * then calls Init, which resets the level index, the shared physics values on
 * ComponentFactory.boxManager, and every level object.
 */
using UnityEngine;
using System.Collections;

public class LevelManager : MonoBehaviour {
	/// <summary>
	/// Indexed by the stored Level value. StartLoading can reach index 14, so this needs at least
	/// 15 entries. Init also expects each entry to have an "Init" child carrying an InitComponent.
	/// </summary>
	public GameObject[] levels;
	
	/// <summary>
	/// Init resets these objects through their "Init" children but, unlike levels, never
	/// deactivates them.
	/// </summary>
	public GameObject[] guodus;
	
	public GameObject guodu1;

	public GameObject guodu2;
	
	public GameObject guodu3;

	public GameObject guoduEasy;

	public GameObject guodNormal;

	public GameObject guodHard;
	
	public GameObject gameoverUI;

	public GameObject gameoverUIEnglish;
	
	public GameObject tipsCount;
	
	public GameObject tip2;
	
	public GameObject tip3;

	public GameObject gameplayUI;

	public GameObject gameoverEasy;

	public GameObject gameoverNormal;

	public GameObject gameoverHard;

	public GameObject gameoverEasyEnglish;

	public GameObject gameoverNormalEnglish;

	public GameObject gameoverHardEnglish;

	public GameObject tipsCountEasy;

	public GameObject tipsCountNormal;

	public GameObject tipsCountHard;

	public GameObject tipsStepHard;

	public GameObject tipsCountEasyEnglish;

	public GameObject tipsCountNormalEnglish;

	public GameObject tipsCountHardEnglish;

	public GameObject whiteBg;

	public GameObject deadCount;
	
	public GameObject deadName;

	public GameObject levelText;

	public GameObject lifeName;

	/// <summary>
	/// True when the next NextLevel call at stage 0, 4, 9 or 14 should show that stage's special
	/// screen. Set to false once the screen starts, so the following call falls through to
	/// StartLoading, which sets it back to true.
	/// </summary>
	private bool isFirst=true;

	void Start () {
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		// Clears any saved stage at startup, so each session starts from index 0.
		PlayerPrefs.SetInt(ElementTag.Level.ToString(),0);
	}

	void Update(){
		// Copies the shared deadCount into its label every frame, so any change to
		// Config.scoreModel shows up without an explicit refresh.
		deadCount.GetComponent<UILabel>().text=Config.scoreModel.deadCount.ToString();
	}

	public void NextLevel(){
		int level=PlayerPrefs.GetInt(ElementTag.Level.ToString(),0);
		// Example at stage 4: the first call, with isFirst true, runs StartGuodu2 and clears
		// isFirst. The next call takes the final else, and StartLoading hides levels[4] and moves
		// to 5. At ordinary stages every call goes straight to the final else.
		if(level==0 && isFirst)
		{
			// Marks the role trigger as being in a transition. The final else clears this flag
			// again, but the stage-14 branch leaves it unchanged.
			GameObject.FindGameObjectWithTag(ElementTag.RoleTrigger.ToString()).GetComponent<BoxTrigger>().isGuodu=true;
			switch(Config.curGameLevel){
				case GameLevel.Easy:{
					StartCoroutine(StartGuoduEasy());
				}
				break;
				case GameLevel.Normal:{
					StartCoroutine(StartGuoduNormal());
				}
				break;
				case GameLevel.Hard:{
					StartCoroutine(StartGuoduHard());
				}
				break;
				case GameLevel.New:{
					StartCoroutine(StartGuodu1());
				}
				break;
			}
			// Cleared right after starting the coroutine, not when it ends, so a second call
			// during the fade already takes the loading path.
			isFirst=false;
		}
		else if(level==4 && isFirst)
		{
			GameObject.FindGameObjectWithTag(ElementTag.RoleTrigger.ToString()).GetComponent<BoxTrigger>().isGuodu=true;
			StartCoroutine(StartGuodu2());
			isFirst=false;
		}
		else if(level==9 && isFirst)
		{
			GameObject.FindGameObjectWithTag(ElementTag.RoleTrigger.ToString()).GetComponent<BoxTrigger>().isGuodu=true;
			StartCoroutine(StartGuodu3());
			isFirst=false;
		}
		else if (level==14 && isFirst)
		{
			// Stage 14 is the last index, so this branch ends the run rather than loading a
			// further stage.
			switch(Config.curGameLevel){
				case GameLevel.Easy:{
					StartCoroutine(StartGameOverEasy());
				}
				break;
				case GameLevel.Normal:{
					StartCoroutine(StartGameOverNormal());
				}
				break;
				case GameLevel.Hard:{
					StartCoroutine(StartGameOverHard());
				}
				break;
				case GameLevel.New:{
					StartCoroutine(StartGameOver());
				}
				break;
			}
			isFirst=false;
		}
		else{
			GameObject.FindGameObjectWithTag(ElementTag.RoleTrigger.ToString()).GetComponent<BoxTrigger>().isGuodu=false;
			// The only path that advances the stored level; every other branch keeps the index
			// where it is.
			StartCoroutine(StartLoading());
			isFirst=true;
		}
	}

	/// <summary>
	/// Let other code start the mode-specific game-over sequence directly. These calls leave
	/// isFirst and the trigger's isGuodu flag untouched.
	/// </summary>
	public void ShowGameOverEasy(){
		StartCoroutine(StartGameOverEasy());
	}

	public void ShowGameOverNormal(){
		StartCoroutine(StartGameOverNormal());
	}

	public void ShowGameOverHard(){
		StartCoroutine(StartGameOverHard());
	}


	/// <summary>
	/// Shared pattern for the coroutines below: stop boxManager, fade to white, change objects
	/// while the screen is covered, then fade back.
	/// </summary>
	IEnumerator StartGameOverEasy(){
		ComponentFactory.boxManager.isStart=false;

		TweenAlpha.Begin(whiteBg,0.25f,1f);
		yield return new WaitForSeconds(0.25f);

		int level=PlayerPrefs.GetInt(ElementTag.Level.ToString(),0);
		
		// Shows the one-based stage number, so a run that ends at index 6 shows 7.
		tipsCountEasyEnglish.GetComponent<UILabel>().text=(level+1).ToString();
		
		gameoverEasyEnglish.SetActive(true);
		// deadCount holds lives remaining in the graded modes. Any lives left selects the first
		// fixed message and hides the stage count. Zero lives selects the other message and shows
		// the count.
		if(Config.scoreModel.deadCount>0){
			gameoverEasyEnglish.transform.Find("Tips1").GetComponent<UILabel>().text="恭喜你成功通关";
			gameoverEasyEnglish.transform.Find("Tips2").GetComponent<UILabel>().enabled=false;
			gameoverEasyEnglish.transform.Find("TipsCount").GetComponent<UILabel>().enabled=false;
		}
		else
		{
			gameoverEasyEnglish.transform.Find("Tips1").GetComponent<UILabel>().text="恭喜你成功闯入";
			gameoverEasyEnglish.transform.Find("Tips2").GetComponent<UILabel>().enabled=true;
			gameoverEasyEnglish.transform.Find("TipsCount").GetComponent<UILabel>().enabled=true;
		}

		int deadTotal=PlayerPrefs.GetInt(ElementTag.DeadTotalCount.ToString(),0);
		// Example: with easyLife 5 and 2 lives left, 3 is added to the stored total.
		deadTotal=deadTotal+(Config.easyLife-Config.scoreModel.deadCount);
		PlayerPrefs.SetInt(ElementTag.DeadTotalCount.ToString(),deadTotal);

		int jumpTotal=PlayerPrefs.GetInt(ElementTag.JumpTotalCount.ToString(),0);
		jumpTotal=jumpTotal+Config.scoreModel.jumpCount;
		PlayerPrefs.SetInt(ElementTag.JumpTotalCount.ToString(),jumpTotal);

		levelText.SetActive(false);
		deadCount.SetActive(false);
		deadName.SetActive(false);

		// The screen mode switches before Init runs. Init then sets the level back to 0 and
		// boxManager.isStart back to true.
		Config.curScreenMode=ScreenMode.GameOver;

		Init();
		TweenAlpha.Begin(whiteBg,0.25f,0f);
		yield return new WaitForSeconds(0.25f);
		// gameplayUI is hidden only after the fade-out finishes, so it stays visible under the
		// fading overlay.
		gameplayUI.SetActive(false);
	}

	IEnumerator StartGameOverNormal(){
		ComponentFactory.boxManager.isStart=false;
		TweenAlpha.Begin(whiteBg,0.25f,1f);
		yield return new WaitForSeconds(0.25f);
		
		int level=PlayerPrefs.GetInt(ElementTag.Level.ToString(),0);
		
		tipsCountNormalEnglish.GetComponent<UILabel>().text=(level+1).ToString();
		
		gameoverNormalEnglish.SetActive(true);
		if(Config.scoreModel.deadCount>0){
			gameoverNormalEnglish.transform.Find("Tips1").GetComponent<UILabel>().text="恭喜你成功通关";
			gameoverNormalEnglish.transform.Find("Tips2").GetComponent<UILabel>().enabled=false;
			gameoverNormalEnglish.transform.Find("TipsCount").GetComponent<UILabel>().enabled=false;
		}
		else
		{
			gameoverNormalEnglish.transform.Find("Tips1").GetComponent<UILabel>().text="恭喜你成功闯入";
			gameoverNormalEnglish.transform.Find("Tips2").GetComponent<UILabel>().enabled=true;
			gameoverNormalEnglish.transform.Find("TipsCount").GetComponent<UILabel>().enabled=true;
		}
		
		int deadTotal=PlayerPrefs.GetInt(ElementTag.DeadTotalCount.ToString(),0);
		deadTotal=deadTotal+(Config.normalLife-Config.scoreModel.deadCount);
		PlayerPrefs.SetInt(ElementTag.DeadTotalCount.ToString(),deadTotal);
		
		int jumpTotal=PlayerPrefs.GetInt(ElementTag.JumpTotalCount.ToString(),0);
		jumpTotal=jumpTotal+Config.scoreModel.jumpCount;
		PlayerPrefs.SetInt(ElementTag.JumpTotalCount.ToString(),jumpTotal);
		
		levelText.SetActive(false);
		deadCount.SetActive(false);
		deadName.SetActive(false);
		
		Config.curScreenMode=ScreenMode.GameOver;

		Init();
		TweenAlpha.Begin(whiteBg,0.25f,0f);
		yield return new WaitForSeconds(0.25f);
		gameplayUI.SetActive(false);
	}

	IEnumerator StartGameOverHard(){
		ComponentFactory.boxManager.isStart=false;

		TweenAlpha.Begin(whiteBg,0.25f,1f);
		yield return new WaitForSeconds(0.25f);
		
		int level=PlayerPrefs.GetInt(ElementTag.Level.ToString(),0);
		
		tipsCountHardEnglish.GetComponent<UILabel>().text=(level+1).ToString();
		
		gameoverHardEnglish.SetActive(true);
		if(Config.scoreModel.deadCount>0){
			gameoverHardEnglish.transform.Find("Tips1").GetComponent<UILabel>().text="恭喜你成功通关";
			gameoverHardEnglish.transform.Find("Tips2").GetComponent<UILabel>().enabled=false;
			gameoverHardEnglish.transform.Find("TipsCount").GetComponent<UILabel>().enabled=false;
		}
		else
		{
			gameoverHardEnglish.transform.Find("Tips1").GetComponent<UILabel>().text="恭喜你成功闯入";
			gameoverHardEnglish.transform.Find("Tips2").GetComponent<UILabel>().enabled=true;
			gameoverHardEnglish.transform.Find("TipsCount").GetComponent<UILabel>().enabled=true;
		}
		
		int deadTotal=PlayerPrefs.GetInt(ElementTag.DeadTotalCount.ToString(),0);
		// As in Easy and Normal, the lives lost are the life total minus the lives remaining.
		deadTotal=deadTotal+(Config.hardLife-Config.scoreModel.deadCount);
		PlayerPrefs.SetInt(ElementTag.DeadTotalCount.ToString(),deadTotal);
		
		int jumpTotal=PlayerPrefs.GetInt(ElementTag.JumpTotalCount.ToString(),0);
		jumpTotal=jumpTotal+Config.scoreModel.jumpCount;
		PlayerPrefs.SetInt(ElementTag.JumpTotalCount.ToString(),jumpTotal);
		
		levelText.SetActive(false);
		deadCount.SetActive(false);
		deadName.SetActive(false);
		
		Config.curScreenMode=ScreenMode.GameOver;

		Init();
		TweenAlpha.Begin(whiteBg,0.25f,0f);
		yield return new WaitForSeconds(0.25f);
		gameplayUI.SetActive(false);
	}

	/// <summary>
	/// Game over for the New mode. Here deadCount is added to the total as it stands, because this
	/// mode never resets it to a life total.
	/// </summary>
	IEnumerator StartGameOver(){
		ComponentFactory.boxManager.isStart=false;
		TweenAlpha.Begin(whiteBg,0.25f,1f);
		yield return new WaitForSeconds(0.25f);

		Config.curScreenMode=ScreenMode.GameOver;

		levelText.SetActive(false);
		deadCount.SetActive(false);
		deadName.SetActive(false);
		lifeName.SetActive(false);
		
		gameoverUIEnglish.SetActive(true);

		int deadTotal=PlayerPrefs.GetInt(ElementTag.DeadTotalCount.ToString(),0);
		deadTotal=deadTotal+Config.scoreModel.deadCount;
		PlayerPrefs.SetInt(ElementTag.DeadTotalCount.ToString(),deadTotal);

		int jumpTotal=PlayerPrefs.GetInt(ElementTag.JumpTotalCount.ToString(),0);
		jumpTotal=jumpTotal+Config.scoreModel.jumpCount;
		PlayerPrefs.SetInt(ElementTag.JumpTotalCount.ToString(),jumpTotal);

		Init();
		// Stores the IsClearance flag, which only this New-mode ending sets.
		PlayerPrefs.SetInt(ElementTag.IsClearance.ToString(),1);
		TweenAlpha.Begin(whiteBg,0.25f,0f);
		yield return new WaitForSeconds(0.25f);
		gameplayUI.SetActive(false);
	}

	/// <summary>
	/// First stage for Easy: shows levels[0] and hides the guoduEasy screen. It then loads easyLife
	/// into deadCount, which the graded game-over screens later read as lives remaining.
	/// </summary>
	IEnumerator StartGuoduEasy(){
		ComponentFactory.boxManager.isStart=false;
		
		TweenAlpha.Begin(whiteBg,0.25f,1f);
		yield return new WaitForSeconds(0.25f);

		int level=PlayerPrefs.GetInt(ElementTag.Level.ToString(),0);
		levels[level].SetActive(true);
		guoduEasy.SetActive(false);


		ComponentFactory.boxManager.PositionChange();

		Config.scoreModel.deadCount=Config.easyLife;
		levelText.GetComponent<UILabel>().text=(level+1).ToString()+"/15";

		levelText.SetActive(true);
		deadCount.SetActive(true);
		// The graded modes show the lives label in place of the deaths label. StartGuodu1 does the
		// reverse.
		deadName.SetActive(false);
		lifeName.SetActive(true);
		
		TweenAlpha.Begin(whiteBg,0.25f,0f);
		yield return new WaitForSeconds(0.25f);
		// boxManager restarts only after the fade-out has completed.
		ComponentFactory.boxManager.isStart=true;
	}

	IEnumerator StartGuoduNormal(){
		ComponentFactory.boxManager.isStart=false;
		
		TweenAlpha.Begin(whiteBg,0.25f,1f);
		yield return new WaitForSeconds(0.25f);

		int level=PlayerPrefs.GetInt(ElementTag.Level.ToString(),0);
		levels[level].SetActive(true);
		guodNormal.SetActive(false);
		

		ComponentFactory.boxManager.PositionChange();

		Config.scoreModel.deadCount=Config.normalLife;
		levelText.GetComponent<UILabel>().text=(level+1).ToString()+"/15";
		
		levelText.SetActive(true);
		deadCount.SetActive(true);
		deadName.SetActive(false);
		lifeName.SetActive(true);
		
		TweenAlpha.Begin(whiteBg,0.25f,0f);
		yield return new WaitForSeconds(0.25f);
		ComponentFactory.boxManager.isStart=true;
	}

	IEnumerator StartGuoduHard(){
		ComponentFactory.boxManager.isStart=false;
		
		TweenAlpha.Begin(whiteBg,0.25f,1f);
		yield return new WaitForSeconds(0.25f);

		int level=PlayerPrefs.GetInt(ElementTag.Level.ToString(),0);
		levels[level].SetActive(true);
		guodHard.SetActive(false);
		
		ComponentFactory.boxManager.PositionChange();
		
		Config.scoreModel.deadCount=Config.hardLife;
		levelText.GetComponent<UILabel>().text=(level+1).ToString()+"/15";
		
		levelText.SetActive(true);
		deadCount.SetActive(true);
		deadName.SetActive(false);
		lifeName.SetActive(true);
		TweenAlpha.Begin(whiteBg,0.25f,0f);
		yield return new WaitForSeconds(0.25f);
		ComponentFactory.boxManager.isStart=true;
	}

	/// <summary>
	/// New-mode first stage: unlike the graded versions, it leaves deadCount unchanged and shows
	/// deadName.
	/// </summary>
	IEnumerator StartGuodu1(){
		ComponentFactory.boxManager.isStart=false;

		TweenAlpha.Begin(whiteBg,0.25f,1f);
		yield return new WaitForSeconds(0.25f);

		int level=PlayerPrefs.GetInt(ElementTag.Level.ToString(),0);

		levelText.GetComponent<UILabel>().text=(level+1).ToString()+"/15";

		levels[level].SetActive(true);
		guodu1.SetActive(false);

		ComponentFactory.boxManager.PositionChange();

		levelText.SetActive(true);
		deadCount.SetActive(true);
		deadName.SetActive(true);
		TweenAlpha.Begin(whiteBg,0.25f,0f);
		yield return new WaitForSeconds(0.25f);
		ComponentFactory.boxManager.isStart=true;
	}

	IEnumerator StartGuodu2(){
		ComponentFactory.boxManager.isStart=false;
		TweenAlpha.Begin(whiteBg,0.25f,1f);
		yield return new WaitForSeconds(0.25f);

		int level=PlayerPrefs.GetInt(ElementTag.Level.ToString(),0);
		// Hides the current stage and shows the guodu2 screen in its place. The following
		// StartLoading call hides this same index again before moving on.
		levels[level].SetActive(false);
		guodu2.SetActive(true);
		
		ComponentFactory.boxManager.PositionBoxGuodu();

		lifeName.SetActive(false);
		levelText.SetActive(false);
		deadCount.SetActive(false);
		deadName.SetActive(false);

		TweenAlpha.Begin(whiteBg,0.25f,0f);
		yield return new WaitForSeconds(0.25f);

		// SetIsShift is called before isStart, so the flag is already set when boxManager resumes.
		ComponentFactory.boxManager.SetIsShift(true);
		ComponentFactory.boxManager.isStart=true;
	}

	IEnumerator StartGuodu3(){
		ComponentFactory.boxManager.isStart=false;
		TweenAlpha.Begin(whiteBg,0.25f,1f);
		yield return new WaitForSeconds(0.25f);

		int level=PlayerPrefs.GetInt(ElementTag.Level.ToString(),0);
		levels[level].SetActive(false);
		guodu3.SetActive(true);

		ComponentFactory.boxManager.PositionBoxGuodu();

		lifeName.SetActive(false);
		levelText.SetActive(false);
		deadCount.SetActive(false);
		deadName.SetActive(false);
		TweenAlpha.Begin(whiteBg,0.25f,0f);
		yield return new WaitForSeconds(0.25f);

		ComponentFactory.boxManager.SetIsShift(true);
		ComponentFactory.boxManager.isStart=true;
	}

	IEnumerator StartLoading(){
		ComponentFactory.boxManager.isStart=false;
		
		// The index is read before the fade. Only the incremented value is written back.
		int level=PlayerPrefs.GetInt(ElementTag.Level.ToString(),0);

		TweenAlpha.Begin(whiteBg,0.25f,1f);
		yield return new WaitForSeconds(0.25f);
		levels[level].SetActive(false);

		level++;
		PlayerPrefs.SetInt(ElementTag.Level.ToString(),level);
		// Index 14 is the highest reached here, because at 14 NextLevel routes to game over
		// instead.
		levels[level].SetActive(true);
		ComponentFactory.boxManager.PositionChange();

		// The fade-out begins before the labels update, and the wait below overlaps it.
		TweenAlpha.Begin(whiteBg,0.25f,0f);

		levelText.SetActive(true);
		deadCount.SetActive(true);
		if(Config.curGameLevel!=GameLevel.New){
			deadName.SetActive(false);
			lifeName.SetActive(true);
		}
		else
		{
			deadName.SetActive(true);
			lifeName.SetActive(false);
		}

		// The displayed number is one-based against a fixed total of 15, so index 9 shows "10/15".
		levelText.GetComponent<UILabel>().text=(level+1).ToString()+"/15";
		yield return new WaitForSeconds(0.25f);

		// Three speed tiers by index: below 5, 5 to 9, and 10 and up. The middle tier sets only
		// speedUp, so forceY and offsetRotation keep the values set while loading stages 1 to 4.
		// The JudgeResolution result picks between two sets of values in each tier.
		if(level>=5 && level <10){
			if(Config.JudgeResolution()){
				ComponentFactory.boxManager.speedUp=0.7f;
			}
			else{
				ComponentFactory.boxManager.speedUp=0.6f;
			}
		}
		else if(level>=10){
			if(Config.JudgeResolution()){
				ComponentFactory.boxManager.speedUp=0.45f;
				ComponentFactory.boxManager.forceY=46.92f;
				GameObject.FindGameObjectWithTag(ElementTag.RoleTrigger.ToString()).GetComponent<BoxTrigger>().offsetRotation=360f;
			}
			else
			{
				ComponentFactory.boxManager.speedUp=0.4f;
				ComponentFactory.boxManager.forceY=46f;
				GameObject.FindGameObjectWithTag(ElementTag.RoleTrigger.ToString()).GetComponent<BoxTrigger>().offsetRotation=400f;
			}
		}
		else
		{
			if(Config.JudgeResolution()){
				GameObject.FindGameObjectWithTag(ElementTag.RoleTrigger.ToString()).GetComponent<BoxTrigger>().offsetRotation=210f;
				ComponentFactory.boxManager.speedUp=0.45f;
				ComponentFactory.boxManager.forceY=40.8f;
			}
			else
			{
				GameObject.FindGameObjectWithTag(ElementTag.RoleTrigger.ToString()).GetComponent<BoxTrigger>().offsetRotation=250f;
				ComponentFactory.boxManager.speedUp=0.4f;
				ComponentFactory.boxManager.forceY=40f;
			}
		} 
		// Runs only after the second wait, so the new values are all in place before boxManager
		// restarts.
		ComponentFactory.boxManager.isStart=true;
	}

	/// <summary>
	/// Resets the shared state for a new run. Its speed values match the lower tier's
	/// JudgeResolution-false branch in StartLoading.
	/// </summary>
	public void Init(){
		isFirst=true;

		GameObject.FindGameObjectWithTag(ElementTag.RoleTrigger.ToString()).GetComponent<BoxTrigger>().offsetRotation=250f;
		ComponentFactory.boxManager.speedUp=0.4f;
		ComponentFactory.boxManager.forceY=40f;
		
		Config.scoreModel.jumpCount=0;

		levelText.SetActive(false);
		deadCount.SetActive(false);
		deadName.SetActive(false);
		lifeName.SetActive(false);

		// Sets isStart back to true here, even though callers have stopped boxManager during game
		// over.
		ComponentFactory.boxManager.isStart=true;
		PlayerPrefs.SetInt(ElementTag.Level.ToString(),0);

		// Only the arrays are null-checked. Each element, and its "Init" child with an
		// InitComponent, must exist or the loop throws partway through.
		if(levels!=null){
			for(int i=0;i<levels.Length;i++)
			{
				levels[i].transform.Find("Init").GetComponent<InitComponent>().Init();
				levels[i].SetActive(false);
			}
		}	
		if(guodus!=null){
			for(int i=0;i<guodus.Length;i++)
			{
				guodus[i].transform.Find("Init").GetComponent<InitComponent>().Init();
			}
		}	
	}
}
