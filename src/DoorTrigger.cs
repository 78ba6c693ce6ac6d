using UnityEngine;

using UnityEngine.SceneManagement;

public class DoorTrigger : MonoBehaviour {

    PlayerMain pm;

    void Start() {

        pm = FindObjectOfType<PlayerMain>();
    }

    void OnTriggerEnter2D(Collider2D collision) {

        // Any collider entering sets finish, not only the player.
        pm.finish = true;

    }

}
