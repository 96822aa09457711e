/*
 * Declares Start, OnBannerClicked and OnBannerLoaded handlers, all with empty bodies.
 */
using UnityEngine;

public class iAd : MonoBehaviour
{
	void Start ()
	{
	}

	void OnBannerClicked ()
	{
	}

	void OnBannerLoaded ()
	{
	}
}
