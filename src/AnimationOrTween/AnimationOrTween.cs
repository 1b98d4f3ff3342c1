/*
 * Enumerations for playback direction, disabling after play, enabling before play and the input
 * events that can start it. Reverse, Toggle and Forward are -1, 0 and 1, and DisableCondition
 * reuses -1 and 1 for reverse and forward.
 */
namespace AnimationOrTween
{
    public enum Direction
    {
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }

    public enum DisableCondition
    {
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }

    public enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay = 1,
    }

    public enum Trigger
    {
        None = 0,
        OnClick = 1,
        OnHover = 2,
        OnPress = 3,
        OnHoverTrue = 4,
        OnHoverFalse = 5,
        OnPressTrue = 6,
        OnPressFalse = 7,
        OnActivate = 8,
        OnActivateTrue = 9,
        OnActivateFalse = 10,
        OnDoubleClick = 11,
        OnSelect = 12,
        OnSelectTrue = 13,
        OnSelectFalse = 14,
    }
}
