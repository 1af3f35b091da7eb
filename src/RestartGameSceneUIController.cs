/*
 * Requests a full progress wipe by setting a static flag that SavingAndLoadingSystem acts on, or
 * returns to scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class RestartGameSceneUIController : MonoBehaviour
{
    public void RestartGameProgress()
    {
        SavingAndLoadingSystem.GameProgressRestarted = true;
        Analytics.CustomEvent("GameProgressRestarted");
    }

    public void ReturnToMainMenu()
    {
        SceneManager.LoadScene(0);
    }
}
