using System;
using System.Data;
using System.IO;
using System.Reflection;

namespace SysLicensGeneration
{
    /// <summary>
    /// The start and end date recorded per licence GUID, kept in JobTable.xml beside the assembly.
    /// </summary>
    public class JobTable
    {
        private string m_strFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "JobTable.xml");

        /// <summary>
        /// The recorded rows (Id, StartDate, EndDate); empty when nothing was saved yet.
        /// </summary>
        public DataTable GetJobDetail()
        {
            DataTable objTable = new DataTable("JobTable");
            objTable.Columns.Add("Id", typeof(string));
            objTable.Columns.Add("StartDate", typeof(DateTime));
            objTable.Columns.Add("EndDate", typeof(DateTime));
            if (File.Exists(m_strFilePath))
                objTable.ReadXml(m_strFilePath);
            return objTable;
        }

        public void SaveJobDetail(DataTable p_objTable)
        {
            p_objTable.WriteXml(m_strFilePath, XmlWriteMode.WriteSchema);
        }
    }
}
