/*
 * Init is an empty static method, so calling it does nothing.
 */
using UnityEngine;

public class YFirebase
{
    public static void Init()
    {
    }
}
