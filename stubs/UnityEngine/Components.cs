// Stand-in for the Unity engine: not Unity. Renderers, sound, animators, colliders, text and the camera keep
// what they are given; there is no screen or sound device.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    // Art is not rebuilt: a sprite is a name.
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        public bool mute { get; set; }

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        // No sound device: a one-shot plays nothing.
        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    public class Animator : Behaviour
    {
        readonly System.Collections.Generic.Dictionary<string, bool> bools = new System.Collections.Generic.Dictionary<string, bool>();

        public float speed { get; set; } = 1;

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out var value) && value;
        }
    }

    public abstract class Collider2D : Behaviour
    {
        internal abstract Vector2 half { get; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);

        internal override Vector2 half { get { return new Vector2(size.x / 2, size.y / 2); } }
    }

    // Taken as the square around its radius.
    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;

        internal override Vector2 half { get { return new Vector2(radius, radius); } }
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
    }

    public class Camera : Behaviour
    {
        public static Camera main { get { return System.Linq.Enumerable.FirstOrDefault(FindObjectsOfType<Camera>()); } }

        // The stand-in's screen is measured in world units from the camera's centre.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var p = transform.position;
            return new Vector3(p.x + position.x, p.y + position.y, p.z + position.z);
        }
    }
}
