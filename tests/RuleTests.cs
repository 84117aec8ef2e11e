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
}
