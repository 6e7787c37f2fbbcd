/*
 * Declares the PoolPartType enum and the PoolInfo config record, whose static GetPartType maps a
 * numeric point value onto a part type. The enum counts up from -1 for null_type, so pool is 0 and
 * path is 6, while GetPartType expects inputs 1 through 7.
 */
using UnityEngine;

public enum PoolPartType
{
    null_type = -1,
    pool,
    fishPool,
    filter,
    water,
    dressA,
    dressB,
    path
}

public class PoolInfo : BaseConfDataClass {
    public int pool_id;

    public int open_group;

    public int up_point;

    public int key_num;

    public int build_time;

    public string model_name;

    public int level;

    public string levelUp_pos;

    public string tool_id;

    public int build_itims;

    public int build_cost;

    /// <summary>
    /// Maps 1 to 7 onto pool through path in declaration order, e.g. 3 gives filter; any other
    /// input, including 0 or negatives, keeps the pool default, so null_type is never returned.
    /// </summary>
    public static PoolPartType GetPartType(int point)
    {
        PoolPartType t = PoolPartType.pool;
        switch (point)
        {
            case 1:
                t = PoolPartType.pool;
                break;
            case 2:
                t = PoolPartType.fishPool;
                break;
            case 3:
                t = PoolPartType.filter;
                break;
            case 4:
                t = PoolPartType.water;
                break;
            case 5:
                t = PoolPartType.dressA;
                break;
            case 6:
                t = PoolPartType.dressB;
                break;
            case 7:
                t = PoolPartType.path;
                break;
            default:
                break;
        }

        return t;
    }
}
