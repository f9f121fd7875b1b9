/*
 * Drives the tunnel backdrop on every unpaused frame. It scrolls the texture, eases the material
 * color toward a palette entry and cross-fades between two loaded materials. mChangeColor and
 * mChangeMaterial only start a transition by setting flags in pColor or pMaterial. Update then
 * advances scroll, color and material in that order, using one shared pDeltaTime. mReset jumps
 * straight back to the first palette color and cancels any color transition.
 */
using UnityEngine;

public class clWormhole : MonoBehaviour {

	//properties
	public Renderer 			pRenderer;
	
	/// <summary>
	/// Progress of a color transition: pChange starts it, pIndex is the target palette entry, and
	/// pTime adds up seconds so that pStep = pTime / cCOLOR_SWAP_DURATION.
	/// </summary>
	public struct stColor {
			public bool pChange;
		public int pIndex;
		public float pStep;
		public float pTime;
	}
	
	/// <summary>
	/// Progress of a material cross-fade: pCtrl is the phase (0 fade out, 1 swap, 2 fade in) and
	/// pIndex picks the cMATERIAL_WORMHOLE name that is currently loaded.
	/// </summary>
	public struct stMaterial {
		public bool pChange;
		public int pCtrl;
		public int pIndex;
		public float pStep;
		public float pTime;
	}
		
	//constants
	const float cMOVE_SPEED 			= 5.0f;
	const float cCOLOR_SWAP_DURATION 	= 10.0f;
	const float cMATERIAL_SWAP_DURATION = 0.25f; //seconds
	
	public const float cWORMHOLE_END_LOCATION_Z 	= 150.0f;
	public const float cWORMHOLE_START_LOCATION_Z 	= 0.0f;

	//states	
	private readonly string[] cMATERIAL_WORMHOLE 		= {"A", "B"};
	
	/// <summary>
	/// Every color pick and index range comes from this array's Length. The first entry uses the
	/// three-argument constructor, which sets alpha to 1 like the others.
	/// </summary>
	static Color[] cWORMHOLE_COLOR 	= { new Color(  0.3529f, 0.545f, 1.0f ),
										new Color(  1.0f,  0.8313f, 0.1176f,        1.0f ),	
										new Color(  1.0f,  0.3764f, 0.8549f,        1.0f ),
										new Color(  0.5137f,  0.9411f, 0.6745f,        1.0f )
  									  };
  
  	private bool		pEnabled = false;
	/// <summary>
	/// The material whose mainTextureOffset is scrolled. It must be read again whenever the
	/// renderer's material is replaced, or scrolling would keep moving the discarded material.
	/// </summary>
	private Material 	pTextureOffset;
	private float		pDeltaTime = 0.0f;
	private float 		pTimeCount = 0.0f;
    private stColor     pColor;
    private stMaterial  pMaterial;
  
	/********
 	Privates
 	********/
 	void mScrollTexture() {
		pTimeCount += pDeltaTime;
		
		// At cMOVE_SPEED 5 and 60 frames per second, scroll grows by about 0.083 each frame and
		// passes 1 after about 12 frames.
		float scroll = (pTimeCount * cMOVE_SPEED);
		
		// Wraps the offset back below 1 and restarts the time count from the current frame's
		// delta.
		if ( scroll > 1.0f ) {
			scroll = scroll - 1.0f;
			pTimeCount = pDeltaTime;
		}
		
		pTextureOffset.mainTextureOffset = new Vector2( 0.0f, -scroll);
	}

	void mSwapColor() {
		if ( pColor.pChange ) {
			Color col 		= pRenderer.material.color;
			Color targetCol = cWORMHOLE_COLOR[pColor.pIndex];
			
			pColor.pTime		+= pDeltaTime;
			pColor.pStep 		= pColor.pTime / cCOLOR_SWAP_DURATION;
			
			// Eases from the current color, not a fixed start, and pStep reaches 1 after 10
			// seconds. At step 1 SmoothStep returns the target exactly, so the equality check
			// below ends the transition.
			col.r	=  Mathf.SmoothStep( col.r, targetCol.r , pColor.pStep );
			col.g	=  Mathf.SmoothStep( col.g, targetCol.g , pColor.pStep );
			col.b	=  Mathf.SmoothStep( col.b, targetCol.b , pColor.pStep );
			
			pRenderer.material.color = col;
			
			if ( col == targetCol ) pColor.pChange = false;
		}
		
	}

