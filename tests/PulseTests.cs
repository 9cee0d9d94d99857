/*
 * Fires pulses by mouse clicks on the built level and checks the pulse object, its contacts and
 * the platforms PlatformCreation builds from it. Fire presses a button in one frame, releases it
 * in the next, then finds the object named Pulse. Hit calls that pulse's OnTriggerEnter2D with
 * another object's collider and runs a frame. StruckPlatform gives a blue pulse whose platformHit
 * is the level's platform, so CreatePlatform can be called directly with any fire type and side.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PulseTests : World
{
    /// <summary>Clicks a button and runs the next frame too, where the new pulse starts.</summary>
    static GameObject Fire(int button)
    {
        Input.PressMouse(button);
        Host.RunFrame();
        Input.ReleaseMouse(button);
        Host.RunFrame();
        return GameObject.Find("Pulse");
    }

    /// <summary>The flying pulse meets the named object.</summary>
    static void Hit(string name)
    {
        GameObject.Find("Pulse").SendMessage("OnTriggerEnter2D", GameObject.Find(name).GetComponent<BoxCollider2D>());
        Host.RunFrame();
    }

    /// <summary>The level, with a blue pulse that has just struck the platform.</summary>
    static PlatformCreation StruckPlatform()
    {
        Program.BuildLevel();
        Host.RunFrame();
        Fire(0).GetComponent<PulseCollide>().platformHit = GameObject.Find("Platform");
        return GameObject.Find("GameManager").GetComponent<PlatformCreation>();
    }

    [Fact]
    public void FireBlueRightMakesOnePulseAtATime()
    {
        GameObject mc = Program.BuildLevel();
        GameObject gameManager = GameObject.Find("GameManager");
        Host.RunFrame();
        Vector3 mcOnScreen = Camera.main.WorldToScreenPoint(mc.transform.position);
        // The mouse sits 100 pixels straight above the player on screen, so the pulse flies
        // straight up: 0 across and 2.4 up.
        Input.mousePosition = new Vector3(mcOnScreen.x, mcOnScreen.y + 100, 0);

        GameObject pulse = Fire(0);
        // The pulse starts 0.32 right of and 0.32 above the player, and its collider takes the
        // size of the player's sprite.
        Assert.Equal(mc.transform.position.x + 0.32f, pulse.transform.position.x);
        Assert.Equal(mc.transform.position.y + 0.32f, pulse.transform.position.y);
        Assert.Equal("BluePulse", pulse.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(1, pulse.GetComponent<SpriteRenderer>().sortingOrder);
        BoxCollider2D box = pulse.GetComponent<BoxCollider2D>();
        Assert.True(box.isTrigger);
        Assert.Equal((Vector2)mc.GetComponent<SpriteRenderer>().sprite.bounds.size, box.size);
        Rigidbody2D body = pulse.GetComponent<Rigidbody2D>();
        Assert.Equal(0, body.gravityScale);
        Assert.Equal(0, body.velocity.x, 4);
        Assert.Equal(2.4f, body.velocity.y, 4);
        PulseCollide collide = pulse.GetComponent<PulseCollide>();
        Assert.Same(gameManager, collide.GameManager);
        Assert.Same(pulse, collide.Pulse);
        Assert.Same(mc, collide.MC);
        Assert.Same(pulse, gameManager.GetComponent<PlatformCreation>().Pulse);
        Assert.Equal("Blue", mc.GetComponent<MCMain>().publicFireType);

        // A second click while the first pulse flies leaves MCMain holding the first one.
        Fire(0);
        Assert.Same(pulse, mc.GetComponent<MCMain>().PulseObj);
    }

    [Theory]
    [InlineData(0, true, "Blue")]
    [InlineData(1, false, "Orange")]
    [InlineData(1, true, "Orange")]
    public void EveryOtherFireBranchHandsOnTheMC(int button, bool facingLeft, string fireType)
    {
        GameObject mc = Program.BuildLevel();
        // With the right-facing blue case above, these rows cover both buttons in both facings;
        // button 0 is blue and button 1 orange.
        if (facingLeft)
        {
            Tap(KeyCode.A);
        }

        GameObject pulse = Fire(button);
        Assert.Same(mc, pulse.GetComponent<PulseCollide>().MC);
        Assert.Equal(fireType, pulse.GetComponent<PulseCollide>().FireType);
        Assert.Equal(fireType + "Pulse", pulse.GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void PulseContacts()
    {
        MCMain main = Program.BuildLevel().GetComponent<MCMain>();
        Host.RunFrame();
        Fire(0);
        foreach (string ignored in new[] { "MC", "GameManager", "CrystalBox", "Main Camera" })
        {
            // These contacts leave the pulse flying.
            Hit(ignored);
            Assert.NotNull(GameObject.Find("Pulse"));
        }

        foreach (string ending in new[] { "Floor", "Bounds" })
        {
            // Floor and Bounds end the pulse and clear PulseRunning; the next Fire makes a fresh
            // pulse for the following contact.
            Hit(ending);
            Assert.Null(GameObject.Find("Pulse"));
            Assert.False(main.PulseRunning);
            Fire(0);
        }

        // The platform ends the pulse without building a piece itself, and firing works again
        // afterwards.
        Hit("Platform");
        Assert.Null(GameObject.Find("Pulse"));
        Assert.Null(GameObject.Find("EG Platform"));
        Assert.NotNull(Fire(0));
    }

    [Fact]
    public void BluePulseOnARightSideBuildsFivePiecesLeftward()
    {
        PlatformCreation creation = StruckPlatform();

        creation.CreatePlatform("Blue", "Right");
        Assert.Equal(0, creation.PlatformsLeft);
        Assert.Equal(0, GameObject.Find("Platform").transform.position.x);
        List<float> xs = new List<float>();
        // Each found piece is renamed so the next Find reaches another; the list keeps the order
        // Find returns them in.
        for (GameObject piece; (piece = GameObject.Find("EG Platform")) != null; piece.name = "counted")
        {
            xs.Add(piece.transform.position.x);
            Assert.Equal("BluePlatform", piece.GetComponent<SpriteRenderer>().sprite.name);
            Assert.Equal(1, piece.GetComponent<SpriteRenderer>().sortingOrder);
            Assert.Equal(new Vector2(0.64f, 0.64f), piece.GetComponent<BoxCollider2D>().size);
        }
        // Five pieces 0.64 apart run left from the platform at 0, at x = -0.64 times 1 to 5, and
        // PlatformsLeft is 0 afterwards.
        Assert.Equal(new[] { -0.64f, -1.28f, -1.92f, -2.56f, -3.2f }, xs, (a, b) => System.Math.Abs(a - b) < 0.0001f);
    }

    [Theory]
    [InlineData("Blue", "Right", 0, null)]
    [InlineData("Blue", "Left", 5, null)]
    [InlineData("Orange", "Right", 5, null)]
    [InlineData("Blue", "Middle", 5, "Error! Unhandled Exception in SideHit")]
    [InlineData("Green", "Right", 5, "Error! Unhandled exception in FireType")]
    public void CreatePlatformBuildsNothingElse(string fireType, string side, int left, string error)
    {
        PlatformCreation creation = StruckPlatform();
        // Each row expects its count back unchanged. Rows with a bad side or fire type also expect
        // their message after the "Error: " prefix in the log.
        creation.PlatformsLeft = left;

        creation.CreatePlatform(fireType, side);
        Assert.Null(GameObject.Find("EG Platform"));
        Assert.Equal(left, creation.PlatformsLeft);
        if (error != null)
        {
            Assert.Contains("Error: " + error, Log);
        }
    }
}
