/*
 * Publishes the current time as string event number 1 once a second from Run, until Stop clears
 * the shared _run flag and ends the loop.
 */
using Ella.Attributes;
using Ella.Data;
using System;
using System.Threading;

namespace ExamplePubSub
{
    [Publishes(typeof(String), 1, CopyPolicy = DataCopyPolicy.None)]
    class TimePublisher
    {
        private bool _run = false;

        [Factory]
        public TimePublisher()
        {
        }

        [Start]
        public void Run()
        {
            _run = true;

            while (_run)
            {
                // Event number 1 matches the one declared in the Publishes attribute above.
                Ella.Publish.Event(DateTime.Now.ToString(), this, 1);

                Thread.Sleep(1000);
            }
        }

        [Stop]
        public void Stop()
        {
            _run = false;
        }
    }
}
