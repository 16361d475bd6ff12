// Stand-in of the Unity engine: coroutine handles and the yield instructions the scripts wait on.
using System.Collections;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object waitingFor;
        internal double resumeAt;
        internal int stepFrame;
        internal bool done, stopped;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; private set; }
        /// <summary>
        /// Progress jumps straight from 0 to 1 here, while Unity reports values in between.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        internal void Complete() { isDone = true; }
    }
}
