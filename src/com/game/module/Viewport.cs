/*
 * Awake stores this object in the static go, replacing any earlier one.
 */
using UnityEngine;

namespace com.game.module
{
    [AddComponentMenu("NGUI/UI/Viewport")]
    public class Viewport : MonoBehaviour
    {
        public static GameObject go;

        void Awake()
        {
            go = this.gameObject;
        }
    }
}
