/*
 * Checks key pieces, their HUD icons, the door, the exit and the HUD text in Level1, mostly by
 * moving the player onto an object and stepping frames. The taken flags and run values are statics
 * that outlast a scene load, and the tests set them directly.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class KeyTests : Play {

    // The piece goes in the first frame, and what watches the pieces sees it in the second.
    static void Take(int piece) {
        Find("Player").transform.position = At("KeyPiece" + piece);
        Do("2");
    }

    [Fact]
    public void TakingAPieceScoresAndItStaysGoneAfterALoad() {
        Do("click Start", "1");
        Find("Green").transform.position = At("KeyPiece5");
        Do("2");
        Assert.NotNull(Find("KeyPiece5"));
        Take(2);
        Assert.Equal((true, 100), (KeyPeice.peice2, VarMain.points));
        Assert.Null(Find("KeyPiece2"));
        // Setting peice2 after the load and before the first frame shows that the flag alone
        // decides whether piece 2 is removed, while piece 1 stays.
        Do("click Title", "click Start");
        KeyPeice.peice2 = true;
        Do("1");
        Assert.Null(Find("KeyPiece2"));
        Assert.NotNull(Find("KeyPiece1"));
    }

    [Fact]
    public void IconAndBoxDropOnceAPieceIsTakenAndStartThereAfterALoad() {
        Do("click Start", "1");
        float icon = At("KeyIcon5").y, box = At("Box").y;
        Take(5);
        Do("120");
        // In 120 frames, which is two seconds, the taken piece's icon drops 450 units (checked to
        // one decimal) while the other icons stay.
        Assert.Equal(icon - 450, At("KeyIcon5").y, 1);
        Assert.Equal(icon, At("KeyIcon4").y);
        Assert.Equal(box - 450, At("Box").y, 1);
        // Loading directly, not through a button, keeps the flags, so after two frames the icon
        // and box are back at their dropped positions.
        UnityEngine.SceneManagement.SceneManager.LoadScene("Level1");
        Do("1", "1");
        Assert.Equal((icon - 450, icon, box - 450), (At("KeyIcon5").y, At("KeyIcon4").y, At("Box").y));
    }

    [Fact]
    public void DoorGoesOnlyOnceAllSevenPiecesAreTaken() {
        Do("click Start", "1");
        for (int i = 0; i < 6; i++) Take(i);
        Assert.NotNull(Find("Door"));
        Take(6);
        Assert.Null(Find("Door"));
    }

    [Fact]
    public void ExitFadesThePlayerAndLoadsTheNextLevelWithAFreshRun() {
        Do("click Start", "1");
        Find("Red").transform.position = At("Exit");
        Do("2");
        Assert.False(Find("Player").GetComponent<PlayerMain>().finish);
        Object.Destroy(Find("Red"));
        for (int i = 0; i < 7; i++) Take(i);
        var player = Find("Player");
        // At y 31.5 the player is in the door gap. Ten frames up at speed 6 move it one unit to
        // 32.5, where its box overlaps the exit trigger centred at 33.
        player.transform.position = new Vector3(0, 31.5f);
        Do("10 up", "30");
        Assert.Equal("Level1", Engine.SceneName);
        Assert.True(player.transform.position.y > 32.6f);
        Assert.InRange(player.GetComponent<SpriteRenderer>().color.a, 0.3f, 0.7f);
        Do("40");
        // Forty more frames finish the exit. Level2 then loads with lives 5 and points 0, no
        // pieces taken, and the icons, box and door back in place.
        Assert.Equal(("Level2", 2, 5, 0), (Engine.SceneName, VarMain.level, VarMain.lives, VarMain.points));
        Assert.DoesNotContain(true, Pieces);
        Assert.Equal((700, 700f), (At("KeyIcon0").y, At("Box").y));
        Assert.NotNull(Find("Door"));
    }

    [Fact]
    public void HudShowsTheRunEveryFrameAndTypeZeroLeavesItsText() {
        Do("click Start", "1");
        (VarMain.lives, VarMain.points, VarMain.level, VarMain.minutes, VarMain.seconds) = (3, 200, 2, 1, 5);
        Do("1");
        string[] hud = { "Lives", "Points", "Level", "Time" };
        // Time shows minutes, two-digit seconds and hundredths: 5 s plus one frame is 5.0167,
        // which prints as 05.02.
        Assert.Equal(new[] { "x3", "Points: 200", "Level 2", "Time: 1:05.02" }, hud.Select(n => Find(n).GetComponent<Text>().text));
        Find("Lives").GetComponent<TextMain>().type = 0;
        VarMain.lives = 4;
        // A text of type 0 keeps whatever it last showed.
        Do("1");
        Assert.Equal("x3", Find("Lives").GetComponent<Text>().text);
    }
}
