/*
 * Once at Awake, makes the CanvasScaler match width on vertically long screens, then removes this
 * component.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UnityGame.Utility.Adjuster {
	public class CanvasAspectSetter:MonoBehaviour {
		private void Awake () {
			if(ScreenUtility.IsVerticallyLong()) {
				//# 幅に合わせる
				GetComponent <CanvasScaler>().matchWidthOrHeight = 0;
			}
			Destroy(this);
		}
	}
}
