/*
 * Plays a box model's open animation and shows a key object while it runs. Awake caches the first
 * Animation found under the box and the "key" child of "box_03", then hides the key. PlayOpen
 * shows the key and hides it again when the clip ends. StopOpen cancels that pending hide and
 * stops the clip.
 */
using UnityEngine;

public class BoxAction : MonoBehaviour {
	private Animation m_objAnimator;	
    private Transform m_key;
	// Use this for initialization
    void Awake() {
        m_objAnimator = transform.GetComponentInChildren<Animation>();
        m_key = transform.Find( "box_03" ).Find( "key" );
        m_key.gameObject.SetActive( false );
    }
    public void PlayOpen() {
        //播放钥匙动画
        m_key.gameObject.SetActive(true);
        m_objAnimator.Play("open");
        // Schedules the key to hide once the "open" clip has run its full length.
        Invoke("HideKey", m_objAnimator.GetClip("open").length);
    }
    void HideKey() {
        transform.Find("box_03").Find("key").gameObject.SetActive(false);
    }

	public void StopOpen(){
        // Cancelling first keeps a stale HideKey from firing after the box has been stopped.
        CancelInvoke("HideKey");
        m_key.gameObject.SetActive(false);
		m_objAnimator.Stop("open");
	}

    public void PlayJump() {
    }

	public void PlayDown(){
	}

    public void HidePackage(int index) {
        // For example, an index of 2 hides the child "bag_blue2".
        string name = "bag_blue" + index;
        transform.Find( "box_03" ).Find( name ).gameObject.SetActive( false );
    }
}
