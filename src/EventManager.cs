using System.Collections.Generic;

/// <summary>
/// Shared event hub: DispatchEvent calls each listener of that name with param, in the order added.
/// </summary>
public class EventManager
{
    private static EventManager instance;

    public static EventManager GetInstance
    {
        get
        {
            if (instance == null)
            {
                instance = new EventManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// One combined delegate per event name.
    /// </summary>
    private Dictionary<string, Callback<object>> listeners = new Dictionary<string, Callback<object>>();

    public void AddEventListener(string eventName, Callback<object> listener)
    {
        Callback<object> callback;
        // A missing name leaves callback null, and null plus listener is just listener.
        listeners.TryGetValue(eventName, out callback);
        // Adding the same listener twice makes it run twice.
        listeners[eventName] = callback + listener;
    }

    public void RemoveEventListener(string eventName, Callback<object> listener)
    {
        Callback<object> callback;
        if (listeners.TryGetValue(eventName, out callback))
        {
            // Removing the last listener leaves a null entry, which DispatchEvent skips.
            listeners[eventName] = callback - listener;
        }
    }

    public void DispatchEvent(string eventName, object param)
    {
        Callback<object> callback;
        if (listeners.TryGetValue(eventName, out callback) && callback != null)
        {
            callback(param);
        }
    }
}
