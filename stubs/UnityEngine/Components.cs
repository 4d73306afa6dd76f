// Stand-in for the Unity engine: sound, animation, the camera and the physics queries that the
// scripts call. There is no renderer, mixer or physics engine: sounds are recorded in Host.Played,
// an Animator only keeps its parameters, and colliders are spheres of half a unit.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Host.Played.Add(new KeyValuePair<AudioSource, AudioClip>(this, clip));
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            Host.Played.Add(new KeyValuePair<AudioSource, AudioClip>(this, oneShot));
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void UnPause()
        {
            isPlaying = true;
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public bool GetBool(string name)
        {
            return parameters.TryGetValue(name, out object v) && v is bool b && b;
        }

        /// <summary>Kept as a bool that stays set: there is no state machine to use it up.</summary>
        public void SetTrigger(string name)
        {
            SetBool(name, true);
        }

        public void SetFloat(string name, float value)
        {
            parameters[name] = value;
        }

        public float GetFloat(string name)
        {
            return parameters.TryGetValue(name, out object v) && v is float f ? f : 0f;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Host.objects)
                {
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled && go.activeInHierarchy && go.CompareTag("MainCamera"))
                        return c;
                }
                return null;
            }
        }
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        internal Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; private set; }
    }

    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
    }

    public static class Physics
    {
        const float radius = 0.5f;

        /// <summary>The nearest active collider that the ray meets within maxDistance; one that holds the
        /// origin is not met.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 dir = Vector3.Normalize(direction);
            float nearest = maxDistance;
            foreach (GameObject go in Host.objects)
            {
                if (!go.activeInHierarchy || go.GetComponent<Collider>() == null)
                    continue;
                Vector3 toCenter = go.transform.position - origin;
                float along = Vector3.Dot(toCenter, dir);
                float centerSquared = Vector3.Dot(toCenter, toCenter);
                float offSquared = centerSquared - along * along;
                if (centerSquared <= radius * radius || along < 0 || offSquared > radius * radius)
                    continue;
                float distance = along - (float)System.Math.Sqrt(radius * radius - offSquared);
                if (distance <= nearest)
                {
                    nearest = distance;
                    hitInfo.transform = go.transform;
                }
            }
            return hitInfo.transform != null;
        }
    }
}
