/*
 * Carries one argument and four one-shot callbacks for a popup, set through chained setters that
 * each return the same instance. Each Call method runs its callback only if one is set, then
 * clears it, so a second call does nothing until a new callback is assigned.
 */
using UnityEngine;
using UnityEngine.Events;

namespace UnityGame.Core.UI {

	public class PopupParam {

		/// <summary>
		/// Stored as a boxed object, so GetParam must ask for the same type that SetParam stored,
		/// or the cast throws an InvalidCastException.
		/// </summary>
		private object _ArgmentObject { get; set; }

		public UIBase UIBase { get; set; }

		//---------------------------------------
		private UnityAction _CallbackOpen;
		private UnityAction _CallbackClose;
		private UnityAction _CallbackDecide;
		private UnityAction _CallbackCancel;



		//----------------------------------------
		public PopupParam SetOpen(UnityAction act) {
			_CallbackOpen = act;
			return this;
		}

		//----------------------------------------
		public PopupParam SetClose(UnityAction act) {
			_CallbackClose = act;
			return this;
		}

		//----------------------------------------
		public PopupParam SetDecide(UnityAction act) {
			_CallbackDecide = act;
			return this;
		}

		//----------------------------------------
		public PopupParam SetCancel(UnityAction act) {
			_CallbackCancel = act;
			return this;
		}

		//----------------------------------------
		public PopupParam SetParam<T>(T obj) {
			_ArgmentObject = obj;
			return this;
		}

		//----------------------------------------
		public T GetParam<T>() {
			return (T)_ArgmentObject;
		}

		//----------------------------------------
		public void CallOpen() {
			if(_CallbackOpen != null) {
				_CallbackOpen();
				// Cleared only after the callback returns, so if the callback sets a new open
				// callback on this same param, that one is erased here.
				_CallbackOpen = null;
			}
		}

		//----------------------------------------
		public void CallClose() {
			if(_CallbackClose != null) {
				_CallbackClose();
				_CallbackClose = null;
			}
		}

		//----------------------------------------
		public void CallDecide() {
			if(_CallbackDecide != null) {
				_CallbackDecide();
				_CallbackDecide = null;
			}
		}

		//----------------------------------------
		public void CallCancel() {
			if(_CallbackCancel != null) {
				_CallbackCancel();
				_CallbackCancel = null;
			}
		}
	}
}
