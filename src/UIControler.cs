using UnityEngine;
using UnityEngine.UI;

public class UIControler : MonoBehaviour
{
    public GameObject Player;
    public Rigidbody2D PlayerRB;

    /// <summary>
    /// Static, so it is shared across every instance; Update matches only the exact values 3, 2 and
    /// 1 or anything at or below 0, so any other value leaves the icons as they were.
    /// </summary>
    public static float playerLives = 3f;//Player lives and objects that show him
    public GameObject Life1; 
    public GameObject Life2;
    public GameObject Life3;

    public GameObject LifeWasted1;
    public GameObject LifeWasted2;
    public GameObject LifeWasted3;


    public Text CoinsText;

    Vector2 jumpMovement;
    Vector3 dashMovement;
    bool jumpButtonPressed;

    private void Start()
    {
        jumpButtonPressed = false;
        // The Vector3 is converted to the Vector2 field, dropping z and leaving a straight upward
        // push.
        jumpMovement = new Vector3(0f, 21000f, 0f);
        CoinsText.text = "Coins:" + PlayerWheelControler.coins;     
    }

    /// <summary>
    /// Only sets a flag, which FixedUpdate consumes during the physics step.
    /// </summary>
    public void Jump()
    {
        jumpButtonPressed = true;
    }

    public void ReturnToLevelSelection()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(6);
    }

    void Update()
    {
        CoinsText.text = "Coins:" + PlayerWheelControler.coins;                     
        if(playerLives == 3f)
        {
            Life1.SetActive(true);
            Life2.SetActive(true);
            Life3.SetActive(true);

            LifeWasted1.SetActive(false);
            LifeWasted2.SetActive(false);
            LifeWasted3.SetActive(false);
        }
        if(playerLives == 2f)
        {
            // At 2 lives, Life1 hides and LifeWasted1 shows, so lives are lost from the first icon
            // toward the third.
            Life1.SetActive(false);
            Life2.SetActive(true);
            Life3.SetActive(true);

            LifeWasted1.SetActive(true);
            LifeWasted2.SetActive(false);
            LifeWasted3.SetActive(false);
        }
        if(playerLives == 1f)
        {
            Life1.SetActive(false);
            Life2.SetActive(false);
            Life3.SetActive(true);

            LifeWasted1.SetActive(true);
            LifeWasted2.SetActive(true);
            LifeWasted3.SetActive(false);
        }
        if(playerLives <= 0f)
        {
            Life1.SetActive(false);
            Life2.SetActive(false);
            Life3.SetActive(false);

            LifeWasted1.SetActive(true);
            LifeWasted2.SetActive(true);
            LifeWasted3.SetActive(true);
        }
    }

    void FixedUpdate()
    {
        // The flag stays set while the player is airborne, so a press in the air triggers the jump
        // on landing.
        if (jumpButtonPressed == true && PlayerWheelControler.playerOnGround == true)
        {
            // Adds 30 to horizontal speed and zeroes vertical speed, so a fall does not weaken the
            // impulse.
            PlayerRB.velocity = new Vector2(PlayerRB.velocity.x + 30, 0);
            // Within FixedUpdate, deltaTime is the fixed step; at 0.02 s the impulse is 420
            // upward.
            PlayerRB.AddForce(jumpMovement * Time.deltaTime, ForceMode2D.Impulse);
            Debug.Log("Working");
            jumpButtonPressed = false;
        }
    }
    
}
