/*
 * Wanders between random points. It picks a target in Start and pulls toward it each frame, using
 * an impulse scaled by distance and capped per axis. Every collision picks a fresh target.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AIOrange : MonoBehaviour {

    public float speed, maxSpeed;
    private Rigidbody2D rb;
    private Vector2 mark;

    // Start is called before the first frame update
    void Start() {
        rb = GetComponent<Rigidbody2D>();
        randomize();
    }

    // Update is called once per frame
    void Update() {
        float x = transform.position.x, y = transform.position.y;
        float seekX = mark.x, seekY = mark.y;
        float newX = seekX - x, newY = seekY - y;

        rb.AddForce(new Vector2(newX, newY) * speed * Time.deltaTime, ForceMode2D.Impulse);
        rb.velocity = new Vector2(Mathf.Clamp(rb.velocity.x, -maxSpeed, maxSpeed), Mathf.Clamp(rb.velocity.y, -maxSpeed, maxSpeed));
    }

    void OnCollisionEnter2D(Collision2D collision) {
        randomize();
    }

    void randomize() {
        // Random.Range with int arguments excludes the maximum, so x is a whole number in -21..21
        // and y one in -35..30.
        mark = new Vector2(Random.Range(-21, 22), Random.Range(-35, 31));
    }

}
