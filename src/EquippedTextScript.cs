/*
 * Setting the static equippedTextActive flag shows the equipped text for one second; Update clears
 * the flag so each request shows it once.
 */
using UnityEngine;

public class EquippedTextScript : MonoBehaviour
{
    public GameObject EquippedText;

    public static bool equippedTextActive = false;

    private void DeactivateEquippedText()
    {
        EquippedText.SetActive(false);
    }

    void Update()
    {
        if (equippedTextActive == true)
        {
            Debug.Log("Equipped!");
            EquippedText.SetActive(true);
            Invoke("DeactivateEquippedText", 1f);
            equippedTextActive = false;
        }
    }
}
