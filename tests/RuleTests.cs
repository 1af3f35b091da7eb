/*
 * Drives the game through scripted clicks, touches and waits, then checks the shop's price
 * threshold, that equipping an unbought skin is ignored, which skin the ball shows, and the
 * editor's save reset. The tests read and set static fields on PlayerWheelControler directly.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests : GameTest
{
    [Theory]
    [InlineData("YellowDeafultBall", 15)]
    [InlineData("YellowNormalBall", 30)]
    [InlineData("WeirdEyeScaryBall", 45)]
    public void ExactPriceBuysAndOneCoinLessBuysNothing(string skin, float price)
    {
        // One coin short first: with price 15, coins stay at 14 and no "Bought" event is sent.
        PlayerWheelControler.coins = price - 1;
        Do("click PlayGame", "click LoadShop", "click Buy" + skin);
        Assert.Equal(price - 1, PlayerWheelControler.coins);
        Assert.False(Shown(skin + "Equip"));
        Assert.Empty(UnityEngine.Analytics.Analytics.Sent.FindAll(e => e.EndsWith("Bought")));
        // At the exact price the purchase goes through and spends everything, leaving 0.
        PlayerWheelControler.coins = price;
        Do("click Buy" + skin);
        Assert.Equal(0f, PlayerWheelControler.coins);
        Assert.True(Shown(skin + "Equip"));
    }

    [Fact]
    public void EquipOfAnUnboughtSkinChangesNothing()
    {
        Do("click PlayGame", "click LoadShop", "click EquipSmileBall2", "wait 0.1");
        Assert.False(PlayerWheelControler.smileBall2Active);
        // The default skin stays active.
        Assert.True(PlayerWheelControler.blueDeafultSpriteActive);
        Assert.DoesNotContain("Equipped!", output.ToString());
    }

    [Fact]
    public void LastMatchingSkinCheckWins()
    {
        // The default flag is also true, yet the ball must show smileBall.
        PlayerWheelControler.smileBallActive = true;
        Do("click PlayGame", "click LoadLevel1", "wait 0.02");
        Assert.Equal("smileBall", Find("Ball").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void TheEditorWipesTheSaveAtEveryStart()
    {
        Do("click PlayGame", "click LoadLevel1", "touch Level1Finished", "click LoadLevel2");
        // Set before Restart so startup takes the editor path, which resets the completed level to
        // 0.
        Application.isEditor = true;
        Restart();
        Assert.Equal(0, PlayerPrefs.GetInt("Level1Completed"));
        Assert.Equal(0, LevelSelectionUIController.Level1Completed);
    }
}
