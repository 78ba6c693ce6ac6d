/*
 * Looks up the scene's PlayerMain and stores it in Start.
 */
using UnityEngine;

public class WallMain : MonoBehaviour {

    PlayerMain pm;

    void Start() {

        pm = FindObjectOfType<PlayerMain>();

    }

}
