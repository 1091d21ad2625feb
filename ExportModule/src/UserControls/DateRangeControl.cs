/*
 * Runs a date-range filter panel made of a checkbox that switches the filter on, a grid of
 * start/end pairs, and Add and Remove buttons. The XML constructor applies the colour and font and
 * loads the saved ranges into the shared Settings.GeneralSettings.FromDateRange and ToDateRange
 * lists. It then sets the checkbox, whose change handler copies those lists into the grid. New
 * pairs arrive through the static DateRange.EventAddDateRange event, which the dialog opened by
 * Add raises. The lists are paired by index, and each path that changes them touches both.
 */
using static ExportModule.Classes.Commons;
using Logger;
using log4net;
using SYSLocalLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using static ExportModule.Settings;
using System.IO;

namespace ExportModule.UserControls
{
    public partial class DateRangeControl : UserControl
    {
        /// <summary>
        /// True when the filter is on but the grid has no ranges; it is kept equal to
        /// Settings.Constant.m_IsInvalidSettings at each place that sets either.
        /// </summary>
        public bool m_bInvalidSettings = false;
        /// <summary>
        /// Static, so each XML-built instance replaces the logger that earlier instances used.
        /// </summary>
        public static ExceptionLogger m_objLogFile;
        private Color objColor;
        private string[] f_colorCode = null;
        /// <summary>
        /// Only loads the designer layout: it does not subscribe to the add event, read XML or
        /// create a logger.
        /// </summary>
        public DateRangeControl()
        {
            InitializeComponent();
        }
        public DateRangeControl(XmlNode xmlNode)
        {
            InitializeComponent();
            // The event is static, so every instance built here receives each pair the dialog
            // reports.
            DateRange.EventAddDateRange += new DateRange.addDateRange(AddDateRange);
            m_objLogFile = new ExceptionLogger("DateRangeControl");
            try
            {
                // A comma means an "r,g,b" triple and only its first three parts are read; any
                // other value is looked up as a colour name.
                if (xmlNode.Attributes["BackColor"].Value.ToString().Contains(","))
                {
                    f_colorCode = (xmlNode.Attributes["BackColor"].Value.ToString().Split(','));
                    objColor = Color.FromArgb(int.Parse(f_colorCode[0]), int.Parse(f_colorCode[1]), int.Parse(f_colorCode[2]));
                }
                else
                {
                    objColor = Color.FromName(xmlNode.Attributes["BackColor"].Value.ToString());
                }
                this.groupBox_daterange.BackColor = objColor; 
                // A missing BackColor or Font attribute throws before this point, and the outer
                // catch logs it and skips the rest of setup, including the resource labels.
                this.checkBox_DateRange.Font = new Font(xmlNode.Attributes["Font"].Value.ToString(), 8.25f, FontStyle.Bold);
                // Failures while parsing dates stop here, so the filter flag and labels below are
                // still applied, possibly with partly filled lists.
                try
                {
					if(bool.Parse(xmlNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value))
						{
							if(xmlNode.ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString()!=null &&
								xmlNode.ChildNodes[1].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString()!=null)
							{

								// Clearing before filling means a reload replaces the saved ranges
								// instead of appending to them.
								Settings.GeneralSettings.FromDateRange.Clear();
								string[] fromDate =	xmlNode.ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString().Split(',');
								if(fromDate !=null)
								{
									// The piece after the last comma is not parsed. For "a,b,"
									// that piece is empty, so two dates are read.
									for(int i=0;i<fromDate.Length - 1;i++)
									{
										DateTime dtFromDate =new DateTime();
										// The parts are in day-month-year order, optionally
										// followed by hour-minute-second. Six parts give a full
										// timestamp, and any other count uses only the first
										// three.
										string[] dateParts=fromDate[i].Split('-');
										if(dateParts !=null)
										{
											if(dateParts.Length==6)
											{
												dtFromDate = new DateTime(int.Parse(dateParts[2]), int.Parse(dateParts[1]), int.Parse(dateParts[0]),int.Parse(dateParts[3]),int.Parse(dateParts[4]),int.Parse(dateParts[5]));
											}
											else
											{
												dtFromDate = new DateTime(int.Parse(dateParts[2]), int.Parse(dateParts[1]), int.Parse(dateParts[0]));
											}
											
										}
										Settings.GeneralSettings.FromDateRange.Add(dtFromDate);
									}
								}
								
								// Built the same way as the start list, so both lists hold the
								// same number of entries when the XML pieces match.
								Settings.GeneralSettings.ToDateRange.Clear();
								string[] toDate = xmlNode.ChildNodes[1].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString().Split(',');
								if(toDate!=null)
								{
									for(int i=0; i < toDate.Length - 1;i++)
									{
										DateTime dtToDate =new DateTime();
										string[] dateParts=toDate[i].Split('-');
										if(dateParts!=null )
										{
											if(dateParts.Length==6)
											{
												 dtToDate = new DateTime(int.Parse(dateParts[2]), int.Parse(dateParts[1]), int.Parse(dateParts[0]),int.Parse(dateParts[3]),int.Parse(dateParts[4]),int.Parse(dateParts[5]));
											}
											else
											{
												 dtToDate = new DateTime(int.Parse(dateParts[2]), int.Parse(dateParts[1]), int.Parse(dateParts[0]));
											}
											
											
										} 
										Settings.GeneralSettings.ToDateRange.Add(dtToDate);
									}
								}
							}
						}
						// Set after the lists are filled because a change to true fires
						// checkBox1_CheckedChanged, which rebuilds the grid from them. Staying
						// false fires nothing, so the grid stays empty and the panel stays
						// disabled.
						checkBox_DateRange.Checked =	bool.Parse(xmlNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
				}
				catch(Exception ex)
				{
				}
				    // Reads the checkbox and not the XML, so it is false whenever the block above
				    // threw before setting the checkbox.
				    Settings.GeneralSettings.m_bApplyDateFilter =  checkBox_DateRange.Checked;
                    InitializeControlLableFromResourseFile();
            }
            catch (Exception exp)
            {
                m_objLogFile.LogDebug("DateRangeControl", "DateFilterControl", exp);
            }
        }
        /// <summary>
        /// Handler for the dialog's add event. It shows the pair in the grid and records both dates
        /// in the shared lists so that the lists stay paired by index.
        /// </summary>
        private void AddDateRange(DateTime startdate, DateTime enddate)
        {
            try
            {

                // The grid row and both list entries are added together, which keeps row order and
                // list indexes aligned.
                DataGrid_DateRange.Rows.Add(startdate, enddate);
                Settings.GeneralSettings.FromDateRange.Add(startdate);

                Settings.GeneralSettings.ToDateRange.Add(enddate);
                // Having at least one range makes the settings valid again and lets Remove be
                // used.
                if (DataGrid_DateRange.Rows.Count > 0)
                {
                    this.btnRemoveDateRange.Enabled = true;
                     m_bInvalidSettings = false;
                     Settings.Constant.m_IsInvalidSettings = false;
                }
            }
            catch (Exception exp)
            {

            }
        }

        /// <summary>
        /// The dialog reports the chosen pair through the static event handled by AddDateRange, not
        /// through a return value.
        /// </summary>
        private void btnAddDateRange_Click(object sender, EventArgs e)
        {
            DateRange daterange = new DateRange();
            daterange.ShowDialog();
        }

        private void btnRemoveDateRange_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow dtrow in DataGrid_DateRange.SelectedRows)
                {

                    // The lists are matched by value, not by index. List.Remove drops the first
                    // equal DateTime, so with duplicate dates the entry removed may belong to
                    // another pair.
                    DataGrid_DateRange.Rows.RemoveAt(dtrow.Index);
                    Settings.GeneralSettings.FromDateRange.Remove((DateTime)dtrow.Cells[0].Value);
                    Settings.GeneralSettings.ToDateRange.Remove((DateTime)dtrow.Cells[1].Value);
                }
                // An empty grid marks the settings invalid, because the filter would then have no
                // range to apply.
                if (DataGrid_DateRange.Rows.Count == 0)
                {
                    this.btnRemoveDateRange.Enabled = false;
                     m_bInvalidSettings = true;
                     Settings.Constant.m_IsInvalidSettings = true;
                }
            }
            catch (Exception exp)
            {

            }
        }

        private void dateTimePicker_date_ValueChanged(object sender, EventArgs e)
        {

        }

        private void radioButton_date_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioButton_daterange_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void DataGrid_DateRange_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        /// <summary>
        /// Checking rebuilds the grid from the shared lists and enables the inner panel. Unchecking
        /// clears only the grid, so the lists survive for the next check.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_DateRange.Checked)
            {
                if (Settings.GeneralSettings.FromDateRange.Count > 0)
                {
                    DataGrid_DateRange.Rows.Clear();
                    for (int cnt = 0; cnt < Settings.GeneralSettings.FromDateRange.Count; cnt++)
                    {
                        // If ToDateRange is shorter, indexing past its end throws, and that row
                        // alone is skipped.
                        try
                        {
                            DataGrid_DateRange.Rows.Add(new object[] { Settings.GeneralSettings.FromDateRange[cnt], Settings.GeneralSettings.ToDateRange[cnt] });
                        }
                        catch (Exception exp)
                        {
                        }
                    }
                }
                tableLayoutPanel1.Enabled = true;
               Settings.GeneralSettings.m_bApplyDateFilter = true;
                // Turning the filter on with no ranges marks the settings invalid until
                // AddDateRange adds a pair.
                if (DataGrid_DateRange.Rows.Count == 0)
                {
                    Settings.Constant.m_IsInvalidSettings = true;
                     m_bInvalidSettings = true;
                    this.btnRemoveDateRange.Enabled = false;
                }
            }
            else
            {

                DataGrid_DateRange.Rows.Clear();
                // With the filter off, no range is needed, so the settings count as valid.
                Settings.Constant.m_IsInvalidSettings = false;
                 m_bInvalidSettings = false;
                tableLayoutPanel1.Enabled = false;
                Settings.GeneralSettings.m_bApplyDateFilter = false;
            }

        }

        /// <summary>
        /// Creates the shared resource manager on first use. The base name becomes
        /// "ExportModule.UserControls.ExportModule", and the assembly comes from ExportOptionView.
        /// </summary>
        internal void InitializeControlLableFromResourseFile()
        {
            if (ClassObjects.ResourceStrManager == null)
                ClassObjects.ResourceStrManager = new ClassResourceManager(this.GetType().Namespace + ".ExportModule", typeof(ExportOptionView).Assembly);

            // One failed lookup leaves that label and all later ones with their designer text.
            try
            {
                this.StartDate.HeaderText = ClassObjects.ResourceStrManager.GetString("STARTDATE_TOOLTIPTEXT", Strings.AppLanguage);
                this.EndDate.HeaderText = ClassObjects.ResourceStrManager.GetString("ENDDATE_TOOLTIPTEXT", Strings.AppLanguage);
                this.btnAddDateRange.Text = ClassObjects.ResourceStrManager.GetString("BTNADDDATERANGE_TEXT", Strings.AppLanguage);
                this.btnRemoveDateRange.Text = ClassObjects.ResourceStrManager.GetString("BTNREMOVEDATERANGE_TEXT", Strings.AppLanguage);
                this.checkBox_DateRange.Text = ClassObjects.ResourceStrManager.GetString("CHECKBOX_DATERANGE_TEXT", Strings.AppLanguage);

            }
            catch { }
        }
        #region Test Code
        /// <summary>
        /// Writes a semicolon-separated file that overwrites any existing one. Columns A, B, C give
        /// the header "A;B;C", and each row follows the same pattern with no trailing separator.
        /// </summary>
        public static void WriteDataToFile(DataTable submittedDataTable, string submittedFilePath)
        {
            try
            {
                // Left at the last index after the loop, so the final column is written without a
                // separator. With zero columns, index 0 is out of range and the catch ends the
                // write.
                int counter = 0;
                System.IO.StreamWriter tw = null;

                // Creating a new instance of StreamWriter Class.
                tw = new System.IO.StreamWriter(submittedFilePath, false);

                // Writing Header to the created text file.
                for (counter = 0; counter < (submittedDataTable.Columns.Count - 1); counter++)
                {
                    tw.Write(submittedDataTable.Columns[counter].ColumnName + ";");
                }

                // Writing data fetched from the submitted datatable to the created Text File.
                tw.Write(submittedDataTable.Columns[counter].ColumnName);
                tw.WriteLine();

                foreach (DataRow DTR in submittedDataTable.Rows)
                {
                    object[] Columnarray = DTR.ItemArray;
                    for (counter = 0; counter < (Columnarray.Length - 1); counter++)
                    {
                        tw.Write(Columnarray[counter].ToString() + ";");
                    }
                    tw.Write(Columnarray[counter].ToString());
                    tw.WriteLine();
                }
                tw.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Walks the file from its end and keeps the 13th through 20th bytes from the end as eight
        /// hex pairs, with the byte nearest the end first. It then parses them as one base-16 Int64
        /// of DateTime ticks.
        /// </summary>
        public static void ReadDataFromDatFile(string FilePath)
        {
            byte[] bytes = File.ReadAllBytes(FilePath);
            StringBuilder myBuilder = new StringBuilder();
            int i = 0;
            foreach (byte b in Enumerable.Reverse(bytes))
            {
                char c = (char)b;
                i++;
                if (i > 12 && i < 21)
                    myBuilder.Append(Convert.ToInt32(c).ToString("X2"));
            }
            // A value with its top bit set is negative, and the DateTime constructor below then
            // throws because negative ticks are out of range.
            Int64 lngTicks = Convert.ToInt64(myBuilder.ToString(), 16);

            DateTime dtFromTicks = new DateTime(lngTicks);
        }
        /// <summary>
        /// Scans only the direct children of the root. For each element named DateRangeSettings, it
        /// appends a Convention element with fixed text, then saves to a different file.
        /// </summary>
        public static void UpdateXMLFile()
        {
            XmlDocument XDoc = new XmlDocument();
            string xmlFilePath = @"C:\Users\User.A\Desktop\DataBaseFileDateRange\New folder\BasicExportSettings2.xml";
            XDoc.Load(xmlFilePath);
            XmlElement root = XDoc.DocumentElement;
            foreach (XmlNode node in XDoc.DocumentElement)
            {
                if (node.Name == "DateRangeSettings")
                {
                    XmlElement newElement = XDoc.CreateElement("Convention");
                    newElement.InnerText = "name =From value = Description =";
                    node.AppendChild(newElement);

                }
            }
            XDoc.Save("d:\\book4.xml");
        }
        #endregion
    }
}
