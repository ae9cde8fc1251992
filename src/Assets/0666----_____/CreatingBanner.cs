using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class CreatingBanner : MonoBehaviour
{
	public BannerType AdBannerType;
}
