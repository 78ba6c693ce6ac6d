/*
 * onHover drops the element by pushSize and greys its Image. offHover restores the position and
 * white colour recorded in Start.
 */
using UnityEngine;

using UnityEngine.UI;

public class ButtonHover : MonoBehaviour {

    [AddComponentMenu("UI/Button Hover")]
    public float pushSize;

    Vector2 startPos;

    Image ima;

    void Start() {

        // The rest position is captured only once, so offHover always returns here.
        startPos = transform.position;
        ima = GetComponent<Image>();

    }

    public void onHover() {

        transform.position = new Vector2(startPos.x, startPos.y - pushSize);
        ima.color = new Color(0.8f, 0.8f, 0.8f);
    }



    public void offHover() {

        transform.position = startPos;
        ima.color = new Color(1, 1, 1);

    }

}
