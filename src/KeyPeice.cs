/*
 * A collectible key piece. A player touching it sets its static flag, awards 100 points and
 * removes it. The seven flags are what DoorMain waits on and KeyCanvas displays. On a scene
 * reload, pieces already collected remove themselves in Start.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class KeyPeice : MonoBehaviour {

    /// <summary>
    /// Static, so the flags outlive scene reloads. VarMain.load is what clears them, and a death
    /// with lives left reloads without it.
    /// </summary>
    public static bool peice0, peice1, peice2, peice3, peice4, peice5, peice6;

    public int type;

    // Start is called before the first frame update
    void Start() {

        // A type outside 0..6 is never removed here and sets no flag on pickup.
        switch (type) {

            case 0:

                if (peice0) {

                    Destroy(gameObject);

                }

                break;

            case 1:

                if (peice1) {

                    Destroy(gameObject);

                }

                break;

            case 2:

                if (peice2) {

                    Destroy(gameObject);

                }

                break;

            case 3:

                if (peice3) {

                    Destroy(gameObject);

                }

                break;

            case 4:

                if (peice4) {

                    Destroy(gameObject);

                }

                break;

            case 5:

                if (peice5) {

                    Destroy(gameObject);

                }

                break;

            case 6:

                if (peice6) {

                    Destroy(gameObject);

                }

                break;
        }

    }

    /// <summary>
    /// Only the player entering counts as pickup, and the 100 points are granted only once because the
    /// object is destroyed.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision) {

        if (collision.GetComponent<PlayerMain>() == null) {

            return;

        }

        switch (type) {

            case 0:

                peice0 = true;

                break;

            case 1:

                peice1 = true;

                break;

            case 2:

                peice2 = true;

                break;

            case 3:

                peice3 = true;

                break;

            case 4:

                peice4 = true;

                break;

            case 5:

                peice5 = true;

                break;

            case 6:

                peice6 = true;

                break;
        }

        // Destroy takes effect after this frame's updates, so the points line below still runs.
        Destroy(gameObject);

        VarMain.points += 100;

    }

}
