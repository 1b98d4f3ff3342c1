using UnityEngine;

/// <summary>
/// Hands NGUI's press event on to onPress, with this button's object.
/// </summary>
public class Button : MonoBehaviour
{
    public delegate void BoolDelegate(GameObject go, bool state);

    public BoolDelegate onPress;

    void OnPress(bool isPressed)
    {
        if (onPress != null) onPress(gameObject, isPressed);
    }
}
