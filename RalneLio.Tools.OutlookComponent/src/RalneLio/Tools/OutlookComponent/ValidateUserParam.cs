/*
 * Groups a ManualResetEvent with a boolean result in one object.
 */
using System.Threading;

namespace RalneLio.Tools.OutlookComponent
{
    class ValidateUserParam
    {
        internal ManualResetEvent m_objDone;
        internal bool m_blResult;
    }
}
