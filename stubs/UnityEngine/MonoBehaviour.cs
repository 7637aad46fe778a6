// Stand-in for the Unity engine: Behaviour, MonoBehaviour (coroutines, Invoke) and the yield instructions.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool _en = true;
        public bool enabled
        {
            get => _en;
            set
            {
                if (_en == value) return;
                _en = value;
                if (this is MonoBehaviour b && b._awake) { if (value) Engine.Wake(b); else Engine.Sleep(b, false); }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool _awake, _started, _on; // Awake done, Start done, OnEnable in effect

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);
        public void StopCoroutine(IEnumerator routine) => Engine.StopRoutines(this, c => c.root == routine);
        public void StopCoroutine(Coroutine routine) => Engine.StopRoutines(this, c => c == routine);
        public void StopAllCoroutines() => Engine.StopRoutines(this, c => true);

        public void Invoke(string methodName, float time) => Engine.invokes.Add(new Engine.Call { owner = this, name = methodName, due = Engine.time + time });
        public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.owner == (object)this && i.name == methodName);
        public bool IsInvoking(string methodName) => Engine.invokes.Exists(i => i.owner == (object)this && i.name == methodName);

        public static void print(object message) => Debug.Log(message);
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal double until;
        internal int frame;
        internal bool done;
        internal Coroutine() { }
    }
}
