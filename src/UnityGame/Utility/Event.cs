using UnityEngine;
using UnityEngine.Events;

namespace UnityGame.Utility
{
    /// <summary>
    /// 汎用通知クラス
    /// </summary>
	/// <typeparam name="T">通知先に返される型</typeparam>
	public class Event<T> : UnityEvent<T>
	{

	}

    /// <summary>
    /// 非汎用通知クラス （返す型を指定しない）
    /// </summary>
	public class Event : UnityEvent
	{

	}
}
