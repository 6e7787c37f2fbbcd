/*
 * Config data record with an integer id and two string fields, prompt_id and prompt_num.
 */
using UnityEngine;

public class adv_gift : BaseConfDataClass
{
    public int id;

    public string prompt_id;

    public string prompt_num;

}
