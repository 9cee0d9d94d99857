/*
 * Builds the level and drives the player with held and tapped keys, checking velocity, facing and
 * sprite, and jumps through what they log.
 */
using UnityEngine;
using Xunit;

public class MovementTests : World
{
    [Fact]
    public void RunAndTurn()
    {
        GameObject mc = Program.BuildLevel();
        MCMain main = mc.GetComponent<MCMain>();
        Animation animation = mc.GetComponent<Animation>();

        Input.Press(KeyCode.A);
        Host.RunFrame();
        // The first frame also starts the level with A already held; moving left is speed 1 and
        // shows idleSprite[1].
        Assert.Equal(new Vector2(-1, 0), mc.GetComponent<Rigidbody2D>().velocity);
        Assert.Same(main.idleSprite[1], mc.GetComponent<SpriteRenderer>().sprite);
        Assert.False(main.isRight);

        Input.Release(KeyCode.A);
        Input.Press(KeyCode.D);
        Host.RunFrame();
        Assert.Equal(new Vector2(1, 0), mc.GetComponent<Rigidbody2D>().velocity);
        Assert.Same(main.idleSprite[0], mc.GetComponent<SpriteRenderer>().sprite);
        Assert.True(main.isRight);
        Assert.True(animation.IsPlaying("Run Right No Gun"));
    }

    [Fact]
    public void DoubleJumpUntilLandedAndDropDownOnlyWhenGrounded()
    {
        Rigidbody2D body = Program.BuildLevel().GetComponent<Rigidbody2D>();

        Tap(KeyCode.W);
        // Vertical velocity reads 3 after one jump and 6 after two; a third only logs.
        Assert.Equal(3, body.velocity.y);
        Assert.Contains("First Jump Triggered", Log);
        Tap(KeyCode.W);
        Assert.Equal(6, body.velocity.y);
        Assert.Contains("Second Jump Triggered", Log);
        Tap(KeyCode.W);
        Assert.Equal(6, body.velocity.y);
        Assert.Contains("Parameters failed.", Log);

        Tap(KeyCode.S);
        Assert.DoesNotContain("Stand-in for dropdown command", Log);

        // Zero vertical velocity counts as grounded: only then does S log the dropdown and W start
        // again from the first jump.
        body.velocity = new Vector2(0, 0);
        Tap(KeyCode.S);
        Assert.Contains("Stand-in for dropdown command", Log);
        Tap(KeyCode.W);
        Assert.Equal(3, body.velocity.y);
    }
}
