using UnityEngine;
using LitJson;
using CyraTo;
using CyraTo.Common;

public class SdkConfig : MonoBehaviour
{
}
