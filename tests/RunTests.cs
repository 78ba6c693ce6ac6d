using UnityEngine;
using Xunit;

// The game keeps its state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RunTests {

    [Fact]
    public void TimerCountsPastAMinuteAndLoadResetsTheRun() {
        VarMain.lives = 2;
        VarMain.points = 300;
        KeyPeice.peice4 = true;
        VarMain.load();
        Assert.Equal((5, 0, "0:00.00", false), (VarMain.lives, VarMain.points, VarMain.time, KeyPeice.peice4));
        Engine.Boot(("Timer", () => new GameObject("VarMain").AddComponent<VarMain>()));
        for (int i = 0; i < 3630; i++) Engine.Step(1 / 60f);
        // The rollover drops the spare fraction of a second, as the script says.
        Assert.Matches(@"^1:00\.4\d$", VarMain.time);
    }
}
