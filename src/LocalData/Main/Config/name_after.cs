/*
 * Config data record, derived from BaseConfDataClass, carrying one string field named after.
 */
using UnityEngine;

public class name_after : BaseConfDataClass
{

    public string after;
}
