/*
 * Declares ShowInfo as a Unity MonoBehaviour component that can be attached to GameObjects.
 */
namespace UnityGame.Develop
{
    using UnityEngine;
    using UnityEngine.UI;
    using TMPro;
    using UniRx;

    public class ShowInfo : MonoBehaviour
    {
    }
}
