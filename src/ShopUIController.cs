/*
 * Runs the ball-skin shop screens and shares its state with other scripts through static fields.
 * Each Buy method checks the shared PlayerWheelControler.coins balance against a fixed price of
 * 15, 30 or 45, spends it, marks the item owned in a static int flag, shows that item's equip
 * button and sends a named analytics event. Each Equip method works only while its owned flag is
 * 1: it sets that ball's PlayerWheelControler active flag true, sets the other ball flags false
 * and raises EquippedTextScript.equippedTextActive. The owned flags and the balance are static, so
 * they survive scene loads, and Update re-shows owned items' equip buttons and redraws the coin
 * label every frame. The remaining methods load other scenes by build index: shop pages 8 to 12
 * and the level selection screen at 6.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Analytics;


/// <summary>
/// Holds one inspector-assigned equip button and one static owned flag per ball, plus the coin
/// label. The button fields are per scene instance, but the owned flags belong to the class, so a
/// purchase on one shop page is still seen by the controller that a later page creates.
/// </summary>
public class ShopUIController : MonoBehaviour {

    /// <summary>
    /// Each header group pairs a scene object (the equip button revealed after purchase) with a
    /// static owned flag. All groups follow the same pattern, so adding a ball means a field pair
    /// here, a Buy and an Equip method, and a line in Update.
    /// </summary>
    [Header("Yellow Normal Ball")]
    public GameObject YellowNormalBallEquip;
    /// <summary>
    /// Owned flags use 0 for not owned, which is the default for a static int, and 1 for owned.
    /// Only the value 1 counts: every Equip guard and every Update check tests for exactly 1, and
    /// each Buy method writes 1.
    /// </summary>
    public static int yellowNormalBallBought;

    [Header("Purple Normal Ball")]
    public GameObject PurpleNormalBallEquip;
    public static int purpleNormalBallBought;

    [Header("Brown Normal Ball")]
    public GameObject BrownNormalBallEquip;
    public static int brownNormalBallBought;

    [Header("White Scary Ball 2")]
    public GameObject WhiteScaryBall2Equip;
    public static int whiteScaryBall2Bought;

    [Header("Black Scary Ball")]
    public GameObject BlackScaryBallEquip;
    public static int blackScaryBallBought;

    [Header("White Scary Ball")]
    public GameObject WhiteScaryBallEquip;
    public static int whiteScaryBallBought;

    [Header("Brown Default Ball")]
    public GameObject BrownDeafultBallEquip;
    public static int brownDeafultBallBought;

    [Header("Yellow Default Ball")]
    public GameObject YellowDeafultBallEquip;
    public static int yellowDeafultBallBought;

    [Header("Green Default Ball")]
    public GameObject GreenDeafultBallEquip;
    public static int greenDeafultBallBought;

    [Header("White Default Ball")]
    public GameObject WhiteDeafultBallEquip;
    public static int whiteDeafultBallBought;

    [Header("Weird Eye Scary Ball")]
    public GameObject WeirdEyeScaryBallEquip;
    public static int weirdEyeScaryBallBought;

    [Header("Yellow Scary Ball")]
    public GameObject YellowScaryBallEquip;
    public static int yellowScaryBallBought;

    [Header("Grey Scary Ball")]
    public GameObject GreyScaryBallEquip;
    public static int greyScaryBallBought;
    
    [Header("Smile Ball")]
    public GameObject SmileBallEquip;
    public static int smileBallBought;

    [Header("Smile Ball2")]
    public GameObject SmileBall2Equip;
    public static int smileBall2Bought;

    [Header("Coins")]
    public Text coinsText;



    /// <summary>
    /// Fills the coin label once when the scene starts, so it shows the balance before the first
    /// Update runs.
    /// </summary>
    void Start(){
        // The balance is read from PlayerWheelControler's static coins field, so the label shows
        // coins earned elsewhere in the game. Example: with 40 coins it reads "Coins:40".
        coinsText.text = "Coins:" + PlayerWheelControler.coins;
    }

    /// <summary>
    /// Buy handler for a 30-coin item. Nothing happens when the balance is short: the coins, flag,
    /// button and analytics stay as they are.
    /// </summary>
    public void BuyYellowNormalBall()
    {
        // The >= test lets an exact balance buy the item. Example: 30 coins pass and leave 0,
        // while 29 coins fail and nothing changes.
        if (PlayerWheelControler.coins >= 30)
        {
            // The price is taken from the shared static balance, so the new amount is what every
            // other script that reads PlayerWheelControler.coins sees from now on.
            PlayerWheelControler.coins -= 30;
            // The label is updated here and not left to the next Update, so the new balance shows
            // in the same call. Example: 40 coins become 10, and the label reads "Coins:10".
            coinsText.text = "Coins:" + PlayerWheelControler.coins;
            // Setting the flag to 1 is what unlocks EquipYellowNormalBall and makes Update keep
            // this item's button visible.
            yellowNormalBallBought = 1;
            // Reveals the equip button so the player can choose the ball right after buying it.
            // Update keeps it active in later frames and on later scene loads while the flag stays
            // 1.
            YellowNormalBallEquip.SetActive(true);
            // Sends an analytics custom event that carries only this name and no parameters. It
            // runs only after the balance check has passed, so the event counts successful
            // purchases only.
            Analytics.CustomEvent("YellowNormalBallBought");
        }
    }

    /// <summary>
    /// Makes the purple normal ball the chosen ball. It does nothing until BuyPurpleNormalBall has
    /// set the owned flag. It does not touch coins or owned flags, so equipping can be repeated for
    /// free.
    /// </summary>
    public void EquipPurpleNormalBall()
    {
        // Guards on ownership alone. A player with plenty of coins who has not bought the ball
        // still gets no change here.
        if (purpleNormalBallBought == 1)
        {
            // Sets this ball's flag true and the listed PlayerWheelControler flags below false, so
            // that among these flags only the chosen ball's stays true. These flags belong to
            // PlayerWheelControler, so the choice lasts after this scene is unloaded.
            PlayerWheelControler.purpleNormalBallActive = true;
            PlayerWheelControler.blackScaryBallActive = false;
            PlayerWheelControler.blueDeafultSpriteActive = false;
            PlayerWheelControler.brownDeafultSpriteActive = false;
            PlayerWheelControler.brownNormalBallActive = false;
            PlayerWheelControler.greenDeafultSpriteActive = false;
            PlayerWheelControler.greenScaryBallActive = false;
            PlayerWheelControler.greyNormalBallActive = false;
            PlayerWheelControler.weirdEyeScaryBallActive = false;
            PlayerWheelControler.whiteDeafultBallActive = false;
            PlayerWheelControler.whiteScary2BallActive = false;
            PlayerWheelControler.whiteScaryBallActive = false;
            PlayerWheelControler.yellowDeafultSpriteActive = false;
            PlayerWheelControler.yellowNormalBallActive = false;
            PlayerWheelControler.yellowScaryBallActive = false;
            PlayerWheelControler.smileBallActive = false;
            PlayerWheelControler.smileBall2Active = false;
            PlayerWheelControler.greyScaryBallActive = false;
            // Raises the static flag on EquippedTextScript after each successful equip. The owned
            // check must pass first, so a click without ownership leaves it unchanged.
            EquippedTextScript.equippedTextActive = true;

        }
    }

    /// <summary>
    /// Same 30-coin purchase pattern as BuyYellowNormalBall: check, deduct, refresh the label, set
    /// the flag, reveal the button, send the event. Example: 65 coins leave 35.
    /// </summary>
    public void BuyPurpleNormalBall()
    {
        if (PlayerWheelControler.coins >= 30)
        {
            PlayerWheelControler.coins -= 30;
            coinsText.text = "Coins:" + PlayerWheelControler.coins;
            purpleNormalBallBought = 1;
            PurpleNormalBallEquip.SetActive(true);
            Analytics.CustomEvent("PurpleNormalBallBought");
        }
    }

    /// <summary>
    /// Chooses the brown normal ball. The flags it clears are the same set the other Equip methods
    /// clear, so every Equip method ends with the same choice rule.
    /// </summary>
    public void EquipBrownNormalBall()
    {
        if (brownNormalBallBought == 1)
        {
            PlayerWheelControler.brownNormalBallActive = true;
            PlayerWheelControler.purpleNormalBallActive = false;
            PlayerWheelControler.blackScaryBallActive = false;
            PlayerWheelControler.blueDeafultSpriteActive = false;
            PlayerWheelControler.brownDeafultSpriteActive = false;
            PlayerWheelControler.greenDeafultSpriteActive = false;
            PlayerWheelControler.greenScaryBallActive = false;
            PlayerWheelControler.greyNormalBallActive = false;
            PlayerWheelControler.weirdEyeScaryBallActive = false;
            PlayerWheelControler.whiteDeafultBallActive = false;
            PlayerWheelControler.whiteScary2BallActive = false;
            PlayerWheelControler.whiteScaryBallActive = false;
            PlayerWheelControler.yellowDeafultSpriteActive = false;
            PlayerWheelControler.yellowNormalBallActive = false;
            PlayerWheelControler.yellowScaryBallActive = false;
            PlayerWheelControler.smileBallActive = false;
            PlayerWheelControler.smileBall2Active = false;
            PlayerWheelControler.greyScaryBallActive = false;
            EquippedTextScript.equippedTextActive = true;
        }
    }

    /// <summary>
    /// Buys the brown normal ball for 30 coins. When it succeeds, BrownNormalBallEquip becomes
    /// active and EquipBrownNormalBall starts to work.
    /// </summary>
    public void BuyBrownNormalBall()
    {
        if (PlayerWheelControler.coins >= 30)
        {
            PlayerWheelControler.coins -= 30;
            coinsText.text = "Coins:" + PlayerWheelControler.coins;
            brownNormalBallBought = 1;
            BrownNormalBallEquip.SetActive(true);
            Analytics.CustomEvent("BrownNormalBallBought");
        }
    }

    /// <summary>
    /// Leaves the shop for the scene at build index 6. Because the owned flags and coins are
    /// static, they are kept across this load.
    /// </summary>
    public void ReturnToLevelSelectionScreen()
    {
        // Loading by index depends on the order of scenes in the build settings. Reordering them
        // changes which scene each navigation method opens.
        SceneManager.LoadScene(6);
    }

    /// <summary>
    /// Chooses the yellow normal ball. It needs yellowNormalBallBought to be 1, which only
    /// BuyYellowNormalBall sets in this class.
    /// </summary>
    public void EquipYellowNormalBall()
    {
        if (yellowNormalBallBought == 1)
        {
            PlayerWheelControler.yellowNormalBallActive = true;
            PlayerWheelControler.purpleNormalBallActive = false;
            PlayerWheelControler.blackScaryBallActive = false;
            PlayerWheelControler.blueDeafultSpriteActive = false;
            PlayerWheelControler.brownDeafultSpriteActive = false;
            PlayerWheelControler.brownNormalBallActive = false;
            PlayerWheelControler.greenDeafultSpriteActive = false;
            PlayerWheelControler.greenScaryBallActive = false;
            PlayerWheelControler.greyNormalBallActive = false;
            PlayerWheelControler.weirdEyeScaryBallActive = false;
            PlayerWheelControler.whiteDeafultBallActive = false;
            PlayerWheelControler.whiteScary2BallActive = false;
            PlayerWheelControler.whiteScaryBallActive = false;
            PlayerWheelControler.yellowDeafultSpriteActive = false;
            PlayerWheelControler.yellowScaryBallActive = false;
            PlayerWheelControler.smileBallActive = false;
            PlayerWheelControler.smileBall2Active = false;
            PlayerWheelControler.greyScaryBallActive = false;
            EquippedTextScript.equippedTextActive = true;
        }
    }

    /// <summary>
    /// Chooses the second white scary ball. Its flag on PlayerWheelControler is named
    /// whiteScary2BallActive, not after the owned field here, so keep both names in mind when
    /// editing.
    /// </summary>
    public void EquipWhiteScaryBall2()
    {
        if (whiteScaryBall2Bought == 1)
        {
            PlayerWheelControler.whiteScary2BallActive = true;
            PlayerWheelControler.blueDeafultSpriteActive = false;
            PlayerWheelControler.purpleNormalBallActive = false;
            PlayerWheelControler.blackScaryBallActive = false;
            PlayerWheelControler.blueDeafultSpriteActive = false;
            PlayerWheelControler.brownDeafultSpriteActive = false;
            PlayerWheelControler.brownNormalBallActive = false;
            PlayerWheelControler.greenDeafultSpriteActive = false;
            PlayerWheelControler.greenScaryBallActive = false;
            PlayerWheelControler.greyNormalBallActive = false;
            PlayerWheelControler.weirdEyeScaryBallActive = false;
            PlayerWheelControler.whiteDeafultBallActive = false;
            PlayerWheelControler.whiteScaryBallActive = false;
            PlayerWheelControler.yellowDeafultSpriteActive = false;
            PlayerWheelControler.yellowNormalBallActive = false;
            PlayerWheelControler.yellowScaryBallActive = false;
            PlayerWheelControler.smileBallActive = false;
            PlayerWheelControler.smileBall2Active = false;
            PlayerWheelControler.greyScaryBallActive = false;
            EquippedTextScript.equippedTextActive = true;
        }
    }

    /// <summary>
    /// Buy handler for a 45-coin item, the highest price in this shop. Example: 50 coins pass and
    /// leave 5, while 44 coins leave everything unchanged.
    /// </summary>
    public void BuyWhiteScaryBall2()
    {
        // The threshold and the amount deducted on the next line must stay equal. Otherwise a
        // purchase could pass the check and take a different amount than it checked for.
        if (PlayerWheelControler.coins >= 45)
        {
            PlayerWheelControler.coins -= 45;
            coinsText.text = "Coins:" + PlayerWheelControler.coins;
            whiteScaryBall2Bought = 1;
            WhiteScaryBall2Equip.SetActive(true);
            Analytics.CustomEvent("WhiteScaryBall2Bought");
        }
    }

    /// <summary>
    /// Chooses the black scary ball once blackScaryBallBought is 1, clearing the other ball flags
    /// as the other Equip methods do.
    /// </summary>
    public void EquipBlackScaryBall()
    {
        if (blackScaryBallBought == 1)
        {
            PlayerWheelControler.blackScaryBallActive = true;
            PlayerWheelControler.purpleNormalBallActive = false;
            PlayerWheelControler.blueDeafultSpriteActive = false;
            PlayerWheelControler.brownDeafultSpriteActive = false;
            PlayerWheelControler.brownNormalBallActive = false;
            PlayerWheelControler.greenDeafultSpriteActive = false;
            PlayerWheelControler.greenScaryBallActive = false;
            PlayerWheelControler.greyNormalBallActive = false;
            PlayerWheelControler.weirdEyeScaryBallActive = false;
            PlayerWheelControler.whiteDeafultBallActive = false;
            PlayerWheelControler.whiteScary2BallActive = false;
            PlayerWheelControler.whiteScaryBallActive = false;
            PlayerWheelControler.yellowDeafultSpriteActive = false;
            PlayerWheelControler.yellowNormalBallActive = false;
            PlayerWheelControler.yellowScaryBallActive = false;
            PlayerWheelControler.smileBallActive = false;
            PlayerWheelControler.smileBall2Active = false;
            PlayerWheelControler.greyScaryBallActive = false;
            EquippedTextScript.equippedTextActive = true;
        }
    }

    /// <summary>
    /// Buys the black scary ball for 45 coins. It follows the same order of steps as the other Buy
    /// methods, so the label and the flag change together in one call.
    /// </summary>
    public void BuyBlackScaryBall()
    {
        if (PlayerWheelControler.coins >= 45)
        {
            PlayerWheelControler.coins -= 45;
            coinsText.text = "Coins:" + PlayerWheelControler.coins;
            blackScaryBallBought = 1;
            BlackScaryBallEquip.SetActive(true);
            Analytics.CustomEvent("BlackScaryBallBought");
        }
    }

    /// <summary>
    /// Buy handler for a 15-coin item, the lowest price here. Example: a balance of 15 passes the
    /// &gt;= check and leaves 0.
    /// </summary>
    public void BuyYellowDeafultBall()
    {
        // The same >= rule as the other purchases, so an exact balance of 15 is enough.
        if (PlayerWheelControler.coins >= 15)
        {
            PlayerWheelControler.coins -= 15;
            coinsText.text = "Coins:" + PlayerWheelControler.coins;
            yellowDeafultBallBought = 1;
            YellowDeafultBallEquip.SetActive(true);
            Analytics.CustomEvent("YellowDeafultBallBought");
        }
    }

    /// <summary>
    /// Chooses the yellow default ball. Here the true assignment sits in the middle of the list, on
    /// yellowDeafultSpriteActive, rather than first. Its name ends in Sprite while the owned field
    /// ends in Ball.
    /// </summary>
    public void EquipYellowDeafultBall()
    {
        if (yellowDeafultBallBought == 1)
        {
            PlayerWheelControler.purpleNormalBallActive = false;
            PlayerWheelControler.blackScaryBallActive = false;
            PlayerWheelControler.blueDeafultSpriteActive = false;
            PlayerWheelControler.brownDeafultSpriteActive = false;
            PlayerWheelControler.brownNormalBallActive = false;
            PlayerWheelControler.greenDeafultSpriteActive = false;
            PlayerWheelControler.greenScaryBallActive = false;
            PlayerWheelControler.greyNormalBallActive = false;
            PlayerWheelControler.weirdEyeScaryBallActive = false;
            PlayerWheelControler.whiteDeafultBallActive = false;
            PlayerWheelControler.whiteScary2BallActive = false;
            PlayerWheelControler.whiteScaryBallActive = false;
            // The only flag this method sets true. Every other flag in the list is cleared around
            // it, so the order of these assignments does not matter.
            PlayerWheelControler.yellowDeafultSpriteActive = true;
            PlayerWheelControler.yellowNormalBallActive = false;
            PlayerWheelControler.yellowScaryBallActive = false;
            PlayerWheelControler.smileBallActive = false;
            PlayerWheelControler.smileBall2Active = false;
            PlayerWheelControler.greyScaryBallActive = false;
            EquippedTextScript.equippedTextActive = true;
        }
    }

    /// <summary>
    /// Buys the brown default ball for 15 coins. On success it reveals BrownDeafultBallEquip and
    /// sends the event "BrownDeafultBallBought".
    /// </summary>
    public void BuyBrownDeafultBall()
    {
        if (PlayerWheelControler.coins >= 15)
        {
            PlayerWheelControler.coins -= 15;
            coinsText.text = "Coins:" + PlayerWheelControler.coins;
            brownDeafultBallBought = 1;
            BrownDeafultBallEquip.SetActive(true);
            Analytics.CustomEvent("BrownDeafultBallBought");
        }
    }

    /// <summary>
    /// Chooses the brown default ball through brownDeafultSpriteActive once the matching owned flag
    /// is 1.
    /// </summary>
    public void EquipBrownDeafultBall()
    {
        if (brownDeafultBallBought == 1)
        {
            PlayerWheelControler.purpleNormalBallActive = false;
            PlayerWheelControler.blackScaryBallActive = false;
            PlayerWheelControler.blueDeafultSpriteActive = false;
            PlayerWheelControler.brownDeafultSpriteActive = true;
            PlayerWheelControler.brownNormalBallActive = false;
            PlayerWheelControler.greenDeafultSpriteActive = false;
            PlayerWheelControler.greenScaryBallActive = false;
            PlayerWheelControler.greyNormalBallActive = false;
            PlayerWheelControler.weirdEyeScaryBallActive = false;
            PlayerWheelControler.whiteDeafultBallActive = false;
            PlayerWheelControler.whiteScary2BallActive = false;
            PlayerWheelControler.whiteScaryBallActive = false;
            PlayerWheelControler.yellowDeafultSpriteActive = false;
            PlayerWheelControler.yellowNormalBallActive = false;
            PlayerWheelControler.yellowScaryBallActive = false;
            PlayerWheelControler.smileBallActive = false;
            PlayerWheelControler.smileBall2Active = false;
            PlayerWheelControler.greyScaryBallActive = false;
            EquippedTextScript.equippedTextActive = true;
        }
    }

    /// <summary>
    /// Buys the green default ball for 15 coins. Two 15-coin purchases in a row with 30 coins leave
    /// 0, and a third attempt then fails the check.
    /// </summary>
    public void BuyGreenDeafultBall()
    {
        if (PlayerWheelControler.coins >= 15)
        {
            PlayerWheelControler.coins -= 15;
            coinsText.text = "Coins:" + PlayerWheelControler.coins;
            greenDeafultBallBought = 1;
            GreenDeafultBallEquip.SetActive(true);
            Analytics.CustomEvent("GreenDeafultBallBought");
        }
    }

    /// <summary>
    /// Chooses the green default ball by setting greenDeafultSpriteActive true and clearing the
    /// rest.
    /// </summary>
    public void EquipGreenDeafultBall()
    {
        if (greenDeafultBallBought == 1)
        {
            PlayerWheelControler.purpleNormalBallActive = false;
            PlayerWheelControler.blackScaryBallActive = false;
            PlayerWheelControler.blueDeafultSpriteActive = false;
            PlayerWheelControler.brownDeafultSpriteActive = false;
            PlayerWheelControler.brownNormalBallActive = false;
            PlayerWheelControler.greenDeafultSpriteActive = true;
            PlayerWheelControler.greenScaryBallActive = false;
            PlayerWheelControler.greyNormalBallActive = false;
            PlayerWheelControler.weirdEyeScaryBallActive = false;
            PlayerWheelControler.whiteDeafultBallActive = false;
            PlayerWheelControler.whiteScary2BallActive = false;
            PlayerWheelControler.whiteScaryBallActive = false;
            PlayerWheelControler.yellowDeafultSpriteActive = false;
            PlayerWheelControler.yellowNormalBallActive = false;
            PlayerWheelControler.yellowScaryBallActive = false;
            PlayerWheelControler.smileBallActive = false;
            PlayerWheelControler.smileBall2Active = false;
            PlayerWheelControler.greyScaryBallActive = false;
            EquippedTextScript.equippedTextActive = true;
        }
    }

    /// <summary>
    /// Buys the white default ball for 15 coins. Its owned flag is whiteDeafultBallBought, and its
    /// equip flag is whiteDeafultBallActive.
    /// </summary>
    public void BuyWhiteDeafultBall()
    {
        if (PlayerWheelControler.coins >= 15)
        {
            PlayerWheelControler.coins -= 15;
            coinsText.text = "Coins:" + PlayerWheelControler.coins;
            whiteDeafultBallBought = 1;
            WhiteDeafultBallEquip.SetActive(true);
            Analytics.CustomEvent("WhiteDeafultBallBought");
        }
    }

    /// <summary>
    /// Chooses the white default ball. Here the active flag ends in Ball, while the other default
    /// balls' flags end in Sprite.
    /// </summary>
    public void EquipWhiteDeafultBall()
    {
        if (whiteDeafultBallBought == 1)
        {
            PlayerWheelControler.purpleNormalBallActive = false;
            PlayerWheelControler.blackScaryBallActive = false;
            PlayerWheelControler.blueDeafultSpriteActive = false;
            PlayerWheelControler.brownDeafultSpriteActive = false;
            PlayerWheelControler.brownNormalBallActive = false;
            PlayerWheelControler.greenDeafultSpriteActive = false;
            PlayerWheelControler.greenScaryBallActive = false;
            PlayerWheelControler.greyNormalBallActive = false;
            PlayerWheelControler.weirdEyeScaryBallActive = false;
            PlayerWheelControler.whiteDeafultBallActive = true;
            PlayerWheelControler.whiteScary2BallActive = false;
            PlayerWheelControler.whiteScaryBallActive = false;
            PlayerWheelControler.yellowDeafultSpriteActive = false;
            PlayerWheelControler.yellowNormalBallActive = false;
            PlayerWheelControler.yellowScaryBallActive = false;
            PlayerWheelControler.smileBallActive = false;
            PlayerWheelControler.smileBall2Active = false;
            PlayerWheelControler.greyScaryBallActive = false;
            EquippedTextScript.equippedTextActive = true;
        }
    }

    /// <summary>
    /// Chooses the weird-eye scary ball once BuyWeirdEyeScaryBall has run, clearing the other ball
    /// flags.
    /// </summary>
    public void EquipWeirdEyeScaryBall()
    {
        if (weirdEyeScaryBallBought == 1)
        {
            PlayerWheelControler.blackScaryBallActive = false;
            PlayerWheelControler.purpleNormalBallActive = false;
            PlayerWheelControler.blueDeafultSpriteActive = false;
            PlayerWheelControler.brownDeafultSpriteActive = false;
            PlayerWheelControler.brownNormalBallActive = false;
            PlayerWheelControler.greenDeafultSpriteActive = false;
            PlayerWheelControler.greenScaryBallActive = false;
            PlayerWheelControler.greyNormalBallActive = false;
            PlayerWheelControler.weirdEyeScaryBallActive = true;
            PlayerWheelControler.whiteDeafultBallActive = false;
            PlayerWheelControler.whiteScary2BallActive = false;
            PlayerWheelControler.whiteScaryBallActive = false;
            PlayerWheelControler.yellowDeafultSpriteActive = false;
            PlayerWheelControler.yellowNormalBallActive = false;
            PlayerWheelControler.yellowScaryBallActive = false;
            PlayerWheelControler.smileBallActive = false;
            PlayerWheelControler.smileBall2Active = false;
            PlayerWheelControler.greyScaryBallActive = false;
            EquippedTextScript.equippedTextActive = true;
        }
    }

    /// <summary>
    /// Buys the weird-eye scary ball for 45 coins. Example: 100 coins leave 55, and the label
    /// updates in the same call.
    /// </summary>
    public void BuyWeirdEyeScaryBall()
    {
        if (PlayerWheelControler.coins >= 45)
        {
            PlayerWheelControler.coins -= 45;
            coinsText.text = "Coins:" + PlayerWheelControler.coins;
            weirdEyeScaryBallBought = 1;
            WeirdEyeScaryBallEquip.SetActive(true);
            Analytics.CustomEvent("WeirdEyeScaryBallBought");
        }
    }

    /// <summary>
    /// Chooses the yellow scary ball. yellowScaryBallActive is set true partway through the list,
    /// and all the others are cleared.
    /// </summary>
    public void EquipYellowScaryBall()
    {
        if (yellowScaryBallBought == 1)
        {
            PlayerWheelControler.blackScaryBallActive = false;
            PlayerWheelControler.purpleNormalBallActive = false;
            PlayerWheelControler.blueDeafultSpriteActive = false;
            PlayerWheelControler.brownDeafultSpriteActive = false;
            PlayerWheelControler.brownNormalBallActive = false;
            PlayerWheelControler.greenDeafultSpriteActive = false;
            PlayerWheelControler.greenScaryBallActive = false;
            PlayerWheelControler.greyNormalBallActive = false;
            PlayerWheelControler.weirdEyeScaryBallActive = false;
            PlayerWheelControler.whiteDeafultBallActive = false;
            PlayerWheelControler.whiteScary2BallActive = false;
            PlayerWheelControler.whiteScaryBallActive = false;
            PlayerWheelControler.yellowDeafultSpriteActive = false;
            PlayerWheelControler.yellowNormalBallActive = false;
            PlayerWheelControler.yellowScaryBallActive = true;
            PlayerWheelControler.smileBallActive = false;
            PlayerWheelControler.smileBall2Active = false;
            PlayerWheelControler.greyScaryBallActive = false;
            EquippedTextScript.equippedTextActive = true;
        }
    }

    /// <summary>
    /// Buys the yellow scary ball for 45 coins and reveals YellowScaryBallEquip so the item can be
    /// chosen right away.
    /// </summary>
    public void BuyYellowScaryBall()
    {
        if (PlayerWheelControler.coins >= 45)
        {
            PlayerWheelControler.coins -= 45;
            coinsText.text = "Coins:" + PlayerWheelControler.coins;
            yellowScaryBallBought = 1;
            YellowScaryBallEquip.SetActive(true);
            Analytics.CustomEvent("YellowScaryBallBought");
        }
    }

    /// <summary>
    /// The shop page methods load build indices 9 to 12 for pages 2 to 5. The Return methods load 8
    /// to 11 for pages 1 to 4, so page 1 sits at index 8.
    /// </summary>
    public void OpenShopPage2()
    {
        SceneManager.LoadScene(9);
    }

    public void OpenShopPage3()
    {
        SceneManager.LoadScene(10);
    }

    public void OpenShopPage4()
    {
        SceneManager.LoadScene(11);
    }

    public void OpenShopPage5()
    {
        SceneManager.LoadScene(12);
    }

    /// <summary>
    /// Goes back to the first shop page at index 8. The controller there sees the same static flags
    /// and, through Update, shows the equip buttons for items already owned.
    /// </summary>
    public void ReturnToShopPage1()
    {
        SceneManager.LoadScene(8);
    }

    public void ReturnToShopPage2()
    {
        SceneManager.LoadScene(9);
    }

    public void ReturnToShopPage3()
    {
        SceneManager.LoadScene(10);
    }

    public void ReturnToShopPage4()
    {
        SceneManager.LoadScene(11);
    }

    /// <summary>
    /// Chooses the first white scary ball through whiteScaryBallActive, which is a separate flag
    /// from the whiteScary2BallActive flag that EquipWhiteScaryBall2 sets.
    /// </summary>
    public void EquipWhiteScaryBall()
    {
        if (whiteScaryBallBought == 1)
        {
            PlayerWheelControler.whiteScaryBallActive = true;
            PlayerWheelControler.purpleNormalBallActive = false;
            PlayerWheelControler.blackScaryBallActive = false;
            PlayerWheelControler.blueDeafultSpriteActive = false;
            PlayerWheelControler.brownDeafultSpriteActive = false;
            PlayerWheelControler.brownNormalBallActive = false;
            PlayerWheelControler.greenDeafultSpriteActive = false;
            PlayerWheelControler.greenScaryBallActive = false;
            PlayerWheelControler.greyNormalBallActive = false;
            PlayerWheelControler.weirdEyeScaryBallActive = false;
            PlayerWheelControler.whiteDeafultBallActive = false;
            PlayerWheelControler.whiteScary2BallActive = false;
            PlayerWheelControler.yellowDeafultSpriteActive = false;
            PlayerWheelControler.yellowNormalBallActive = false;
            PlayerWheelControler.yellowScaryBallActive = false;
            PlayerWheelControler.smileBallActive = false;
            PlayerWheelControler.smileBall2Active = false;
            PlayerWheelControler.greyScaryBallActive = false;
            EquippedTextScript.equippedTextActive = true;
        }
    }

    /// <summary>
    /// Chooses the grey scary ball once greyScaryBallBought is 1. The other grey flag,
    /// greyNormalBallActive, is cleared here like any other ball.
    /// </summary>
    public void EquipGreyScaryBall()
    {
        if (greyScaryBallBought == 1)
        {
            PlayerWheelControler.blackScaryBallActive = false;
            PlayerWheelControler.purpleNormalBallActive = false;
            PlayerWheelControler.blueDeafultSpriteActive = false;
            PlayerWheelControler.brownDeafultSpriteActive = false;
            PlayerWheelControler.brownNormalBallActive = false;
            PlayerWheelControler.greenDeafultSpriteActive = false;
            PlayerWheelControler.greenScaryBallActive = false;
            // Sets greyScaryBallActive true. The other Equip methods clear this flag at the end of
            // their lists, while this method sets it in the middle.
            PlayerWheelControler.greyScaryBallActive = true;
            PlayerWheelControler.greyNormalBallActive = false;
            PlayerWheelControler.weirdEyeScaryBallActive = false;
            PlayerWheelControler.whiteDeafultBallActive = false;
            PlayerWheelControler.whiteScary2BallActive = false;
            PlayerWheelControler.whiteScaryBallActive = false;
            PlayerWheelControler.yellowDeafultSpriteActive = false;
            PlayerWheelControler.yellowNormalBallActive = false;
            PlayerWheelControler.yellowScaryBallActive = false;
            PlayerWheelControler.smileBallActive = false;
            PlayerWheelControler.smileBall2Active = false;
            EquippedTextScript.equippedTextActive = true;
        }
    }

    /// <summary>
    /// Buys the grey scary ball for 45 coins. It follows the same check, deduct, label, flag,
    /// button and event order as the other purchases.
    /// </summary>
    public void BuyGreyScaryBall()
    {
        if (PlayerWheelControler.coins >= 45)
        {
            PlayerWheelControler.coins -= 45;
            coinsText.text = "Coins:" + PlayerWheelControler.coins;
            greyScaryBallBought = 1;
            GreyScaryBallEquip.SetActive(true);
            Analytics.CustomEvent("GreyScaryBallBought");
        }
    }

    /// <summary>
    /// Chooses the first smile ball by setting smileBallActive true and smileBall2Active false
    /// along with the other flags.
    /// </summary>
    public void EquipSmileBall()
    {
        if (smileBallBought == 1)
        {
            PlayerWheelControler.blackScaryBallActive = false;
            PlayerWheelControler.purpleNormalBallActive = false;
            PlayerWheelControler.blueDeafultSpriteActive = false;
            PlayerWheelControler.brownDeafultSpriteActive = false;
            PlayerWheelControler.brownNormalBallActive = false;
            PlayerWheelControler.greenDeafultSpriteActive = false;
            PlayerWheelControler.greenScaryBallActive = false;
            PlayerWheelControler.greyNormalBallActive = false;
            PlayerWheelControler.weirdEyeScaryBallActive = false;
            PlayerWheelControler.whiteDeafultBallActive = false;
            PlayerWheelControler.whiteScary2BallActive = false;
            PlayerWheelControler.whiteScaryBallActive = false;
            PlayerWheelControler.yellowDeafultSpriteActive = false;
            PlayerWheelControler.yellowNormalBallActive = false;
            PlayerWheelControler.yellowScaryBallActive = false;
            PlayerWheelControler.smileBallActive = true;
            PlayerWheelControler.smileBall2Active = false;
            PlayerWheelControler.greyScaryBallActive = false;
            EquippedTextScript.equippedTextActive = true;
        }
    }

    /// <summary>
    /// Buys the first smile ball for 30 coins. Example: 30 coins leave 0, and the label reads
    /// "Coins:0".
    /// </summary>
    public void BuySmileBall()
    {
        if (PlayerWheelControler.coins >= 30)
        {
            PlayerWheelControler.coins -= 30;
            coinsText.text = "Coins:" + PlayerWheelControler.coins;
            smileBallBought = 1;
            SmileBallEquip.SetActive(true);
            Analytics.CustomEvent("SmileBallBought");
        }
    }

    /// <summary>
    /// Chooses the second smile ball. It needs smileBall2Bought to be 1, separately from the first
    /// smile ball's flag.
    /// </summary>
    public void EquipSmileBall2()
    {
        if (smileBall2Bought == 1)
        {
            PlayerWheelControler.blackScaryBallActive = false;
            PlayerWheelControler.purpleNormalBallActive = false;
            PlayerWheelControler.blueDeafultSpriteActive = false;
            PlayerWheelControler.brownDeafultSpriteActive = false;
            PlayerWheelControler.brownNormalBallActive = false;
            PlayerWheelControler.greenDeafultSpriteActive = false;
            PlayerWheelControler.greenScaryBallActive = false;
            PlayerWheelControler.greyNormalBallActive = false;
            PlayerWheelControler.weirdEyeScaryBallActive = false;
            PlayerWheelControler.whiteDeafultBallActive = false;
            PlayerWheelControler.whiteScary2BallActive = false;
            PlayerWheelControler.whiteScaryBallActive = false;
            PlayerWheelControler.yellowDeafultSpriteActive = false;
            PlayerWheelControler.yellowNormalBallActive = false;
            PlayerWheelControler.yellowScaryBallActive = false;
            PlayerWheelControler.smileBallActive = false;
            PlayerWheelControler.smileBall2Active = true;
            PlayerWheelControler.greyScaryBallActive = false;
            EquippedTextScript.equippedTextActive = true;
        }
    }

    /// <summary>
    /// Buys the second smile ball for 30 coins and reveals SmileBall2Equip when the check passes.
    /// </summary>
    public void BuySmileBall2()
    {
        if (PlayerWheelControler.coins >= 30)
        {
            PlayerWheelControler.coins -= 30;
            coinsText.text = "Coins:" + PlayerWheelControler.coins;
            smileBall2Bought = 1;
            SmileBall2Equip.SetActive(true);
            Analytics.CustomEvent("SmileBall2Bought");
        }
    }

    /// <summary>
    /// Buys the first white scary ball for 45 coins. Owning it sets whiteScaryBallBought, which
    /// EquipWhiteScaryBall checks, not the owned flag for the second white scary ball.
    /// </summary>
    public void BuyWhiteScaryBall()
    {
        if (PlayerWheelControler.coins >= 45)
        {
            PlayerWheelControler.coins -= 45;
            coinsText.text = "Coins:" + PlayerWheelControler.coins;
            whiteScaryBallBought = 1;
            WhiteScaryBallEquip.SetActive(true);
            Analytics.CustomEvent("WhiteScaryBallBought");
        }
    }


    /// <summary>
    /// Runs every frame to keep the scene in step with the static state. It reveals the equip
    /// button of each owned item, then redraws the coin label. A freshly loaded shop page therefore
    /// shows earlier purchases without any load step of its own.
    /// </summary>
    void Update(){
        // Each check only turns buttons on, so nothing here hides a button once an item is owned.
        // With the flag at 0, the button keeps whatever state the scene gave it.
        if (purpleNormalBallBought == 1)
        {
            PurpleNormalBallEquip.SetActive(true);
        }
        if (brownNormalBallBought == 1)
        {
            BrownNormalBallEquip.SetActive(true);
        }
        if (yellowNormalBallBought == 1)
        {
            YellowNormalBallEquip.SetActive(true);
        }
        if (whiteScaryBall2Bought == 1)
        {
            WhiteScaryBall2Equip.SetActive(true);
        }
        if (blackScaryBallBought == 1)
        {
            BlackScaryBallEquip.SetActive(true);
        }
        if (whiteScaryBallBought == 1)
        {
            WhiteScaryBallEquip.SetActive(true);
        }
        if (yellowDeafultBallBought == 1)
        {
            YellowDeafultBallEquip.SetActive(true);
        }
        if (brownDeafultBallBought == 1)
        {
            BrownDeafultBallEquip.SetActive(true);
        }
        if (greenDeafultBallBought == 1)
        {
            GreenDeafultBallEquip.SetActive(true);
        }
        if (whiteDeafultBallBought == 1)
        {
            WhiteDeafultBallEquip.SetActive(true);
        }
        if (weirdEyeScaryBallBought == 1)
        {
            WeirdEyeScaryBallEquip.SetActive(true);
        }
        if (yellowScaryBallBought == 1)
        {
            YellowScaryBallEquip.SetActive(true);
        }
        if (greyScaryBallBought == 1)
        {
            GreyScaryBallEquip.SetActive(true);
        }
        if (smileBallBought == 1)
        {
            SmileBallEquip.SetActive(true);
        }
        if (smileBall2Bought == 1)
        {
            SmileBall2Equip.SetActive(true);
        }
        // Redrawing the label every frame shows changes to PlayerWheelControler.coins made by any
        // script, not only by the Buy methods above. Example: if coins change from 40 to 55
        // elsewhere, the label shows "Coins:55" on the next frame.
        coinsText.text = "Coins:" + PlayerWheelControler.coins;
    }

}
