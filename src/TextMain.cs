/*
 * Each frame, writes one VarMain value into its Text: lives, points, level or time. Which one
 * depends on type 1–4, and any other type leaves the text unchanged.
 */
using UnityEngine;

using UnityEngine.UI;

public class TextMain : MonoBehaviour {

    public int type;

    Text txt;

    void Start() {

        txt = GetComponent<Text>();

    }

    // Update is called once per frame
    void Update() {

        switch (type) {

            case 1:

                txt.text = "x" + VarMain.lives.ToString();

                break;

            case 2:

                txt.text = "Points: " + VarMain.points.ToString();

                break;

            case 3:

                txt.text = "Level " + VarMain.level.ToString();

                break;

            case 4:

                // time is the string VarMain.Update formats.
                txt.text = "Time: " + VarMain.time;

                break;

        }

    }

}
