/*
 * Marks a teach item object with the TeachType set in its public field.
 */
using UnityEngine;

public class GamingTeachItem : MSBaseObject
{
    public TeachType type;
    void Awake()
    {
    }
}
