/*
 * Extension methods that set a BoxCollider2D's size or offset, either both axes or one axis at a
 * time. Every method builds the new value in one shared static Vector2 and then assigns it to the
 * collider.
 */
namespace UnityGame.Ext
{
    using UnityEngine;

    public static class BoxCollider2DExtension 
    {
        /// <summary>
        /// Shared scratch vector used by every method; it carries no meaning between calls, because
        /// each method overwrites both fields before assigning.
        /// </summary>
        private static Vector2 _Cache;
        public static void SetSize(this BoxCollider2D coll, float x, float y)
        {
            _Cache.x = x;
            _Cache.y = y;
            coll.size = _Cache;
        }
        public static void SetSizeX(this BoxCollider2D coll, float x)
        {
            // Copying the current size first keeps the y axis; for example, size (2,3) with
            // SetSizeX(5) becomes (5,3).
            _Cache = coll.size;
            _Cache.x = x;
            coll.size = _Cache;
        }
        public static void SetSizeY(this BoxCollider2D coll, float y)
        {
            _Cache = coll.size;
            _Cache.y = y;
            coll.size = _Cache;
        }

        public static void SetOffset(this BoxCollider2D coll, float x, float y)
        {
            _Cache.x = x;
            _Cache.y = y;
            coll.offset = _Cache;
        }
        public static void SetOffsetX(this BoxCollider2D coll, float x)
        {
            _Cache = coll.offset;
            _Cache.x = x;
            coll.offset = _Cache;
        }
        public static void SetOffsetY(this BoxCollider2D coll, float y)
        {
            _Cache = coll.offset;
            _Cache.y = y;
            coll.offset = _Cache;
        }
    }
}
