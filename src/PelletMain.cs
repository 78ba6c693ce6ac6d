/*
 * Holds in col whatever collider last entered its trigger, and falls back to the
 * inspector-assigned collider when anything leaves. Each frame it also queries col's contacts and
 * the tilemap cell at gridPos.
 */
using UnityEngine;

using UnityEngine.Tilemaps;

using UnityEngine.SceneManagement;

public class PelletMain : MonoBehaviour {

    public ContactPoint2D[] contacts;

    public Vector3Int gridPos;

    public Tilemap tmp;

    public Grid grid;

    public Collider2D col;

    private Collider2D startCol;

    void Start() {
        // startCol remembers the assigned collider so exit can restore it.
        startCol = col;
    }

    void Update() {

        // GetContacts writes into the existing array, up to its length, so contacts must be
        // allocated.
        col.GetContacts(contacts);

        grid = tmp.layoutGrid;

        grid.WorldToCell(gridPos);

        tmp.GetTile(gridPos);

    }

    void OnTriggerEnter2D(Collider2D collision) {

        col = collision;

    }

    void OnTriggerExit2D(Collider2D collision) {

        col = startCol;

    }

}
