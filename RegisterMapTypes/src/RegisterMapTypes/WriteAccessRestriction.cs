/*
 * Lists the write restriction kinds a bit field declares; Unknown is zero.
 */
namespace RegisterMapTypes
{
    public enum WriteAccessRestriction
    {
        Unknown = 0,
        Dynamic = 1,
        Static = 2,
        Restricted = 3,
    }
}
