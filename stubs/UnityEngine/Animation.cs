// Stands in for Unity's Animation, AnimationClip and Animator: which clips play, and the Animator's parameters.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        /// <summary>
        /// A settable field here; Unity's AnimationClip.length is read-only.
        /// </summary>
        public float length;
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
        Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        HashSet<string> playing = new HashSet<string>();

        public void AddClip(AnimationClip clip, string newName)
        {
            clips = new Dictionary<string, AnimationClip>(clips) { [newName] = clip };
            if (this.clip == null) this.clip = clip;
        }

        public AnimationClip GetClip(string name) { AnimationClip c; return clips.TryGetValue(name, out c) ? c : null; }

        // Plays the named clip alone (Unity's default StopSameLayer); false when there is no such clip.
        public bool Play(string animation)
        {
            if (GetClip(animation ?? "") == null && (clip == null || clip.name != animation)) return false;
            playing = new HashSet<string> { animation };
            return true;
        }

        public void Stop(string name)
        {
            playing = new HashSet<string>(playing);
            playing.Remove(name);
        }

        public bool IsPlaying(string name) { return playing.Contains(name); }
        public bool isPlaying { get { return playing.Count > 0; } }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();

        T Get<T>(string name) { object v; return parameters.TryGetValue(name, out v) && v is T ? (T)v : default(T); }
        /// <summary>
        /// Any name is stored and read back here; Unity's Animator only knows parameters its
        /// controller defines and warns on others.
        /// </summary>
        void Set(string name, object value) { parameters = new Dictionary<string, object>(parameters) { [name] = value }; }

        public bool GetBool(string name) { return Get<bool>(name); }
        public void SetBool(string name, bool value) { Set(name, value); }
        public int GetInteger(string name) { return Get<int>(name); }
        public void SetInteger(string name, int value) { Set(name, value); }
    }
}
