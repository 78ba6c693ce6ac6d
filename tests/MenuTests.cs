/*
 * Checks the buttons and the command reader: Start and Restart reset the run, Title returns to the
 * title, and Quit ends Game.Run. It also checks that hover and leave move and tint a button, and
 * that bad commands print one line each.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play {

    [Fact]
    public void ButtonsStartAFreshRunRestartGoToTitleAndQuit() {
        VarMain.points = 300;
        Do("click Start", "1");
        Assert.Equal("Level1", Engine.SceneName);
        Assert.Equal(new[] { "x5", "Points: 0", "Level 1" }, new[] { "Lives", "Points", "Level" }.Select(n => Find(n).GetComponent<Text>().text));
        VarMain.lives = 2;
        VarMain.points = 300;
        Do("click Restart");
        Assert.Equal(("Level1", 5, 0), (Engine.SceneName, VarMain.lives, VarMain.points));
        Do("click Title");
        Assert.Equal("TitleScreen", Engine.SceneName);
        var output = new StringWriter();
        // Run boots again onto the title. Quit sets Engine.quit, so the loop ends before show and
        // nothing is printed.
        Game.Run(new StringReader("click Quit\nshow\n"), output);
        Assert.True(Engine.quit);
        Assert.Equal("", output.ToString());
    }

    [Fact]
    public void HoverPushesDownOnceAndGreysAndLeavePutsItBack() {
        var start = At("Start");
        // A second hover moves the button no further than the first.
        Do("hover Start", "hover Start");
        Assert.Equal(start.y - Find("Start").GetComponent<ButtonHover>().pushSize, At("Start").y);
        Assert.Equal(new Color(0.8f, 0.8f, 0.8f), Find("Start").GetComponent<Image>().color);
        Do("leave Start");
        Assert.Equal((start, new Color(1, 1, 1)), (At("Start"), Find("Start").GetComponent<Image>().color));
    }

    [Fact]
    public void UnknownCommandsAndNamesSayOneLineAndTheGameGoesOn() {
        var output = new StringWriter();
        Game.Run(new StringReader("jump\n2 sideways\nclick Nobody\nclick Start\nshow\n"), output);
        var lines = output.ToString().Split('\n');
        // After the three error lines, show prints the scene name first.
        Assert.Equal(new[] { "unknown command: jump", "unknown command: 2 sideways", "no button Nobody here", "Level1" }, lines.Take(4));
    }
}
