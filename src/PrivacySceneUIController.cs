/*
 * Sends the player from the privacy scene back to scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PrivacySceneUIController : MonoBehaviour
{
    public void ReturnToMainMenu()
    {
        SceneManager.LoadScene(0);
    }
}
