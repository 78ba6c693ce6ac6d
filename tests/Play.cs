/*
 * Base class for the tests. The constructor resets the statics a test could leave behind and then
 * boots. Do feeds commands with output discarded, and Find and At take the first object with a
 * given name.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Starts each test on the title screen through the example's set-up, with a fixed random draw.
public abstract class Play {

    protected Play() {
        UnityEngine.Random.InitState(1);
        CameraMain.zoomOut = false;
        Game.Boot();
    }

    protected static void Do(params string[] lines) {
        foreach (var line in lines) Game.Command(line, TextWriter.Null);
    }

    protected static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

    /// <summary>
    /// Throws when no object has the name, since Find then gives null.
    /// </summary>
    protected static Vector3 At(string name) => Find(name).transform.position;

    /// <summary>
    /// Compares x and y to three decimals; z is ignored.
    /// </summary>
    protected static void Near(float x, float y, Vector3 at) {
        Assert.Equal(x, at.x, 3);
        Assert.Equal(y, at.y, 3);
    }

    protected static bool[] Pieces => new[] { KeyPeice.peice0, KeyPeice.peice1, KeyPeice.peice2, KeyPeice.peice3, KeyPeice.peice4, KeyPeice.peice5, KeyPeice.peice6 };
}
