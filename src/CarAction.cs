/*
 * Drives a scenery car back and forth forever between two local points chosen by the GameObject's
 * name. Each leg takes a random 8 to 16 seconds at linear speed. The car faces 8 degrees when
 * heading right and -172 degrees when heading left, and Move chains itself through OnComplete.
 */
using UnityEngine;
using DG.Tweening;

public class CarAction : MonoBehaviour {
    float m_time;
    Vector3 m_leftPos = Vector3.zero;
    Vector3 m_rightPos = Vector3.zero;
    bool m_isRight = true;
	// Use this for initialization
	void Start () {
        // A name other than car1, car2 or car3 leaves both points at zero.
        switch (gameObject.name) {
            case "car1":
                m_leftPos = new Vector3(27.5f, 0, -20.3f);
                m_rightPos = new Vector3(-19.51f, 0, -11.37f);
                break;
            case "car2":
                m_leftPos = new Vector3(27.0f, 0, -22.8f);
                m_rightPos = new Vector3(-20.11f, 0, -13.88f);
                break;
            case "car3":                
                m_leftPos = new Vector3(26.8f, 0, -25.8f);
                m_rightPos = new Vector3(-20.21f, 0, -16.8f);
                break;
        }
        Move();
	}

    private void Move() {
        m_time = Random.Range(8f, 16f);
        Tween t;
        // m_isRight starts true, so the first leg heads to the right point.
        if(m_isRight) {
            transform.localRotation = Quaternion.Euler(new Vector3(0, 8f, 0));
            t = DOTween.To(() => transform.localPosition, ChangePos, m_rightPos, m_time);
        }else {
            transform.localRotation = Quaternion.Euler(new Vector3(0, -172f, 0));
            t = DOTween.To(() => transform.localPosition, ChangePos, m_leftPos, m_time);
        }
        // The direction flips before the tween ends, so the next Move call takes the opposite leg.
        m_isRight = !m_isRight;
        t.OnComplete(Move);
        t.SetEase(Ease.Linear);
    }

    private void ChangePos(Vector3 pos) {
        transform.localPosition = pos;
    }
}
