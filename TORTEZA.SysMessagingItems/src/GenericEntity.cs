/*
 * Abstract serializable base whose only member is a protected parameterless constructor.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public abstract class GenericEntity
    {
        protected GenericEntity()
        {
        }
    }
}
