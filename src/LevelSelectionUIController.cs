/*
 * Runs the level select buttons. Each level button resets the shared per-attempt state
 * (start-analytics flag, playerDestroyed, three lives) and loads that level's scene. Levels 2 to 5
 * load only when the previous level's completion value is 1; otherwise a lock image shows for 1.5
 * seconds. PlayerWheelControler sets the completion values to 1 when the player touches a finish
 * trigger, and SavingAndLoadingSystem saves and loads them. Update sends a single GameCompleted
 * event once all five levels are done.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class LevelSelectionUIController : MonoBehaviour
{
    public GameObject Lock;
    public GameObject Level1CompletedText;
    public GameObject Level2CompletedText;

    /// <summary>
    /// Completion values are 0 or 1 rather than bools so they can be stored with
    /// PlayerPrefs.SetInt. As statics they survive scene loads.
    /// </summary>
    public static int Level1Completed = 0;
    public static int Level2Completed = 0;
    public static int Level3Completed = 0;
    public static int Level4Completed = 0;
    public static int Level5Completed = 0;
    public static bool GameCompleted = false;

    /// <summary>
    /// This flag is saved and loaded with the other progress values, so the GameCompleted event is
    /// not sent again in later runs.
    /// </summary>
    public static int GameCompletedAnalyticsSent = 0;

    void Start()
    {
        
    }

    void Update()
    {
        if(Level1Completed == 1 && Level2Completed == 1 && Level3Completed == 1 && Level4Completed == 1 && Level5Completed == 1 && GameCompletedAnalyticsSent == 0)
        {
            Analytics.CustomEvent("GameCompleted");
            GameCompletedAnalyticsSent = 1;
        }
    }

    private void Level1CompletedTextDeactivate()
    {
        Level1CompletedText.SetActive(false);
    }

    private void Level2CompletedTextDeactivate()
    {
        Level2CompletedText.SetActive(false);
    }

    private void DeactivateLock()
    {
        Lock.SetActive(false);
    }

    //Load Level UI Control
    public void LoadLevel1()
    {
        // Clearing this flag lets PlayerWheelControler send a fresh LevelStart event, and clearing
        // playerDestroyed re-arms its death handling. All of it happens before the new scene's
        // scripts start.
        PlayerWheelControler.Level1StartAnalyticsSent = false;

        PlayerWheelControler.playerDestroyed = false;

        UIControler.playerLives = 3f;

        SceneManager.LoadScene(1);
    }

    public void LoadShop()
    {
        SceneManager.LoadScene(8);
        Analytics.CustomEvent("ShopVisited");
    }

    public void ReturnToMainMenu()
    {
        SceneManager.LoadScene(0);
    }

    public void LoadLevel2()
    {
        // Example: with Level1Completed still 0, pressing the button shows the lock and hides it
        // 1.5 seconds later instead of loading scene 2.
        if (Level1Completed == 1)
        {
            PlayerWheelControler.Level2StartAnalyticsSent = false;

            PlayerWheelControler.playerDestroyed = false;

            UIControler.playerLives = 3f;
            SceneManager.LoadScene(2);
        }
        else
        {
            Lock.SetActive(true);
            Invoke("DeactivateLock", 1.5f);
        }
            
    }

    public void LoadLevel3()
    {
        if (Level2Completed == 1)
        {
            PlayerWheelControler.Level3StartAnalyticsSent = false;

            PlayerWheelControler.playerDestroyed = false;

            UIControler.playerLives = 3f;
            SceneManager.LoadScene(3);
        }
        else
        {
            Lock.SetActive(true);
            Invoke("DeactivateLock", 1.5f);
        }
    }

    public void LoadLevel4()
    {
        if (Level3Completed == 1)
        {
            PlayerWheelControler.Level4StartAnalyticsSent = false;

            PlayerWheelControler.playerDestroyed = false;

            UIControler.playerLives = 3f;
            SceneManager.LoadScene(4);
        }
        else
        {
            Lock.SetActive(true);
            Invoke("DeactivateLock", 1.5f);
        }
    }

    public void LoadLevel5()
    {
        if (Level4Completed == 1)
        {
            PlayerWheelControler.Level5StartAnalyticsSent = false;

            PlayerWheelControler.playerDestroyed = false;

            UIControler.playerLives = 3f;
            SceneManager.LoadScene(5);
        }
        else
        {
            Lock.SetActive(true);
            Invoke("DeactivateLock", 1.5f);
        }
    }
}
