/*
 * Shows one contact's profile fields in eight read-only text boxes, laid out as two side-by-side
 * label/value tables. The constructor builds the controls. AssignValues empties every box through
 * ClearTextBox and then copies the contact's fields in. Both methods swallow any exception, so
 * after a failure the boxes stay as far as the method got.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TORTEZA.SysMessagingItems;

namespace SysPreviewControls.UserControls
{
    public class SkypeContactView : UserControl
    {
        private IContainer components = null;
        private Panel pnl_Main;
        private TableLayoutPanel tableLayoutPanel_Main;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel8;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel4;
        private Panel panel3;
        private Panel panel2;
        private Panel panel1;
        private Label lbl_Sex;
        private Label lbl_Mood;
        private Label lbl_TimeZone;
        private Label lbl_Number_Of_Buddies;
        private Label lbl_City;
        private Label lbl_Country;
        private Label lbl_Number_Of_Profile;
        private Label lbl_Language;
        private TextBox tbx_Sex;
        private TextBox tbx_Mood;
        private TextBox tbx_TimeZone;
        private TextBox tbx_Number_Of_Buddies;
        private TextBox tbx_City;
        private TextBox tbx_Country;
        private TextBox tbx_Language;
        private TextBox tbx_Number_Of_Profile;

        public SkypeContactView()
        {
            // Creates every text box; AssignValues and ClearTextBox use them, so they work only
            // after this has run.
            InitializeComponent();
        }

        public void AssignValues(ContactItem p_objdContactItem)
        {
            try
            {
                // Clearing first means that if copying fails partway, the boxes show no values
                // left over from the previous contact; a null contact throws on the next line and
                // leaves all boxes empty.
                ClearTextBox();

                tbx_City.Text = p_objdContactItem.XSKYPE_CITY;
                tbx_Country.Text = p_objdContactItem.XSKYPE_COUNTRY;
                tbx_Language.Text = p_objdContactItem.Language;
                tbx_Mood.Text = p_objdContactItem.XSKYPE_MOOD;
                tbx_Number_Of_Buddies.Text = p_objdContactItem.XSKYPE_NUMBER_OF_BUDDIES.ToString();
                tbx_Number_Of_Profile.Text = p_objdContactItem.XSKYPE_PROFILE;
                tbx_Sex.Text = p_objdContactItem.XSKYPE_SEX;
                tbx_TimeZone.Text = p_objdContactItem.XTimeZone;

            }
            catch (Exception)
            { }
        }

        public void ClearTextBox()
        {
            try
            {
                tbx_City.Clear();
                tbx_Country.Clear();
                tbx_Language.Clear();
                tbx_Mood.Clear();
                tbx_Number_Of_Buddies.Clear();
                tbx_Number_Of_Profile.Clear();
                tbx_Sex.Clear();
                tbx_TimeZone.Clear();
            }
            catch (Exception)
            { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 843-pixel width splits 50/50 into tables of 421 and 422 pixels. Each table gives 30%
        /// (about 126 pixels) to the label panels and the rest to the boxes, and its 161-pixel
        /// height splits into four 25% rows of 40, 40, 40 and 41.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_Main = new Panel();
            this.tableLayoutPanel_Main = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tbx_Sex = new TextBox();
            this.panel8 = new Panel();
            this.lbl_Sex = new Label();
            this.panel5 = new Panel();
            this.lbl_Mood = new Label();
            this.panel6 = new Panel();
            this.lbl_TimeZone = new Label();
            this.panel7 = new Panel();
            this.lbl_Number_Of_Buddies = new Label();
            this.tbx_Mood = new TextBox();
            this.tbx_TimeZone = new TextBox();
            this.tbx_Number_Of_Buddies = new TextBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tbx_City = new TextBox();
            this.tbx_Country = new TextBox();
            this.tbx_Language = new TextBox();
            this.panel4 = new Panel();
            this.lbl_City = new Label();
            this.panel3 = new Panel();
            this.lbl_Country = new Label();
            this.panel2 = new Panel();
            this.lbl_Number_Of_Profile = new Label();
            this.panel1 = new Panel();
            this.lbl_Language = new Label();
            this.tbx_Number_Of_Profile = new TextBox();
            this.pnl_Main.SuspendLayout();
            this.tableLayoutPanel_Main.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Main
            // 
            this.pnl_Main.Controls.Add(this.tableLayoutPanel_Main);
            this.pnl_Main.Dock = DockStyle.Fill;
            this.pnl_Main.Location = new Point(0, 0);
            this.pnl_Main.Margin = new Padding(0);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new Size(843, 161);
            this.pnl_Main.TabIndex = 2;
            // 
            // tableLayoutPanel_Main
            // 
            this.tableLayoutPanel_Main.ColumnCount = 2;
            this.tableLayoutPanel_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel_Main.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel_Main.Dock = DockStyle.Fill;
            this.tableLayoutPanel_Main.Location = new Point(0, 0);
            this.tableLayoutPanel_Main.Margin = new Padding(0);
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            this.tableLayoutPanel_Main.RowCount = 1;
            this.tableLayoutPanel_Main.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel_Main.Size = new Size(843, 161);
            this.tableLayoutPanel_Main.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.tableLayoutPanel2.Controls.Add(this.tbx_Sex, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.panel8, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel6, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel7, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tbx_Mood, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tbx_TimeZone, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tbx_Number_Of_Buddies, 1, 2);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(421, 0);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel2.Size = new Size(422, 161);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tbx_Sex
            // 
            this.tbx_Sex.BackColor = Color.White;
            this.tbx_Sex.Dock = DockStyle.Fill;
            this.tbx_Sex.Location = new Point(129, 123);
            this.tbx_Sex.Name = "tbx_Sex";
            this.tbx_Sex.ReadOnly = true;
            this.tbx_Sex.Size = new Size(290, 20);
            this.tbx_Sex.TabIndex = 8;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lbl_Sex);
            this.panel8.Dock = DockStyle.Fill;
            this.panel8.Location = new Point(0, 120);
            this.panel8.Margin = new Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(126, 41);
            this.panel8.TabIndex = 4;
            // 
            // lbl_Sex
            // 
            this.lbl_Sex.AutoSize = true;
            this.lbl_Sex.Location = new Point(3, 6);
            this.lbl_Sex.Name = "lbl_Sex";
            this.lbl_Sex.Size = new Size(45, 13);
            this.lbl_Sex.TabIndex = 1;
            this.lbl_Sex.Text = "Gender:";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lbl_Mood);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new Point(0, 0);
            this.panel5.Margin = new Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(126, 40);
            this.panel5.TabIndex = 1;
            // 
            // lbl_Mood
            // 
            this.lbl_Mood.AutoSize = true;
            this.lbl_Mood.Location = new Point(3, 6);
            this.lbl_Mood.Name = "lbl_Mood";
            this.lbl_Mood.Size = new Size(37, 13);
            this.lbl_Mood.TabIndex = 1;
            this.lbl_Mood.Text = "Mood:";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lbl_TimeZone);
            this.panel6.Dock = DockStyle.Fill;
            this.panel6.Location = new Point(0, 40);
            this.panel6.Margin = new Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(126, 40);
            this.panel6.TabIndex = 2;
            // 
            // lbl_TimeZone
            // 
            this.lbl_TimeZone.AutoSize = true;
            this.lbl_TimeZone.Location = new Point(3, 6);
            this.lbl_TimeZone.Name = "lbl_TimeZone";
            this.lbl_TimeZone.Size = new Size(58, 13);
            this.lbl_TimeZone.TabIndex = 1;
            this.lbl_TimeZone.Text = "TimeZone:";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lbl_Number_Of_Buddies);
            this.panel7.Dock = DockStyle.Fill;
            this.panel7.Location = new Point(0, 80);
            this.panel7.Margin = new Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(126, 40);
            this.panel7.TabIndex = 3;
            // 
            // lbl_Number_Of_Buddies
            // 
            this.lbl_Number_Of_Buddies.AutoSize = true;
            this.lbl_Number_Of_Buddies.Location = new Point(3, 6);
            this.lbl_Number_Of_Buddies.Name = "lbl_Number_Of_Buddies";
            this.lbl_Number_Of_Buddies.Size = new Size(102, 13);
            this.lbl_Number_Of_Buddies.TabIndex = 1;
            this.lbl_Number_Of_Buddies.Text = "Number Of Buddies:";
            // 
            // tbx_Mood
            // 
            this.tbx_Mood.BackColor = Color.White;
            this.tbx_Mood.Dock = DockStyle.Fill;
            this.tbx_Mood.Location = new Point(129, 3);
            this.tbx_Mood.Name = "tbx_Mood";
            this.tbx_Mood.ReadOnly = true;
            this.tbx_Mood.Size = new Size(290, 20);
            this.tbx_Mood.TabIndex = 5;
            // 
            // tbx_TimeZone
            // 
            this.tbx_TimeZone.BackColor = Color.White;
            this.tbx_TimeZone.Dock = DockStyle.Fill;
            this.tbx_TimeZone.Location = new Point(129, 43);
            this.tbx_TimeZone.Name = "tbx_TimeZone";
            this.tbx_TimeZone.ReadOnly = true;
            this.tbx_TimeZone.Size = new Size(290, 20);
            this.tbx_TimeZone.TabIndex = 6;
            // 
            // tbx_Number_Of_Buddies
            // 
            this.tbx_Number_Of_Buddies.BackColor = Color.White;
            this.tbx_Number_Of_Buddies.Dock = DockStyle.Fill;
            this.tbx_Number_Of_Buddies.Location = new Point(129, 83);
            this.tbx_Number_Of_Buddies.Name = "tbx_Number_Of_Buddies";
            this.tbx_Number_Of_Buddies.ReadOnly = true;
            this.tbx_Number_Of_Buddies.Size = new Size(290, 20);
            this.tbx_Number_Of_Buddies.TabIndex = 7;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.tableLayoutPanel1.Controls.Add(this.tbx_City, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tbx_Country, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbx_Language, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbx_Number_Of_Profile, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new Size(421, 161);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tbx_City
            // 
            this.tbx_City.BackColor = Color.White;
            this.tbx_City.Dock = DockStyle.Fill;
            this.tbx_City.Location = new Point(129, 123);
            this.tbx_City.Name = "tbx_City";
            this.tbx_City.ReadOnly = true;
            this.tbx_City.Size = new Size(289, 20);
            this.tbx_City.TabIndex = 6;
            // 
            // tbx_Country
            // 
            this.tbx_Country.BackColor = Color.White;
            this.tbx_Country.Dock = DockStyle.Fill;
            this.tbx_Country.Location = new Point(129, 83);
            this.tbx_Country.Name = "tbx_Country";
            this.tbx_Country.ReadOnly = true;
            this.tbx_Country.Size = new Size(289, 20);
            this.tbx_Country.TabIndex = 5;
            // 
            // tbx_Language
            // 
            this.tbx_Language.BackColor = Color.White;
            this.tbx_Language.Dock = DockStyle.Fill;
            this.tbx_Language.Location = new Point(129, 43);
            this.tbx_Language.Name = "tbx_Language";
            this.tbx_Language.ReadOnly = true;
            this.tbx_Language.Size = new Size(289, 20);
            this.tbx_Language.TabIndex = 4;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lbl_City);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(0, 120);
            this.panel4.Margin = new Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(126, 41);
            this.panel4.TabIndex = 1;
            // 
            // lbl_City
            // 
            this.lbl_City.AutoSize = true;
            this.lbl_City.Location = new Point(3, 6);
            this.lbl_City.Name = "lbl_City";
            this.lbl_City.Size = new Size(27, 13);
            this.lbl_City.TabIndex = 1;
            this.lbl_City.Text = "City:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lbl_Country);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 80);
            this.panel3.Margin = new Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(126, 40);
            this.panel3.TabIndex = 2;
            // 
            // lbl_Country
            // 
            this.lbl_Country.AutoSize = true;
            this.lbl_Country.Location = new Point(3, 6);
            this.lbl_Country.Name = "lbl_Country";
            this.lbl_Country.Size = new Size(46, 13);
            this.lbl_Country.TabIndex = 1;
            this.lbl_Country.Text = "Country:";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(227, 239, 255);
            this.panel2.Controls.Add(this.lbl_Number_Of_Profile);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(126, 40);
            this.panel2.TabIndex = 1;
            // 
            // lbl_Number_Of_Profile
            // 
            this.lbl_Number_Of_Profile.AutoSize = true;
            this.lbl_Number_Of_Profile.Location = new Point(3, 6);
            this.lbl_Number_Of_Profile.Name = "lbl_Number_Of_Profile";
            this.lbl_Number_Of_Profile.Size = new Size(93, 13);
            this.lbl_Number_Of_Profile.TabIndex = 1;
            this.lbl_Number_Of_Profile.Text = "Number Of Profile:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_Language);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 40);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(126, 40);
            this.panel1.TabIndex = 0;
            // 
            // lbl_Language
            // 
            this.lbl_Language.AutoSize = true;
            this.lbl_Language.Location = new Point(3, 6);
            this.lbl_Language.Name = "lbl_Language";
            this.lbl_Language.Size = new Size(58, 13);
            this.lbl_Language.TabIndex = 1;
            this.lbl_Language.Text = "Language:";
            // 
            // tbx_Number_Of_Profile
            // 
            this.tbx_Number_Of_Profile.BackColor = Color.White;
            this.tbx_Number_Of_Profile.Dock = DockStyle.Fill;
            this.tbx_Number_Of_Profile.Location = new Point(129, 3);
            this.tbx_Number_Of_Profile.Name = "tbx_Number_Of_Profile";
            this.tbx_Number_Of_Profile.ReadOnly = true;
            this.tbx_Number_Of_Profile.Size = new Size(289, 20);
            this.tbx_Number_Of_Profile.TabIndex = 3;
            // 
            // SkypeContactView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = Color.FromArgb(227, 239, 255);
            this.Controls.Add(this.pnl_Main);
            this.Margin = new Padding(0);
            this.Name = "SkypeContactView";
            this.Size = new Size(843, 161);
            this.pnl_Main.ResumeLayout(false);
            this.tableLayoutPanel_Main.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
