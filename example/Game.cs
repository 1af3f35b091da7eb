// The host's part of the game, in place of the Unity editor's scenes and the player's fingers:
// registers the 14 scenes of the build with their objects wired as the Inspector would wire them,
// starts scene 0 and turns typed commands into button presses, trigger contacts and frames.
// Sprites are blank placeholders named after their field.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Each builder runs inside Host.Load after the old scene's objects are cleared, so every object it
/// creates lands in the new scene; builders only wire fields, and the scripts' Awake and Start come
/// in the next AwakeAndStart.
/// </summary>
public static class Game
{
    /// <summary>Registers the scenes, then starts scene 0 and runs its first frame.</summary>
    public static void Start()
    {
        Host.AddScene(0, "MainMenu", () => Script<MainMenuUIScript>("MainMenu"));
        // Indexes 1 to 5 share one builder, so every level has the same ball, HUD, camera and
        // dispenser; only name and index differ, e.g. index 3 is Level3.
        for (int level = 1; level <= 5; level++)
        {
            Host.AddScene(level, "Level" + level, BuildLevel);
        }
        Host.AddScene(6, "LevelSelection", BuildLevelSelection);
        Host.AddScene(7, "Privacy", () => Script<PrivacySceneUIController>("Privacy"));
        for (int page = 1; page <= 5; page++)
        {
            // Shop pages take indexes 8 to 12 (page 1 is 7 + 1 = 8, page 5 is 12), leaving 13 for
            // RestartGame.
            Host.AddScene(7 + page, "ShopPage" + page, BuildShopPage);
        }
        Host.AddScene(13, "RestartGame", () => Script<RestartGameSceneUIController>("RestartGame"));
        // Start only builds scene 0; this frame runs the menu's Awake and Start before the first
        // command.
        Host.Start(0);
        Host.Frame();
    }

    /// <summary>Runs one command, then one frame; a contact comes in that frame's physics step.</summary>
    public static void Do(string line)
    {
        // At most two parts, the command word and the rest, so a name or tag with spaces stays
        // whole; the rest is trimmed below.
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        string argument = words.Length > 1 ? words[1].Trim() : "";
        // Touch and leave are held back so Frame runs them after FixedUpdate and the move, before
        // Update, where a physics contact would fall.
        Action contact = null;
        switch (words[0])
        {
            case "click":
                Click(argument);
                break;
            case "touch":
                contact = () => Touch(argument, "OnTriggerEnter2D");
                break;
            case "leave":
                contact = () => Touch(argument, "OnTriggerExit2D");
                break;
            case "wait":
                // Runs one frame fewer than round(seconds / 0.02), because the frame after the
                // switch runs the last: wait 1 gives 49 here plus 1 = 50, wait 0.02 gives none
                // here plus 1. It stops once the game quits; a non-number makes float.Parse throw
                // out of Do.
                for (long frames = (long)Math.Round(float.Parse(argument, CultureInfo.InvariantCulture) / Host.Step); frames > 1 && Host.Running; frames--)
                {
                    Host.Frame();
                }
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("Unknown command: " + words[0] + " (click NAME, touch TAG, leave TAG, wait SECONDS, show)");
                break;
        }
        // Every command, show and unknown ones included, costs one frame; after a quit none runs.
        if (Host.Running)
        {
            Host.Frame(contact);
        }
    }

