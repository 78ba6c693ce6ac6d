/*
 * A HUD icon for key piece `type`. It slides 450 units down while that piece is collected and back
 * up while it is not. Start places it directly, so icons for pieces already held don't animate in.
 */
using UnityEngine;



public class KeyCanvas : MonoBehaviour {

    public int type;

    bool on;

    Vector3 startPos, desiredPos;

    void Start() {

        startPos = gameObject.transform.position;

        // A type outside 0..6 leaves on false, so the icon stays at its start position.
        switch (type) {

            case 0:

                on = KeyPeice.peice0;

                break;

            case 1:

                on = KeyPeice.peice1;

                break;

            case 2:

                on = KeyPeice.peice2;

                break;

            case 3:

                on = KeyPeice.peice3;

                break;

            case 4:

                on = KeyPeice.peice4;

                break;

            case 5:

                on = KeyPeice.peice5;

                break;

            case 6:

                on = KeyPeice.peice6;

                break;

        }

        if (on) {

            // The two-argument Vector3 sets z to 0.
            gameObject.transform.position = new Vector3(startPos.x, startPos.y - 450);

        }

    }

    // Update is called once per frame
    void Update() {

        switch (type) {

            case 0:

                on = KeyPeice.peice0;

                break;

            case 1:

                on = KeyPeice.peice1;

                break;

            case 2:

                on = KeyPeice.peice2;

                break;

            case 3:

                on = KeyPeice.peice3;

                break;

            case 4:

                on = KeyPeice.peice4;

                break;

            case 5:

                on = KeyPeice.peice5;

                break;

            case 6:

                on = KeyPeice.peice6;

                break;

        }

        if (on) {

            desiredPos = new Vector3(startPos.x, startPos.y - 450);

        } else {

            desiredPos = startPos;

        }

        // Each frame moves 5 × deltaTime of the remaining gap. At 60 fps that is about 8.3% per
        // frame, easing out as it nears the target.
        gameObject.transform.position += (desiredPos - gameObject.transform.position) / 0.2f * Time.deltaTime;

    }

}
