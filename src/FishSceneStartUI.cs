/*
 * On scene start, opens FishMainPanel and NewPoolPanel at order 0. If the PoolSceneManager on
 * "GameCamera" reports a positive m_plusTime, closing the pool panel opens PlusTimePanel. That
 * panel shows the same m_plusTime, and closing it runs FishMainPanel.TimeAni.
 */
using UnityEngine;

public class FishSceneStartUI : MonoBehaviour {
	// Use this for initialization
    void Start() {
        BasePanelManager.CreatePanel<FishMainPanel>( "FishMainPanel", 0 );

        NewPoolPanel pool = BasePanelManager.CreatePanel<NewPoolPanel>("NewPoolPanel", 0);
        pool.SetAni(AniType.two);
        if (GameObject.Find("GameCamera").GetComponent<PoolSceneManager>().m_plusTime > 0) {
            pool.SetCloseCallBack(new SystemTools.VoidCallBack(TimeAniPanel));
        }
    }
    private void TimeAniPanel()
    {
        PlusTimePanel plus = BasePanelManager.CreatePanel<PlusTimePanel>("PlusTimePanel", 0);
        // Looks the main panel up by its object name "FishMainPanel", which the earlier
        // CreatePanel call is expected to have produced.
        FishMainPanel fishMain = GameObject.Find("FishMainPanel").GetComponent<FishMainPanel>();
        plus.SetCloseCallBack(new SystemTools.VoidCallBack(fishMain.TimeAni));
        plus.SetNum(GameObject.Find("GameCamera").GetComponent<PoolSceneManager>().m_plusTime);
    }

    private void LoadModel() {

        // Loads the House prefab, names it "House", adds a HouseOne component and places it at a
        // fixed local position.
        string path = "modelPref/House/House";
        Object buildObj = Resources.Load<GameObject>(path);
        GameObject build = (GameObject)Instantiate(buildObj);
        build.name = "House";
        build.AddComponent<HouseOne>();
        build.transform.localPosition = new Vector3(-94.54f, 0, 4.51f);
    }
}
