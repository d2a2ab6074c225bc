/*
 * Lists the three access kinds a bit field declares; ReadWrite is zero.
 */
namespace RegisterMapTypes
{
    public enum AccessType
    {
        ReadWrite = 0,
        Read = 1,
        Write = 2,
    }
}
