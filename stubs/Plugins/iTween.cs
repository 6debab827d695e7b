// Stand-in for iTween: ScaleTo scales a GameObject to the "scale" key's value over "time" seconds
// with the "easeType" easing, on the engine's frames.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// ScaleTo adds a component that lerps scale each Update; with no easeType it eases linearly, where
/// iTween defaults to easeOutExpo.
/// </summary>
public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeInOutExpo,
    }

    private Vector3 m_from;
    private Vector3 m_to;
    private float m_time;
    private float m_elapsed;
    private EaseType m_ease;

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.m_from = target.transform.localScale;
        tween.m_to = (Vector3)args["scale"];
        tween.m_time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        tween.m_ease = args.ContainsKey("easeType") ? (EaseType)Enum.Parse(typeof(EaseType), args["easeType"].ToString()) : EaseType.linear;
    }

    private void Update()
    {
        m_elapsed += Time.deltaTime;
        float t = m_time <= 0 ? 1 : Mathf.Clamp01(m_elapsed / m_time);
        transform.localScale = Vector3.Lerp(m_from, m_to, Eased(t));
        if (t >= 1) Destroy(this);
    }

    private float Eased(float t)
    {
        if (m_ease == EaseType.linear || t <= 0 || t >= 1) return t;
        return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : (2 - (float)Math.Pow(2, -20 * t + 10)) / 2;
    }
}
