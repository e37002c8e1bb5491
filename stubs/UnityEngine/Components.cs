// A stand-in for the Unity engine, not Unity: sprites and 2D physics components. Nothing is drawn.
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class Renderer : Component { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize;
        public float aspect;

        /// <summary>
        /// With no enabled MainCamera camera this throws, where Unity returns null.
        /// </summary>
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).First(c => c.enabled);
    }

    // Moved by the engine each frame: its ConstantForce2D speeds it up, its drag slows it down
    public class Rigidbody2D : Component
    {
        public float mass = 1;
        public float drag;
        internal Vector3 velocity;
    }

    public class ConstantForce2D : Component
    {
        public Vector2 relativeForce;
    }

    // A collider's box is its size times the object's localScale, centred on its position
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);

        public Bounds bounds => new Bounds { size = new Vector2(size.x * transform.localScale.x, size.y * transform.localScale.y) };
    }

    public class BoxCollider2D : Collider2D { }

    public class PolygonCollider2D : Collider2D { }
}
