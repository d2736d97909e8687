/*
 * Once at Start, unless ScreenUtility.IsIphone4 is true, moves this object's RectTransform to an
 * anchored Y built from OffsetY, screen density and a reference-size ratio. Vertically long
 * screens use a width-based ratio plus the scaled footer safe-area margin.
 */
using UnityEngine;
using UnityGame.Ext;

namespace UnityGame.Utility.Adjuster {
	/// <summary>
	/// UI要素を下にアンカーする時に使用
	/// シーン上に配置して下さい
	/// スクリプトで表示する場合はAnchorUpper並に下げる処理を入れてください
	/// </summary>
	public class AnchorFooter:MonoBehaviour {
		[SerializeField]
		private float OffsetY = 250;

		/// <summary>
		/// Start
 		/// </summary>
		private void Start () {
			//# iphone4は小さするのでアンカーを下にしない
			if(!ScreenUtility.IsIphone4()) {
				float trans = ScreenUtility.GetDensity() * OffsetY;
				float offset = 1136f / Resolution.DefaultHeight * trans;
				// # iphone5以下は縦長で 高さ基準だとページがフッター上に行ってしまうので横基準のオフセットに切り替え
				if(ScreenUtility.IsVerticallyLong()) {
					// This replaces the height-based value, so only the width ratio and the margin
					// count here.
					offset = 640f / Resolution.DefaultWidth * trans;
					//端末の下の白い余白が出る縦長デバイスに対応
					//多分レイアウト崩れているときは下に下がっているはずなので
					//下げる高さと同じ量上方向にずらす
					offset += ScreenUtility.ScalingWidth((int)ScreenUtility.SafeAreaMarginFooter);
				}
				gameObject.GetRectTransform().SetAnchoredPositionY(offset);
			}
		}
	}
}
