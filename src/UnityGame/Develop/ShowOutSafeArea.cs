/*
 * Declares ShowOutSafeArea as a Unity MonoBehaviour component that can be attached to GameObjects.
 */
namespace UnityGame.Develop
{
    using UnityEngine;
    using UniRx;
    using UniRx.Triggers;

    public class ShowOutSafeArea : MonoBehaviour
    {
    }
}
