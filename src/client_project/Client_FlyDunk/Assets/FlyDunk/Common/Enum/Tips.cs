/*
 * Declares Tip, an enum with only two members: left and right.
 */
using UnityEngine;

public enum Tip
{
    left,
    right,
}
