using UnityEngine;

namespace UnityGame.Utility
{
    /// <summary>
    /// 型付き汎用パラメータ 引数が3つ
    /// </summary>
    /// <typeparam name="T1"> 1つ目の引数の型</typeparam>
    /// <typeparam name="T2"> 2つ目の引数の型</typeparam>
    /// <typeparam name="T3"> 3つ目の引数の型</typeparam>
    public class Param3<T1, T2, T3>
    {
        /// <summary>
        /// Names are zero-based: Param0 takes t1, Param1 takes t2, Param2 takes t3.
        /// </summary>
        public T1 Param0 { get; set; }
        public T2 Param1 { get; set; }
        public T3 Param2 { get; set; }

        /// <summary>
        /// Arguments are stored in the order given; no checks, so nulls are kept as is.
        /// </summary>
        public Param3(T1 t1, T2 t2, T3 t3)
        {
            Param0 = t1;
            Param1 = t2;
            Param2 = t3;
        }
    }
}
