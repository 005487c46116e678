// Stand-in of the Unity engine: what Unity shows, plays or opens is printed to standard output,
// since nothing here has a screen, speakers or a browser. Clips and sprites are named placeholders.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("[open] " + url);
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("[audio] play " + clip.name);
        }

        public void Stop()
        {
            isPlaying = false;
            Console.WriteLine("[audio] stop " + clip.name);
        }

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("[audio] one shot " + clip.name);
        }
    }

    public class Animator : Behaviour
    {
        public void Play(string stateName)
        {
            Console.WriteLine("[anim] " + stateName);
        }
    }
}
