// Stand-in for the Unity engine: its value types and plain components, with Unity's names and
// meanings. No renderer, physics or sound: these only hold what the scripts set and read.
namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    // The entries of an orthographic projection that are not 0.
    public struct Matrix4x4
    {
        public float m00, m03, m11, m13, m22, m23, m33;
        public static Matrix4x4 Ortho(float left, float right, float bottom, float top, float zNear, float zFar) => new Matrix4x4
        {
            m00 = 2 / (right - left), m03 = -(right + left) / (right - left),
            m11 = 2 / (top - bottom), m13 = -(top + bottom) / (top - bottom),
            m22 = -2 / (zFar - zNear), m23 = -(zFar + zNear) / (zFar - zNear),
            m33 = 1
        };
    }

    public enum KeyCode { Escape = 27 }

    public class Camera : Component
    {
        public Matrix4x4 projectionMatrix;

        public static Camera main
        {
            get
            {
                foreach (var o in Host.objects)
                    if (o.activeInHierarchy && o.GetComponent<Camera>() is Camera c)
                        return c;
                return null;
            }
        }
    }

    // A blank placeholder: there is no art.
    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    // There is no sound device: Play records that it played.
    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
    }

    public class CircleCollider2D : Component
    {
        public bool isTrigger;
    }

    // A contact that the host gives.
    public class Collision2D
    {
        public GameObject gameObject { get; }
        public Collision2D(GameObject gameObject) => this.gameObject = gameObject;
    }
}
