// Stand-in for Unity's Camera, Animator, audio, renderers and the legacy particle emitter: plain components
// that keep what the game sets and answer what it asks.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public float aspect = 16f / 9;

        /// <summary>The ray from the camera through a viewport point, (0.5, 0.5) being the centre.</summary>
        public Ray ViewportPointToRay(Vector3 p)
        {
            var tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            var local = new Vector3((p.x - 0.5f) * 2 * tan * aspect, (p.y - 0.5f) * 2 * tan, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public struct AnimatorStateInfo
    {
        internal string state;
        public bool IsName(string name) => state == name;
    }

    /// <summary>Keeps parameters; each named layer rests in "GroundNormal", and Play shows a state for the frame it is called in.</summary>
    public class Animator : Behaviour
    {
        public List<string> layers = new List<string>();
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        private readonly Dictionary<int, (string state, float at)> playing = new Dictionary<int, (string, float)>();

        public bool isInitialized => gameObject.activeInHierarchy;
        public int GetLayerIndex(string layerName) => layers.IndexOf(layerName);
        public void SetFloat(string name, float value) => parameters[name] = value;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && (bool)v;
        public void Play(string stateName, int layer) => playing[layer] = (stateName, Time.time);

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new AnimatorStateInfo
        {
            state = playing.TryGetValue(layer, out var p) && p.at == Time.time ? p.state : "GroundNormal"
        };
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public float maxDistance = 500;
        public float spatialBlend;
        public bool isPlaying => false;
        public void PlayOneShot(AudioClip clip) { }
    }

    public class Renderer : Component
    {
        public bool enabled = true;

        public Bounds bounds
        {
            get
            {
                var s = transform.lossyScale;
                return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public class EllipsoidParticleEmitter : Component
    {
        public Vector3 localVelocity;
        public float maxEnergy;
    }
}
