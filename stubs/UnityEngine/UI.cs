// Stand-in for Unity's UnityEngine.Events, UnityEngine.UI and TextMeshPro, not the real ones:
// only the members the scripts use. A click is onClick.Invoke().
namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		UnityAction calls;

		public void AddListener(UnityAction call)
		{
			calls += call;
		}

		public void RemoveListener(UnityAction call)
		{
			calls -= call;
		}

		public void Invoke()
		{
			calls?.Invoke();
		}
	}

	public class UnityEvent<T0>
	{
		UnityAction<T0> calls;

		public void AddListener(UnityAction<T0> call)
		{
			calls += call;
		}

		public void RemoveListener(UnityAction<T0> call)
		{
			calls -= call;
		}

		public void Invoke(T0 arg0)
		{
			calls?.Invoke(arg0);
		}
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Button : MonoBehaviour
	{
		public UnityEvent onClick { get; set; } = new UnityEvent();
	}

	public class Text : MonoBehaviour
	{
		public string text { get; set; }
	}

	public class InputField : MonoBehaviour
	{
		/// <summary>
		/// Setting text here raises no onValueChanged, unlike Unity's InputField, which does.
		/// </summary>
		public string text { get; set; }
	}

	public class CanvasScaler : MonoBehaviour
	{
		public float matchWidthOrHeight { get; set; }
	}
}

namespace TMPro
{
	public class TextMeshProUGUI : UnityEngine.MonoBehaviour
	{
	}
}
