/*
 * Main menu buttons; each sends a named analytics event, then loads a scene, opens the privacy
 * page, or quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class MainMenuUIScript : MonoBehaviour
{
    public void PlayGame()
    {
        Analytics.CustomEvent("PlayButtonPressed");
        SceneManager.LoadScene(6);
    }

    public void LoadPrivacyScene()
    {
        Analytics.CustomEvent("AnalyticsPageVisited");
        SceneManager.LoadScene(7);
    }

    public void LeaveGame()
    {
        Analytics.CustomEvent("PlayerQuitTheGame");
        // Application.Quit has no effect in the editor, so this button only logs the event there.
        Application.Quit();
    }

    public void OpenPrivacyPolicy()    
    {
        Application.OpenURL("https://docs.example/privacy-policy");
        Analytics.CustomEvent("PrivacyPolicyVisisted");
    }

    public void OpenRestartGameScene()
    {
        SceneManager.LoadScene(13);
        Analytics.CustomEvent("RestartGameSceneVisited");
    }
}
