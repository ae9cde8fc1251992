/*
 * Declares UnlcokItemType: three LockPlayer values and LockCamera, numbered 0 to 3 by default.
 */
using UnityEngine;

public enum UnlcokItemType
{
    LockPlayer3,
    LockPlayer4,
    LockPlayer5,
    LockCamera
}
