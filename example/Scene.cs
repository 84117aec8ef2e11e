// 代替游戏场景：Unity 载入场景时建好的物体，这里用代码建出来，
// 只建代码查找、连接或命令用到的物体，脚本按场景的方式连好。
// 字体、材质、贴图和粒子都是只有名字的空白占位。
using UnityEngine;

public static class Scene
{
    //NGUI 的 UI Root 把像素坐标缩放到世界坐标
    public const float rootScale = 2f / 1136f;

    /// <summary>
    /// Set by Build and read by Program.Status, which shows whichever box belongs to the current
    /// screen.
    /// </summary>
    public static GameObject homeBox;
    public static GameObject box;

    /// <summary>
    /// Every new GameObject joins the scene as it is made, so calling Build a second time would add
    /// a second copy of everything. Order matters where a later step reads an earlier field, as
    /// GameOver does with homePageUI.
    /// </summary>
    public static void Build(string language)
    {
        // These six assets are shared: every star, block and UI script below gets the same
        // objects.
        Font chineseFont = new Font { name = "ChineseFont" };
        Font englishFont = new Font { name = "EnglishFont" };
        Texture2D texture1 = new Texture2D { name = "Texture1" };
        Texture2D texture2 = new Texture2D { name = "Texture2" };
        Material starMaterial = new Material { name = "StarMaterial" };
        Material boxMaterial = new Material { name = "BoxMaterial" };

        //预制体不在场景里运行
        GameObject prefabs = Make("Prefabs", null);
        // With Prefabs inactive, the particle templates under it are inactive in hierarchy;
        // Instantiate copies them to the scene root, where the copies are active.
        prefabs.SetActive(false);
        GameObject starParticle = Make("StarParticle", prefabs);
        starParticle.AddComponent<ParticleDestory>();
        GameObject boxParticle = Make("BoxParticle", prefabs);
        boxParticle.AddComponent<ParticleDestory>();

        GameObject root = Make("UI Root", null);
        // Children keep pixel localPositions, such as the door's 213.67, which the root scale
        // turns into world units.
        root.transform.localScale = new Vector3(rootScale, rootScale, rootScale);

        GameObject localization = Make("Localization", root);
        localization.tag = ElementTag.Localization.ToString();
        // The language is the first command-line argument, passed in by Program.
        localization.AddComponent<Localization>().startingLanguage = language;

        //主页
        GameObject homePage = Make("HomePage", root);
        HomePageUI homePageUI = homePage.AddComponent<HomePageUI>();
        // Its trigger child is tagged RoleHomeTrigger, which the touch and leave commands look up
        // outside GamePlay.
        homeBox = Role("HomeBox", homePage, ElementTag.BoxHomePage, ElementTag.RoleHomeTrigger);
        // Starts at the first entry of Config.boxPosition.
        homeBox.transform.localPosition = Config.boxPosition[0];
        BoxHomepageManager homeManager = homeBox.AddComponent<BoxHomepageManager>();
        homeManager.LeftObj = Trigger("HomeLeftObj", homePage);
        homeManager.LeftObj.AddComponent<LeftTrigger1>();
        homeManager.RightObj = Trigger("HomeRightObj", homePage);
        homeManager.RightObj.AddComponent<RightTrigger1>();
        homeManager.LeftSide = Trigger("HomeLeftSide", homePage);
        homeManager.LeftSide.AddComponent<SideTrigger1>();
        homeManager.RightSide = Trigger("HomeRightSide", homePage);
        homeManager.RightSide.AddComponent<SideTrigger1>();
        // Each button is paired with its own HomePageStarTrigger and starts hidden; Title is built
        // the same way, though HomePageUI.OnClick has no case for it.
        string[] buttons = { "Title", "NewBtn", "EasyBtn", "NormalBtn", "HardBtn" };
        for (int i = 0; i < buttons.Length; i++)
        {
            HomePageStarTrigger star = Trigger("HomeStar", homePage).AddComponent<HomePageStarTrigger>();
            star.starParticle = starParticle;
            star.starMaterial = starMaterial;
            star.texture1 = texture1;
            star.texture2 = texture2;
            star.btnObj = Make(buttons[i], homePage);
            star.btnObj.SetActive(false);
        }

        //游戏界面
        GameObject gamePlay = Make("GamePlay", root);
        GamePlayUI gamePlayUI = gamePlay.AddComponent<GamePlayUI>();
        gamePlayUI.homePageUI = homePage;
        gamePlayUI.chineseFont = chineseFont;
        gamePlayUI.englishFont = englishFont;
        // Tagged Role with a RoleTrigger child, which is what the touch and leave commands find in
        // GamePlay mode.
        box = Role("Box", gamePlay, ElementTag.Role, ElementTag.RoleTrigger);
        BoxManager boxManager = box.AddComponent<BoxManager>();
        boxManager.LeftObj = Trigger("LeftObj", gamePlay);
        LeftTrigger leftTrigger = boxManager.LeftObj.AddComponent<LeftTrigger>();
        boxManager.RightObj = Trigger("RightObj", gamePlay);
        RightTrigger rightTrigger = boxManager.RightObj.AddComponent<RightTrigger>();
        boxManager.LeftSide = Trigger("LeftSide", gamePlay);
        boxManager.LeftSide.AddComponent<SideTrigger>();
        boxManager.RightSide = Trigger("RightSide", gamePlay);
        boxManager.RightSide.AddComponent<SideTrigger>();
        GameObject[] tips = new GameObject[5];
        for (int i = 0; i < tips.Length; i++)
        {
            tips[i] = Label("Tip" + (i + 1), gamePlay);
            // Only Tip1 starts visible.
            tips[i].SetActive(i == 0);
        }
        // Chained assignment: GamePlayUI and both triggers share the same five tip objects, so
        // hiding one through any of them hides it for all.
        gamePlayUI.tips1 = leftTrigger.tip1 = rightTrigger.tip1 = tips[0];
        gamePlayUI.tips2 = leftTrigger.tip2 = rightTrigger.tip2 = tips[1];
        gamePlayUI.tips3 = leftTrigger.tip3 = rightTrigger.tip3 = tips[2];
        gamePlayUI.tips4 = leftTrigger.tip4 = rightTrigger.tip4 = tips[3];
        gamePlayUI.tips5 = leftTrigger.tip5 = rightTrigger.tip5 = tips[4];
        gamePlayUI.pauseBtn = Make("PauseBtn", gamePlay);
        gamePlayUI.pauseUI = Make("PauseUI", gamePlay);
        Make("Resume", gamePlayUI.pauseUI);
        Make("Exit", gamePlayUI.pauseUI);
        gamePlayUI.pauseUI.SetActive(false);

        //关卡管理
        GameObject levelObj = Make("LevelManager", root);
        levelObj.tag = ElementTag.LevelManager.ToString();
        LevelManager levelManager = levelObj.AddComponent<LevelManager>();
        levelManager.gameplayUI = gamePlay;
        levelManager.levelText = Label("LevelText", gamePlay);
        levelManager.deadCount = Label("DeadCount", gamePlay);
        // Same shared-object chaining; the LifeName label goes into GamePlayUI's liftName field.
        levelManager.deadName = gamePlayUI.deadName = Label("DeadName", gamePlay);
        levelManager.lifeName = gamePlayUI.liftName = Label("LifeName", gamePlay);
        levelManager.levelText.SetActive(false);
        levelManager.deadCount.SetActive(false);
        levelManager.deadName.SetActive(false);
        levelManager.lifeName.SetActive(false);
        levelManager.whiteBg = Make("WhiteBg", gamePlay);
        // The white background starts fully transparent.
        levelManager.whiteBg.AddComponent<UISprite>().alpha = 0f;

        // Fifteen levels, matching the "/15" in Program.Status; Level1 is index 0.
        levelManager.levels = new GameObject[15];
        for (int i = 0; i < levelManager.levels.Length; i++)
        {
            GameObject level = Make("Level" + (i + 1), levelObj);
            // Levels start hidden under LevelManager.
            level.SetActive(false);
            levelManager.levels[i] = level;
            InitComponent init = Make("Init", level).AddComponent<InitComponent>();
            init.stars = new GameObject[5];
            // Five StarRotation stars per level, all using the shared particle template, material
            // and textures.
            for (int j = 0; j < init.stars.Length; j++)
            {
                init.stars[j] = Trigger("Star", level);
                StarRotation star = init.stars[j].AddComponent<StarRotation>();
                star.starParticle = starParticle;
                star.starMaterial = starMaterial;
                star.texture1 = texture1;
                star.texture2 = texture2;
            }
            BlockTrigger block = Trigger("Block", level).AddComponent<BlockTrigger>();
            block.boxParticle = boxParticle;
            block.boxMaterial = boxMaterial;
            block.texture1 = texture1;
            block.texture2 = texture2;
            // Tagged DangBan so scripts can recognise it by tag.
            Trigger("DangBan", level).tag = ElementTag.DangBan.ToString();

            //奇数关的小方块升起门，偶数关的放下门
            GameObject smallBox = Trigger("SmallBox", level);
            BoxSubTrigger boxSub = smallBox.AddComponent<BoxSubTrigger>();
            boxSub.boxParticle = boxParticle;
            boxSub.boxMaterial = boxMaterial;
            boxSub.texture1 = texture1;
            boxSub.texture2 = texture2;
            // i % 2 == 1 is true for Level2, Level4 and the other odd indices, and false for
            // Level1, Level3 and so on.
            boxSub.isUp = i % 2 == 1;
            boxSub.blockObj = Trigger("Door", level);
            // Same y as the first entry of init.heights below.
            boxSub.blockObj.transform.localPosition = new Vector3(0f, 213.67f, 0f);
            // The door's collider starts on only where isUp is false: on in Level1, off in Level2.
            boxSub.blockObj.GetComponent<BoxCollider2D>().enabled = !boxSub.isUp;

            GameObject down = Trigger("Down", level);
            GameObject slider = Trigger("Slider", level);
            // These coordinates are repeated in init.heights and init.positionX below; keep them
            // equal when changing either.
            slider.transform.localPosition = new Vector3(434.09f, -324.32f, 0f);
            slider.GetComponent<BoxCollider2D>().enabled = false;
            slider.AddComponent<BoxMove>();
            // The slider's collider starts off, and the Down trigger gets the slider as its only
            // entry in blockObjs.
            down.AddComponent<DownTrigger>().blockObjs = new GameObject[] { slider };

            init.smallbox = new GameObject[] { smallBox };
            // Only Level1's Init gets the tip labels; every other level gets null.
            init.tips = i == 0 ? tips : null;
            // blockObjs and heights are in the same order, door 213.67 then slider -324.32;
            // blockObjXs and positionX hold the slider and 434.09.
            init.blockObjs = new GameObject[] { boxSub.blockObj, slider };
            init.heights = new float[] { 213.67f, -324.32f };
            init.blockObjXs = new GameObject[] { slider };
            init.positionX = new float[] { 434.09f };
            init.downTriggers = new GameObject[] { down };
        }

        //过渡页：四个难度的开始页和第 5、10 关后的过渡
        levelManager.guodu1 = Guodu("GuoduNew", levelObj, true);
        levelManager.guoduEasy = Guodu("GuoduEasy", levelObj, true);
        levelManager.guodNormal = Guodu("GuoduNormal", levelObj, true);
        levelManager.guodHard = Guodu("GuoduHard", levelObj, true);
        levelManager.guodu2 = Guodu("Guodu2", levelObj, false);
        levelManager.guodu3 = Guodu("Guodu3", levelObj, false);
        levelManager.guodus = new GameObject[] { levelManager.guodu1, levelManager.guoduEasy, levelManager.guodNormal, levelManager.guodHard, levelManager.guodu2, levelManager.guodu3 };
        GuoduEasyUI easyUI = levelManager.guoduEasy.AddComponent<GuoduEasyUI>();
        easyUI.chineseFont = chineseFont;
        easyUI.englishFont = englishFont;
        // Find("Tips1") works only because these start pages were built with isStart true; Guodu2
        // and Guodu3 have no such labels.
        easyUI.tips1 = levelManager.guoduEasy.transform.Find("Tips1").gameObject;
        easyUI.tips2 = levelManager.guoduEasy.transform.Find("Tips2").gameObject;
        GuodNormalUI normalUI = levelManager.guodNormal.AddComponent<GuodNormalUI>();
        normalUI.chineseFont = chineseFont;
        normalUI.englishFont = englishFont;
        normalUI.tips1 = levelManager.guodNormal.transform.Find("Tips1").gameObject;
        normalUI.tips2 = levelManager.guodNormal.transform.Find("Tips2").gameObject;
        GuodHardUI hardUI = levelManager.guodHard.AddComponent<GuodHardUI>();
        hardUI.chineseFont = chineseFont;
        hardUI.englishFont = englishFont;
        hardUI.tips1 = levelManager.guodHard.transform.Find("Tips1").gameObject;
        hardUI.tips2 = levelManager.guodHard.transform.Find("Tips2").gameObject;
        // Only Guodu2 and Guodu3 get a GuoduStar, and it becomes the single star in their Init.
        foreach (GameObject guodu in new GameObject[] { levelManager.guodu2, levelManager.guodu3 })
        {
            GameObject guoduStar = Trigger("GuoduStar", guodu);
            guoduStar.AddComponent<GuoduTrigger>().starParticle = starParticle;
            // Guodu made the Init child first, so Find("Init") finds it here.
            guodu.transform.Find("Init").GetComponent<InitComponent>().stars = new GameObject[] { guoduStar };
        }

        // These must be set before the GameOver calls below, which copy them; if they were set
        // later, the game-over pages would hold nulls.
        homePageUI.boxManager = box;
        homePageUI.gamePlayUI = gamePlay;
        homePageUI.guodu1 = levelManager.guodu1;
        homePageUI.guoduEasy = levelManager.guoduEasy;
        homePageUI.guoduNormal = levelManager.guodNormal;
        homePageUI.guoduHard = levelManager.guodHard;

        //游戏结束页
        levelManager.gameoverUIEnglish = GameOver("GameOverNew", levelObj, homePageUI);
        levelManager.gameoverEasyEnglish = GameOver("GameOverEasy", levelObj, homePageUI);
        levelManager.gameoverNormalEnglish = GameOver("GameOverNormal", levelObj, homePageUI);
        levelManager.gameoverHardEnglish = GameOver("GameOverHard", levelObj, homePageUI);
        // TipsCount is looked up by name among the labels GameOver made; GameOverNew's is not
        // kept.
        levelManager.tipsCountEasyEnglish = levelManager.gameoverEasyEnglish.transform.Find("TipsCount").gameObject;
        levelManager.tipsCountNormalEnglish = levelManager.gameoverNormalEnglish.transform.Find("TipsCount").gameObject;
        levelManager.tipsCountHardEnglish = levelManager.gameoverHardEnglish.transform.Find("TipsCount").gameObject;

        // Hiding GamePlay last makes all its children inactive in hierarchy, so the run starts
        // with the gameplay screen and everything under it inactive.
        gamePlay.SetActive(false);
    }

