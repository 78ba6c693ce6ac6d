/*
 * Moves the player from raw axis input. When finish is set it drifts upward and fades out, then
 * loads the next build-index scene. Touching an Enemy-tagged collider sets dead, which shrinks the
 * player and then reloads the level.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class PlayerMain : MonoBehaviour {

    public int speed;

    public Rigidbody2D rb;

    public SpriteRenderer sr;

    public bool finish;

    bool dead;

    // Use this for initialization
    void Start() {

        rb = GetComponent<Rigidbody2D>();

        sr = GetComponent<SpriteRenderer>();

    }

    // Update is called once per frame
    void Update() {

        Vector2 move = new Vector2(

            Input.GetAxisRaw("Horizontal"),
            Input.GetAxisRaw("Vertical"));



        if (finish) {

            // Velocity is already per second, so the exit drift is a fixed speed at any frame rate:
            // 80 spread over a 60-frame second.
            rb.velocity = new Vector2(0, 80 / 60f);

            // Alpha drops by 1 per second, so a fully opaque sprite fades in about one second.
            sr.color += new Color(0, 0, 0, -Time.deltaTime);

            if (sr.color.a <= 0) {

                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);

                // load resets lives, points, timer and keys but not level, so the increment
                // carries the level number forward.
                VarMain.load();

                VarMain.level += 1;

            }
        } else {

            rb.velocity = move * speed;

        }

        if (dead) {

            // From scale 1 this reaches 0 in about 0.67 seconds.
            gameObject.transform.localScale -= new Vector3(1.5f, 1.5f, 1.5f) * Time.deltaTime;

            if (gameObject.transform.localScale.x <= 0) {

                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

                // With lives left, only the timer resets and a life is lost, so points and keys
                // carry over. Losing the last life resets everything through load.
                if (VarMain.lives > 1) {

                    VarMain.seconds = 0;

                    VarMain.minutes = 0;

                    VarMain.lives -= 1;

                } else {

                    VarMain.load();

                }

            }

        }

    }



    void OnCollisionEnter2D(Collision2D collision) {

        if (collision.collider.CompareTag("Enemy")) {

            dead = true;

        }

    }
}
