// Stand-in of the Unity engine: the drawn and heard parts (Sprite, Material, Renderer, SpriteRenderer,
// Animator, AudioSource). Nothing is drawn or played: each keeps what is set on it.
namespace UnityEngine
{
    public class Sprite : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        Material ownMaterial;
        public bool enabled = true;

        public Material material { get { return ownMaterial ?? (ownMaterial = new Material()); } }
    }

    public class SpriteRenderer : Renderer { }

    public class Animator : Behaviour
    {
        public float speed = 1f;

        public void Play(string stateName) { }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }
}
