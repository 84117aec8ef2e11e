using UnityEngine;
using Xunit;

//游戏的每个工作一个测试
public class JobTests
{
    private static Transform Box
    {
        get { return Scene.box.transform; }
    }

    [Fact]
    public void HomeBoxShowsAButtonPerStarAndClimbsOnlyWithAStar()
    {
        Play.Launch();
        Play.Do("wait 0.5", "touch HomeStar");
        Assert.True(Scene.homeBox.transform.localPosition.x > Config.boxPosition[0].x);
        Assert.True(Play.Find("Title").activeSelf);
        Play.Up("Home");
        Assert.Equal(1, Config.index);
        Assert.Equal(Config.boxPosition[1].y, Scene.homeBox.transform.localPosition.y);
        Play.Do("wait 0.5", "touch HomeLeftObj");
        Assert.Equal(1, Config.index);
        Assert.InRange(Scene.homeBox.transform.localPosition.x, 435f, 444f);
        Play.Do("wait 0.2", "touch HomeRightSide");
        Assert.Equal(0.2f, Scene.homeBox.GetComponent<Rigidbody2D>().gravityScale);
        Play.Do("touch HomeStar", "touch HomeLeftObj");
        Assert.Equal(2, Config.index);
        Assert.True(Play.Find("NewBtn").activeSelf);
    }

    [Fact]
    public void ModeButtonOpensItsIntroPageInTheStartingLanguage()
    {
        Play.Launch("Chinese");
        Play.Do("touch HomeStar", "touch HomeRightObj", "touch HomeStar", "touch HomeLeftObj", "touch HomeStar", "click EasyBtn", "wait 0.1");
        Assert.False(Play.Find("HomePage").activeSelf);
        Assert.True(Play.Find("GuoduEasy").activeSelf);
        Assert.Equal(GameLevel.Easy, Config.curGameLevel);
        Assert.Equal(ScreenMode.GamePlay, Config.curScreenMode);
        Assert.Equal("ChineseFont", Play.Get<UILabel>("Tips1").trueTypeFont.name);
        Assert.Equal("ChineseFont", Play.Get<UILabel>("Tips2").trueTypeFont.name);
        foreach (string label in new string[] { "Tip1", "Tip5", "LifeName", "DeadName" })
        {
            Assert.Equal("ChineseFont", Play.Get<UILabel>(label).trueTypeFont.name);
        }
    }

    [Fact]
    public void HardIntroPageTipsTakeTheEnglishFont()
    {
        Play.Launch();
        Play.Start("HardBtn");
        Assert.Equal("EnglishFont", Program.Find("GuoduHard", false).transform.Find("Tips1").GetComponent<UILabel>().trueTypeFont.name);
        Assert.Equal("EnglishFont", Program.Find("GuoduHard", false).transform.Find("Tips2").GetComponent<UILabel>().trueTypeFont.name);
    }

    [Theory]
    [InlineData("NewBtn", "0", true)]
    [InlineData("EasyBtn", "400", false)]
    [InlineData("NormalBtn", "200", false)]
    [InlineData("HardBtn", "1", false)]
    public void LeavingTheIntroPageOpensLevelOne(string button, string count, bool deaths)
    {
        Play.Launch();
        Play.Start(button);
        Assert.True(Play.Find("Level1").activeSelf);
        Assert.Equal("1/15", Play.Text("LevelText"));
        Assert.Equal(count, Play.Text("DeadCount"));
        Assert.Equal(deaths, Play.Find("DeadName").activeSelf);
        Assert.Equal(!deaths, Play.Find("LifeName").activeSelf);
        Assert.Equal(Config.boxPosition[0].y, Box.localPosition.y);
    }

    [Fact]
    public void TapJumpsOnlyOnTheGroundAndTheBoxSpinsInTheAir()
    {
        Play.Launch();
        Play.Start("NewBtn");
        Play.Do("tap");
        Assert.Equal(1, Config.scoreModel.jumpCount);
        Assert.Equal(40f, Scene.box.GetComponent<Rigidbody2D>().velocity.y);
        Play.Do("leave DangBan", "wait 0.1", "space");
        Assert.Equal(1, Config.scoreModel.jumpCount);
        Assert.NotEqual(0f, Box.localRotation.eulerAngles.z);
        Play.Do("touch DangBan");
        Assert.Equal(20.79601f, Scene.box.GetComponent<BoxCollider2D>().size.y);
        Assert.Equal(180f, Box.localRotation.eulerAngles.z);
    }

