using UnityEngine;

/// <summary>
/// Simplest scene reload / level reload
/// </summary>
[AddComponentMenu("2D Toolkit/Demo/tk2dDemoReloadController")]
public class tk2dDemoReloadController : MonoBehaviour
{
	void Reload()
	{
		// Reloads the current scene by index. Scene state resets, but static fields keep their
		// values.
		Application.LoadLevel(Application.loadedLevel);
	}
}
