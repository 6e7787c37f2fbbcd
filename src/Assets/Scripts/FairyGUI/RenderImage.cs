/*
 * Puts a root GameObject into the graph through GoWrapper and holds at most one model under it.
 * Each Load call destroys the previous model, instantiates the prefab from Resources, and applies
 * the stored position and rotation. Position and rotation set before any model exists are kept and
 * applied to the next model loaded.
 */
using FairyGUI;
using UnityEngine;

/// <summary>
/// 在GGraph里显示角色、摩托艇或宝箱模型,面板关闭时随之销毁
/// </summary>
public class RenderImage
{
    public GameObject _model;

    private GGraph m_holder;

    private GameObject m_root;

    private Vector3 m_pos;

    private Quaternion m_rotate = Quaternion.identity;

    public RenderImage(GGraph holder)
    {
        m_holder = holder;
        m_root = new GameObject("RenderImage");
        m_holder.SetNativeObject(new GoWrapper(m_root));
    }

    public Vector3 RenderImagePos
    {
        get { return m_pos; }
        set { SetRenderImagePos(value); }
    }

    public GameObject LoadRoleModel(string modelName)
    {
        // Adds RoleAction only when no RoleAction exists anywhere in the model.
        LoadModel("modelPref/ShowRole/" + modelName);
        //角色预制体带着RoleAction
        if (_model.GetComponentInChildren<RoleAction>() == null)
        {
            _model.AddComponent<RoleAction>();
        }
        return _model;
    }

    public GameObject LoadMotorModel(string modelName)
    {
        return LoadModel("modelPref/ShowMotor/" + modelName);
    }

    public GameObject LoadBoxModel(string modelName)
    {
        LoadModel("modelPref/ShowBox/" + modelName);
        //宝箱预制体带着动画和BoxAction
        if (_model.GetComponentInChildren<BoxAction>() == null)
        {
            _model.AddComponent<Animation>();
            _model.AddComponent<BoxAction>();
        }
        return _model;
    }

    private GameObject LoadModel(string path)
    {
        UnloadModel();
        // The path must exist under Resources, since Instantiate is given the loaded object
        // directly.
        _model = (GameObject)Object.Instantiate(Resources.Load(path), m_root.transform);
        // Names the instance after the last path segment, which drops Unity's "(Clone)" suffix.
        // For example, "modelPref/ShowMotor/boat01" becomes "boat01".
        _model.name = path.Substring(path.LastIndexOf('/') + 1);
        _model.transform.localPosition = m_pos;
        _model.transform.localRotation = m_rotate;
        return _model;
    }

    private void UnloadModel()
    {
        if (_model != null)
        {
            Object.Destroy(_model);
            _model = null;
        }
    }

    public void SetRenderImagePos(Vector3 localPos)
    {
        m_pos = localPos;
        if (_model != null)
        {
            _model.transform.localPosition = localPos;
        }
    }

    public void SetRotate(Quaternion rot)
    {
        m_rotate = rot;
        if (_model != null)
        {
            _model.transform.localRotation = rot;
        }
    }

    public void Dispose()
    {
        // Destroys the model and takes the wrapper out of the graph. m_root is then null, so a
        // second Dispose only repeats the model unload.
        UnloadModel();
        if (m_root != null)
        {
            m_holder.SetNativeObject(null);
            m_root = null;
        }
    }
}
