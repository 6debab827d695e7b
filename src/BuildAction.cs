/*
 * Plays a building's appear effect. Action sets the scale to zero and tweens it back to one over
 * 0.3 seconds through ChangeValue, then parents a Resources effect prefab 3.5 units above the
 * building. PoolAction attaches a different effect without any scaling.
 */
using UnityEngine;
using DG.Tweening;

public class BuildAction : MonoBehaviour {	
	// Use this for initialization
	void Start () {
	
	}

    public void Action() {
        transform.localScale = new Vector3(0, 0, 0);
        int xx = 0;
        // The getter starts the tween at 0, and ChangeValue applies each value to all three scale
        // axes until it reaches 1.
        DOTween.To(() => xx, ChangeValue, 1, 0.3f);
        GameObject effect = ShowBuildEff("dayan");
        effect.transform.parent = transform;
        effect.transform.localPosition = new Vector3(0, 3.5f, 0); 
    }

    public void PoolAction() {
        GameObject effect = ShowBuildEff("dayan2");
        effect.transform.parent = transform;
        effect.transform.localPosition = new Vector3(0, 3.5f, 0);
    }

    void ChangeValue(float val) {
        transform.localScale = new Vector3(val, val, val);
    }

    protected GameObject ShowBuildEff(string effname) {
        string path = "modelPref/ShowEffect/" + effname;
        Object buildObj = Resources.Load<GameObject>(path);
        GameObject build = (GameObject)Instantiate(buildObj);
        // Both effects are named "dayan", whichever prefab was loaded.
        build.name = "dayan";
        return build;
    }
}
