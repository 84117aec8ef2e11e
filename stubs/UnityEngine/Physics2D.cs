// Unity 引擎的替身（stand-in）：Collider2D、BoxCollider2D、Rigidbody2D。
// 没有物理：力只记作速度，什么也不会因此移动；接触由宿主报告（PlayerLoop.Contact）。
namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size;
        public Vector2 offset;
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1f;
        public Vector2 velocity;

        public void AddForce(Vector2 force)
        {
            // Adds the force straight to velocity; Unity's default Force mode scales it by mass
            // and time step.
            velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
        }
    }
}
