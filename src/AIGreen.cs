/*
 * Chases the player. Each frame it pushes its own Rigidbody2D with an impulse proportional to the
 * offset to the player, then caps each velocity axis at ±maxSpeed. The player is looked up once in
 * Start, so a PlayerMain must already exist then.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AIGreen : MonoBehaviour {

    public float speed, maxSpeed;
    private Rigidbody2D rb;
    private GameObject player;
    bool wall;

    // Start is called before the first frame update
    void Start() {
        rb = GetComponent<Rigidbody2D>();
        player = FindObjectOfType<PlayerMain>().gameObject;
    }

    // Update is called once per frame
    void Update() {
        float x = transform.position.x, y = transform.position.y;
        float playerX = player.transform.position.x, playerY = player.transform.position.y;
        float newX = playerX - x, newY = playerY - y;

        rb.AddForce(new Vector2(newX, newY) * speed * Time.deltaTime, ForceMode2D.Impulse);
        // Each axis is clamped on its own, so diagonal speed can reach about 1.41 × maxSpeed.
        rb.velocity = new Vector2(Mathf.Clamp(rb.velocity.x, -maxSpeed, maxSpeed), Mathf.Clamp(rb.velocity.y, -maxSpeed, maxSpeed));
    }

}
