// Stand-in for the Unity engine: built-in components and assets as plain state holders (Camera, Animator, audio, renderers, colliders, UI.Image).
using System;
using System.Collections.Generic;
namespace UnityEngine
{
    public class ScriptableObject : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class AudioClip : Object { }

    public class Sprite : Object
    {
        Texture2D tex;
        public Texture2D texture => tex ??= new Texture2D { name = name };
    }

    public class Material : Object
    {
        public Texture mainTexture { get; set; }
    }

    // Screen, world and viewport points are taken as the same space.
    public class Camera : Behaviour
    {
        public static Camera main => Engine.MainCamera();
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
        public Vector3 WorldToScreenPoint(Vector3 position) => position;
        public Vector3 ViewportToWorldPoint(Vector3 position) => position;
    }

    public struct AnimatorClipInfo { }

    public class Animator : Behaviour
    {
        internal string state;
        public float speed { get; set; } = 1;
        // Stand-in only: the clips' animation events (scene data the project does not hold), set by the scene table.
        // Playing a state sends each of its methods to this object after its time, as Unity's animation events do.
        public readonly List<(string state, float time, string method)> events = new List<(string, float, string)>();
        public void Play(string stateName)
        {
            state = stateName;
            foreach (var e in events)
                if (e.state == stateName)
                    Engine.Later(e.time / Math.Max(speed, 0.01f), () => { if (this && enabled && state == e.state) gameObject.SendMessage(e.method, SendMessageOptions.DontRequireReceiver); });
        }
        // A playing (enabled) animator's layer holds its state's one clip.
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) => new AnimatorClipInfo[enabled ? 1 : 0];
    }

    public class AudioSource : Behaviour
    {
        bool playing;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying => playing;
        public void Play() => playing = true;
        public void Stop() => playing = false;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
    }

    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
    }

    public class Renderer : Component
    {
        Material mat;
        public Material material { get => mat ??= new Material { name = name }; set => mat = value; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class ParticleSystem : Component
    {
        public struct Particle { }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour { }
}
