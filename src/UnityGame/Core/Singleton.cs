using UnityEngine;

namespace UnityGame.Core {
	/// <summary>
	/// Instance is the scene's object of type T, looked up on first use and again once it is
	/// destroyed.
	/// </summary>
	public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {

		private static T _Instance;

		public static T Instance {
			get {
				if(_Instance == null) {
					_Instance = FindObjectOfType<T>();
				}
				return _Instance;
			}
		}
	}
}
