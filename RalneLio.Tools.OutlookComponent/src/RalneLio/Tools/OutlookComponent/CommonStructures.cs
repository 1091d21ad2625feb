/*
 * Declares enums shared across the component; availablePathReader selects which reader
 * PathReaderFactory.CreateInstance builds.
 */
using System;
using Logger;

namespace RalneLio.Tools.OutlookComponent
{
    public enum OUTLOOK_BITNESS { x86, x64 };

    public enum CHOOSE_SEARCH_RESULT { NULL, RB_FAST_SEARCH, RB_ADVANCE_SEARCH };
}

namespace RalneLio.Tools.OutlookComponent.Classes
{
    public enum availablePathReader
    {
        WindowsLiveMailReader, DBXReader, OutlookPSTPathReader
    }



}
