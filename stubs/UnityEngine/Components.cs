// Part of the engine stand-in for Unity (see README): animation, sound, particles, sprites, cameras
// and materials. There is no renderer and no sound device: these only keep what they are told.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out float value) ? value : 0f;

        /// <summary>A trigger is a bool parameter that is set until a transition uses it.</summary>
        public void SetTrigger(string name) => bools[name] = true;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void PlayOneShot(AudioClip clip, float volumeScale) => isPlaying = true;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Play(bool withChildren) => isPlaying = true;
    }

    public class SpriteRenderer : Component
    {
        public bool flipX;
    }

    public class Camera : Behaviour { }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }

    /// <summary>There are no shader assets: Find finds what the host declared.</summary>
    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> declared = new Dictionary<string, Shader>();

        public static Shader Find(string name) => declared.TryGetValue(name, out Shader shader) ? shader : null;

        public static void Declare(string name) => declared[name] = new Shader { name = name };

        internal static void Reset() => declared.Clear();
    }

    public class Material : Object
    {
        public Shader shader;
        public Material(Shader shader) => this.shader = shader;
    }
}
