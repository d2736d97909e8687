/*
 * Turns a popup request into a name-and-parameter pair and pushes it on a shared stream, leaving
 * the handling to its subscribers.
 */
using UniRx;
using UnityEngine;
using UnityGame.Utility;

namespace UnityGame.Core.UI {
	public abstract class PopupSystem : Singleton<PopupSystem> {

		//-----------------------------------------
		public Subject<Param2<string, PopupParam>> StreamPopup { get; } = new Subject<Param2<string, PopupParam>>();

		//-----------------------------------------
		public PopupParam Show(string name, PopupParam param = null)
		{
			param = param ?? new PopupParam();
			StreamPopup.OnNext(new Param2<string, PopupParam>(name, param));
			// Subscribers receive the param before this return, so callbacks chained on the result
			// are set only after OnNext has run.
			return param;
		}
		
	}
	
}
