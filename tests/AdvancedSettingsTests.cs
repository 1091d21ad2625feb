using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExportModule;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The export options' Advanced Settings screen builds its tabs from XML\BasicExportSettings2.xml
    /// and its Save writes the chosen values back there, from where the export options read them.
    /// </summary>
    public class AdvancedSettingsTests
    {
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// A user picks HTML and presses Advanced Settings; the screen shows HTML's tab with the naming
        /// convention. A convention picked there and saved is the one the export options hold once
        /// the screen has closed.
        /// </summary>
        [Fact]
        public void HtmlAdvancedSettings_SavedNamingConvention_IsTheOneTheExportUses()
        {
            string l_strFile = Path.Combine(Path.GetDirectoryName(typeof(ExportSettings).Assembly.Location), "XML", "BasicExportSettings2.xml");
            byte[] l_Original = File.ReadAllBytes(l_strFile);
            string l_strTabs = null;
            try
            {
                using (ExportOptionView l_View = new ExportOptionView(false, false))
                using (Timer l_Timer = new Timer())
                {
                    l_View.Show();
                    DataGridView l_Grid = (DataGridView)typeof(ExportOptionView).GetField("sysDataGridViewExportOptionHolder", ANY).GetValue(l_View);
                    int l_iRow = l_Grid.Rows.Cast<DataGridViewRow>().First(r => "HTML".Equals(r.Cells["Export Type Name"].Value)).Index;
                    typeof(ExportOptionView).GetMethod("sysDataGridViewExportOptionHolder_CellMouseClick", ANY).Invoke(l_View,
                        new object[] { l_Grid, new DataGridViewCellMouseEventArgs(1, l_iRow, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                    Button l_Advanced = (Button)typeof(ExportOptionView).GetField("sysBtnAdvSettings", ANY).GetValue(l_View);
                    Assert.True(l_Advanced.Visible);

                    l_Timer.Interval = 200;
                    l_Timer.Tick += delegate
                    {
                        foreach (Form l_Form in Application.OpenForms.Cast<Form>().ToArray())
                        {
                            if (l_Form.GetType().Name == "AlertForm")
                                l_Form.Close();
                            else if (l_Form is ExportSettings && l_strTabs == null)
                            {
                                TabControl l_Tabs = (TabControl)typeof(ExportSettings).GetField("exportTabControl", ANY).GetValue(l_Form);
                                l_strTabs = string.Join(",", l_Tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
                                var l_Controls = (Dictionary<string, Dictionary<string, object>>)typeof(ExportSettings).GetField("_TabWiseControlList", ANY).GetValue(l_Form);
                                object l_Naming = l_Controls["HTML"]["NamingConvention"];
                                ((ComboBox)l_Naming.GetType().GetField("cmbNamingConvention", ANY).GetValue(l_Naming)).SelectedItem = "AutoIncrement";
                                // Pressed once the tick has returned, so the alert it opens is closed by later ticks.
                                l_Form.BeginInvoke(new Action(((Button)typeof(ExportSettings).GetField("sysBtnSave", ANY).GetValue(l_Form)).PerformClick));
                            }
                        }
                    };
                    l_Timer.Start();
                    l_Advanced.PerformClick();
                }
                Assert.Equal("HTML", l_strTabs);
                Assert.Equal("AutoIncrement", Settings.GeneralSettings.m_strNamingConvention);
            }
            finally
            {
                File.WriteAllBytes(l_strFile, l_Original);
            }
        }
    }
}