    void mChangeColorFast()
    {
        // Instant pick with no easing, used by Start.
        pColor.pIndex = Random.Range(0, cWORMHOLE_COLOR.Length);
		pRenderer.material.color = cWORMHOLE_COLOR[pColor.pIndex];
    }

	void mSwapMaterial() {
		if ( pMaterial.pChange ) {
			switch ( pMaterial.pCtrl ) {
				case 0: //fade out old
					Color colorOld	= pRenderer.material.color;
					
					pMaterial.pTime += pDeltaTime;
					pMaterial.pStep = pMaterial.pTime / cMATERIAL_SWAP_DURATION;
					colorOld.a		= Mathf.SmoothStep ( 1.0f, 0.0f, pMaterial.pStep );
					
					pRenderer.material.color = colorOld;
					
					// SmoothStep clamps its step, so after 0.25 s alpha is exactly 0 and the phase
					// moves on. pTime is reset so the fade-in starts timing from zero.
					if ( colorOld.a == 0.0f ) {
						pMaterial.pTime = 0.0f;
						pMaterial.pCtrl = 1;
					}
				break;
				
				case 1: //switch to new
					// The new random color starts fully transparent so the fade-in phase can raise
					// its alpha.
					Color color 	= cWORMHOLE_COLOR[Random.Range(0, cWORMHOLE_COLOR.Length)];
					color.a			= 0.0f;
					
					int index;
					// Alternates between the two names, so each swap loads the other material.
					if ( pMaterial.pIndex == 0 ) index = 1;
					else  index = 0;
					
					pMaterial.pIndex = index;
					
					pRenderer.material = Resources.Load( "Materials/matWormhole" + cMATERIAL_WORMHOLE[pMaterial.pIndex] ) as Material;
					pRenderer.material.color = color;
					// Points the scrolled material at the newly assigned one, read through the
					// object's own renderer.
					pTextureOffset = renderer.material; 
					pMaterial.pCtrl = 2;
				break;
 
				case 2: //fade in new
					Color colorNew	= pRenderer.material.color;
					
					pMaterial.pTime += pDeltaTime;
					pMaterial.pStep = pMaterial.pTime / cMATERIAL_SWAP_DURATION;
					colorNew.a		= Mathf.SmoothStep ( 0.0f, 1.0f, pMaterial.pStep );
					
					pRenderer.material.color = colorNew;
					
					if ( colorNew.a == 1.0f ) {
						pMaterial.pCtrl = 0;
						pMaterial.pTime = 0.0f;
						pMaterial.pChange = false;
					}
				break;
			}
		}
	}
	
	/********
 	Publics
 	********/
	public void mReset() {
		pColor.pIndex = 0;
		pColor.pChange = false;
		pRenderer.material.color = cWORMHOLE_COLOR[pColor.pIndex];
	}
	
	public void mEnabled( bool aEnabled ) {
		pEnabled = aEnabled;
	}
	
	public void mChangeColor() {
		int newCol = Random.Range(0, cWORMHOLE_COLOR.Length);
		
		// Moving to the next index, wrapping to 0, makes sure the new target differs from the
		// current one. With four colors, a repeated 3 becomes 0.
		if ( newCol == pColor.pIndex ){
			++newCol;
			if ( newCol >= cWORMHOLE_COLOR.Length ) newCol = 0;
		}
		
		pColor.pIndex 	= newCol;
		pColor.pTime	= 0.0f;
		pColor.pChange  = true;
		
		clGameRefs.pSoundManager.mPlaySound( clGameDefs.cSOUND_WORMHOLE );
	}
	
	public void mChangeMaterial() {
		pMaterial.pTime 	= 0.0f;
		pMaterial.pCtrl		= 0;
		pMaterial.pChange   = true;
	}

	/********
 	BuiltIn
 	********/
	void Awake() { 
		pTextureOffset = renderer.material; 
	}

	void Start () {
        mChangeColorFast();
		pEnabled = true;
	}

	void Update () {
		// Nothing animates while disabled or while the game reports a pause. Start enables it.
		if ( pEnabled && !clGameData.pGame.pPaused ) {
			pDeltaTime = Time.deltaTime;
			
			mScrollTexture();
			mSwapColor();
			mSwapMaterial();
		}
	}
}
