/*
 * Declares an enum whose only member is None.
 */
namespace Utility.Helper
{
    public enum JobAppliedType
    {
        None
    }
}
