/*
 * Registers callbacks in a shared list that Publish.Event scans on each event and Start.Ella
 * empties.
 */
using System;
using System.Collections.Generic;

namespace Ella
{
    public static class Subscribe
    {
        internal static readonly List<SubscriptionHandle> Handles = new();

        public static void To<T>(object subscriber, Action<T, SubscriptionHandle> callback)
        {
            // The handle lets Publish.Event target this one callback through its receiver
            // argument.
            Handles.Add(new SubscriptionHandle { Callback = callback });
        }
    }

    public class SubscriptionHandle
    {
        internal Delegate Callback { get; set; }
    }
}
