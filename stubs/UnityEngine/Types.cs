// Stand-in for the Unity engine's values, camera, 2D physics, text, sound and social types.
using System;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero { get { return new Vector2(0, 0); } }
        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    }

    /// <summary>A rotation kept as its Euler angles in degrees, 0 to 360.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion identity { get { return new Quaternion(); } }

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3((x % 360 + 360) % 360, (y % 360 + 360) % 360, (z % 360 + 360) % 360) };
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    /// <summary>An orthographic camera of size 5 that looks from its transform.</summary>
    public class Camera : Behaviour
    {
        const float Size = 5;

        public static Camera main
        {
            get { return GameObject.all.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            // The view ignores the camera's rotation and uses a fixed half-height of 5, unlike
            // Unity, which applies the camera's rotation and its orthographicSize.
            return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * Size * Screen.width / Screen.height, c.y + (p.y / Screen.height * 2 - 1) * Size, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(((p.x - c.x) / (Size * Screen.width / Screen.height) + 1) / 2 * Screen.width, ((p.y - c.y) / Size + 1) / 2 * Screen.height, p.z - c.z);
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;

        internal virtual Vector2 Size { get { return new Vector2(1, 1); } }

        internal bool Holds(Vector2 point)
        {
            Vector3 p = transform.position, s = transform.localScale;
            return Math.Abs(point.x - p.x) <= Math.Abs(s.x) * Size.x / 2 && Math.Abs(point.y - p.y) <= Math.Abs(s.y) * Size.y / 2;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal override Vector2 Size { get { return size; } }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        /// <summary>
        /// The circle is tested as the square around it, because Holds compares each axis on its
        /// own. Unity tests the round shape, so the square's corners count as hits here and not
        /// there.
        /// </summary>
        internal override Vector2 Size { get { return new Vector2(radius * 2, radius * 2); } }
    }

    public class Rigidbody2D : Component
    {
        public float drag;
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        /// <summary>The nearest enabled collider of an active object whose box holds the point; the direction is not used.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            Collider2D hit = GameObject.all.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<Collider2D>())
                .Where(c => c.enabled && c.Holds(origin))
                .OrderBy(c => c.transform.position.z)
                .FirstOrDefault();
            return new RaycastHit2D { collider = hit };
        }

        /// <summary>The host's contact: triggers when either collider is one, else collisions, sent to both objects.</summary>
        public static void Touch(GameObject a, GameObject b)
        {
            Collider2D ca = a.GetComponent<Collider2D>(), cb = b.GetComponent<Collider2D>();
            if (ca.isTrigger || cb.isTrigger)
            {
                Send(a, "OnTriggerEnter2D", cb);
                Send(b, "OnTriggerEnter2D", ca);
            }
            else
            {
                Send(a, "OnCollisionEnter2D", new Collision2D { gameObject = b });
                Send(b, "OnCollisionEnter2D", new Collision2D { gameObject = a });
            }
        }

        public static void Leave(GameObject a, GameObject b)
        {
            Send(a, "OnTriggerExit2D", b.GetComponent<Collider2D>());
            Send(b, "OnTriggerExit2D", a.GetComponent<Collider2D>());
        }

        static void Send(GameObject g, string message, object arg)
        {
            foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Send(m, message, arg);
            }
        }
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color;
    }

    public class SpriteRenderer : Component
    {
        public Color color;
    }

    public class ParticleSystem : Component
    {
        /// <summary>
        /// Does nothing in this stub, unlike Unity, where Play starts the system emitting.
        /// </summary>
        public void Play()
        {
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            // Prints the clip's name instead of playing it, unlike Unity, which plays the clip
            // through the source.
            Console.WriteLine("sound " + clip.name);
        }
    }

    public static class Social
    {
        public static ISocialPlatform Active { get; set; }
        public static ILocalUser localUser { get { return Active.localUser; } }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }

        public static void ShowLeaderboardUI()
        {
            Active.ShowLeaderboardUI();
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowLeaderboardUI();
    }

    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine.UI
{
    /// <summary>The scripts import this namespace and use none of it.</summary>
    public class Text
    {
    }
}
