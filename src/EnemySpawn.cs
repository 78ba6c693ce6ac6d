using UnityEngine;

public class EnemySpawn : MonoBehaviour {

    public int spawnTime;

    public Object spawn;

    public int maxSpawn;

    public float randTime;

    private float seconds;

    private int spawned;

    private bool enable;

    private int overlaps;

    private float randWait;

    // Start is called before the first frame update
    void Start() {

        enable = true;
        randWait = rand(randTime);

    }

    // Update is called once per frame
    void Update() {

        seconds += Time.deltaTime;

        // Wait is spawnTime plus a jitter in ±randTime; a maxSpawn of zero spawns none, and one below
        // zero means no cap, since spawned only rises from 0.
        if (seconds >= spawnTime + randWait && spawned != maxSpawn && enable) {

            Instantiate(spawn, gameObject.transform);

            seconds = 0;

            spawned++;

            randWait = rand(randTime);

        }

    }

    /// <summary>
    /// Spawning pauses while anything overlaps the spawn point, so a new enemy isn't stacked onto
    /// it; overlaps counts them, so one leaving doesn't resume it while another stays.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision) {

        overlaps++;

        enable = false;

    }

    void OnTriggerExit2D(Collider2D collision) {

        overlaps--;

        enable = overlaps == 0;

    }

    float rand(float range) {

        // Gives a float in ±range; the *100 then /100 keeps the float overload, e.g. range 2 gives
        // -2..2.
        return Random.Range(-range * 100, range * 100) / 100;

    }

}
