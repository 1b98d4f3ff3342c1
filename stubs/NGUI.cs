// Stand-in for NGUI: the widgets' values are kept as plain fields; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UISlider : MonoBehaviour
{
    public float value;
}

public class UIAtlas : MonoBehaviour
{
}

public class UISprite : MonoBehaviour
{
    public int width;
    public int height;
    public UIAtlas atlas;
    public string spriteName;
}

public class EventDelegate
{
}

/// <summary>Stand-in for the inspector attribute that routes a serialized field through a property.</summary>
[System.AttributeUsage(System.AttributeTargets.Field)]
public class SetPropertyAttribute : System.Attribute
{
    public SetPropertyAttribute(string name)
    {
    }
}
