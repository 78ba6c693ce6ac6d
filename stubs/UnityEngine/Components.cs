// Stands in for the Unity engine: the built-in components that the scripts use. Nothing is drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

    public enum ForceMode2D { Impulse = 1 }

    public class Rigidbody2D : Component {
        public Vector2 velocity;
        public float mass = 1;
        public void AddForce(Vector2 force, ForceMode2D mode) => velocity += force / mass;
    }

    // A box of the given size around its transform.
    public class Collider2D : Component {
        public bool isTrigger;
        public Vector2 size = new Vector2(1, 1);

        /// <summary>
        /// Gives one contact per touching collider, holding only that collider; Unity's contacts
        /// also carry points and normals.
        /// </summary>
        public int GetContacts(ContactPoint2D[] contacts) {
            var touching = Engine.Touching(this).Take(contacts.Length).ToList();
            for (int i = 0; i < touching.Count; i++) contacts[i] = new ContactPoint2D { collider = touching[i] };
            return touching.Count;
        }
    }

    public class Collision2D {
        public Collider2D collider;
    }

    public struct ContactPoint2D {
        public Collider2D collider;
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1);
    }

    public class Camera : Component {
        /// <summary>
        /// Starts at 0 here, where a new Unity camera has 5.
        /// </summary>
        public float orthographicSize;
    }

    // Cells of one unit.
    public class Grid : Component {
        /// <summary>
        /// Also ignores the grid object's own position and rotation, which Unity's Grid converts
        /// through.
        /// </summary>
        public Vector3Int WorldToCell(Vector3 position) =>
            new Vector3Int((int)System.MathF.Floor(position.x), (int)System.MathF.Floor(position.y), (int)System.MathF.Floor(position.z));
    }
}

namespace UnityEngine.Tilemaps {

    public class TileBase : Object { }

    public class Tilemap : Component {
        public Grid layoutGrid;
        public Dictionary<Vector3Int, TileBase> tiles = new Dictionary<Vector3Int, TileBase>();
        public TileBase GetTile(Vector3Int position) => tiles.GetValueOrDefault(position);
    }
}

namespace UnityEngine.UI {

    public class Image : Component {
        public Color color = new Color(1, 1, 1);
    }

    public class Text : Component {
        public string text;
    }
}

namespace UnityEngine.SceneManagement {

    public struct Scene {
        public int buildIndex;
    }

    // A scene that is not registered is not loaded (Unity logs an error).
    public static class SceneManager {
        public static void LoadScene(string sceneName) => Engine.Load(Engine.IndexOf(sceneName));
        public static void LoadScene(int sceneBuildIndex) => Engine.Load(sceneBuildIndex);
        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.active };
    }
}
