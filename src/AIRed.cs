/*
 * Steers toward a point derived from both the player and the AIGreen enemy, using the same
 * impulse-and-clamp movement as AIGreen. Both are found once in Start, so a PlayerMain and an
 * AIGreen must exist when the scene starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AIRed : MonoBehaviour {

    public float speed, maxSpeed;
    private Rigidbody2D rb;
    private GameObject player, green;
    bool wall;

    // Start is called before the first frame update
    void Start() {
        rb = GetComponent<Rigidbody2D>();
        player = FindObjectOfType<PlayerMain>().gameObject;
        green = FindObjectOfType<AIGreen>().gameObject;
    }

    // Update is called once per frame
    void Update() {
        float x = transform.position.x, y = transform.position.y;
        float greenX = green.transform.position.x, greenY = green.transform.position.y;
        float playerX = player.transform.position.x, playerY = player.transform.position.y;
        float changeX = playerX - greenX, changeY = playerY - greenY;
        float invertX = changeX * -1, invertY = changeY * -1;
        // The target works out to the world point (green − player). For example, player at (2,0)
        // and green at (5,0) give change -3, invert 3, and a target at x 3.
        float newX = invertX - x, newY = invertY - y;

        rb.AddForce(new Vector2(newX, newY) * speed * Time.deltaTime, ForceMode2D.Impulse);
        rb.velocity = new Vector2(Mathf.Clamp(rb.velocity.x, -maxSpeed, maxSpeed), Mathf.Clamp(rb.velocity.y, -maxSpeed, maxSpeed));
    }

}
