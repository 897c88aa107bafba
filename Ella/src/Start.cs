/*
 * Entry points that clear the subscriber list, optionally open the network listener, and run a
 * publisher's start method.
 */
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Ella
{
    public static class Start
    {
        public static void Ella()
        {
            Subscribe.Handles.Clear();
        }

        public static void Network()
        {
            Ella();
            Internals.Network.Listen();
        }

        public static void Publisher(object publisher)
        {
            // The start method runs on its own thread, so a long-running loop there does not block
            // the caller.
            new Thread(() => Invoke<Attributes.StartAttribute>(publisher)).Start();
        }

        internal static void Invoke<TAttribute>(object publisher)
        {
            // Takes the first public method carrying the attribute; First throws if there is none,
            // and Invoke passes no arguments.
            publisher.GetType().GetMethods().First(m => m.IsDefined(typeof(TAttribute))).Invoke(publisher, null);
        }
    }
}
