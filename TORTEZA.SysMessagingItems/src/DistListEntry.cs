/*
 * Holds one distribution-list member as plain public strings with no checks or defaults; the
 * parameterless constructor leaves every field null.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class DistListEntry
    {
        #region [Members]
        public string Name;
        public string flags;
        public string Type;
        public string EmailID;
        public string EntryID;
        #endregion [Members]

        #region [Constructor]
        public DistListEntry()
        {
        }
        #endregion [Constructor]
    }
}
