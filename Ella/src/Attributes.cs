/*
 * Marker attributes for publisher types and their methods. PublishesAttribute declares the single
 * data type and event id that Publish.Event accepts from a publisher.
 */
using System;
using Ella.Data;

namespace Ella.Attributes
{
    public class PublishesAttribute(Type dataType, int eventId) : Attribute
    {
        /// <summary>
        /// Publish.Event compares this with the type argument T by exact equality, so a base or
        /// derived type does not match.
        /// </summary>
        internal Type DataType { get; } = dataType;

        internal int EventId { get; } = eventId;

        public DataCopyPolicy CopyPolicy { get; set; }
    }

    public class StartAttribute : Attribute;

    public class StopAttribute : Attribute;

    public class FactoryAttribute : Attribute;

    public class SubscriberAttribute : Attribute;
}
