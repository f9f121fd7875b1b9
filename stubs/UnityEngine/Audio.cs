// Stand-in for Unity's audio (AudioClip, AudioSource): no sound is made; each clip played is printed.
using System;

namespace UnityEngine
{
    public class AudioClip : Object { public float length = 1f; }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop, mute, playOnAwake;
        public float volume = 1f, pitch = 1f;
        public bool isPlaying { get; private set; }
        static void Print(AudioClip c, string how) { if (c != null) Console.WriteLine("[Audio] " + how + c.name); }
        public void Play() { if (mute) return; isPlaying = true; Print(clip, loop ? "loop " : ""); }
        /// <summary>
        /// This stub ignores the delay and plays at once, unlike Unity, which waits that long.
        /// </summary>
        public void PlayDelayed(float delay) { Play(); }
        public void PlayOneShot(AudioClip c) { PlayOneShot(c, 1f); }
        public void PlayOneShot(AudioClip c, float volumeScale) { if (!mute) Print(c, ""); }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
        public void UnPause() { if (clip != null) isPlaying = true; }
    }
}
