/*
 * Holds one path string, stored by the constructor as given, including null.
 */
namespace RalneLio.Tools.OutlookComponent
{
    class EDBScanThreadParams
    {
        public EDBScanThreadParams(string p_path)
        {
            stmFilePath = p_path;
        }
        public string stmFilePath;
    }
}
