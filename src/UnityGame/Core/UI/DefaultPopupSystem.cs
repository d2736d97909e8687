using UniRx;
using UnityEngine;

namespace UnityGame.Core.UI {
	/// <summary>
	/// The scene's popup system: each popup is a child view (UIBase) named after it. Show activates
	/// that view, hands it to the param and runs the param's open callback.
	/// </summary>
	public class DefaultPopupSystem : PopupSystem {

		private void Awake() {
			StreamPopup.Subscribe(popup => {
				Transform view = transform.Find(popup.Param0);
				if(view == null) {
					Debug.Log("PopupSystem: no view " + popup.Param0);
					return;
				}
				view.gameObject.SetActive(true);
				popup.Param1.UIBase = view.GetComponent<UIBase>();
				popup.Param1.CallOpen();
			});
		}
	}
}
