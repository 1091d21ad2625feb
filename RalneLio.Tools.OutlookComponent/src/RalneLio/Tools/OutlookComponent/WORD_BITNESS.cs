/*
 * Defines two int-backed bitness values, with x86 as 0 and x64 as 1.
 */
using Microsoft.Win32;

namespace RalneLio.Tools.OutlookComponent
{
    public enum WORD_BITNESS : int
    {
        x86 = 0,
        x64 = 1
    }
}
