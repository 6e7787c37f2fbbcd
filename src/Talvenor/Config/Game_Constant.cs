/*
 * Config data record: integer functionid, parameter_type and parameter, plus string functionname
 * and desc.
 */
using UnityEngine;

public class Game_Constant : BaseConfDataClass
{

    public int functionid;

    public string functionname;

    public string desc;

    public int parameter_type;

    public int parameter;

}
