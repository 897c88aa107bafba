/*
 * Registers Callback with Ella for String events once SubscribeToTime is called, and writes each
 * received string to the console as the current time.
 */
using Ella;
using Ella.Attributes;
using System;

namespace ExamplePubSub
{
    [Subscriber]
    class TimeSubscriber
    {
        public TimeSubscriber()
        {
        }

        internal void SubscribeToTime()
        {
            Subscribe.To<String>(this, Callback);
        }

        private void Callback(String time, SubscriptionHandle handle)
        {
            Console.WriteLine("Current time: {0}", time);
        }
    }
}
