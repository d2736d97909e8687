using UnityEngine;

namespace UnityGame.Core.UI {
	/// <summary>
	/// Base of a popup's view.
	/// </summary>
	public class UIBase : MonoBehaviour {
	}
}
