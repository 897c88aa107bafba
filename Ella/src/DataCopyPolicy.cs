/*
 * Options for PublishesAttribute.CopyPolicy; None is the only value and the default.
 */
namespace Ella.Data
{
    public enum DataCopyPolicy
    {
        None
    }
}
