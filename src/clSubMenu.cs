/*
 * Base behaviour for menu screens. It gives subclasses empty virtual hooks to animate their parts
 * in and out and to register and unregister notification observers. It also has a helper pair that
 * creates a fading shadow from the menu manager's prefab and later asks that shadow to fade out.
 */
using UnityEngine;

/// <summary>
/// Handle menu components, an instance of this is attached to any menu selection along with it's menu parts. this is only used to manage visibility and to
/// create a single interface for other classes to call on to mount and unmount menu parts.
/// </summary>
public class clSubMenu:MonoBehaviour {
	
	/// <summary>
	/// The name of this sub menu, this is set automatically when the sub menu is instantiated by the menu manager and is used as a callback identifier. In some
	/// cases you may not need the menu to do anything hence it is not implemented as an abstract. an example of this is the 'better game' menu.
	/// </summary>
	public string						pMenuName;

	/// <summary>
	/// Shadow instance. This shadow will fade in and out over the main background controlled via the Menu manager.
	/// </summary>
	public clFadeShadow					pShadowInstance;

	/// <summary>
	/// Attach a prefab to serve as a shadow, this object must have a clFadeShadow script attached to it and all must be setup via
	/// the shadow menu manager.
	/// </summary>
	public void AttachShadow(){
		// Each call makes a new copy of the prefab held by the menu manager singleton and moves it
		// 10 units along z from the prefab's own position. Calling it twice creates two shadows,
		// and only the latest one is kept in pShadowInstance.
		GameObject vGo = Instantiate(clMenuManager.GetInstance().SubMenuShadowPrefab.gameObject) as GameObject;
		vGo.transform.position += new Vector3(0f, 0f, 10f);
		pShadowInstance = vGo.GetComponent<clFadeShadow>();
	}

	/// <summary>
	/// Removes the shadow of this sub menu.
	/// </summary>
	public void RemoveShadow(){
		// This only requests a fade. The reference is kept until a later AttachShadow replaces it.
		// If no shadow was ever attached, it does nothing.
		if(pShadowInstance != null){
			pShadowInstance.RequestfadeOut();
		}
	}

	#region virtual functions



	/// <summary>
	/// Spring sub menu components into a visible location.
	/// </summary>
	public virtual void SpringInComponents(){}

	/// <summary>
	/// Spring sub menu components into an hidden location.
	/// </summary>
	public virtual void SpringOutComponents(){}

	/// <summary>
	/// Register observers that are to be fired when this menu is created.
	/// </summary>
	public virtual void RegisterObservers(){}

	/// <summary>
	/// Un- Register observers that are to be fired when this menu is removed.
	/// </summary>
	public virtual void UnRegisterObservers(){}
	#endregion



}
