/*
 * Drives the game from a fresh start at scene 0 through the example's commands, then checks the
 * active scene, analytics events, the PlayerPrefs file, HUD objects and the scripts' statics.
 * Timings rest on Game.Do: every command runs one frame, and wait runs round(seconds / 0.02)
 * frames in all, so a test counts time in 0.02-second frames. Statics are set directly where a
 * test needs a state that playing would take long to reach.
 */
using UnityEngine;
using Xunit;

/// <summary>One test for each job of shared/jobs.md, run from scene 0 with the example's commands.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void Job01_PlayOpensLevelSelection()
    {
        // PlayGame leads to scene 6, the level selection.
        Do("click PlayGame");
        Assert.Equal(6, Scene);
        Assert.Equal(1, Sent("PlayButtonPressed"));
    }

    [Fact]
    public void Job02_PrivacyPageAndBack()
    {
        Do("click LoadPrivacyScene");
        Assert.Equal(7, Scene);
        Assert.Equal(1, Sent("AnalyticsPageVisited"));
        Do("click ReturnToMainMenu");
        Assert.Equal(0, Scene);
    }

    [Fact]
    public void Job03_PrivacyPolicyLinkOpensTheUrl()
    {
        Do("click OpenPrivacyPolicy");
        // Opening the link prints the URL and must not end the run.
        Assert.Contains("Open URL: https://docs.example/privacy-policy", output.ToString());
        Assert.Equal(1, Sent("PrivacyPolicyVisisted"));
        Assert.True(Host.Running);
    }

    [Fact]
    public void Job04_LeaveGameEndsTheRun()
    {
        Do("click LeaveGame");
        Assert.Equal(1, Sent("PlayerQuitTheGame"));
        Assert.False(Host.Running);
    }

    [Fact]
    public void Job05_ResetProgressLeavesAnEmptySave()
    {
        // Finishing level 1 writes the save only after the return, so the file already holds
        // Level1Completed = 1.
        Do("click PlayGame", "click LoadLevel1", "touch Level1Finished", "click ReturnToMainMenu");
        Assert.Equal("1", Saved("Level1Completed"));
        // Visiting the restart scene twice sends its event twice.
        Do("click OpenRestartGameScene", "click ReturnToMainMenu", "click OpenRestartGameScene");
        Assert.Equal(13, Scene);
        Assert.Equal(2, Sent("RestartGameSceneVisited"));
        Do("click RestartGameProgress");
        Assert.Equal(1, Sent("GameProgressRestarted"));
        Assert.Contains("Progress Deleted!", output.ToString());
        // Resetting ends the run; the quit saves the emptied PlayerPrefs.
        Assert.False(Host.Running);
        // A stale 1 is set before the new start, so the 0 after it shows the main menu loading
        // from the empty save, where a missing key reads 0.
        LevelSelectionUIController.Level1Completed = 1;
        Game.Start();
        Assert.Null(Saved("Level1Completed"));
        Assert.Equal(0, LevelSelectionUIController.Level1Completed);
    }

    [Fact]
    public void Job05_ResetProgressHoldsWhereQuitHasNoEffect()
    {
        // In the editor Application.Quit does nothing, so the reset must clear progress in memory
        // as well, with the run still going.
        Application.isEditor = true;
        Restart();
        Do("click PlayGame", "click LoadLevel1", "touch Level1Finished", "click ReturnToMainMenu");
        Do("click OpenRestartGameScene", "click RestartGameProgress", "wait 0.1");
        Assert.True(Host.Running);
        Assert.Equal(0, LevelSelectionUIController.Level1Completed);
        Assert.Equal(0, PlayerPrefs.GetInt("Level1Completed"));
    }

    [Fact]
    public void Job06_StartLevel1ResetsLivesAndSendsLevelStartOnce()
    {
        // Leftovers of an earlier run; loading level 1 must reset lives and the destroyed flag and
        // still send LevelStart exactly once.
        UIControler.playerLives = 0.5f;
        PlayerWheelControler.playerDestroyed = true;
        PlayerWheelControler.Level1StartAnalyticsSent = true;
        Do("click PlayGame", "click LoadLevel1", "wait 0.5");
        Assert.Equal(1, Scene);
        Assert.Equal(3f, UIControler.playerLives);
        Assert.False(PlayerWheelControler.playerDestroyed);
        Assert.Equal(1, Sent("LevelStart Level1 1"));
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    public void Job07_LevelOpensOnlyAfterTheOneBefore(int level)
    {
        // A locked level keeps the player on scene 6 and shows Lock.
        Do("click PlayGame", "click LoadLevel" + level);
        Assert.Equal(6, Scene);
        Assert.True(Shown("Lock"));
        // The click's frame plus 70 frames of wait 1.4 make 71, with Lock still shown; five more
        // make 76, and it is gone by then.
        Do("wait 1.4");
        Assert.True(Shown("Lock"));
        Do("wait 0.1");
        Assert.False(Shown("Lock"));
        // Marks the level before as completed through its static field, e.g. Level2Completed for
        // level 3.
        typeof(LevelSelectionUIController).GetField("Level" + (level - 1) + "Completed").SetValue(null, 1);
        Do("click LoadLevel" + level, "wait 0.1");
        Assert.Equal(level, Scene);
        Assert.Equal(1, Sent("LevelStart Level" + level + " " + level));
    }

    [Fact]
    public void Job08_ShopAndBack()
    {
        // LoadShop opens page 1, index 8.
        Do("click PlayGame", "click LoadShop");
        Assert.Equal(8, Scene);
        Assert.Equal(1, Sent("ShopVisited"));
        Do("click ReturnToLevelSelectionScreen", "click ReturnToMainMenu");
        Assert.Equal(0, Scene);
    }

    [Fact]
    public void Job09_GameCompletedIsSentOnceAcrossStarts()
    {
        Do("click PlayGame");
        for (int level = 1; level <= 5; level++)
        {
            Assert.Equal(0, Sent("GameCompleted"));
            // Each finish touch returns to scene 6, so the next LoadLevel click is made from the
            // selection screen.
            Do("click LoadLevel" + level, "touch Level" + level + "Finished");
        }
        Do("wait 0.5");
        Assert.Equal(1, Sent("GameCompleted"));
        // The flag saved as "1" keeps GameCompleted from being sent again after the restart.
        Assert.Equal("1", Saved("GameCompletedAnalyticsSent"));
        Restart();
        Do("click PlayGame", "wait 0.5");
        Assert.Equal(0, Sent("GameCompleted"));
    }

    [Fact]
    public void Job10_BallRollsAt16AndTheCameraKeepsItsOffset()
    {
        Do("click PlayGame", "click LoadLevel1");
        Transform ball = Find("Ball").transform, camera = Find("Camera").transform;
        Vector3 offset = camera.position - ball.position;
        float start = ball.position.x;
        Do("wait 1");
        // Load frame aside, wait 1 runs 50 frames of 0.02 s at 16 units a second: 50 × 0.32 = 16.
        Assert.Equal(16f, ball.position.x - start, 3);
        // Only x and z of the camera's offset are held; y is not checked.
        Assert.Equal(offset.x, (camera.position - ball.position).x, 3);
        Assert.Equal(offset.z, (camera.position - ball.position).z, 3);
    }

    [Fact]
    public void Job11_JumpPressedInTheAirFiresOnLanding()
    {
        // Jump pressed in the air changes nothing yet: vertical velocity stays 0 and Working is
        // not printed.
        Do("click PlayGame", "click LoadLevel1", "click Jump", "wait 0.5");
        Rigidbody2D body = Find("Ball").GetComponent<Rigidbody2D>();
        Assert.Equal(0f, body.velocity.y);
        Assert.DoesNotContain("Working", output.ToString());
        // Landing on Floor fires the held jump, leaving velocity (46, 420).
        Do("touch Floor", "show");
        Assert.Equal(46f, body.velocity.x, 3);
        Assert.Equal(420f, body.velocity.y, 3);
        Do("click Jump", "wait 0.1");
        // Splitting on Working gives one part more than its count, so 2 means one print per jump.
        Assert.Equal(2, output.ToString().Split("Working").Length - 1);
    }

    [Fact]
    public void Job12_PickupsAndDamageShowOnTheHud()
    {
        // Two coins make 1, so each is worth 0.5; each touched Coin is destroyed.
        Do("click PlayGame", "click LoadLevel1", "touch Coin", "touch Coin");
        Assert.Equal(1f, PlayerWheelControler.coins);
        Assert.Equal("Coins:1", Find("CoinsText").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Null(Find("Coin"));
        // A bonus life at full health keeps lives at 3.
        Do("touch BonusLife");
        Assert.Equal(3f, UIControler.playerLives);
        Do("touch Obsticle", "touch ObsticleLevel1");
        Assert.Equal(2f, UIControler.playerLives);
        Assert.False(Shown("Life1"));
        Assert.True(Shown("LifeWasted1") && Shown("Life2") && !Shown("LifeWasted2"));
        Do("touch JumpObsticle", "touch BonusLife");
        Assert.Equal(2f, UIControler.playerLives);
        Assert.Null(Find("BonusLife"));
    }

    [Fact]
    public void Job13_DeathShowsReturnAndSaves()
    {
        // LoadLevel2 is refused while locked, so LoadLevel1 is still clicked on scene 6.
        Do("click PlayGame", "click LoadLevel2", "click LoadLevel1", "touch Coin", "touch InstantDeath", "wait 0.1");
        Assert.Null(GameObject.FindWithTag("Player"));
        Assert.True(Shown("ReturnText"));
        Assert.True(Shown("LifeWasted3") && !Shown("Life3"));
        Assert.Equal(1, Sent("LevelFail Level1 1"));
        // The one coin, 0.5, is saved on death.
        Assert.Equal("0.5", Saved("PlayerCoins"));
        Do("click ReturnToLevelSelection");
        Assert.Equal(6, Scene);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    public void Job14_LevelFinishedIsRecordedAndSaved(int level)
    {
        // The finish tag, not the scene, decides which level is recorded: every level here is
        // finished from Level1.
        Do("click PlayGame", "click LoadLevel1", "touch Level" + level + "Finished");
        Assert.Equal(6, Scene);
        Assert.Equal(1, typeof(LevelSelectionUIController).GetField("Level" + level + "Completed").GetValue(null));
        Assert.Equal(1, Sent("LevelComplete Level" + level + " " + level));
        Assert.Equal("1", Saved("Level" + level + "Completed"));
    }

    [Fact]
    public void Job15_DispenserShootsAnArrowEvery2Point5Seconds()
    {
        // 2.48 s is 124 frames counted from the load frame; one more frame reaches 2.5 s, 125
        // frames, when the first arrow appears.
        Do("click PlayGame", "click LoadLevel1", "wait 2.48");
        Assert.Null(Find("Arrow(Clone)"));
        Do("wait 0.02");
        GameObject first = Find("Arrow(Clone)");
        Assert.Equal(-35f, first.GetComponent<Rigidbody2D>().velocity.x, 3);
        // The clone keeps the template's tag, so it hurts the ball as an obstacle.
        Assert.Equal("Obsticle", first.tag);
        Do("wait 2.48");
        Assert.Same(first, Find("Arrow(Clone)"));
        Do("wait 0.02");
        GameObject second = Find("Arrow(Clone)");
        Assert.NotSame(first, second);
        // Only one clone is left when the second appears, so the first is gone by then.
        Assert.Single(Host.SceneObjects, o => o.name == "Arrow(Clone)");
    }

    [Fact]
    public void Job16_BallShowsTheEquippedSkin()
    {
        Do("click PlayGame", "click LoadLevel1", "wait 0.02");
        Assert.Equal("blueDeafultSprite", Find("Ball").GetComponent<SpriteRenderer>().sprite.name);
        // 15 coins buy the yellow ball; the level built again afterwards wears it.
        PlayerWheelControler.coins = 15;
        Do("click ReturnToLevelSelection", "click LoadShop", "click BuyYellowDeafultBall", "click EquipYellowDeafultBall",
            "click ReturnToLevelSelectionScreen", "click LoadLevel1", "wait 0.1");
        Assert.Equal("yellowDeafultSprite", Find("Ball").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void Job17_BuyingASkinTakesItsPrice()
    {
        // Exactly the smile ball's price of 30, leaving 0.
        PlayerWheelControler.coins = 30;
        Do("click PlayGame", "click LoadShop", "click BuySmileBall");
        Assert.Equal(0f, PlayerWheelControler.coins);
        Assert.Equal("Coins:0", Find("CoinsText").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal(1, ShopUIController.smileBallBought);
        Assert.True(Shown("SmileBallEquip"));
        Assert.Equal(1, Sent("SmileBallBought"));
    }

    [Fact]
    public void Job18_EquippingABoughtSkinClearsTheOthers()
    {
        // Bought set directly, so only equipping is tested; the notice hides again within 1 s.
        ShopUIController.blackScaryBallBought = 1;
        Do("click PlayGame", "click LoadShop", "click EquipBlackScaryBall");
        Assert.True(PlayerWheelControler.blackScaryBallActive);
        Assert.False(PlayerWheelControler.blueDeafultSpriteActive);
        Assert.True(Shown("EquippedText"));
        Do("wait 1");
        Assert.False(Shown("EquippedText"));
    }

    [Fact]
    public void Job19_ShopPagesKeepBoughtEquipButtons()
    {
        // A purple ball bought shows its equip button on every page, while an unbought smile ball
        // stays hidden.
        ShopUIController.purpleNormalBallBought = 1;
        Do("click PlayGame", "click LoadShop");
        for (int page = 2; page <= 5; page++)
        {
            Do("click OpenShopPage" + page, "wait 0.02");
            Assert.Equal(7 + page, Scene);
            Assert.True(Shown("PurpleNormalBallEquip"));
            Assert.False(Shown("SmileBallEquip"));
        }
        for (int page = 4; page >= 1; page--)
        {
            // Each return steps one page back, from index 11 down to 8.
            Do("click ReturnToShopPage" + page);
            Assert.Equal(7 + page, Scene);
        }
        Do("click ReturnToLevelSelectionScreen");
        Assert.Equal(6, Scene);
    }

    [Fact]
    public void Job20_ProgressIsSavedAndLoadedAtTheMainMenu()
    {
        PlayerWheelControler.coins = 45;
        Do("click PlayGame", "click LoadShop", "click BuyGreenDeafultBall", "click ReturnToLevelSelectionScreen",
            "click LoadLevel1", "touch Coin", "touch Level1Finished");
        Restart();
        // 30.5 is 45 less the green ball's price of 15, plus one coin of 0.5, read back from the
        // save at the main menu.
        Assert.Equal(30.5f, PlayerWheelControler.coins);
        Assert.Equal(1, LevelSelectionUIController.Level1Completed);
        Assert.Equal(1, ShopUIController.greenDeafultBallBought);
    }
}
