// Stand-in for the Unity engine, not the engine: sprites (named blank placeholders, no art exists), renderers, UI, camera and 2D colliders.
using System;
using System.Linq;

namespace UnityEngine
{
    public sealed class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public sealed class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
        public int sortingOrder;
    }

    public static class Screen
    {
        public static int width = 1080, height = 1920;
    }

    // An orthographic camera.
    public sealed class Camera : Component
    {
        public float orthographicSize = 5f;

        // The first active camera of the scene.
        public static Camera main => Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var centre = transform.position;
            return new Vector3(centre.x + (position.x / Screen.width - 0.5f) * Width(), centre.y + (position.y / Screen.height - 0.5f) * 2f * orthographicSize, centre.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var centre = transform.position;
            return new Vector3(((position.x - centre.x) / Width() + 0.5f) * Screen.width, ((position.y - centre.y) / (2f * orthographicSize) + 0.5f) * Screen.height, position.z - centre.z);
        }

        float Width() => 2f * orthographicSize * Screen.width / Screen.height;
    }

    // An axis-aligned box; see Engine for the trigger contacts.
    public sealed class Collider2D : Component
    {
        public Vector2 size = new Vector2(1f, 1f);

        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return Math.Abs(a.x - b.x) * 2f < size.x + other.size.x && Math.Abs(a.y - b.y) * 2f < size.y + other.size.y;
        }
    }

    // A marker: no physics beyond trigger contacts.
    public sealed class Rigidbody2D : Component { }
}

namespace UnityEngine.UI
{
    public sealed class Image : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public sealed class Text : Component
    {
        public string text = "";
        public Color color = Color.white;
    }
}

namespace UnityEngine.ParticleSystemJobs
{
    // Only so that the scripts' using directive compiles.
    public struct ParticleSystemJobData { }
}