    [Fact]
    public void BlockHitPutsTheBoxBackAndLastLifeEndsTheGame()
    {
        Play.Launch();
        Play.Start("NewBtn");
        Play.Do("wait 0.5", "touch Block");
        Assert.Equal(1, Config.scoreModel.deadCount);
        Assert.InRange(Box.localPosition.x, -459f, -450f);
        Assert.Equal("Texture2", Play.Get<BlockTrigger>("Block").boxMaterial.mainTexture.name);
        Play.Do("wait 0.1");
        Assert.Equal(0.2f, Scene.box.GetComponent<Rigidbody2D>().gravityScale);

        Play.Launch();
        Play.Start("HardBtn");
        Play.Do("tap", "touch Block", "wait 0.6");
        Assert.True(Play.Find("GameOverHard").activeSelf);
        Assert.False(Play.Find("GamePlay").activeSelf);
        Assert.Equal("1", Play.Text("TipsCount"));
        Assert.Equal("Level 0 DeadTotalCount 1 JumpTotalCount 1 IsClearance 0", Play.Do("prefs"));
    }

    [Fact]
    public void StarThenSideClimbsAFloorAndSideWithoutStarPutsTheBoxBack()
    {
        Play.Launch();
        Play.Start("NewBtn");
        Play.Do("touch Star", "touch RightObj");
        Assert.Equal(1, Config.index);
        Assert.Equal(Config.boxPosition[1].y, Box.localPosition.y);
        Assert.Equal(-0.4f, Scene.box.GetComponent<BoxManager>().speedUp);
        Assert.Equal(Config.boxColors[0, 1], Scene.box.GetComponent<UISprite>().color);
        Assert.False(Play.Find("Tip1").activeSelf);
        Assert.True(Play.Find("Tip2").activeSelf);
        Play.Do("touch RightSide", "wait 0.5", "touch LeftObj");
        Assert.Equal(1, Config.index);
        Assert.InRange(Box.localPosition.x, 435f, 444f);
    }

    [Fact]
    public void PickupAndDownTriggerMoveBlocksAndExitPutsThemBack()
    {
        Play.Launch();
        Play.Start("NewBtn");
        Play.Do("touch SmallBox", "touch Down", "wait 0.4");
        Assert.False(Play.Find("SmallBox").activeSelf);
        Assert.Equal(113.67f, Play.Find("Door").transform.localPosition.y, 3);
        Assert.False(Play.Get<BoxCollider2D>("Door").enabled);
        Assert.True(Play.Get<BoxCollider2D>("Slider").enabled);
        Play.Do("wait 1");
        Assert.Equal(-475.6f, Play.Find("Slider").transform.localPosition.y, 3);
        Assert.True(Play.Find("Slider").transform.localPosition.x <= 100f);
        Play.Do("click PauseBtn", "click Exit");
        Assert.True(Play.Find("SmallBox").activeSelf);
        Assert.Equal(213.67f, Play.Find("Door").transform.localPosition.y, 3);
        Assert.Equal(434.09f, Play.Find("Slider").transform.localPosition.x, 3);
        Assert.True(Play.Get<DownTrigger>("Down").isFirst);
    }

