/*
 * Requests a tiny banner from the shared Singleton instance when this object starts.
 */
using UnityEngine;
using MG.Utils;
using MG.Enums;
[System.Serializable]
public class morePromotion : MonoBehaviour {
	public virtual void Start () {
		Singleton<MoreGamers>.Instance.banner(BannerSize.Tiny);
	}
	
}
