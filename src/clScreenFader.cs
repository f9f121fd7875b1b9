/*
 * Full-screen fade. Callers call mFade every frame with the same arguments until it returns false:
 * the first call creates the fading object (a full-screen GUITexture at the given depth) when it is
 * missing and starts the fade; each call steps the alpha from the first to the second value over
 * the duration. When the fade ends, a clearing fade (last argument true) removes the fading object,
 * while a fade to black leaves it on screen for the next fade.
 */
using UnityEngine;

public class clScreenFader
{
	private static GameObject pObject;
	private static GUITexture pTexture;
	private static bool pRunning;
	private static float pTime;

	public static bool mFade(int aDepth, Color aColor, float aFrom, float aTo, float aSeconds, bool aDestroyOnEnd)
	{
		if (pObject == null)
		{
			pObject = new GameObject("ScreenFader");
			pObject.transform.position = new Vector3(0.5f, 0.5f, aDepth);
			pTexture = pObject.AddComponent<GUITexture>();
			pTexture.texture = Texture2D.whiteTexture;
			pTexture.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
		}

		if (!pRunning)
		{
			pRunning = true;
			pTime = 0f;
		}
		else
		{
			pTime += Time.deltaTime;
		}

		float lStep = aSeconds > 0f ? Mathf.Clamp01(pTime / aSeconds) : 1f;
		pTexture.color = new Color(aColor.r, aColor.g, aColor.b, Mathf.Lerp(aFrom, aTo, lStep));

		if (lStep < 1f) return true;

		pRunning = false;
		if (aDestroyOnEnd)
		{
			Object.Destroy(pObject);
			pObject = null;
		}
		return false;
	}
}
