using UnityEngine;

/// <summary>
/// Calls out of the game to the Android store.
/// </summary>
public class U3dCallAndroid
{
	public static void OpenDownload(string package)
	{
		Application.OpenURL("market://details?id=" + package);
	}

	public static void rateGame()
	{
		OpenDownload(Application.bundleIdentifier);
	}
}
