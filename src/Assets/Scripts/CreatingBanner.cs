/*
 * Stores one BannerType value set in the Inspector and has no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreatingBanner : MonoBehaviour
{
	public BannerType AdBannerType;
}
