/*
 * Empty MonoBehaviour; adding it to a GameObject adds no fields or behavior.
 */
using UnityEngine;
using CyraTo;
using CyraTo.Common;

public class SdkConfig : MonoBehaviour
{
}
