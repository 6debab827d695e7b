// Stand-in for the two NGUI types the scripts name: NGUIDebug's on-screen log (written to the
// engine's log here) and the UIPlayTween component, which the debug scene only holds a field of.
using UnityEngine;

public class NGUIDebug : MonoBehaviour
{
    public static void Log(params object[] objs) { Debug.Log(string.Join(", ", objs)); }
}

public class UIPlayTween : MonoBehaviour { }
