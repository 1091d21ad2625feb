using System.Windows.Forms;

namespace GalneVan.Tools.SysButton
{
    /// <summary>
    /// This class creates a custom UI group box
    /// </summary>
    public class SysGroupBox : GroupBox
    {
        #region public members (constructor)

        /// <summary>
        /// Constructor
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SysGroupBox()
        {
            
        }
        #endregion
    }
}