    /// <summary>
    /// A null parent leaves the object at the scene root.
    /// </summary>
    private static GameObject Make(string name, GameObject parent)
    {
        GameObject gameObject = new GameObject(name);
        if (parent != null)
        {
            gameObject.transform.parent = parent.transform;
        }
        return gameObject;
    }

    //带碰撞器的触发物体
    private static GameObject Trigger(string name, GameObject parent)
    {
        GameObject gameObject = Make(name, parent);
        gameObject.AddComponent<BoxCollider2D>();
        return gameObject;
    }

    private static GameObject Label(string name, GameObject parent)
    {
        GameObject gameObject = Make(name, parent);
        gameObject.AddComponent<UILabel>();
        return gameObject;
    }

    //方块和它的第 0 个子物体，即触发器
    private static GameObject Role(string name, GameObject parent, ElementTag tag, ElementTag triggerTag)
    {
        GameObject role = Trigger(name, parent);
        role.tag = tag.ToString();
        role.AddComponent<UISprite>();
        role.AddComponent<Rigidbody2D>();
        GameObject trigger = Trigger(name + "Trigger", role);
        trigger.tag = triggerTag.ToString();
        trigger.AddComponent<BoxTrigger>();
        return role;
    }

    /// <summary>
    /// Builds a hidden page with an Init child and a GuoduExit trigger that points back at the
    /// page; start pages also get Tips1 and Tips2 labels.
    /// </summary>
    private static GameObject Guodu(string name, GameObject parent, bool isStart)
    {
        GameObject guodu = Make(name, parent);
        guodu.SetActive(false);
        Make("Init", guodu).AddComponent<InitComponent>();
        Trigger("GuoduExit", guodu).AddComponent<GuoduSideTrigger>().guoduObj = guodu;
        if (isStart)
        {
            Label("Tips1", guodu);
            Label("Tips2", guodu);
        }
        return guodu;
    }

    /// <summary>
    /// Copies its screen references from homePageUI, so it must run after those fields are set; the
    /// TipsCount label is looked up by name afterwards.
    /// </summary>
    private static GameObject GameOver(string name, GameObject parent, HomePageUI homePageUI)
    {
        GameObject gameOver = Make(name, parent);
        gameOver.SetActive(false);
        GameOverUI gameOverUI = gameOver.AddComponent<GameOverUI>();
        gameOverUI.homepageUI = homePageUI.gameObject;
        gameOverUI.boxManager = homePageUI.boxManager;
        gameOverUI.gamePlayUI = homePageUI.gamePlayUI;
        gameOverUI.guodu1 = homePageUI.guodu1;
        gameOverUI.guoduEasy = homePageUI.guoduEasy;
        gameOverUI.guoduNormal = homePageUI.guoduNormal;
        gameOverUI.guoduHard = homePageUI.guoduHard;
        Label("Tips1", gameOver);
        Label("Tips2", gameOver);
        Label("TipsCount", gameOver);
        Make("BackBtn", gameOver);
        Make("ReplayBtn", gameOver);
        Make("ShareBtn", gameOver);
        Make("SubmitScoreBtn", gameOver);
        return gameOver;
    }
}
