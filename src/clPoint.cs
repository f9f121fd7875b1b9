/*
 * A pop-up score marker that grows from nothing to full size, holds, shrinks back and destroys
 * itself. Start sets each phase to 0.25 seconds, with a 1.5-second hold for cPOINT_E, and tints
 * the sprite with a random entry of cCOLOR. Update advances the phase in pPrgCtrl on unpaused time
 * only.
 */
using UnityEngine;

public class clPoint : clMonoBase {

public enum enPrgCtrl { Null, FadeIn, Idle, FadeOut }

public enum enColorMode { Null, Random, Sequencial }

//--------------------------------------------------------------------------------------------------------------
public struct stDuration {
public float pEnter;
public float pIdle;
public float pExit;}
//--------------------------------------------------------------------------------------------------------------
public static Color[] cCOLOR = new Color[] 
{ 
new Color(1f, 1f, 0f, 1f), 
new Color(0f, 1f, 0f, 1f),
new Color(0f, 1f, 1f, 1f),
new Color(1f, 0.25f, 1f, 1f)
};
//--------------------------------------------------------------------------------------------------------------
enPrgCtrl pPrgCtrl;
float pTime;
float pStep;

enColorMode pColorMode;
int pColorIndex;

Vector3 pPos;

stDuration pDuration;

public SpriteRenderer pRenderer;
//--------------------------------------------------------------------------------------------------------------

public override void mDefaults(int aType, int aID, float aAngle, float aSpeed) {
	
	// Zero scale hides the marker until the fade-in grows it.
	pTransform.localScale = new Vector3(0f, 0f, 0f);
	pType = aType;
	pID = aID;
}

// Use this for initialization
void Start () {

	//Duration
	pTransform.localScale = new Vector3(0f, 0f, 0f);
	pDuration.pEnter = 0.25f;
	pDuration.pIdle = 0.25f;
	pDuration.pExit = 0.25f;

	//Color
	pColorMode = enColorMode.Random;
	pColorIndex = Random.Range(0, cCOLOR.Length);
	pRenderer.material.color = cCOLOR[pColorIndex];

	// pID is set by mDefaults, so mDefaults must run before Start for the longer hold to apply.
	if (pID == clPointDefs.cPOINT_E) pDuration.pIdle = 1.5f;

	pPrgCtrl = enPrgCtrl.FadeIn;
	pEnabled = true;
}

// Update is called once per frame
void Update () {

	if (pEnabled && !clGameData.pPaused) {
		pDeltaTime = Time.deltaTime;

		switch (pPrgCtrl) {
		case enPrgCtrl.FadeIn:
			pTime += pDeltaTime;
			pStep = pTime / pDuration.pEnter;

			// SmoothStep clamps its step to 0..1, so once pTime reaches 0.25 the value is exactly
			// 1 and the equality check fires. With 0.1 s frames the step goes 0.4, 0.8, 1.2, so
			// the third frame ends the fade-in.
			float _value = Mathf.SmoothStep(0f, 1f, pStep);
			pTransform.localScale = new Vector3(_value, _value, _value);
			if (_value == 1f) {
				pTime = 0f;
				pPrgCtrl = enPrgCtrl.Idle;
			}
			break;
		case enPrgCtrl.Idle:
			pTime += pDeltaTime;
			// The check is strictly greater, so the hold lasts slightly over pIdle.
			if(pTime > pDuration.pIdle) {
				pTime = 0f;
				pPrgCtrl = enPrgCtrl.FadeOut;
			}
			break;
		case enPrgCtrl.FadeOut:
			pTime += pDeltaTime;
			pStep = pTime / pDuration.pExit;
			float _val = Mathf.SmoothStep(1f, 0f, pStep);
			pTransform.localScale = new Vector3(_val, _val, _val);
			// The same clamping makes the value exactly 0 once pTime passes pExit; the marker is
			// then destroyed, not deactivated.
			if (_val == 0f) Destroy(gameObject);
			break;
		}
	}
}
} //END
