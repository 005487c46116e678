// Stand-in of the Unity engine: the frame loop, which lets game time pass in frames, calls the
// pending Starts and resumes the coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object wait;
        internal bool done;
    }

    public static class PlayerLoop
    {
        private static double s_Time;
        private static readonly List<MonoBehaviour> s_Starts = new List<MonoBehaviour>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();

        /// <summary>
        /// Lets that much game time pass, one frame at least.
        /// </summary>
        public static void Run(float seconds)
        {
            // Each frame calls only the pending Starts and the coroutines. No Update or LateUpdate
            // is sent, as Unity would send.
            int frames = Math.Max(1, (int)Math.Round(seconds / Time.deltaTime));
            for (int frame = 0; frame < frames; frame++)
            {
                s_Time += Time.deltaTime;
                foreach (MonoBehaviour behaviour in s_Starts.ToArray())
                {
                    if (behaviour.gameObject.activeInHierarchy)
                    {
                        s_Starts.Remove(behaviour);
                        behaviour.Call("Start");
                    }
                }
                foreach (Coroutine coroutine in s_Coroutines.ToArray())
                {
                    if (!coroutine.done && Ready(coroutine))
                        Resume(coroutine);
                }
            }
        }

        internal static void AddStart(MonoBehaviour behaviour)
        {
            s_Starts.Add(behaviour);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
            s_Coroutines.Add(coroutine);
            Resume(coroutine);
            return coroutine;
        }

        /// <summary>
        /// Ends the coroutines whose behaviour's object is no longer active.
        /// </summary>
        internal static void StopInactive()
        {
            foreach (Coroutine coroutine in s_Coroutines.ToArray())
            {
                if (!coroutine.owner.gameObject.activeInHierarchy)
                    End(coroutine);
            }
        }

        private static bool Ready(Coroutine coroutine)
        {
            if (coroutine.wait is double time)
                return s_Time >= time - 1e-4;
            if (coroutine.wait is Coroutine inner)
                return inner.done;
            // Anything else, including a yielded IEnumerator, resumes at the next frame. Unity
            // would run a yielded IEnumerator as a nested coroutine and wait for it to finish.
            return true;
        }

        private static void Resume(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                End(coroutine);
                return;
            }
            object current = coroutine.routine.Current;
            coroutine.wait = current is WaitForSeconds delay ? s_Time + delay.seconds : current;
        }

        private static void End(Coroutine coroutine)
        {
            coroutine.done = true;
            s_Coroutines.Remove(coroutine);
        }
    }
}
