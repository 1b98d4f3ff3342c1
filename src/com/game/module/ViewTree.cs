/*
 * Awake puts this object in a static field, and the most recent Awake wins.
 */
using UnityEngine;

namespace com.game.module
{
    [AddComponentMenu("NGUI/UI/ViewTree")]
    public class ViewTree : MonoBehaviour
    {
        public static GameObject go;

        void Awake()
        {
            go = this.gameObject;
        }
    }
}
