/*
 * Makes a fish swim inside a pool in an endless loop of turning and moving. SetPoolType chooses
 * the rectangle of allowed x/z positions. It must run before Start, or all bounds stay 0. Start
 * places the fish at a random point at scale 0.7. Move picks a target and a heading. TurnBody
 * tweens the yaw, MoveBody then tweens the position over 2 to 4 seconds, and its completion calls
 * Move again.
 */
using UnityEngine;
using DG.Tweening;

public class FishPoolAction : MonoBehaviour {

    PoolType m_poolType;

    float m_minx;
    float m_maxx;
    float m_miny;
    float m_maxy;
    private Vector3 m_tagPos = Vector3.zero;

    public void SetPoolType(PoolType type) {
        m_poolType = type;
        switch(type) {
            case PoolType.one:
                m_minx = -4.7f;
                m_maxx = 4f;
                m_miny = -2.1f;
                m_maxy = 2.1f;
                break;
            case PoolType.two:
                m_minx = -5.0f;
                m_maxx = 5;
                m_miny = -1.0f;
                m_maxy = 3f;
                break;
            case PoolType.three:
                m_minx = -4.23f;
                m_maxx = 5;
                m_miny = -1.6f;
                m_maxy = 2.8f;
                break;
        }
    }

    void Start () {
        // Pool three sits lower, so Start draws its position a second time with y = -0.7 instead
        // of -0.5.
        transform.localPosition = new Vector3(Random.Range(m_minx, m_maxx), -0.5f, Random.Range(m_miny, m_maxy));
        transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        if(m_poolType == PoolType.three) {
            transform.localPosition = new Vector3(Random.Range(m_minx, m_maxx), -0.7f, Random.Range(m_miny, m_maxy));
        }
        Move();
    }

    private void Move() {
        float y = -0.5f;
        if(m_poolType == PoolType.three) {
            y = -0.7f;
        }
        m_tagPos = new Vector3(Random.Range(m_minx, m_maxx), y, Random.Range(m_miny, m_maxy));
        Vector3 pos = transform.localPosition;
        // z and x are measured from the target to the fish, and the heading is taken from
        // atan(z/x) with a quadrant correction. For example, a fish at (0,0) and a target at
        // (-1,-1) give z = 1 and x = 1, so 45 degrees. A target at (1,-1) gives atan(-1) = -45,
        // and because z > 0 and x < 0 the result becomes -225.
        float z = pos.z - m_tagPos.z;
        float x = pos.x - m_tagPos.x;
        float tan = z / x;
        tan = Mathf.Atan(tan) * Mathf.Rad2Deg;
        if(z > 0) {
            if(x < 0) {
                tan = -180 + tan;
            }
        }
        else {
            if(x < 0) {
                tan = 180 - tan;
            }
        }
        TurnBody(tan);
    }

    void TurnBody(float angle) {
        Vector3 rot = transform.localRotation.eulerAngles;
        // The duration is the raw angle gap divided by a random speed of 30 to 179 degrees per
        // second. For example, a gap of 90 at a speed of 45 gives 2 seconds.
        float time = Mathf.Abs(angle - rot.y) / Random.Range(30, 180);
        // The getter returns the captured starting yaw, so the tween runs from that value to the
        // new angle.
        Tween t = DOTween.To(() => rot.y, ChangeTurn, angle, time);
        t.OnComplete(MoveBody);
    }

    private void ChangeTurn(float val) {
        transform.localRotation = Quaternion.Euler(new Vector3(0, val, 0));
    }

    private void MoveBody() {
        Vector3 pos = transform.localPosition;
        Tween t = DOTween.To(() => pos, ChangeMove, m_tagPos, Random.Range(2f, 4f));
        t.OnComplete(Move);
    }

    void ChangeMove(Vector3 pos) {
        transform.localPosition = pos;
    }
}
