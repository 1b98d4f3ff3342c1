/*
 * Declares a Begin call and an OnEnd list of EventDelegate entries.
 */
using UnityEngine;

public interface IPlay
{
    System.Collections.Generic.List<EventDelegate> OnEnd { get; }

    void Begin();
}
