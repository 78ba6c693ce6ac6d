/*
 * Holds the run's shared state in statics, so it survives scene loads. Update advances the
 * minutes:seconds timer. load resets everything except level.
 */
using UnityEngine;

public class VarMain : MonoBehaviour {

    public static int lives, points, level;

    public static float seconds;

    public static int minutes;

    public static string time;

    // Update is called once per frame
    void Update() {

        seconds += Time.deltaTime;

        // Resetting to 0 rather than subtracting 60 drops any overshoot past 60.
        if (seconds >= 60) {

            minutes++;

            seconds = 0;

        }

        // For example, 2 minutes and 5.3 seconds gives "2:05.30".
        time = minutes.ToString("0") + ":" + seconds.ToString("00.00");

    }

    public static void load() {

        lives = 5;

        points = 0;

        seconds = 0;

        minutes = 0;

        time = "0:00.00";

        KeyPeice.peice0 = false;

        KeyPeice.peice1 = false;

        KeyPeice.peice2 = false;

        KeyPeice.peice3 = false;

        KeyPeice.peice4 = false;

        KeyPeice.peice5 = false;

        KeyPeice.peice6 = false;

    }

}
