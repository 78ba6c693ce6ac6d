/*
 * mouseclick acts on type. 0 loads Level1 with a state reset (subtype 0) or the title screen
 * (subtype 1). 1 reloads the current scene with a reset. 2 quits. Other values do nothing.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class ButtonMain : MonoBehaviour {

    public int type;

    public int subtype;

    public void mouseclick() {

        switch (type) {

            // levels
            case 0:

                if (subtype == 0) {

                    VarMain.level = subtype + 1;
                    SceneManager.LoadScene("Level" + (subtype + 1).ToString());

                    // LoadScene finishes on a later frame, so this reset lands before the new
                    // scene's objects start.
                    VarMain.load();

                } else if (subtype == 1) {

                    SceneManager.LoadScene("TitleScreen");

                }
                break;

            // restart    
            case 1:

                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

                VarMain.load();

                break;

            // quit
            case 2:

                Application.Quit();

                break;

        }

    }

}
