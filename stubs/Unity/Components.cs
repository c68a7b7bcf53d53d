// Stands in for the Unity engine's camera, animator, renderers, audio and art assets (values only, except the camera projection and animator curves).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>A perspective camera looking along its transform's forward (+z); Camera.main is the first enabled one tagged "MainCamera".</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        public static Camera main => Scene.cameras.FirstOrDefault(c => c.isActiveAndEnabled && c.CompareTag("MainCamera"));

        float TanHalf => MathF.Tan(fieldOfView * Mathf.Deg2Rad / 2);
        static float Aspect => Screen.width / (float)Screen.height;

        /// <summary>Pixels (x, y) and the depth z along the camera's forward.</summary>
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            return new Vector3((l.x / (l.z * TanHalf * Aspect) + 1) * 0.5f * Screen.width, (l.y / (l.z * TanHalf) + 1) * 0.5f * Screen.height, l.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 s)
        {
            Vector3 l = new Vector3((s.x / Screen.width * 2 - 1) * s.z * TanHalf * Aspect, (s.y / Screen.height * 2 - 1) * s.z * TanHalf, s.z);
            return transform.position + transform.rotation * l;
        }

        public Ray ScreenPointToRay(Vector3 s) =>
            new Ray(transform.position, transform.rotation * new Vector3((s.x / Screen.width * 2 - 1) * TanHalf * Aspect, (s.y / Screen.height * 2 - 1) * TanHalf, 1));
    }

    public enum AvatarIKGoal { LeftHand, RightHand }

    /// <summary>Holds bools and floats; a curve float set up with AddCurve plays like a clip's curve after its cause.</summary>
    public class Animator : Behaviour
    {
        class Curve { public string cause, name; public float delay, length; }
        List<Curve> curves = new List<Curve>();
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        Dictionary<string, float> floats = new Dictionary<string, float>();
        Dictionary<string, double> causeTimes = new Dictionary<string, double>();

        /// <summary>After the bool `cause` is set true (again, as a held bool re-enters its clip), `curveFloat` reads 1 from `delay` game-seconds later for `length` seconds, else 0.</summary>
        public void AddCurve(string cause, string curveFloat, float delay, float length) =>
            curves.Add(new Curve { cause = cause, name = curveFloat, delay = delay, length = length });

        public void SetBool(string name, bool value)
        {
            if (value) causeTimes[name] = Time.timeD;
            bools[name] = value;
        }
        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name)
        {
            var mine = curves.Where(c => c.name == name).ToList();
            if (mine.Count == 0) return floats.TryGetValue(name, out var v) ? v : 0f;
            double now = Time.timeD;
            return mine.Any(c => causeTimes.TryGetValue(c.cause, out var t) && now >= t + c.delay - 1e-6 && now < t + c.delay + c.length - 1e-6) ? 1f : 0f;
        }
        public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) { }
        public void SetIKPositionWeight(AvatarIKGoal goal, float value) { }
    }

    public class Renderer : Component
    {
        public bool enabled = true, receiveShadows = true;
        public Rendering.ShadowCastingMode shadowCastingMode = Rendering.ShadowCastingMode.On;
        Material mat;
        [NonSerialized] bool ownsMaterial;
        /// <summary>This renderer's own material: the first read copies the shared one, as in the engine.</summary>
        public Material material
        {
            get { if (!ownsMaterial) { mat = mat == null ? new Material() : Object.Instantiate(mat); ownsMaterial = true; } return mat; }
            set { mat = value; ownsMaterial = true; }
        }
    }

    public class MeshRenderer : Renderer { }
    public class TrailRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        public void SetVertexCount(int count) { }
        public void SetPosition(int index, Vector3 position) { }
        public void SetWidth(float start, float end) { }
    }

    public class ParticleSystem : Component
    {
        public Color startColor = Color.white;
        public bool isPlaying;
        public void Play() => isPlaying = true;
    }

    public class Light : Behaviour { }
    public class Canvas : Behaviour { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class AudioClip : Object
    {
        internal AudioClip() { }
    }

    public class Sprite : Object
    {
        internal Sprite() { }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On }
}

// Only so that the scripts' "using UnityEngine.SceneManagement;" resolves.
namespace UnityEngine.SceneManagement { public static class SceneManager { } }
