// Stands in for Unity's AudioSource and AudioClip: what plays, at what volume and pitch, and the one-shots played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        // Each PlayOneShot, in order, for a run to read.
        public List<(AudioClip clip, float volumeScale)> oneShots = new List<(AudioClip, float)>();
        bool playing;
        float startedAt;

        // Playing until Stop, or until a non-looping clip of known length has run out.
        public bool isPlaying
        {
            get { return playing && (loop || clip == null || clip.length <= 0 || time < clip.length); }
        }

        public float time { get { return playing ? (Time.time - startedAt) * pitch : 0f; } }

        public void Play() { playing = true; startedAt = Time.time; }
        public void Stop() { playing = false; }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
            oneShots = new List<(AudioClip, float)>(oneShots) { (clip, volumeScale) };
        }
    }
}
