using FairyGUI;
using UnityEngine;

/// <summary>
/// Shows one 3D model (a chest, role or boat from its prefab) in a GGraph: the model sits under a
/// root placed in front of the render camera. Loading another model replaces the last one.
/// </summary>
public class RenderImage
{
    private readonly GameObject m_root;

    public GameObject _model;

    public RenderImage(GGraph holder)
    {
        m_root = new GameObject("RenderImage");
        holder.SetNativeObject(new GoWrapper(m_root));
    }

    public GameObject LoadBoxModel(string name)
    {
        return LoadModel("modelPref/Box/" + name);
    }

    public GameObject LoadRoleModel(string name)
    {
        return LoadModel("modelPref/Role/" + name);
    }

    public GameObject LoadMotorModel(string name)
    {
        return LoadModel("modelPref/Motor/" + name);
    }

    private GameObject LoadModel(string path)
    {
        if (_model != null)
        {
            Object.Destroy(_model);
        }
        Object prefab = Resources.Load<GameObject>(path);
        _model = prefab == null ? null : (GameObject)Object.Instantiate(prefab, m_root.transform);
        if (_model == null)
        {
            Debug.LogError("RenderImage: no model at " + path);
        }
        return _model;
    }

    public Vector3 RenderImagePos
    {
        get { return m_root.transform.localPosition; }
        set { m_root.transform.localPosition = value; }
    }

    public void SetRenderImagePos(Vector3 pos)
    {
        RenderImagePos = pos;
    }

    public void SetRotate(Quaternion rotation)
    {
        m_root.transform.localRotation = rotation;
    }

    public void Dispose()
    {
        Object.Destroy(m_root);
    }
}
