// A stand-in for the Unity engine: the camera's maths and 2D point physics.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Tilemaps;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Camera : Behaviour
    {
        public bool orthographic = true;
        public float orthographicSize = 5f;
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f, farClipPlane = 1000f;
        public Color backgroundColor = Color.black;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public int cullingMask = -1;
        public float depth;
        public RenderTexture targetTexture;
        public Rect rect = new Rect(0, 0, 1, 1);

        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
        public static Camera[] allCameras => FindObjectsOfType<Camera>();
        public int pixelWidth => targetTexture != null ? targetTexture.width : Screen.width;
        public int pixelHeight => targetTexture != null ? targetTexture.height : Screen.height;
        public float aspect => (float)pixelWidth / pixelHeight;
        public void Render() { }

        Vector2 HalfExtent(float z) => orthographic
            ? new Vector2(orthographicSize * aspect, orthographicSize)
            : new Vector2(Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2) * z * aspect, Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2) * z);

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            var half = HalfExtent(v.z);
            var local = new Vector3((v.x * 2 - 1) * half.x, (v.y * 2 - 1) * half.y, v.z);
            return transform.position + transform.rotation * local;
        }
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            var local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            var half = HalfExtent(local.z);
            return new Vector3((local.x / half.x + 1) / 2, (local.y / half.y + 1) / 2, local.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 s) => ViewportToWorldPoint(new Vector3(s.x / pixelWidth, s.y / pixelHeight, s.z));
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var v = WorldToViewportPoint(p);
            return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        }
        public Vector3 ScreenToViewportPoint(Vector3 s) => new Vector3(s.x / pixelWidth, s.y / pixelHeight, s.z);
        public Vector3 ViewportToScreenPoint(Vector3 v) => new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        public Ray ScreenPointToRay(Vector3 s)
        {
            var near = ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane));
            var far = ScreenToWorldPoint(new Vector3(s.x, s.y, farClipPlane));
            return new Ray(near, far - near);
        }
    }

    public static class GeometryUtility
    {
        /// <summary>The left, right, bottom, top, near and far planes, their normals pointing inwards.</summary>
        public static Plane[] CalculateFrustumPlanes(Camera cam)
        {
            Vector3 P(float x, float y, float z) => cam.ViewportToWorldPoint(new Vector3(x, y, z));
            float n = cam.nearClipPlane, f = cam.farClipPlane;
            Plane Through(Vector3 a, Vector3 b, Vector3 c) => new Plane(Vector3.Cross(b - a, c - a), a);
            return new[]
            {
                Through(P(0, 0, n), P(0, 1, n), P(0, 0, f)),
                Through(P(1, 0, n), P(1, 0, f), P(1, 1, n)),
                Through(P(0, 0, n), P(0, 0, f), P(1, 0, n)),
                Through(P(0, 1, n), P(1, 1, n), P(0, 1, f)),
                new Plane(cam.transform.forward, P(0.5f, 0.5f, n)),
                new Plane(-cam.transform.forward, P(0.5f, 0.5f, f)),
            };
        }
        public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
        {
            foreach (var p in planes)
            {
                var v = new Vector3(p.normal.x >= 0 ? bounds.max.x : bounds.min.x, p.normal.y >= 0 ? bounds.max.y : bounds.min.y, p.normal.z >= 0 ? bounds.max.z : bounds.min.z);
                if (p.GetDistanceToPoint(v) < 0) return false;
            }
            return true;
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        /// <summary>
        /// Without an override no point is held, so a PolygonCollider2D here never matches, unlike
        /// Unity, which tests the polygon.
        /// </summary>
        internal virtual bool Contains(Vector2 p) => false;
        public bool OverlapPoint(Vector2 p) => Contains(p);
        /// <summary>
        /// Always a one-unit cube about the offset position in this stub, whatever the shape, size
        /// or scale; Unity's bounds fit the collider.
        /// </summary>
        public Bounds bounds => new Bounds(transform.position + (Vector3)offset, Vector3.one);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        internal override bool Contains(Vector2 p)
        {
            var local = (Vector2)transform.InverseTransformPoint(p) - offset;
            return Mathf.Abs(local.x) <= size.x / 2 && Mathf.Abs(local.y) <= size.y / 2;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override bool Contains(Vector2 p)
        {
            var s = transform.lossyScale;
            float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y));
            return ((Vector2)transform.position + offset - p).sqrMagnitude <= r * r;
        }
    }

    public class PolygonCollider2D : Collider2D { }

    public class TilemapCollider2D : Collider2D
    {
        internal override bool Contains(Vector2 p)
        {
            var map = GetComponent<Tilemap>();
            return map != null && map.HasTile(map.WorldToCell(p));
        }
    }

    /// <summary>
    /// Velocity, gravity and body type are only stored, never simulated, and MovePosition moves at
    /// once rather than at Unity's next physics step.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
        public float gravityScale = 1;
        public bool isKinematic;
        public RigidbodyType2D bodyType;
        public Vector2 position { get => transform.position; set => transform.position = value; }
        public void MovePosition(Vector2 p) => position = p;
    }
    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Vector2 point;
        public float distance;
        public Transform transform => collider != null ? collider.transform : null;
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class Physics2D
    {
        static IEnumerable<Collider2D> Colliders(int layerMask) =>
            Object.FindObjectsOfType<Collider2D>().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0);
        public static Collider2D OverlapPoint(Vector2 point, int layerMask = -1) =>
            Colliders(layerMask).LastOrDefault(c => c.Contains(point));
        public static Collider2D[] OverlapPointAll(Vector2 point, int layerMask = -1) =>
            Colliders(layerMask).Where(c => c.Contains(point)).ToArray();
        /// <summary>Steps along the ray and reports the first collider that holds a point of it.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = -1)
        {
            var colliders = Colliders(layerMask).ToList();
            direction = direction.normalized;
            // Unlike Unity's exact cast, the ray is sampled every 0.05 units, up to 1000 when
            // distance is infinite, so point and distance come from the first sample inside a
            // collider.
            float max = float.IsInfinity(distance) ? 1000f : distance;
            for (float d = 0; d <= max; d += 0.05f)
            {
                var p = origin + direction * d;
                var hit = colliders.FirstOrDefault(c => c.Contains(p));
                if (hit != null) return new RaycastHit2D { collider = hit, point = p, distance = d };
                if (direction == Vector2.zero) break;
            }
            return default;
        }
    }

    public static class LayerMask
    {
        /// <summary>
        /// Every name gives all layers here; Unity ORs the named layers' bits.
        /// </summary>
        public static int GetMask(params string[] layerNames) => -1;
        /// <summary>
        /// Always 0 here; Unity gives the layer's index, or -1 for an unknown name.
        /// </summary>
        public static int NameToLayer(string layerName) => 0;
    }
}
