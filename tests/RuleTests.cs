using UnityEngine;
using Xunit;

public class RuleTests
{
    [Theory]
    [InlineData(768, 1024, true)]
    [InlineData(1536, 2048, true)]
    [InlineData(1024, 768, false)]
    [InlineData(2048, 1536, false)]
    public void JudgeResolutionHoldsOnlyForTheTwoPortraitSizes(int width, int height, bool expected)
    {
        Play.Launch(width: width, height: height);
        Assert.Equal(expected, Config.JudgeResolution());
    }

    [Fact]
    public void GameOverOnlyWhenLivesLandExactlyOnZero()
    {
        Play.Launch();
        Play.Start("EasyBtn");
        Config.scoreModel.deadCount = 2;
        Play.Do("touch Block", "wait 0.6");
        Assert.False(Play.Find("GameOverEasy").activeSelf);
        Play.Do("touch Block", "wait 0.6");
        Assert.True(Play.Find("GameOverEasy").activeSelf);
        Assert.Equal("恭喜你成功闯入", Play.Text("Tips1"));
        Assert.Equal("Level 0 DeadTotalCount 400 JumpTotalCount 0 IsClearance 0", Play.Do("prefs"));

        Play.Launch();
        Play.Start("NormalBtn");
        Config.scoreModel.deadCount = 0;
        Play.Do("touch Block", "wait 0.6");
        Assert.Equal(-1, Config.scoreModel.deadCount);
        Assert.False(Play.Find("GameOverNormal").activeSelf);
    }

    [Fact]
    public void ExitBetweenTheTwoCallsOfLevelOneStartsTheNextGameAtItsIntro()
    {
        Play.Launch();
        Play.Start("NewBtn");
        Play.Do("click PauseBtn", "click Exit");
        Play.Start("NewBtn");
        Assert.Equal("1/15", Play.Text("LevelText"));
        Assert.True(Play.Find("Level1").activeSelf);
        Assert.False(Play.Find("GuoduNew").activeSelf);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void HomeBoxRunsPastFloorOneOnlyAfterClearance(bool isClearance)
    {
        Play.Launch(isClearance: isClearance);
        Play.Do("touch HomeStar");
        Play.Up("Home");
        Play.Do("touch HomeStar");
        Play.Up("Home");
        Play.Do("wait 0.5");
        Assert.Equal(2, Config.index);
        Assert.Equal(isClearance, Scene.homeBox.transform.localPosition.x > Config.boxPosition[2].x);
    }

    [Fact]
    public void TapsInTheMenuStripOrOnTheIntroPageDoNotJump()
    {
        Play.Launch();
        Play.Do("touch HomeStar");
        Play.Up("Home");
        Play.Do("touch HomeStar", "click NewBtn", "wait 0.1", "tap");
        Assert.Equal(0, Config.scoreModel.jumpCount);
        Play.Do("touch GuoduExit", "wait 0.6", "touch LeftSide", "tap 320 1130", "space");
        Assert.Equal(0, Config.scoreModel.jumpCount);
        Play.Do("tap 320 1000");
        Assert.Equal(1, Config.scoreModel.jumpCount);
    }

    [Fact]
    public void PickupOnLevelTwoRaisesItsDoorAndTurnsItsColliderOn()
    {
        Play.Launch();
        Play.Start("NewBtn");
        for (int floor = 0; floor < 5; floor++)
        {
            Play.Do("touch Star");
            Play.Up("");
        }
        Play.Do("wait 0.6", "touch SmallBox", "wait 0.3");
        Assert.Equal(313.67f, Play.Find("Door").transform.localPosition.y, 3);
        Assert.True(Play.Get<BoxCollider2D>("Door").enabled);
    }
}
