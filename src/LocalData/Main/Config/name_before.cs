/*
 * Config data record, derived from BaseConfDataClass, carrying one string field named before.
 */
using UnityEngine;

public class name_before : BaseConfDataClass
{

    public string before;

}
