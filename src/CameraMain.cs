/*
 * Drives the camera between two views: following the player at size 5, or a fixed overview at size
 * 36. SwapCam toggles between them. Position and size ease toward their targets each frame.
 */
using UnityEngine;

public class CameraMain : MonoBehaviour {

    /// <summary>
    /// Static, so the chosen view survives scene loads. Start snaps straight to the overview when
    /// it is set.
    /// </summary>
    public static bool zoomOut;

    public float speed, zoomSpeed;

    private PlayerMain pm;

    private Camera cam;

    private Vector3 desiredPos;

    private float zoom;
    private float startSpeed;

    void Start() {

        pm = FindObjectOfType<PlayerMain>();

        cam = GetComponent<Camera>();

        startSpeed = speed;

        if (zoomOut) {

            transform.position = new Vector3(0, -2, -10);

            cam.orthographicSize = 36;

        }

    }

    // Update is called once per frame
    void Update() {

        if (Input.GetButtonDown("SwapCam")) {

            if (zoomOut) {

                zoomOut = false;

            } else {

                zoomOut = true;

            }

        }

        if (zoomOut) {

            desiredPos = new Vector3(0, -2, -10);

            zoom = 36;

        } else {

            desiredPos = pm.transform.position;

            desiredPos = new Vector3(desiredPos.x, desiredPos.y, -10);

            zoom = 5;

        }

        // While the size is still away from 5, the position eases at zoomSpeed so it keeps pace
        // with the zoom.
        if (Mathf.Round(cam.orthographicSize) == 5) {

            speed = startSpeed;

        } else {

            speed = zoomSpeed;

        }

        // These bounds keep the view inside the level.
        desiredPos.x = Mathf.Clamp(desiredPos.x, -15.5f, 16.5f);
        desiredPos.y = Mathf.Clamp(desiredPos.y, -32, 29);

        // Each frame covers 1/speed of the remaining gap. For example, speed 10 closes 10% per
        // frame, so a larger value is slower.
        transform.position += (desiredPos - transform.position) / speed;
        cam.orthographicSize += (zoom - cam.orthographicSize) / zoomSpeed;

    }

}
