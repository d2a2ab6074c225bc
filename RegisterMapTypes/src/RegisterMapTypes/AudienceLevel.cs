/*
 * Lists the audience levels a bit field carries; Normal is zero.
 */
namespace RegisterMapTypes
{
    public enum AudienceLevel
    {
        Normal = 0,
        Test = 1,
        Internal = 2,
    }
}