    [Fact]
    public void FifteenLevelsWithInterludesAfterFiveAndTenThenTheEndScreen()
    {
        Play.Launch();
        Play.Start("NewBtn");
        Play.Do("tap");
        for (int level = 1; level <= 15; level++)
        {
            for (int floor = 0; floor < 5; floor++)
            {
                Play.Do("touch Star");
                Play.Up("");
            }
            Play.Do("wait 0.6");
            if (level == 5 || level == 10)
            {
                Assert.True(Play.Find("Guodu" + (level / 5 + 1)).activeSelf);
                Assert.False(Play.Find("LevelText").activeSelf);
                Play.Do("touch GuoduStar", "touch GuoduExit", "wait 0.6", "touch LeftSide");
            }
            if (level < 15)
            {
                Assert.Equal((level + 1) + "/15", Play.Text("LevelText"));
            }
            if (level == 5)
            {
                Assert.Equal(0.6f, Scene.box.GetComponent<BoxManager>().speedUp);
            }
            if (level == 10)
            {
                Assert.Equal(46f, Scene.box.GetComponent<BoxManager>().forceY);
            }
        }
        Assert.True(Play.Find("GameOverNew").activeSelf);
        Assert.Equal(ScreenMode.GameOver, Config.curScreenMode);
        Assert.Equal("Level 0 DeadTotalCount 0 JumpTotalCount 1 IsClearance 1", Play.Do("prefs"));
    }

    [Fact]
    public void PauseFreezesResumeGoesOnExitReturnsHome()
    {
        Play.Launch();
        Play.Start("NewBtn");
        Play.Do("click PauseBtn");
        float x = Box.localPosition.x;
        Play.Do("wait 1");
        Assert.True(Play.Find("PauseUI").activeSelf);
        Assert.Equal(x, Box.localPosition.x);
        Play.Do("click Resume", "wait 0.5");
        Assert.False(Play.Find("PauseUI").activeSelf);
        Assert.True(Box.localPosition.x > x);
        Play.Do("click PauseBtn", "click Exit");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Play.Find("HomePage").activeSelf);
        Assert.False(Play.Find("GamePlay").activeSelf);
        Assert.False(Play.Find("Level1").activeSelf);
        Assert.Equal(ScreenMode.HomePage, Config.curScreenMode);
        Assert.Equal(Config.boxPosition[0].y, Scene.homeBox.transform.localPosition.y);
    }

    [Fact]
    public void GameOverReplaysTheModeOrGoesBackHome()
    {
        Play.Launch();
        Play.Start("HardBtn");
        Play.Do("touch Block", "wait 0.6", "click ReplayBtn");
        Assert.False(Play.Find("GameOverHard").activeSelf);
        Assert.True(Play.Find("GuoduHard").activeSelf);
        Assert.Equal(ScreenMode.GamePlay, Config.curScreenMode);
        Play.Do("touch GuoduExit", "wait 0.6", "touch LeftSide");
        Assert.Equal("1", Play.Text("DeadCount"));
        Play.Do("touch Block", "wait 0.6", "click BackBtn");
        Assert.False(Play.Find("GameOverHard").activeSelf);
        Assert.True(Play.Find("HomePage").activeSelf);
        Assert.Equal(ScreenMode.HomePage, Config.curScreenMode);
    }

    [Fact]
    public void ParticleVanishesThreeSecondsAfterItAppears()
    {
        Play.Launch();
        Play.Do("touch HomeStar", "wait 2.9");
        Assert.NotNull(Program.Find("StarParticle(Clone)", true));
        Play.Do("wait 0.2");
        Assert.Null(Program.Find("StarParticle(Clone)", true));
    }

    [Theory]
    [InlineData(768, 1024, 0.45f, 40.8f, 210f)]
    [InlineData(640, 1136, 0.4f, 40f, 250f)]
    public void BoxIsTunedForTheScreen(int width, int height, float speedUp, float forceY, float offsetRotation)
    {
        Play.Launch(width: width, height: height);
        Play.Start("NewBtn");
        Assert.Equal(speedUp, Scene.box.GetComponent<BoxManager>().speedUp);
        Assert.Equal(forceY, Scene.box.GetComponent<BoxManager>().forceY, 3);
        Assert.Equal(offsetRotation, Play.Get<BoxTrigger>("BoxTrigger").offsetRotation);
    }

    [Fact]
    public void DeadCountLabelFollowsEachHit()
    {
        Play.Launch();
        Play.Start("NewBtn");
        Play.Do("touch Block", "touch Block");
        Assert.Equal("2", Play.Text("DeadCount"));
    }
}
