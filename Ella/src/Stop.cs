/*
 * Runs a publisher's stop method and shuts down networking.
 */
namespace Ella
{
    public static class Stop
    {
        public static void Publisher(object publisher)
        {
            // Runs synchronously on the caller's thread, unlike Start.Publisher.
            Start.Invoke<Attributes.StopAttribute>(publisher);
        }

        public static void Ella()
        {
            Internals.Network.Close();
        }
    }
}
