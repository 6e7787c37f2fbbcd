/*
 * Config data record pairing two integers, level_num and build_num.
 */
using UnityEngine;

public class OpenLevel : BaseConfDataClass {
    public int level_num;

    public int build_num;
}
