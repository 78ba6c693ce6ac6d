/*
 * Checks walking, facing sprites and tints, the following camera and its overview swap, the
 * pellet's collider swap and death by an enemy, using arrow commands and hand-placed objects.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Play {

    [Fact]
    public void ArrowsWalkThePlayerAndNoArrowStandsIt() {
        Do("click Start", "30 right", "30 up");
        // Speed 6 for 30 frames of 1/60 s walks 3 units on each axis.
        Near(3, 3, At("Player"));
        var stop = At("Player");
        Do("5");
        Assert.Equal(stop, At("Player"));
        // Half a second at half the frame rate walks as far as it does at the full rate.
        Engine.axes["Horizontal"] = 1;
        // 3 + 6 × 15/30 = 6.
        for (int i = 0; i < 15; i++) Engine.Step(1 / 30f);
        Near(6, 3, At("Player"));
    }

    [Fact]
    public void FacingFollowsMotionSidewaysFirstAndTintKeepsAlpha() {
        Do("click Start");
        var sr = Find("Player").GetComponent<SpriteRenderer>();
        // Sprites 0 to 3 mean right, up, left and down. No arrow keeps the last sprite, and up
        // plus right picks 0, the sideways one.
        foreach (var (arrows, sprite) in new[] { ("right", "0"), ("up", "1"), ("left", "2"), ("down", "3"), ("", "3"), ("up right", "0") }) {
            Do("3 " + arrows);
            Assert.Equal(sprite, sr.sprite.name);
        }
        sr.color = new Color(1, 1, 1, 0.5f);
        Do("1");
        Assert.Equal(new Color(1, 1, 1, 0.5f), sr.color);
        Assert.Equal(new Color(0, 1, 0), Find("Green").GetComponent<SpriteRenderer>().color);
        Assert.Equal(new Color(1, 0, 0), Find("Red").GetComponent<SpriteRenderer>().color);
        Assert.Equal(new Color(1, 0.6f, 0), Find("Orange").GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void CameraFollowsWithinBoundsAndSwapsToTheOverviewAndBack() {
        Do("click Start", "30 right");
        var camera = Find("Main Camera");
        var from = camera.transform.position;
        Do("1");
        // Each frame closes an eighth of the gap to the player's position at z -10, matching
        // CameraMain.speed 8.
        Assert.Equal(from + (new Vector3(At("Player").x, At("Player").y, -10) - from) / 8, camera.transform.position);
        Find("Player").transform.position = new Vector3(30, 40);
        Do("200");
        Near(16.5f, 29, camera.transform.position);
        Assert.Equal(-10, camera.transform.position.z);
        Do("swap", "200");
        Near(0, -2, camera.transform.position);
        Assert.Equal(36, camera.GetComponent<Camera>().orthographicSize, 2);
        Do("swap", "200");
        Near(16.5f, 29, camera.transform.position);
        Assert.Equal(5, camera.GetComponent<Camera>().orthographicSize, 2);
        // The zoom flag is static, so after a restart the new camera starts already in the
        // overview.
        Do("swap", "click Restart", "1");
        Assert.Equal((new Vector3(0, -2, -10), 36f), (At("Main Camera"), Find("Main Camera").GetComponent<Camera>().orthographicSize));
    }

    [Fact]
    public void PelletTracksThePlayerWhileItOverlaps() {
        Do("click Start", "1");
        var pellet = Find("Pellet").GetComponent<PelletMain>();
        var own = pellet.col;
        // 25 frames down move the player 2.5 units, to y -2.5, which overlaps the pellet's box at
        // y -3. The pellet's col becomes the player's collider, and that collider's contact is the
        // pellet's own.
        Do("25 down");
        Assert.Equal(Find("Player").GetComponent<Collider2D>(), pellet.col);
        Assert.Equal(own, pellet.contacts[0].collider);
        Do("25 up");
        Assert.Equal(own, pellet.col);
    }

    [Fact]
    public void EnemyTouchShrinksThePlayerAndCostsALifeOrAtTheLastTheRun() {
        Do("click Start", "1");
        KeyPeice.peice1 = true;
        VarMain.points = 100;
        Find("Player").transform.position = At("Wall");
        Do("30");
        Assert.Equal(1, Find("Player").transform.localScale.x);
        Die();
        // Losing one life restarts the timer but keeps the pieces and points.
        Assert.Equal((4, 0f, 0, true, 100), (VarMain.lives, VarMain.seconds, VarMain.minutes, KeyPeice.peice1, VarMain.points));
        VarMain.lives = 1;
        Die();
        // Losing the last life starts a fresh run instead.
        Assert.Equal((5, 0), (VarMain.lives, VarMain.points));
        Assert.DoesNotContain(true, Pieces);
    }

    static void Die() {
        var player = Find("Player");
        Find("Green").transform.position = player.transform.position;
        // Green placed on the player shrinks it within 20 frames. Up to 60 more frames then wait
        // for the reload that builds a new Player.
        Do("20");
        Assert.InRange(player.transform.localScale.x, 0.1f, 0.9f);
        for (int i = 0; i < 60 && Find("Player") == player; i++) Do("1");
        Assert.NotEqual(player, Find("Player"));
    }
}
