// Stand-in for the Unity engine (UnityEngine): sound, pictures and effects hold state only. A change
// that a player would see or hear is printed as a screen line.
namespace UnityEngine
{
    /// <summary>Art that is not here: a blank placeholder that has only its name.</summary>
    public class AudioClip : Object { }

    public class Texture : Object { }

    public class Sprite : Object { }

    public class Material : Object
    {
        Texture texture;

        public Texture mainTexture { get { return texture; } set { if (texture != value) Engine.Log(name + " texture: " + value); texture = value; } }

        /// <summary>Shown with its texture, if any: Skin_03(item_c_04).</summary>
        public override string ToString() { return texture == null ? name : name + "(" + texture + ")"; }
    }

    public class Renderer : Component
    {
        /// <summary>The same array on every call, so a change to an element stays.</summary>
        public Material[] materials = new Material[0];
    }

    public class AudioSource : Behaviour
    {
        float level = 1;
        public AudioClip clip;
        public float pitch = 1;
        public bool isPlaying { get; private set; }

        public float volume { get { return level; } set { level = Mathf.Clamp01(value); } }

        public void Play() { isPlaying = true; Engine.Log(name + " plays " + clip); }

        public void Stop() { if (isPlaying) Engine.Log(name + " stops " + clip); isPlaying = false; }

        public void PlayOneShot(AudioClip sound) { Engine.Log(name + " plays " + sound + " once"); }
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() { if (!isPlaying) Engine.Log(name + " animation plays"); isPlaying = true; }

        public void Stop() { if (isPlaying) Engine.Log(name + " animation stops"); isPlaying = false; }
    }

    public class ParticleEmitter : Component
    {
        public float minSize = 0.1f, maxSize = 0.1f, angularVelocity, rndAngularVelocity;
        public Vector3 worldVelocity, localVelocity, rndVelocity;
    }

    public class GUIText : Behaviour
    {
        string shown = "";

        public string text { get { return shown; } set { if (shown != value) Engine.Log(name + " text: " + value); shown = value; } }
    }
}
