namespace UnityGame.Ext
{
    using UnityEngine;

    public static class RectTransformExtension 
    {
        /// <summary>
        /// Shared scratch vector, as in BoxCollider2DExtension.
        /// </summary>
        private static Vector2 _Cache;
        /// <summary>
        /// Only y changes; x keeps its current value.
        /// </summary>
        public static void SetAnchoredPositionY(this RectTransform rt, float y)
        {
            _Cache = rt.anchoredPosition;
            _Cache.y = y;
            rt.anchoredPosition = _Cache;
        }
    }
}
