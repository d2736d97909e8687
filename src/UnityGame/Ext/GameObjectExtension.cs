namespace UnityGame.Ext
{
    using UnityEngine;

    public static class GameObjectExtension 
    {
        /// <summary>
        /// Gives null for an object without a RectTransform.
        /// </summary>
        public static RectTransform GetRectTransform(this GameObject obj)
        {
            return obj.GetComponent<RectTransform>();
        }
    }
}
