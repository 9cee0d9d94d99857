/*
 * Drives the level's pieces with simulated trigger contacts and checks what each contact changes.
 * The constructor loads build index 1 and builds the level, keeping the player and its MCMain for
 * every test. Touch hands the named piece another object's collider and runs one frame, so each
 * assert sees the state after that frame. The last test repeats every contact with the platform as
 * the toucher and finds all of that state still at its start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelPieceTests : World
{
    readonly GameObject mc;
    readonly MCMain main;

    public LevelPieceTests()
    {
        // Index 1 is the baseline: the exit test expects index 2 after the exit, and the last test
        // expects 1 still.
        SceneManager.LoadScene(1);
        mc = Program.BuildLevel();
        main = mc.GetComponent<MCMain>();
    }

    /// <summary>The named object gets a contact from another's collider, then a frame runs.</summary>
    static void Touch(string name, GameObject by)
    {
        // A name that isn't in the level makes Find return null and this line throw.
        GameObject.Find(name).SendMessage("OnTriggerEnter2D", by.GetComponent<BoxCollider2D>());
        Host.RunFrame();
    }

    static string ScoreText => GameObject.Find("Score").GetComponent<Text>().text;

    [Fact]
    public void FloorAndCrystalTakeALifeAndRespawn()
    {
        Host.RunFrame();
        Assert.Equal(3, main.lives);

        // The player is moved off the spawn point first, so the jump back to (-9.398, 1.81) shows
        // the respawn; each contact costs one life, 3 to 2 to 1.
        mc.transform.position = new Vector3(3, 4);
        Touch("Floor", mc);
        Assert.Equal(2, main.lives);
        Assert.Equal(new Vector3(-9.398f, 1.81f), mc.transform.position);

        mc.transform.position = new Vector3(3, 4);
        Touch("Crystal", mc);
        Assert.Equal(1, main.lives);
        Assert.Equal(new Vector3(-9.398f, 1.81f), mc.transform.position);
        Assert.Null(GameObject.Find("Crystal"));
    }

    [Fact]
    public void CheatsAtStart()
    {
        // Flags set before the first frame take effect in it: lives start at 9999 and gravity at
        // 0.
        CheatData.ZeroGMode = true;
        CheatData.UnlimitedLives = true;
        CheatData.NoDeath = true;
        Host.RunFrame();
        Assert.Equal(9999, main.lives);
        Assert.Equal(0, mc.GetComponent<Rigidbody2D>().gravityScale);

        mc.transform.position = new Vector3(3, 4);
        Touch("Floor", mc);
        Touch("Crystal", mc);
        Assert.Equal(9999, main.lives);
        Assert.Equal(new Vector3(3, 4), mc.transform.position);
    }

    [Fact]
    public void FallingCrystalWakesWhenThePlayerIsDetected()
    {
        Host.RunFrame();
        Touch("CrystalBox", mc);
        Assert.False(GameObject.Find("Crystal").GetComponent<Rigidbody2D>().isKinematic);
    }

    [Fact]
    public void CheckpointMovesTheRespawnPointAndScrollsTheCamera()
    {
        Host.RunFrame();
        Transform camera = GameObject.Find("Main Camera").transform;
        float cameraX = camera.position.x;

        // Touched twice; the asserts pin only the total camera shift of 19.1 and where the floor
        // then sends the player. The trailing 4 is the number of decimal places compared.
        Touch("Checkpoint", mc);
        Touch("Checkpoint", mc);
        Assert.Equal(cameraX + 19.1f, camera.position.x, 4);
        Touch("Floor", mc);
        Assert.Equal(10.992f, mc.transform.position.x, 4);
        Assert.Equal(0.845f, mc.transform.position.y, 4);
    }

    [Fact]
    public void PickupsScore()
    {
        Host.RunFrame();
        // The starting text has a space before the colon and the text after a pickup has none;
        // both are pinned as written. Coin 100, key 500 more to 600, special 1000 more to 1600.
        Assert.Equal("Score : 0", ScoreText);

        Touch("Coin", mc);
        Assert.Equal("Score: 100", ScoreText);
        AudioSource sound = GameObject.Find("SoundEffect").GetComponent<AudioSource>();
        Assert.True(sound.isPlaying);
        Assert.Equal("TempSound", sound.clip.name);
        Touch("Key", mc);
        Assert.Equal("Score: 600", ScoreText);
        Touch("Special", mc);
        Assert.Equal("Score: 1600", ScoreText);
        foreach (string pickup in new[] { "Coin", "Key", "Special" })
        {
            Assert.Null(GameObject.Find(pickup));
        }
    }

    [Fact]
    public void CrumblingPlatformLosesItsSpriteThenColliderThenItself()
    {
        Host.RunFrame();
        GameObject crumble = GameObject.Find("Crumble");

        // Frames count after the contact's own frame: the collider is still there after 32 and
        // gone after 34, the object still there after 48 and gone after 51.
        Touch("Crumble", mc);
        Assert.Null(crumble.GetComponent<SpriteRenderer>());
        Assert.True(crumble.GetComponent<Animation>().IsPlaying("Crumble"));
        Frames(32);
        Assert.NotNull(crumble.GetComponent<BoxCollider2D>());
        Frames(2);
        Assert.Null(crumble.GetComponent<BoxCollider2D>());
        Frames(14);
        Assert.NotNull(GameObject.Find("Crumble"));
        Frames(3);
        Assert.Null(GameObject.Find("Crumble"));
    }

    [Fact]
    public void ExitLoadsTheNextLevelAndDialogLogs()
    {
        Host.RunFrame();
        Touch("Dialog", mc);
        Assert.Contains("Dialog Triggered", Log);
        Touch("Exit", mc);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void ContactsFromAnythingButThePlayerChangeNothing()
    {
        Host.RunFrame();
        GameObject platform = GameObject.Find("Platform");
        foreach (string piece in new[] { "Floor", "Crystal", "CrystalBox", "Checkpoint", "Coin", "Key", "Special", "Crumble", "Dialog", "Exit" })
        {
            Touch(piece, platform);
            Assert.NotNull(GameObject.Find(piece));
        }
        // Sixty frames outlast the 51 the crumble needs, so a delayed reaction to any of these
        // contacts would show below.
        Frames(60);

        Assert.Equal(3, main.lives);
        Assert.Equal(new Vector3(-9.398f, 1.81f), mc.transform.position);
        Assert.Equal(-9.398f, main.resetX);
        Assert.Equal(0, GameObject.Find("Main Camera").transform.position.x);
        Assert.True(GameObject.Find("Crystal").GetComponent<Rigidbody2D>().isKinematic);
        Assert.Equal("Score : 0", ScoreText);
        Assert.NotNull(GameObject.Find("Crumble").GetComponent<SpriteRenderer>());
        Assert.DoesNotContain("Dialog Triggered", Log);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }
}
