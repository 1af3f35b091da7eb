/*
 * Controls the player ball. Each physics step keeps the ball's direction but resets its speed. The
 * trigger handler turns contacts into changes to the shared static lives, coins and
 * level-completion values. Update picks the ball sprite from static flags and sends one
 * level-start analytics event per attempt. FixedUpdate destroys the player once lives reach zero.
 * LevelSelectionUIController resets some of these statics before each level, and
 * SavingAndLoadingSystem saves progress when playerDestroyed becomes true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class PlayerWheelControler : MonoBehaviour
{
    public SpriteRenderer BallSpriteRenderer;

    private GameObject Player;

    public GameObject ReturnText;

    public Rigidbody2D PlayerWheelRB;

    public Sprite greenDeafultSprite;
    public Sprite blueDeafultSprite;
    public Sprite yellowDeafultSprite;
    public Sprite brownDeafultSprite;
    public Sprite whiteDeafultBall;
    public Sprite greenScaryBall;
    public Sprite blackScaryBall;
    public Sprite whiteScaryBall;
    public Sprite yellowScaryBall;
    public Sprite weirdEyeScaryBall;
    public Sprite brownNormalBall;
    public Sprite purpleNormalBall;
    public Sprite yellowNormalBall;
    public Sprite greyScaryBall;
    public Sprite whiteScaryBall2;
    public Sprite smileBall;
    public Sprite smileBall2;

    /// <summary>
    /// Sprite choice flags are static so the choice carries across scenes. Update applies them in a
    /// fixed order, so when several are true the last one checked wins.
    /// </summary>
    public static bool blueDeafultSpriteActive = true;
    public static bool greenDeafultSpriteActive = false;
    public static bool yellowDeafultSpriteActive = false;
    public static bool brownDeafultSpriteActive = false;
    public static bool whiteDeafultBallActive = false;
    public static bool greenScaryBallActive = false;
    public static bool blackScaryBallActive = false;
    public static bool whiteScaryBallActive = false;
    public static bool yellowScaryBallActive = false;
    public static bool weirdEyeScaryBallActive = false;
    public static bool brownNormalBallActive = false;
    public static bool purpleNormalBallActive = false;
    public static bool yellowNormalBallActive = false;
    public static bool greyNormalBallActive = false;
    public static bool whiteScary2BallActive = false;
    public static bool playerDestroyed = false;
    public static bool smileBallActive = false;
    public static bool smileBall2Active = false;
    public static bool greyScaryBallActive = false;

    private string loadedSceneName;

    private Scene loadedScene;

    /// <summary>
    /// Scaled by the physics step in FixedUpdate; at the default 0.02 second step this gives a
    /// speed of 16 units per second.
    /// </summary>
    private float playerSpeed = 800f;

    private Vector2 playerMovement;

    public static bool playerOnGround = false;

    private float lives = UIControler.playerLives;

    /// <summary>
    /// Static so coins gathered in one level carry over; SavingAndLoadingSystem stores and restores
    /// this value.
    /// </summary>
    public static float coins = 0f;

    /// <summary>
    /// Each flag makes Update send LevelStart once; the level select loaders set it back to false
    /// before every attempt.
    /// </summary>
    public static bool Level1StartAnalyticsSent = false;
    public static bool Level2StartAnalyticsSent = false;
    public static bool Level3StartAnalyticsSent = false;
    public static bool Level4StartAnalyticsSent = false;
    public static bool Level5StartAnalyticsSent = false;

    void Start()
    {
        Level1StartAnalyticsSent = false;
        Level2StartAnalyticsSent = false;

        // A new scene starts with the ball treated as airborne until it enters a Floor trigger.
        playerOnGround = false;

        // Stored so FixedUpdate can destroy the tagged player object once lives run out.
        Player = GameObject.FindWithTag("Player");
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Floor")
        {
            playerOnGround = true;
        }

        if (collision.gameObject.tag == "Obsticle")
        {
            Destroy(collision.gameObject);
            // The obstacle is destroyed first so the same collider cannot take another half life
            // on a later contact.
            UIControler.playerLives -= 0.5f;
        }

        if (collision.gameObject.tag == "ObsticleLevel1")
        {
            Destroy(collision.gameObject);
            UIControler.playerLives -= 0.5f;
        }

        if (collision.gameObject.tag == "JumpObsticle")
        {
            Destroy(collision.gameObject);
            UIControler.playerLives -= 0.5f;
        }

        if (collision.gameObject.tag == "BonusLife")
        {
            Destroy(collision.gameObject);
            // The cap keeps lives at most 3: at 2.5 a bonus gives 3, while at 3 the pickup is
            // consumed with no gain.
            if (UIControler.playerLives < 3f)
            {
                UIControler.playerLives += 0.5f;
            }
        }

        if (collision.gameObject.tag == "InstantDeath")
        {
            Destroy(collision.gameObject);
            // Subtracting this amount drives lives far below zero whatever the current count, so
            // the next FixedUpdate triggers the death handling.
            UIControler.playerLives -= 10000000000;
        }

        if (collision.gameObject.tag == "Level1Finished")
        {
            // Setting this to 1 unlocks the next level's button and makes SavingAndLoadingSystem
            // save progress. The player is then returned to scene 6, the same scene the menu's
            // play button opens.
            LevelSelectionUIController.Level1Completed = 1;

            AnalyticsEvent.LevelComplete("Level1", 1);
            SceneManager.LoadScene(6);
        }

        if (collision.gameObject.tag == "Level2Finished")
        {
            LevelSelectionUIController.Level2Completed = 1;

            AnalyticsEvent.LevelComplete("Level2", 2);
            SceneManager.LoadScene(6);
        }

         if (collision.gameObject.tag == "Level3Finished")
        {
            LevelSelectionUIController.Level3Completed = 1;

            AnalyticsEvent.LevelComplete("Level3", 3);
            SceneManager.LoadScene(6);
        }

        if (collision.gameObject.tag == "Level4Finished")
        {
            LevelSelectionUIController.Level4Completed = 1;

            AnalyticsEvent.LevelComplete("Level4", 4);
            SceneManager.LoadScene(6);
        }

        if (collision.gameObject.tag == "Level5Finished")
        {
            LevelSelectionUIController.Level5Completed = 1;

            AnalyticsEvent.LevelComplete("Level5", 5);
            SceneManager.LoadScene(6);
        }

        if (collision.gameObject.tag == "Coin")
        {
            // Each coin is worth 0.5: two pickups raise the total by 1.
            coins += 0.5f;

            Debug.Log(coins);

            Destroy(collision.gameObject);
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        // Leaving the floor trigger marks the ball airborne again, pairing with the Floor check on
        // enter.
        if(collision.tag == "Floor")
        {
            playerOnGround = false;
        }
    }

    void Update()
    {
        loadedScene = SceneManager.GetActiveScene();

        loadedSceneName = loadedScene.name;

        // These checks are not exclusive, so every true flag assigns its sprite in turn and the
        // last matching check decides what is drawn.
        if (yellowDeafultSpriteActive == true)
        {
            BallSpriteRenderer.sprite = yellowDeafultSprite;
        }

        if (blueDeafultSpriteActive == true)
        {
            BallSpriteRenderer.sprite = blueDeafultSprite;
        }

        if(greenDeafultSpriteActive == true)
        {
            BallSpriteRenderer.sprite = greenDeafultSprite;
        }

        if (whiteDeafultBallActive == true)
        {
            BallSpriteRenderer.sprite = whiteDeafultBall;
        }

        if (brownDeafultSpriteActive == true)
        {
            BallSpriteRenderer.sprite = brownDeafultSprite;
        }

        if (blueDeafultSpriteActive == true)
        {
            BallSpriteRenderer.sprite = blueDeafultSprite;
        }

        if(greenScaryBallActive == true)
        {
            BallSpriteRenderer.sprite = greenScaryBall;
        }

        if (blackScaryBallActive == true)
        {
            BallSpriteRenderer.sprite = blackScaryBall;
        }

        if (whiteScaryBallActive == true)
        {
            BallSpriteRenderer.sprite = whiteScaryBall;
        }

        if (yellowScaryBallActive == true)
        {
            BallSpriteRenderer.sprite = yellowScaryBall;
        }

        if (weirdEyeScaryBallActive == true)
        {
            BallSpriteRenderer.sprite = weirdEyeScaryBall;
        }

        if (brownNormalBallActive == true)
        {
            BallSpriteRenderer.sprite = brownNormalBall;
        }

        if (purpleNormalBallActive == true)
        {
            BallSpriteRenderer.sprite = purpleNormalBall;
        }

        if (yellowNormalBallActive == true)
        {
            BallSpriteRenderer.sprite = yellowNormalBall;
        }

        if (greyNormalBallActive == true)
        {
            BallSpriteRenderer.sprite = greyScaryBall;
        }

        if(whiteScary2BallActive == true)
        {
            BallSpriteRenderer.sprite = whiteScaryBall2;
        }

        if(smileBallActive == true)
        {
            BallSpriteRenderer.sprite = smileBall;
        }

        if (smileBall2Active == true)
        {
            BallSpriteRenderer.sprite = smileBall2;
        }

        if (greyScaryBallActive == true)
        {
            BallSpriteRenderer.sprite = greyScaryBall;
        }

        //Analytics Part
        if (loadedSceneName == "Level1" && Level1StartAnalyticsSent == false)
        {
            // Because the flag is set right after sending, the event goes out on the first frame
            // in the level scene and not again until a loader resets it.
            AnalyticsEvent.LevelStart("Level1", 1);
            Level1StartAnalyticsSent = true;
        }

        if (loadedSceneName == "Level2" && Level2StartAnalyticsSent == false)
        {
            AnalyticsEvent.LevelStart("Level2", 2);
            Level2StartAnalyticsSent = true;
        }

        if (loadedSceneName == "Level3" && Level3StartAnalyticsSent == false)
        {
            AnalyticsEvent.LevelStart("Level3", 3);
            Level3StartAnalyticsSent = true;
        }

        if (loadedSceneName == "Level4" && Level4StartAnalyticsSent == false)
        {
            AnalyticsEvent.LevelStart("Level4", 4);
            Level4StartAnalyticsSent = true;
        }

        if (loadedSceneName == "Level5" && Level5StartAnalyticsSent == false)
        {
            AnalyticsEvent.LevelStart("Level5", 5);
            Level5StartAnalyticsSent = true;
        }

        
    }

    private void FixedUpdate()
    {
        // Normalizing keeps only the direction. A ball at rest has a zero vector here, so it stays
        // at rest until another force moves it.
        playerMovement = PlayerWheelRB.velocity.normalized;

        // Inside FixedUpdate, Time.deltaTime returns the fixed step, so the resulting speed stays
        // constant from one step to the next.
        PlayerWheelRB.velocity = playerMovement * playerSpeed * Time.deltaTime;

        // playerDestroyed makes this block, and LevelFail, run once per attempt instead of on every
        // physics step while lives stay at or below zero.
        if(UIControler.playerLives <= 0f && playerDestroyed == false)
        {
            // The player object is looked up once in Start; after this the ReturnText is the
            // player's way back.
            Destroy(Player);
            playerDestroyed = true;
            ReturnText.SetActive(true);

            // Uses the scene name and build index cached by Update, so the failure is reported
            // against the current level.
            AnalyticsEvent.LevelFail(loadedSceneName, loadedScene.buildIndex);
        }
    }
}
