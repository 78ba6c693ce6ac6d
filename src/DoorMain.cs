/*
 * Removes this door on the first frame all seven key-piece flags are set.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class DoorMain : MonoBehaviour {
    // Update is called once per frame
    void Update() {

        if (KeyPeice.peice0 && KeyPeice.peice1 && KeyPeice.peice2 && KeyPeice.peice3 && KeyPeice.peice4 && KeyPeice.peice5 && KeyPeice.peice6) {

            Destroy(gameObject);

        }

    }

}
