/*
 * Lists a mail's relay hops as rows of hop number, server, IP and location. GetReceivedLines pulls
 * the Received lines from TransportMessageHeader in delivery order. For each line, the token after
 * "from" becomes the server, and the first dotted address is passed to OnGetIPDetails, whose city
 * and country form the location. Details that are not a Mail leave the list empty and return
 * false, while a Mail with no Received lines loads as an empty list.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter;
using TORTEZA.SysMessagingItems;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.View
{
    /// <summary>
    /// The servers a mail passed through, read from the Received lines of its transport header,
    /// in the order they handled it, with what the host tells about each IP address.
    /// </summary>
    public class EmailHopView : ViewUserControl
    {
        public delegate IPDetails GetIPDetails(string p_IP);
        public event GetIPDetails OnGetIPDetails;

        private string CLASS_NAME = "EmailHopView";
        /// <summary>
        /// Takes the first run of four dot-separated groups of one to three digits, and only that
        /// first match per line is shown.
        /// </summary>
        private static Regex s_ipParser = new Regex(@"\b(\d{1,3}(?:\.\d{1,3}){3})\b");
        /// <summary>
        /// Captures the first non-space token after a leading "from", so "from relay1 (host) by
        /// relay2" yields relay1.
        /// </summary>
        private static Regex s_fromParser = new Regex(@"^\s*from\s+(\S+)", RegexOptions.IgnoreCase);

        public EmailHopView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Received lines of p_header, unfolded, the first server to handle the mail first.
        /// </summary>
        internal static List<string> GetReceivedLines(string p_header)
        {
            List<string> l_lines = new List<string>();
            if (string.IsNullOrEmpty(p_header))
                return l_lines;
            // A line break followed by spaces or tabs becomes one space, so a Received header
            // folded over several lines is read as one line.
            string l_unfolded = Regex.Replace(p_header, @"\r?\n[ \t]+", " ");
            foreach (string l_line in l_unfolded.Split(new char[] { '\n' }))
            {
                if (l_line.StartsWith("Received:", StringComparison.OrdinalIgnoreCase))
                    l_lines.Add(l_line.Substring("Received:".Length).Trim());
            }
            // Each server adds its Received line above the earlier ones, so reversing puts the
            // first server first. For example, "Received: from b" above "Received: from a" gives
            // ["from a", "from b"].
            l_lines.Reverse();
            return l_lines;
        }

        internal override bool LoadViewDetails(object p_viewDetails)
        {
            bool l_blnIsLoaded = false;
            try
            {
                SetNoPreviewImage();
                lvHops.Items.Clear();
                Mail l_mail = p_viewDetails as Mail;
                if (l_mail != null)
                {
                    int l_hop = 1;
                    foreach (string l_received in GetReceivedLines(l_mail.TransportMessageHeader))
                    {
                        Match l_from = s_fromParser.Match(l_received);
                        Match l_ip = s_ipParser.Match(l_received);
                        string l_strIP = l_ip.Success ? l_ip.Groups[1].Value : "";
                        string l_location = "";
                        // OnGetIPDetails is called once per line that has an address, with no
                        // caching of repeated addresses.
                        if (l_strIP.Length > 0 && OnGetIPDetails != null)
                        {
                            IPDetails l_details = OnGetIPDetails(l_strIP);
                            // City "Oslo" and Country "Norway" give "Oslo, Norway", and an empty
                            // City gives just the country.
                            if (l_details != null)
                                l_location = l_details.City + (string.IsNullOrEmpty(l_details.City) ? "" : ", ") + l_details.Country;
                        }
                        lvHops.Items.Add(new ListViewItem(new string[] { Convert.ToString(l_hop++), l_from.Success ? l_from.Groups[1].Value : "", l_strIP, l_location }));
                    }
                    l_blnIsLoaded = true;
                    IsViewAlreadyLoaded = true;
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "LoadViewDetails", ex);
            }
            return l_blnIsLoaded;
        }

        internal override void ResetControl()
        {
            base.ResetControl();
            lvHops.Items.Clear();
        }

        private ListView lvHops;

        private void InitializeComponent()
        {
            this.lvHops = new ListView();
            this.SuspendLayout();
            this.lvHops.Columns.Add("Hop", 40);
            this.lvHops.Columns.Add("Server", 220);
            this.lvHops.Columns.Add("IP", 120);
            this.lvHops.Columns.Add("Location", 200);
            this.lvHops.Dock = DockStyle.Fill;
            this.lvHops.FullRowSelect = true;
            this.lvHops.Name = "lvHops";
            this.lvHops.View = System.Windows.Forms.View.Details;
            this.Controls.Add(this.lvHops);
            this.Name = "EmailHopView";
            this.ResumeLayout(false);
        }
    }
}
