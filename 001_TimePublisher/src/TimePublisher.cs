/*
 * Publishes the current local time as a DateTime event about every second until Stop clears the
 * loop flag.
 */
using System;
using System.Threading;
using Ella;
using Ella.Attributes;
using Ella.Internals;

namespace TimePublisher
{
    [Publishes(typeof(DateTime), 1)]
    public class TimePublisher
    {
        private bool _run;

        [Start()]
        public void Run()
        {
            Console.WriteLine("Publishing current time");

            _run = true;
            while(_run)
            {
                // Event id 1 matches the id declared in the Publishes attribute.
                Publish.Event<DateTime>(DateTime.Now,this, 1, null);
                Thread.Sleep(1000);
            }
        }

        [Stop()]
        public void Stop()
        {
            this._run = false;
        }
    }
}
