// Stand-in for the Unity engine's components and assets: their state is kept for code and tests to
// read back; nothing is rendered, animated or played.
using System;
using System.Collections.Generic;
using System.Linq;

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
    public class Sprite : Object
    {
        public Texture2D texture;
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, name = texture == null ? string.Empty : texture.name }; }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Shader shader;
        public Material() { }
        public Material(Material source) { if (source != null) { color = source.color; mainTexture = source.mainTexture; name = source.name; shader = source.shader; } }
        public void SetColor(string property, Color c) { if (property == "_Color") color = c; }
        public void SetTexture(string property, Texture t) { if (property == "_MainTex") mainTexture = t; }
    }
    public class Shader : Object { public static Shader Find(string name) { return new Shader { name = name }; } }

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
        public Material[] sharedMaterials { get { return materials; } set { materials = value; } }
        public bool isVisible { get { return enabled; } }
        public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }
    public class LineRenderer : Renderer { }

    public class AnimationClip : Object { public float length = 1f; }

    // Legacy animation: which clip plays. A clip plays for its length (1 s unless the clip says otherwise).
    public class Animation : Behaviour
    {
        public AnimationClip clip;
        public bool playAutomatically = true;
        public string playing { get; private set; }
        public readonly List<string> played = new List<string>();
        float endsAt;
        readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        public void AddClip(AnimationClip c, string newName) { clips[newName] = c; }
        public bool Play() { return Play(clip == null ? string.Empty : clip.name); }
        public bool Play(string animation)
        {
            playing = animation; played.Add(animation);
            endsAt = Time.time + (clips.TryGetValue(animation, out AnimationClip c) ? c.length : 1f);
            return true;
        }
        public bool Play(string animation, PlayMode mode) { return Play(animation); }
        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public void Stop() { playing = null; }
        public void Stop(string name) { if (playing == name) playing = null; }
        public bool isPlaying { get { return playing != null && Time.time < endsAt; } }
        public bool IsPlaying(string name) { return playing == name && Time.time < endsAt; }
        public AnimationState this[string name] { get { return new AnimationState(this, name); } }
        internal override void ResetClone() { base.ResetClone(); Engine.CopyList(this, "played"); }
    }
    public enum PlayMode { StopSameLayer, StopAll }
    public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
    public class AnimationState
    {
        readonly Animation owner; readonly string clipName;
        internal AnimationState(Animation owner, string name) { this.owner = owner; clipName = name; }
        public float speed = 1f;
        public float time;
        public WrapMode wrapMode;
        public string name { get { return clipName; } }
    }

    public class RuntimeAnimatorController : Object { }

    // Animator state: the triggers set (in order), bools, floats, ints and whether it is enabled.
    public class Animator : Behaviour
    {
        public readonly List<string> triggers = new List<string>();
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public float speed = 1f;
        public RuntimeAnimatorController runtimeAnimatorController;
        public void SetTrigger(string name) { triggers.Add(name); }
        public void ResetTrigger(string name) { triggers.Remove(name); }
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0; }
        public void SetInteger(string name, int value) { ints[name] = value; }
        public int GetInteger(string name) { return ints.TryGetValue(name, out int v) ? v : 0; }
        public void Play(string stateName) { triggers.Add(stateName); }
        internal override void ResetClone() { base.ResetClone(); Engine.CopyList(this, "triggers"); }
    }

    public class AudioClip : Object { public float length = 1f; }

    // What is asked to play is recorded: the clip set, each PlayOneShot, mute and volume.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute, loop, playOnAwake = true;
        public float volume = 1f, pitch = 1f;
        public readonly List<AudioClip> oneShots = new List<AudioClip>();
        public bool isPlaying { get; private set; }
        public int plays { get; private set; }
        public void Play() { isPlaying = true; plays++; }
        public void Play(ulong delay) { Play(); }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
        public void PlayOneShot(AudioClip c) { oneShots.Add(c); }
        public void PlayOneShot(AudioClip c, float volumeScale) { oneShots.Add(c); }
        internal override void ResetClone() { base.ResetClone(); Engine.CopyList(this, "oneShots"); }
    }
    public class AudioListener : Behaviour { public static float volume = 1f; public static bool pause; }

    public enum LightType { Spot, Directional, Point }
    public class Light : Behaviour
    {
        public Color color = Color.white;
        public float intensity = 1f, range = 10f, spotAngle = 30f;
        public LightType type = LightType.Directional;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f, depth, orthographicSize = 5f, aspect = 1.6f;
        public bool orthographic;
        public Color backgroundColor = Color.black;
        public int cullingMask = -1;
        public static Camera main { get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera") && c.enabled); } }
        public static Camera current { get { return main; } }
        public Ray ScreenPointToRay(Vector3 p) { return new Ray(transform.position, transform.forward); }
        public Vector3 WorldToScreenPoint(Vector3 p) { return p; }
        public Vector3 ScreenToWorldPoint(Vector3 p) { return p; }
    }

    public class TerrainData : Object { }
    public class Terrain : Behaviour
    {
        public float heightmapPixelError = 5f, basemapDistance = 1000f, detailObjectDistance = 80f, treeDistance = 5000f;
        public TerrainData terrainData;
        public static Terrain activeTerrain { get { return Object.FindObjectOfType<Terrain>(); } }
        public float SampleHeight(Vector3 worldPosition) { return transform.position.y; }
    }

    public class TextMesh : Component
    {
        public string text = string.Empty;
        public Color color = Color.white;
        public int fontSize;
        public float characterSize = 1f;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Mesh : Object { }
    public class MeshFilter : Component { public Mesh mesh, sharedMesh; }
    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition, sizeDelta, anchorMin, anchorMax, pivot, offsetMin, offsetMax;
    }

    public static class Gizmos
    {
        public static Color color;
        public static void DrawWireSphere(Vector3 center, float radius) { }
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object { return null; }
        public static Object Load(string path) { return null; }
    }

    public static class QualitySettings
    {
        public static int currentLevel, antiAliasing, vSyncCount;
        public static void SetQualityLevel(int index) { currentLevel = index; }
        public static int GetQualityLevel() { return currentLevel; }
    }

    public static class RenderSettings
    {
        public static bool fog;
        public static Color fogColor, ambientLight;
        public static float fogDensity;
        public static Material skybox;
    }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Field)] public class TextAreaAttribute : Attribute { public TextAreaAttribute() { } public TextAreaAttribute(int min, int max) { } }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public class RequireComponent : Attribute { public RequireComponent(Type t) { } }
    [AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class DisallowMultipleComponent : Attribute { }
}

namespace UnityEngine
{
    // The engine's download: there is no network here, so a file URL or path is read and anything else fails.
    public class WWW : CustomYieldInstruction
    {
        public string url { get; private set; }
        public string error { get; private set; }
        public byte[] bytes { get; private set; }
        public Texture2D texture { get; private set; }
        public bool isDone { get { return true; } }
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
