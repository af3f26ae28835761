// Stand-in for the Unity engine's built-in components and assets (audio, light, camera, rigidbody,
// animator, material, mesh, particles, wheel collider, collision). Not Unity's code: they hold their
// values, and a sound played leaves a trace; nothing is rendered, heard or simulated.
using System;

namespace UnityEngine
{
    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void PlayOneShot(AudioClip clip)
        {
            if (clip != null && !AudioListener.pause)
                PlayerLoop.Trace("sound: " + clip.name);
        }

        public void Play()
        {
            PlayOneShot(clip);
        }
    }

    public enum LightShadows
    {
        None,
        Soft,
    }

    public class Light : Behaviour
    {
        public LightShadows shadows = LightShadows.Soft;
    }

    public class Camera : Behaviour
    {
        public float farClipPlane = 1000;
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezeRotationZ = 64,
        FreezePosition = 14,
        FreezeRotation = 112,
        FreezeAll = 126,
    }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
        public Vector3 velocity;
    }

    public class Animator : Behaviour
    {
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Mesh : Object
    {
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class ParticleSystem : Component
    {
        public Color startColor = Color.white;
    }

    public class WheelCollider : Component
    {
        public float suspensionDistance = 0.3f;
    }

    public class Collision
    {
        public Collision(Vector3 relativeVelocity)
        {
            this.relativeVelocity = relativeVelocity;
        }

        public Vector3 relativeVelocity { get; }
    }
}
