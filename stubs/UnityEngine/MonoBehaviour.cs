// Stand-in for the Unity engine: MonoBehaviour with Invoke, InvokeRepeating, CancelInvoke and
// coroutines. Methods named in strings are found by reflection on the script's own class chain,
// private ones too; an unknown name is logged, as Unity does, and nothing is thrown.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken;
        internal bool m_started;

        public void Invoke(string methodName, float time)
        {
            MethodInfo m = EngineLoop.FindMethod(GetType(), methodName, 0, false);
            if (m == null) { LogMissing(methodName); return; }
            EngineLoop.AddInvoke(this, m, time, -1);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            MethodInfo m = EngineLoop.FindMethod(GetType(), methodName, 0, false);
            if (m == null) { LogMissing(methodName); return; }
            EngineLoop.AddInvoke(this, m, time, repeatRate);
        }

        public void CancelInvoke(string methodName) { EngineLoop.CancelInvokes(this, methodName); }
        public void CancelInvoke() { EngineLoop.CancelInvokes(this, null); }

        public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartRoutine(this, routine); }

        public Coroutine StartCoroutine(string methodName) { return StartNamed(methodName, null, 0); }

        public Coroutine StartCoroutine(string methodName, object value) { return StartNamed(methodName, value, 1); }

        private Coroutine StartNamed(string methodName, object value, int argCount)
        {
            MethodInfo m = EngineLoop.FindMethod(GetType(), methodName, argCount, true);
            if (m == null) { LogMissing(methodName); return null; }
            object[] args = argCount == 0 ? null : new[] { EngineLoop.ConvertArg(value, m.GetParameters()[0].ParameterType) };
            return EngineLoop.StartRoutine(this, (IEnumerator)m.Invoke(this, args));
        }

        private void LogMissing(string methodName)
        {
            Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_seconds;
        public WaitForSeconds(float seconds) { m_seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_owner;
        internal readonly IEnumerator m_routine;
        internal double m_resumeAt;
        internal Coroutine m_waitingFor;
        internal bool m_done;
        internal int m_stepFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_owner = owner;
            m_routine = routine;
        }
    }
}
