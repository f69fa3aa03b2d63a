// Stand-in for the engine's player loop: what Unity does when a scene is loaded and plays. It is not a
// Unity class; the example program and the tests drive it in place of the engine.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Runs the scene's frames: each frame sends Awake to the scripts of active objects that have not
    /// had it, then Start to those that have not had it, then moves the clock on by one frame and steps
    /// the coroutines whose wait is over.
    /// </summary>
    public static class FrameLoop
    {
        /// <summary>
        /// The seconds of the clock that one frame lasts.
        /// </summary>
        private const float frameSeconds = 1f / 60f;

        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static int frameCount;

        /// <summary>
        /// One frame. Each also lets a millisecond of real time pass, so that work that a coroutine waits
        /// on outside the loop, such as a download, gets time to end.
        /// </summary>
        public static void Step()
        {
            List<MonoBehaviour> behaviours = GameObject.sceneObjects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.awoken))
            {
                behaviour.awoken = true;
                behaviour.Call("Awake");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started && b.enabled))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }

            Time.time = ++frameCount * frameSeconds;
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (Time.time >= coroutine.resumeAt) Advance(coroutine);
            }
            Thread.Sleep(1);
        }

        /// <summary>
        /// Frames until no coroutine is left, or until the clock has moved on by maxSeconds; at least one.
        /// </summary>
        public static void Run(float maxSeconds)
        {
            float end = Time.time + maxSeconds;
            do Step();
            while (coroutines.Count > 0 && Time.time < end);
        }

        /// <summary>
        /// Unloads the scene: its objects, its coroutines, its clock and the name of the scene loaded.
        /// </summary>
        public static void Clear()
        {
            GameObject.sceneObjects.Clear();
            coroutines.Clear();
            frameCount = 0;
            Time.time = 0f;
            SceneManager.LoadScene(null);
        }

        internal static Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            Advance(coroutine);
            return coroutine;
        }

        /// <summary>
        /// Runs the coroutine up to its next yield: null goes on next frame, WaitForSeconds after that
        /// many seconds. A coroutine that has ended leaves the loop.
        /// </summary>
        static void Advance(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                coroutines.Remove(coroutine);
                return;
            }
            WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
            coroutine.resumeAt = Time.time + (wait == null ? 0f : wait.seconds);
            if (!coroutines.Contains(coroutine)) coroutines.Add(coroutine);
        }
    }
}
