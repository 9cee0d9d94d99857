/*
 * Builds the level, runs one frame with no input and prints it as frame 0. After that, it turns
 * each input line into key and mouse edges and physics contacts, runs one frame and prints again.
 * The set of held words carries over from one line to the next. A word is pressed when it first
 * appears and released in the first line that lacks it, so Input's down and up edges fall in the
 * right frames. Contacts and the landing reset are applied before Host.RunFrame, so that frame's
 * Update already sees them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for one level: builds the objects its scene would hold, then runs one frame
/// for each line of standard input and prints the MC's state after it.
/// A line's words: keys and buttons held in that frame (W A S D Mouse0 Mouse1), "touch:NAME"
/// (the MC touches NAME), "hit:NAME" (the flying pulse meets NAME) and "land" (the MC's vertical
/// velocity becomes 0). Contacts are delivered before the frame, as physics reports them.
/// </summary>
public static class Program
{
    /// <summary>
    /// Only the four movement keys are mapped here; Hold handles Mouse0 and Mouse1 by name, and any
    /// other word presses nothing.
    /// </summary>
    static readonly Dictionary<string, KeyCode> Keys = new Dictionary<string, KeyCode>
    {
        { "W", KeyCode.W }, { "A", KeyCode.A }, { "S", KeyCode.S }, { "D", KeyCode.D }
    };

    public static void Main()
    {
        GameObject mc = BuildLevel();
        // Find sees only objects already made and active, so this must come after BuildLevel.
        Text score = GameObject.Find("Score").GetComponent<Text>();
        // Runs Awake, Start and Update once with nothing held, so frame 0 shows the state after
        // setup.
        Host.RunFrame();
        Print(0, mc, score);

        HashSet<string> held = new HashSet<string>();
        string line;
        int frame = 0;
        // Stops at the end of input, or once Application.Quit has set quitRequested during a
        // frame.
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            // A set, so a word repeated within one line acts once: "touch:Coin touch:Coin" sends
            // one contact. Empty entries from doubled spaces are dropped.
            HashSet<string> words = new HashSet<string>(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            foreach (string word in words)
            {
                // Only words that are new since the last line are pressed, so "W" on two lines in
                // a row gives one press, and GetKeyDown is true only in the first of those frames.
                if (!held.Contains(word))
                {
                    Hold(word, true);
                }
                // Contacts skip the held check, so "touch:Coin" on two lines in a row is delivered
                // twice.
                if (word.StartsWith("touch:"))
                {
                    // Substring(6) drops the "touch:" prefix. The named object must exist and be
                    // active, and it receives the MC's collider as the one entering it.
                    GameObject.Find(word.Substring(6)).SendMessage("OnTriggerEnter2D", mc.GetComponent<BoxCollider2D>());
                }
                else if (word.StartsWith("hit:"))
                {
                    // The pulse receives the contact and the named object's collider is the
                    // argument, so an active object named Pulse must exist.
                    GameObject.Find("Pulse").SendMessage("OnTriggerEnter2D", GameObject.Find(word.Substring(4)).GetComponent<BoxCollider2D>());
                }
                else if (word == "land")
                {
                    Rigidbody2D body = mc.GetComponent<Rigidbody2D>();
                    // Keeps the horizontal velocity and clears only the vertical one.
                    body.velocity = new Vector2(body.velocity.x, 0);
                }
            }
            // Words held on the last line but missing from this one are released, giving GetKeyUp
            // in the coming frame.
            foreach (string word in held)
            {
                if (!words.Contains(word))
                {
                    Hold(word, false);
                }
            }
            held = words;
            Host.RunFrame();
            // Pre-increment, so the first input line prints as frame 1.
            Print(++frame, mc, score);
        }
    }

    static void Hold(string word, bool down)
    {
        if (Keys.TryGetValue(word, out KeyCode key))
        {
            if (down) Input.Press(key); else Input.Release(key);
        }
        else if (word == "Mouse0" || word == "Mouse1")
        {
            int button = word == "Mouse0" ? 0 : 1;
            if (down) Input.PressMouse(button); else Input.ReleaseMouse(button);
        }
    }

    static void Print(int frame, GameObject mc, Text score)
    {
        MCMain main = mc.GetComponent<MCMain>();
        GameObject pulse = GameObject.Find("Pulse");
        // Shows "none" when no active object is named Pulse.
        Console.WriteLine("frame " + frame + ": MC at " + mc.transform.position + ", velocity " + mc.GetComponent<Rigidbody2D>().velocity
            + ", facing " + (main.isRight ? "right" : "left") + ", lives " + main.lives + " | " + score.text
            + " | pulse: " + (pulse == null ? "none" : pulse.GetComponent<SpriteRenderer>().sprite.name));
    }

    /// <summary>
    /// Every object gets a trigger BoxCollider2D, which is the collider that "touch:" and "hit:"
    /// words pass along.
    /// </summary>
    static GameObject Make(string name, string tag = "Untagged")
    {
        GameObject o = new GameObject(name);
        o.tag = tag;
        o.AddComponent<BoxCollider2D>().isTrigger = true;
        return o;
    }

    /// <summary>The objects the level's scene holds, joined as the scene joins them.</summary>
    public static GameObject BuildLevel()
    {
        GameObject gameManager = Make("GameManager", "GameComponents");
        gameManager.AddComponent<PlatformCreation>();

        GameObject camera = Make("Main Camera", "MainCamera");
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraScroller>();

        GameObject mc = Make("MC", "Player");
        mc.transform.position = new Vector3(-9.398f, 1.81f);
        mc.AddComponent<Rigidbody2D>();
        // The MC's starting sprite is also the first idle sprite; the second idle sprite has the
        // same size but is a separate object.
        Sprite right = new Sprite(0.32f, 0.64f);
        mc.AddComponent<SpriteRenderer>().sprite = right;
        Animation animation = mc.AddComponent<Animation>();
        animation.AddClip(new AnimationClip("Run Right No Gun"), "Run Right No Gun");
        mc.AddComponent<MCAnimationController>().AnimationMC = animation;
        MCMain main = mc.AddComponent<MCMain>();
        main.MC = mc;
        main.GameManager = gameManager;
        main.idleSprite.Add(right);
        main.idleSprite.Add(new Sprite(0.32f, 0.64f));

        GameObject score = Make("Score");
        score.AddComponent<Text>();
        score.AddComponent<Scoreboard>();

        GameObject sound = Make("SoundEffect");
        // The AudioSource sits on the same object and is handed to SoundEffect as its Sound.
        sound.AddComponent<SoundEffect>().Sound = sound.AddComponent<AudioSource>();

        CoinCollect coin = Make("Coin").AddComponent<CoinCollect>();
        coin.Score = score;
        coin.SoundEffect = sound;
        Make("Key").AddComponent<KeyCollect>().Score = score;
        Make("Special").AddComponent<SpecialCollect>().Score = score;

        Checkpoint checkpoint = Make("Checkpoint").AddComponent<Checkpoint>();
        checkpoint.MC = mc;
        checkpoint.Camera = camera;
        Make("Floor").AddComponent<DeathRattle>().MC = mc;

        GameObject crystal = Make("Crystal");
        Rigidbody2D crystalBody = crystal.AddComponent<Rigidbody2D>();
        crystalBody.isKinematic = true;
        DeathDetection death = crystal.AddComponent<DeathDetection>();
        death.MC = mc;
        death.Parent = crystal;
        crystal.AddComponent<HandShakeCrystal>().crystalRigidBody = crystalBody;
        Make("CrystalBox", "CrystalDetectionBox").AddComponent<CrystalMCDetectionScript>().Parent = crystal;

        Make("Platform", "Platform");
        Make("Bounds", "Bounds");

        GameObject crumble = Make("Crumble", "Platform");
        PlatformCrumble crumbling = crumble.AddComponent<PlatformCrumble>();
        crumbling.SpriteRenderer = crumble.AddComponent<SpriteRenderer>();
        crumbling.Clip = crumble.AddComponent<Animation>();
        crumbling.Clip.clip = new AnimationClip("Crumble");
        // Reuses the trigger collider that Make added, so the crumbling platform has only one
        // collider.
        crumbling.Collider = crumble.GetComponent<BoxCollider2D>();
        crumbling.Me = crumble;

        Make("Dialog").AddComponent<Dialog>();
        Make("Exit").AddComponent<NextLevel>().NextLevelNo = 2;
        return mc;
    }
}
