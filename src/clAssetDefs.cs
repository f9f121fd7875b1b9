/*
 * Asset kinds as clPlayer hands them to the asset manager: the same codes as clGameDefs' element kinds.
 */
using UnityEngine;

public class clAssetDefs
{
	public static class enTypes
	{
		public const int ProjectilePlayer	= clGameDefs.cTYPEPROJECTILE;
	}
}
