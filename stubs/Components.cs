// Stand-in for Unity's engine, which is the host and is not on these machines: the components
// that src/ calls. Nothing is drawn or played and no collision is detected: contacts come from the
// host through GameObject.SendMessage.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        Vector2 force;

        public Vector2 velocity { get; set; }
        /// <summary>(host) The linear drag the editor sets.</summary>
        public float drag { get; set; }

        public void AddForce(Vector2 added) => force = new Vector2(force.x + added.x, force.y + added.y);

        /// <summary>One physics step, with a mass of 1.</summary>
        internal void Step(float dt)
        {
            velocity = new Vector2(velocity.x + force.x * dt, velocity.y + force.y * dt) * (1 / (1 + drag * dt));
            Vector3 at = transform.position;
            transform.position = new Vector3(at.x + velocity.x * dt, at.y + velocity.y * dt, at.z);
            force = new Vector2(0, 0);
        }
    }

    public class Collider2D : Behaviour { }

    public class Collider : Component { }

    public class Collision2D
    {
        /// <summary>(host) The contact with the other object.</summary>
        public Collision2D(GameObject other) => gameObject = other;

        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
    }

    public class Renderer : Behaviour { }

    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }
}
