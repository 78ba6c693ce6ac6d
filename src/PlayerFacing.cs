/*
 * Picks a directional sprite from the body's velocity and tints it by type. The alpha is carried
 * over, so fades applied elsewhere persist.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class PlayerFacing : MonoBehaviour {

    public Sprite[] textures;

    public int type;

    public int facing;

    Rigidbody2D rb;

    SpriteRenderer sr;

    // Start is called before the first frame update
    void Start() {

        rb = GetComponent<Rigidbody2D>();

        sr = GetComponent<SpriteRenderer>();

    }

    // Update is called once per frame
    void Update() {

        // Horizontal motion wins over vertical, and zero velocity keeps the last facing. The
        // indices are 0 right, 1 up, 2 left, 3 down, so textures needs at least four sprites.
        if (rb.velocity.x > 0) {

            facing = 0;

        } else if (rb.velocity.x < 0) {

            facing = 2;

        } else if (rb.velocity.y > 0) {

            facing = 1;

        } else if (rb.velocity.y < 0) {

            facing = 3;

        }

        sr.sprite = textures[facing];

        // A type outside 0..3 leaves the colour unchanged.
        switch (type) {

            case 0:

                sr.color = new Color(1, 1, 1, sr.color.a);

                break;

            case 1:

                sr.color = new Color(0, 1, 0, sr.color.a);

                break;

            case 2:

                sr.color = new Color(1, 0, 0, sr.color.a);

                break;

            case 3:

                sr.color = new Color(1, 0.6f, 0, sr.color.a);

                break;

        }

    }

}
