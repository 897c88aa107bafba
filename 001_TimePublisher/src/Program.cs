/*
 * Brings up Ella networking, runs one time publisher until Enter is pressed, then stops it and
 * Ella.
 */
using System;
using Ella;
using Ella.Attributes;
using Ella.Internals;

namespace TimePublisher
{
    class Program
    {
        static void Main(string[] args)
        {
            Start.Network();

            TimePublisher publisherObject = new TimePublisher();
            Start.Publisher(publisherObject);

            Console.WriteLine("Press enter to exit");
            // Blocks here so publishing continues until Enter.
            Console.ReadLine();

            Stop.Publisher(publisherObject);
            Stop.Ella();
        }
    }
}
