/*
 * Starts Ella, subscribes a string listener, starts the time publisher, then stops it after
 * console input.
 */
using System;

using Ella;

namespace ExamplePubSub
{
    class Program
    {
        static void Main(string[] args)
        {
            Ella.Start.Ella();

            TimeSubscriber timeSubscriber = new TimeSubscriber();
            timeSubscriber.SubscribeToTime();

            TimePublisher timePublisher = new TimePublisher();
            Start.Publisher(timePublisher);

            // Blocks until input arrives, so the publisher keeps sending times in the meantime.
            Console.Read();

            Stop.Publisher(timePublisher);
        }
    }
}
