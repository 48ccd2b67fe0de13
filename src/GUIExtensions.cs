/*
 * Adds extension helpers for Unity UI event handling: one registers a callback on an EventTrigger
 * for a chosen event type, and the others select an object in an EventSystem.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public static class GUIExtensions
{
    public static void AddListener(this EventTrigger eventTrigger, EventTriggerType type, UnityAction<BaseEventData> action)
    {
        if (eventTrigger.triggers == null)
        {
            eventTrigger.triggers = new List<EventTrigger.Entry>();
        }

        // Reuses any existing entry for this event type, so repeated calls stack listeners on one
        // entry rather than adding duplicate entries.
        var entry = eventTrigger.triggers.Find((e) =>
        {
            return e.eventID == type;
        });
        if (entry == null)
        {
            entry = new EventTrigger.Entry();
            entry.eventID = type;
            entry.callback = new EventTrigger.TriggerEvent();
            eventTrigger.triggers.Add(entry);
        }
        entry.callback.AddListener(action);
    }

    public static void SetSelected(this EventSystem eventSystem, MonoBehaviour selected)
    {
        // A fresh BaseEventData tied to this EventSystem is passed along with the selection.
        var data = new BaseEventData(eventSystem);
        eventSystem.SetSelectedGameObject(selected.gameObject, data);
    }

    public static void SetSelected(this EventSystem eventSystem, GameObject selected)
    {
        var data = new BaseEventData(eventSystem);
        eventSystem.SetSelectedGameObject(selected, data);
    }
}
