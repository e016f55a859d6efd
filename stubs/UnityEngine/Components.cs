// Stand-in for the Unity engine's components and assets: their state is kept for code and tests to
// read back; nothing is rendered, animated or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width = 1, height = 1;
    }
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D() : this(1, 1) { }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Shader shader;
        public Material() { }
        public Material(Material source) { if (source != null) { color = source.color; mainTexture = source.mainTexture; name = source.name; shader = source.shader; } }
        /// <summary>
        /// Only _Color is stored in this stub, while Unity's SetColor sets any named colour
        /// property, so other names are dropped here.
        /// </summary>
        public void SetColor(string property, Color c) { if (property == "_Color") color = c; }
    }
    public class Shader : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material _material;
        Material[] _materials;
        public Material sharedMaterial;
        public Material material
        {
            get { if (_material == null) _material = new Material(sharedMaterial); return _material; }
            set { _material = value; sharedMaterial = value; }
        }
        public Material[] materials
        {
            get { return _materials ?? (_materials = new[] { material }); }
            set { _materials = value; if (value != null && value.Length > 0) _material = value[0]; }
        }
    }
    public class MeshRenderer : Renderer { }

    public class AnimationClip : Object { }

    // Legacy animation: which clip plays, and every clip played.
    public class Animation : Behaviour
    {
        public string playing { get; private set; }
        public readonly List<string> played = new List<string>();
        /// <summary>
        /// Always returns true and records any name in this stub, where Unity returns false when
        /// the clip cannot be played.
        /// </summary>
        public bool Play(string animation)
        {
            playing = animation; played.Add(animation);
            return true;
        }
        public void Stop() { playing = null; }
        internal override void ResetClone() { base.ResetClone(); Engine.CopyList(this, "played"); }
    }

    // Animator state: the triggers set (in order), bools, floats and whether it is enabled.
    public class Animator : Behaviour
    {
        public readonly List<string> triggers = new List<string>();
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public void SetTrigger(string name) { triggers.Add(name); }
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0; }
        internal override void ResetClone() { base.ResetClone(); Engine.CopyList(this, "triggers"); }
    }

    public class AudioClip : Object { }

    // What is asked to play is recorded: the clip set, each PlayOneShot, mute and volume.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public float volume = 1f;
        public readonly List<AudioClip> oneShots = new List<AudioClip>();
        public bool isPlaying { get; private set; }
        public int plays { get; private set; }
        public void Play() { isPlaying = true; plays++; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip c) { oneShots.Add(c); }
        /// <summary>
        /// volumeScale is ignored in this stub, while Unity scales the one-shot's loudness by it.
        /// </summary>
        public void PlayOneShot(AudioClip c, float volumeScale) { oneShots.Add(c); }
        internal override void ResetClone() { base.ResetClone(); Engine.CopyList(this, "oneShots"); }
    }

    public class Light : Behaviour
    {
        public Color color = Color.white;
        public float intensity = 1f;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
    }

    public class Terrain : Behaviour
    {
        public float heightmapPixelError = 5f;
        public static Terrain activeTerrain { get { return Object.FindObjectOfType<Terrain>(); } }
    }

    public class TextMesh : Component
    {
        public string text = string.Empty;
    }

    public static class Gizmos
    {
        /// <summary>
        /// Draws nothing here, while Unity draws the sphere in the editor's scene view.
        /// </summary>
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    /// <summary>
    /// These attribute constructors drop their arguments, whereas Unity keeps them in public fields
    /// such as header, tooltip, min and max.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Field)] public class TextAreaAttribute : Attribute { public TextAreaAttribute(int min, int max) { } }
    [AttributeUsage(AttributeTargets.Class)] public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}

namespace UnityEngine
{
    // The engine's download: there is no network here, so a file URL or path is read and anything else fails.
    public class WWW : CustomYieldInstruction
    {
        public string url { get; }
        public string error { get; }
        public byte[] bytes { get; }
        public Texture2D texture { get; }
        public WWW(string url)
        {
            this.url = url;
            string path = url.StartsWith("file://") ? url.Substring(7) : url;
            if (!url.Contains("://") || url.StartsWith("file://"))
            {
                try { bytes = System.IO.File.ReadAllBytes(path); texture = new Texture2D { name = System.IO.Path.GetFileName(path) }; }
                catch (System.Exception e) { error = e.Message; }
            }
            else error = "Cannot resolve destination host";
        }
    }
}
