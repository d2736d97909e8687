using UnityEngine;

namespace UnityGame.Utility
{
	/// <summary>
	/// 型付きパラメータ 引数が2つ
	/// </summary>
	/// <typeparam name="T1"> 1つ目の引数の型</typeparam>
	/// <typeparam name="T2"> 2つ目の引数の型</typeparam>
	public class Param2<T1, T2>
	{
		/// <summary>
		/// Property names start at zero, so Param0 holds the first constructor argument.
		/// </summary>
		public T1 Param0 { get; set; }
		public T2 Param1 { get; set; }

		public Param2(T1 t1, T2 t2)
		{
			Param0 = t1;
			Param1 = t2;
		}
	}
}
