/*
 * Scales a sprite along x or y to show a value from 0 to 1, mapped between scaleEmpty and
 * scaleFull.
 */
using UnityEngine;

/////////////////////////////////////////////
/// 
/// Class to manage a gauge element in a menu.
/// (Requires an associated sprite)
/// 
/////////////////////////////////////////////
public class clMenuGauge : MonoBehaviour {
	public enum GAUGE_TYPE
	{
		HORIZONTAL,
		VERTICAL
	}
	
	
	
	public GameObject target;
	public GAUGE_TYPE gaugeType;
	
	public float value; //From 0 to 1
	public float scaleEmpty;
	public float scaleFull = 1.0f;
	
	private SpriteRenderer sprite;
	
	public bool debugPingPongValue;
	
	void Awake()
	{
		if(target == null)
			sprite = gameObject.GetComponent<SpriteRenderer>();
		else
			sprite = target.GetComponent<SpriteRenderer>();
		
		if(sprite == null)
			Debug.Log ("ERROR: No target sprite assigned, or the gameobject does not have a sprite renderer component!");
	}
	
	private void UpdateGauge()
	{
		// For example, scaleEmpty 0.2, scaleFull 1 and value 0.5 give a scale of 0.6; the other
		// two axes keep their current scale.
		float neededScale = Mathf.Lerp(scaleEmpty, scaleFull, value);
		if(gaugeType == GAUGE_TYPE.HORIZONTAL)
		{
			sprite.transform.localScale = new Vector3(neededScale, sprite.transform.localScale.y, sprite.transform.localScale.z);
		}
		else
		{
			sprite.transform.localScale = new Vector3(sprite.transform.localScale.x , neededScale, sprite.transform.localScale.z);
		}
	}
	
	/// <summary>
	/// Clamps to the range 0 to 1 and applies at once; writing value directly changes nothing on
	/// screen, because only this method calls UpdateGauge.
	/// </summary>
	public void SetValue(float val)
	{
		if(val > 1)
			value = 1;
		else if(val<0 )
			value = 0;
		else
			value = val;
		
		UpdateGauge();
	}
}