    /// <summary>
    /// Matches the first active object, in scene order, whose first MonoBehaviour has a public
    /// instance method of that name, then sends the message to all its scripts; a private method
    /// never makes an object match.
    /// </summary>
    static void Click(string name)
    {
        foreach (GameObject o in Host.SceneObjects)
        {
            MonoBehaviour script = o.GetComponent<MonoBehaviour>();
            if (o.activeSelf && script != null && script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance) != null)
            {
                o.SendMessage(name, null);
                return;
            }
        }
        Console.WriteLine("No button " + name + " in this scene");
    }

    static void Touch(string tag, string message)
    {
        // The ball is the first active object tagged Player; once it is destroyed or hidden,
        // contacts are refused.
        GameObject ball = GameObject.FindWithTag("Player");
        if (ball == null)
        {
            Console.WriteLine("No ball in this scene");
            return;
        }
        // Uses the first active object with the tag, else creates one named and tagged after it,
        // which stays in the scene unless a script destroys it.
        GameObject other = GameObject.FindWithTag(tag) ?? new GameObject(tag) { tag = tag };
        // The ball's scripts get the other object's Collider2D, added on first contact, as the
        // trigger argument.
        ball.SendMessage(message, other.GetComponent<Collider2D>() ?? other.AddComponent<Collider2D>());
    }

    /// <summary>
    /// Lists active objects in scene order, each with its Text in quotes, its sprite's name and its
    /// position.
    /// </summary>
    static void Show()
    {
        Scene scene = SceneManager.GetActiveScene();
        Console.WriteLine("Scene " + scene.buildIndex + " " + scene.name);
        foreach (GameObject o in Host.SceneObjects)
        {
            if (o.activeSelf)
            {
                Text text = o.GetComponent<Text>();
                SpriteRenderer renderer = o.GetComponent<SpriteRenderer>();
                Console.WriteLine("  " + o.name + (text != null ? " \"" + text.text + "\"" : "")
                    + (renderer?.sprite != null ? " sprite " + renderer.sprite.name : "") + " at " + o.transform.position);
            }
        }
    }

    /// <summary>Every scene holds a SavingAndLoadingSystem beside its own script.</summary>
    static T Script<T>(string name) where T : MonoBehaviour, new()
    {
        // Created before the scene's script, so its Awake and Start run first, objects being
        // visited in creation order.
        new GameObject("SavingAndLoadingSystem").AddComponent<SavingAndLoadingSystem>();
        return new GameObject(name).AddComponent<T>();
    }

    static GameObject Shown(string name, bool shown)
    {
        var o = new GameObject(name);
        o.SetActive(shown);
        return o;
    }

    static void BuildLevel()
    {
        GameObject ball = new GameObject("Ball") { tag = "Player" };
        Rigidbody2D body = ball.AddComponent<Rigidbody2D>();
        // The ball starts rolling at 16 units a second along x, 0.32 per frame.
        body.velocity = new Vector2(16f, 0f);
        PlayerWheelControler wheel = ball.AddComponent<PlayerWheelControler>();
        wheel.BallSpriteRenderer = ball.AddComponent<SpriteRenderer>();
        wheel.PlayerWheelRB = body;
        wheel.ReturnText = Shown("ReturnText", false);
        // Each public Sprite field gets a blank sprite named after the field, so show and the
        // tests tell skins apart by field name.
        foreach (FieldInfo field in typeof(PlayerWheelControler).GetFields())
        {
            if (field.FieldType == typeof(Sprite))
            {
                field.SetValue(wheel, new Sprite { name = field.Name });
            }
        }

        UIControler hud = Script<UIControler>("HUD");
        hud.Player = ball;
        hud.PlayerRB = body;
        hud.Life1 = Shown("Life1", true);
        hud.Life2 = Shown("Life2", true);
        hud.Life3 = Shown("Life3", true);
        hud.LifeWasted1 = Shown("LifeWasted1", false);
        hud.LifeWasted2 = Shown("LifeWasted2", false);
        hud.LifeWasted3 = Shown("LifeWasted3", false);
        hud.CoinsText = new GameObject("CoinsText").AddComponent<Text>();

        // The ball starts at the origin, so this is also the camera's starting offset from it.
        new GameObject("Camera").AddComponent<cameraFollowScript>().transform.position = new Vector3(5f, 2f, -10f);

        // Taken out of the scene at once, so the arrow template gets no frames and FindWithTag
        // never finds it; components added next stay on it, and Instantiate points each copy's
        // Arrow field at the copy.
        GameObject arrow = Host.MakePrefab(new GameObject("Arrow") { tag = "Obsticle" });
        arrow.AddComponent<Collider2D>();
        arrow.AddComponent<ArrowDestroy>().Arrow = arrow;
        DispenserScript dispenser = new GameObject("Dispenser").AddComponent<DispenserScript>();
        dispenser.ArrowRB = arrow.AddComponent<Rigidbody2D>();
        dispenser.SpawnMark = new GameObject("SpawnMark");
        dispenser.SpawnMark.transform.position = new Vector3(40f, 0f, 0f);
    }

    static void BuildLevelSelection()
    {
        LevelSelectionUIController selection = Script<LevelSelectionUIController>("LevelSelection");
        selection.Lock = Shown("Lock", false);
        selection.Level1CompletedText = Shown("Level1CompletedText", false);
        selection.Level2CompletedText = Shown("Level2CompletedText", false);
    }

    static void BuildShopPage()
    {
        ShopUIController shop = Script<ShopUIController>("Shop");
        // Every public GameObject field gets a hidden object named after the field, so all five
        // pages share this builder.
        foreach (FieldInfo field in typeof(ShopUIController).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(shop, Shown(field.Name, false));
            }
        }
        shop.coinsText = new GameObject("CoinsText").AddComponent<Text>();
        new GameObject("EquippedTextScript").AddComponent<EquippedTextScript>().EquippedText = Shown("EquippedText", false);
    }
}
