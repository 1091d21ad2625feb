/*
 * Checks two export parts that share static settings. First, reading a type's export settings from
 * an XML file sets the PST split flag and limit. Second, filter rows given to the query builder
 * come out of the Outlook 2007 search strategy as a DASL query, with date rows in a separate Jet
 * query.
 */
using System.IO;
using ExportModule;
using RalneLio.Tools.OutlookComponent.Classes;
using SelriVel.Search.FastSearch;
using Xunit;

namespace Tests
{
    public class ExportSearchTests
    {
        /// <summary>
        /// The export settings of a type are read from the settings file; a split size below 100
        /// is taken as gigabytes less 100 MB.
        /// </summary>
        [Fact]
        public void ExportSettingsReadSplitLimitOfTheType()
        {
            string l_strPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            // The first Size element is empty; the expected limit below shows that the value 5
            // with the GB type is the one applied.
            File.WriteAllText(l_strPath, "<Root><PSTSettings><Setting name=\"SplitPSTControl\" value=\"True\">" +
                "<Size value=\"\" /><Type value=\"GB\" /><Size value=\"5\" /></Setting></PSTSettings></Root>");
            // The settings path is static and shared by every test, so it is saved here and put
            // back in finally.
            string l_strOld = Settings.XMLDoc.m_strBasicExportSettings;
            try
            {
                Settings.XMLDoc.m_strBasicExportSettings = l_strPath;
                // Cleared first so the True assert below proves that reading the settings set it,
                // not an earlier test.
                Settings.GeneralSettings.m_bApplySplitLimit = false;
                using (ExportSettings l_objSettings = new ExportSettings(true, null))
                {
                    l_objSettings.GetAllExportSettings(Settings.ExportAs.PST);
                }
                Assert.True(Settings.GeneralSettings.m_bApplySplitLimit);
                // 5 GB is 5368709120 bytes; less 104857600 (100 MB) that gives 5263851520.
                Assert.Equal(5L * 1024 * 1024 * 1024 - 104857600, Settings.GeneralSettings.m_lngPSTSplitLimit);
            }
            finally
            {
                // Restored in finally so a failed assert does not leave other tests pointing at
                // the deleted file.
                Settings.XMLDoc.m_strBasicExportSettings = l_strOld;
                File.Delete(l_strPath);
            }
        }

        /// <summary>
        /// The filter rows become the Outlook search query: quotes doubled, the rows' conjunctions
        /// between them, a row with no conjunction last, dates in the table query.
        /// </summary>
        [Fact]
        public void FilterRowsBuildTheOutlookQuery()
        {
            QueryBuilderClass l_objBuilder = new QueryBuilderClass();
            l_objBuilder.AddTextFilterToFiltersList("Subject", "O'Brien", null, "2", MessagingItemType.MAIL, FilterType.None);
            l_objBuilder.AddTextFilterToFiltersList("Body", "report", null, "1", MessagingItemType.MAIL, FilterType.None);
            l_objBuilder.AddDateFilterToFiltersList("SentOn", "1/1/2020", "1/31/2020", "2", MessagingItemType.MAIL);
            l_objBuilder.AddTextFilterToFiltersList("To", "ann", null, "0", MessagingItemType.MAIL, FilterType.None);
            l_objBuilder.AddTextFilterToFiltersList("CC", "  ", null, "2", MessagingItemType.MAIL, FilterType.None);
            string l_strDasl, l_strJet;

            new Outlook2007SearchStrategy().ProcessQueryBuilderToFindSearchQuery(l_objBuilder, out l_strDasl, out l_strJet);

            // Traced from the expected text: each row's conjunction goes after it, with 2 as And
            // and 1 as Or. The To row with 0 ends the query, and the quote in O'Brien is doubled.
            // The date row stays out of the DASL query, and the CC row with only spaces adds
            // nothing.
            Assert.Equal("urn:schemas:mailheader:subject LIKE '%O''Brien%' And urn:schemas:httpmail:textdescription LIKE '%report%' Or urn:schemas:httpmail:displayto LIKE '%ann%'", l_strDasl);
            Assert.StartsWith("[SentOn] >= '1/1/2020' AND [SentOn] <= '1/31/2020'", l_strJet);
        }
    }
}
