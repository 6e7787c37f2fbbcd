/*
 * Reads one placed level object's id, parent id and transform from a DataStream, then applies that
 * transform to the object's own GameObject.
 */
using UnityEngine;

//关卡对象的数据: 编号, 父对象编号, 在关卡里的位置、旋转、缩放
public class MSObjectDataModel
{
    public int instanceID;
    public int parent;
    public Vector3 position;
    public Vector3 rotation;
    public Vector3 scale;
}

/// <summary>
/// 关卡编辑器放置的对象(障碍物、道具、鱼)的基类
/// 关卡文件里每个对象: 类型(预制体目录), 预制体名, 然后是 Deserialize 读取的数据
/// </summary>
public class MSBaseObject : MonoBehaviour
{
    public string itemtype;
    public string itemid;
    //父对象的编号(不在本关卡里则挂在关卡根对象下)
    public int parent;
    public MSObjectDataModel myData;

    public void Deserialize(DataStream ds)
    {
        myData = new MSObjectDataModel();
        // The field order must match the file: two ints then nine floats, 44 bytes per object.
        myData.instanceID = ds.ReadSInt32();
        myData.parent = ds.ReadSInt32();
        // C# evaluates arguments left to right, so the three reads fill x, y and z in that order.
        myData.position = new Vector3(ds.ReadFloat(), ds.ReadFloat(), ds.ReadFloat());
        myData.rotation = new Vector3(ds.ReadFloat(), ds.ReadFloat(), ds.ReadFloat());
        myData.scale = new Vector3(ds.ReadFloat(), ds.ReadFloat(), ds.ReadFloat());
        parent = myData.parent;
    }

    //放到关卡里的位置: 关卡根对象此时在原点, 之后挂到父对象下时保持世界坐标
    //levelZ 是关卡块所在的距离, 关卡块自己的位置由 GamingMannger 设置
    public void init(float levelZ)
    {
        transform.position = myData.position;
        // rotation holds Euler angles in degrees.
        transform.rotation = Quaternion.Euler(myData.rotation);
        transform.localScale = myData.scale;
    }
}
