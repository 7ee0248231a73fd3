// Stand-in for Unity's 2D physics: bodies, colliders and queries, kept plain.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode2D { Force, Impulse }

    [System.Flags]
    public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezeRotation = 4, FreezePosition = 3, FreezeAll = 7 }

    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
        public float gravityScale = 1f;
        public float mass = 1f;
        public bool simulated = true;
        public bool isKinematic;
        public RigidbodyType2D bodyType;
        public RigidbodyConstraints2D constraints;

        public void AddForce(Vector2 force) { AddForce(force, ForceMode2D.Force); }

        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            velocity += mode == ForceMode2D.Impulse ? force / mass : force / mass * Engine.FixedTime;
        }

        public void AddForceAtPosition(Vector2 force, Vector2 position) { AddForce(force); }

        public void AddForceAtPosition(Vector2 force, Vector2 position, ForceMode2D mode) { AddForce(force, mode); }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }

    public static class Physics2D
    {
        internal static void Step(float dt) { }

        public static Collider2D OverlapPoint(Vector2 point) { return OverlapPoint(point, ~0); }

        public static Collider2D OverlapPoint(Vector2 point, int layerMask) { return null; }

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius) { return new Collider2D[0]; }

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true) { }
    }
}
