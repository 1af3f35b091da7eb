/*
 * Keeps progress between app runs in PlayerPrefs: coins, the five level-completion values, the
 * game-completed analytics flag and the fifteen shop purchase flags. Outside the editor, the
 * stored values are read into the static fields when a scene named MainMenu starts. From then on,
 * Update writes the full set on every frame in which any tracked flag is set. A restart request
 * wipes the stored data, zeroes the statics by reloading the empty store, and quits the app.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SavingAndLoadingSystem : MonoBehaviour
{
    public static bool GameProgressRestarted = false;

    void Start()
    {
        Scene scene = SceneManager.GetActiveScene();
        string sceneName = scene.name;

        // In the editor all saved data is deleted and the load branch is skipped. Every play
        // session there starts from the statics' default values.
        if (Application.isEditor)
        {
            PlayerPrefs.DeleteAll();
            Debug.Log(LevelSelectionUIController.Level1Completed);
        }

        else if (sceneName == "MainMenu")
        {
            // Loading happens only in the MainMenu scene, so values changed in other scenes are
            // not overwritten by a reload when those scenes start.
            PlayerDataLoad();
            Debug.Log(LevelSelectionUIController.Level1Completed);
            Debug.Log(PlayerWheelControler.coins);
        }
    }

    private void PlayerDataSave()
    {
        // Each key here must match its key in PlayerDataLoad exactly; a mismatched key would read
        // back as 0 and lose that value.
        PlayerPrefs.SetFloat("PlayerCoins", PlayerWheelControler.coins);

        PlayerPrefs.SetInt("Level1Completed", LevelSelectionUIController.Level1Completed);
        PlayerPrefs.SetInt("Level2Completed", LevelSelectionUIController.Level2Completed);
        PlayerPrefs.SetInt("Level3Completed", LevelSelectionUIController.Level3Completed);
        PlayerPrefs.SetInt("Level4Completed", LevelSelectionUIController.Level4Completed);
        PlayerPrefs.SetInt("Level5Completed", LevelSelectionUIController.Level5Completed);
        PlayerPrefs.SetInt("GameCompletedAnalyticsSent", LevelSelectionUIController.GameCompletedAnalyticsSent);

        PlayerPrefs.SetInt("YellowNormalBallBought", ShopUIController.yellowNormalBallBought);
        PlayerPrefs.SetInt("PurpleNormalBallBought", ShopUIController.purpleNormalBallBought);
        PlayerPrefs.SetInt("BrownNormalBallBought", ShopUIController.brownNormalBallBought);
        PlayerPrefs.SetInt("WhiteScaryBall2Bought", ShopUIController.whiteScaryBall2Bought);
        PlayerPrefs.SetInt("BlackScaryBallBought", ShopUIController.blackScaryBallBought);
        PlayerPrefs.SetInt("WhiteScaryBallBought", ShopUIController.whiteScaryBallBought);
        PlayerPrefs.SetInt("YellowDeafultBallBought", ShopUIController.yellowDeafultBallBought);
        PlayerPrefs.SetInt("BrownDeafultBallBought", ShopUIController.brownDeafultBallBought);
        PlayerPrefs.SetInt("GreenDeafultBallBought", ShopUIController.greenDeafultBallBought);
        PlayerPrefs.SetInt("WhiteDeafultBallBought", ShopUIController.whiteDeafultBallBought);
        PlayerPrefs.SetInt("WeirdEyeScaryBallBought", ShopUIController.weirdEyeScaryBallBought);
        PlayerPrefs.SetInt("YellowScaryBallBought", ShopUIController.yellowScaryBallBought);
        PlayerPrefs.SetInt("GreyScaryBallBought", ShopUIController.greyScaryBallBought);
        PlayerPrefs.SetInt("SmileBallBought", ShopUIController.smileBallBought);
        PlayerPrefs.SetInt("SmileBall2Bought", ShopUIController.smileBall2Bought);

        // Save writes the pending values to storage straight away rather than waiting for the app
        // to close.
        PlayerPrefs.Save();

        Debug.Log(PlayerWheelControler.coins);
    }

    private void PlayerDataLoad()
    {
        // Keys that were never saved read as 0 or 0f. On a fresh install this gives zero coins, no
        // levels completed and nothing bought.
        PlayerWheelControler.coins = PlayerPrefs.GetFloat("PlayerCoins");

        LevelSelectionUIController.Level1Completed = PlayerPrefs.GetInt("Level1Completed");
        LevelSelectionUIController.Level2Completed = PlayerPrefs.GetInt("Level2Completed");
        LevelSelectionUIController.Level3Completed = PlayerPrefs.GetInt("Level3Completed");
        LevelSelectionUIController.Level4Completed = PlayerPrefs.GetInt("Level4Completed");
        LevelSelectionUIController.Level5Completed = PlayerPrefs.GetInt("Level5Completed");
        LevelSelectionUIController.GameCompletedAnalyticsSent = PlayerPrefs.GetInt("GameCompletedAnalyticsSent");

        ShopUIController.yellowNormalBallBought = PlayerPrefs.GetInt("YellowNormalBallBought");
        ShopUIController.purpleNormalBallBought = PlayerPrefs.GetInt("PurpleNormalBallBought");
        ShopUIController.brownNormalBallBought = PlayerPrefs.GetInt("BrownNormalBallBought");
        ShopUIController.whiteScaryBall2Bought = PlayerPrefs.GetInt("WhiteScaryBall2Bought");
        ShopUIController.blackScaryBallBought = PlayerPrefs.GetInt("BlackScaryBallBought");
        ShopUIController.whiteScaryBallBought = PlayerPrefs.GetInt("WhiteScaryBallBought");
        ShopUIController.yellowDeafultBallBought = PlayerPrefs.GetInt("YellowDeafultBallBought");
        ShopUIController.brownDeafultBallBought = PlayerPrefs.GetInt("BrownDeafultBallBought");
        ShopUIController.greenDeafultBallBought = PlayerPrefs.GetInt("GreenDeafultBallBought");
        ShopUIController.whiteDeafultBallBought = PlayerPrefs.GetInt("WhiteDeafultBallBought");
        ShopUIController.weirdEyeScaryBallBought = PlayerPrefs.GetInt("WeirdEyeScaryBallBought");
        ShopUIController.yellowScaryBallBought = PlayerPrefs.GetInt("YellowScaryBallBought");
        ShopUIController.greyScaryBallBought = PlayerPrefs.GetInt("GreyScaryBallBought");
        ShopUIController.smileBallBought = PlayerPrefs.GetInt("SmileBallBought");
        ShopUIController.smileBall2Bought = PlayerPrefs.GetInt("SmileBall2Bought");
    }

    void Update()
    {
        // Each true check calls PlayerDataSave, and each call writes the full state. With levels 1
        // and 2 completed, the same values are written twice per frame, every frame. Nothing is
        // stored until at least one checked flag becomes set.
        if (LevelSelectionUIController.Level1Completed == 1)
        {
            PlayerDataSave();
        }

        if (LevelSelectionUIController.Level2Completed == 1)
        {
            PlayerDataSave();
        }

        if (LevelSelectionUIController.Level3Completed == 1)
        {
            PlayerDataSave();
        }

        if (LevelSelectionUIController.Level4Completed == 1)
        {
            PlayerDataSave();
        }

        if (LevelSelectionUIController.Level5Completed == 1)
        {
            PlayerDataSave();
        }

        if (LevelSelectionUIController.GameCompletedAnalyticsSent == 1)
        {
            PlayerDataSave();
        }

        // Any single purchase flag set to 1 is enough to start saving, along with all other
        // progress.
        if (ShopUIController.brownNormalBallBought == 1 || ShopUIController.purpleNormalBallBought == 1 || ShopUIController.yellowNormalBallBought == 1 || ShopUIController.whiteScaryBall2Bought == 1 || ShopUIController.blackScaryBallBought == 1 || ShopUIController.whiteScaryBallBought == 1 || ShopUIController.whiteDeafultBallBought == 1 || ShopUIController.yellowScaryBallBought == 1 || ShopUIController.weirdEyeScaryBallBought == 1 || ShopUIController.brownDeafultBallBought == 1 || ShopUIController.yellowDeafultBallBought == 1 || ShopUIController.greenDeafultBallBought == 1 || ShopUIController.greyScaryBallBought == 1 || ShopUIController.smileBallBought == 1 || ShopUIController.smileBall2Bought == 1)
        {
            PlayerDataSave();
        }

        // Saving after a death keeps coins collected during a failed attempt, even if no other
        // flag is set yet.
        if (PlayerWheelControler.playerDestroyed == true)
        {
            PlayerDataSave();
        }

        if(GameProgressRestarted == true)
        {
            // Deletes the saved data, then loads the now-empty PlayerPrefs so the static values in
            // memory are cleared too and a later save cannot write the old progress back.
            PlayerPrefs.DeleteAll();
            PlayerDataLoad();

            // Clearing the flag stops the wipe from repeating on later frames, for example in the
            // editor, where Application.Quit does nothing.
            GameProgressRestarted = false;

            Debug.Log("Progress Deleted!");

            Application.Quit();
        }
    }
}
