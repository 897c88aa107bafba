/*
 * Delivers an event in-process to matching subscribers and, unless it is aimed at one handle,
 * broadcasts it to network nodes.
 */
using System;
using System.Reflection;
using System.Text.Json;
using Ella.Attributes;
using Ella.Internals;

namespace Ella
{
    public static class Publish
    {
        public static void Event<T>(T data, object publisher, int eventId, SubscriptionHandle receiver = null)
        {
            PublishesAttribute declared = publisher.GetType().GetCustomAttribute<PublishesAttribute>();
            // A publisher without the attribute yields a null DataType, which never equals
            // typeof(T), so the event is dropped.
            if (declared?.DataType != typeof(T) || declared.EventId != eventId)
            {
                return;
            }
            foreach (SubscriptionHandle handle in Subscribe.Handles)
            {
                // A subscriber registered for another type holds a different delegate type and
                // fails this pattern match.
                if ((receiver == null || receiver == handle) && handle.Callback is Action<T, SubscriptionHandle> callback)
                {
                    callback(data, handle);
                }
            }
            if (receiver == null)
            {
                // Only broadcasts reach the network, as one line of event id, a space and JSON,
                // e.g. id 7 with data 42 gives "7 42".
                Network.Send(eventId + " " + JsonSerializer.Serialize(data));
            }
        }
    }
}
