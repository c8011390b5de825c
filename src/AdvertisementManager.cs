using UnityEngine;

/// <summary>
/// Holds no fields and does no work each frame.
/// </summary>
public class AdvertisementManager : MonoBehaviour 
{
	// Update is called once per frame
	void Update () 
    {
	}
}
