// Stand-in for UnityEngine's 2D physics types: they only hold values (contacts come from Headless.Engine.Collide/Trigger).
namespace UnityEngine {
    public enum RigidbodyType2D { Dynamic = 0, Kinematic = 1, Static = 2 }

    public class Rigidbody2D : Component {
        public Vector2 velocity { get; set; }
        public float gravityScale { get; set; } = 1f;
        public RigidbodyType2D bodyType { get; set; } = RigidbodyType2D.Dynamic;
        public bool simulated { get; set; } = true;
        public float angularVelocity { get; set; }
    }

    public abstract class Collider2D : Behaviour {
        public bool isTrigger { get; set; }
    }

    public class CircleCollider2D : Collider2D { }
    public class BoxCollider2D : Collider2D { }

    public class Collision2D {
        internal Collision2D(GameObject other) {
            gameObject = other;
            // Unity gives the collider that made contact; here it is the other object's first live
            // Collider2D.
            collider = (Collider2D)other.GetComponent(typeof(Collider2D), false);
        }
        public GameObject gameObject { get; }
        public Transform transform { get { return gameObject.transform; } }
        public Collider2D collider { get; }
    }

    public class PhysicsMaterial2D : Object { }
}
