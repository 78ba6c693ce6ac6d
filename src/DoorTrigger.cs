/*
 * Sets the player's finish flag when the player enters this trigger. PlayerMain then fades out and
 * loads the next scene.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class DoorTrigger : MonoBehaviour {

    PlayerMain pm;

    void Start() {

        pm = FindObjectOfType<PlayerMain>();
    }

    void OnTriggerEnter2D(Collider2D collision) {

        // Only the player entering sets finish.
        if (collision.GetComponent<PlayerMain>() == pm) {

            pm.finish = true;

        }

    }

}
