/*
 * A class with nothing but a parameterless constructor that does nothing.
 */
namespace RalneLio.Tools.OutlookComponent.Classes
{
    class ExportManager
    {
        public ExportManager()
        {
        }
    }
}
