// Stand-in for the Unity engine (UnityEngine): camera, sound, animation and particle components.
// Nothing is drawn or heard: a play is printed, so a run shows what went off.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;

        public void Play() => Debug.Log(name + " plays " + clip?.name);
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
    }

    /// <summary>Plays when its object first becomes active, unless playOnAwake is off.</summary>
    public class ParticleSystem : Component
    {
        public bool playOnAwake = true;

        public void Play() => Debug.Log(name + " plays");

        internal override void Awaken()
        {
            if (playOnAwake)
            {
                Play();
            }
        }
    }
}
