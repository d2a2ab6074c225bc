/*
 * Shared hex address digit count and placeholder-description width limit.
 */
namespace RegmapInputReader
{
    static class RegMapGlobals
    {
        static internal int addrLength = 0;
        static internal int MAXIMUM_BITWIDTH_WITH_TABLE_DESCRIPTIONS = 4;
       
    }

    
}
