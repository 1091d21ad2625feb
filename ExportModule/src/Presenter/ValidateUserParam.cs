using System.Threading;

namespace ExportModule.Presenter
{
    /// <summary>
    /// Handed to UserValidationControlPresenter.ValidateUser on a pool thread: the mailbox table
    /// row to fill, the result it gives back and the event it sets when done.
    /// </summary>
    public class ValidateUserParam
    {
        public int m_RowIndex;
        public bool m_blResult;
        public ManualResetEvent m_objDone;
    }
}
