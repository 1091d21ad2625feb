/*
 * Provides a user control for editing four page margins in millimetres, each held in a read-only
 * NumericUpDown limited to 2.0 to 10.0 in steps of 0.1. Both constructors build the child controls
 * and load localised label text. The XML constructor then sets the group box back colour from an
 * attribute and copies margin values from child nodes keyed by their first attribute.
 * tbxTopMargin_Leave re-reads all four values and, when any exceeds 10.0, shows the red error
 * label and sets the public invalid flag. The Validated handlers put a default back into a box
 * left empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SYSLocalLibrary;
using System.Xml;
using static ExportModule.Classes.Commons;
namespace ExportModule.UserControls
{
	public class PaperMargin : UserControl
	{
		private XmlNode xml;
		/// <summary>
		/// Back colour parsed by the XML constructor and applied to the margin group box; the
		/// parameterless constructor never sets it.
		/// </summary>
		private Color objColor;
		/// <summary>
		/// Holds the comma-separated parts of an R,G,B back colour; stays null when the attribute
		/// is a colour name.
		/// </summary>
		private string[] f_colorCode;
		/// <summary>
		/// Set by tbxTopMargin_Leave to true when any margin exceeds 10.0 and to false otherwise;
		/// after that handler completes without an exception it matches whether lblError is
		/// visible.
		/// </summary>
		public bool m_boolInvalidSettings;
		private IContainer components;
		private GalneVan.Tools.SysPanel.SysPanel sysPanel1;
		private GroupBox grbMargine;
		private GalneVan.Tools.SysLabel.SysLabel sysLblBottom;
		private GalneVan.Tools.SysLabel.SysLabel sysLblTop;
		private GalneVan.Tools.SysLabel.SysLabel sysLblLeft;
		private GalneVan.Tools.SysLabel.SysLabel sysLblRight;
		private Label lblError;
		/// <summary>
		/// Internal, so other classes in the assembly can reach them; InitializeComponent limits
		/// each one to the 2.0 to 10.0 range.
		/// </summary>
		internal NumericUpDown tbxTopMargin;
		internal NumericUpDown tbxLeftMargin;
		internal NumericUpDown tbxBottomMargin;
		internal NumericUpDown tbxRightMargin;
		/// <summary>
		/// Builds the control with the designer defaults, 2.0 for every margin, then replaces the
		/// label text with localised strings.
		/// </summary>
		public PaperMargin()
		{
			f_colorCode = null;
			m_boolInvalidSettings = false;
			components = null;
			InitializeComponent();
			InitializePaperMarginControlLabelsFromResourceFile();
		}

		/// <summary>
		/// These setter-only properties let InitializePaperMarginControlLabelsFromResourceFile
		/// write localised text into the designer labels; none can be read back.
		/// </summary>
		internal string grbMargineText
		{
			set
			{
				grbMargine.Text = value;
			}
		}

		internal string lblErrorText
		{
			set
			{
				lblError.Text = value;
			}
		}

		internal string sysLblRightText
		{
			set
			{
				sysLblRight.Text = value;
			}
		}

		internal string sysLblLeftText
		{
			set
			{
				sysLblLeft.Text = value;
			}
		}

		internal string sysLblBottomText
		{
			set
			{
				sysLblBottom.Text = value;
			}
		}

		internal string sysLblTopText
		{
			set
			{
				sysLblTop.Text = value;
			}
		}

		/// <summary>
		/// A null node, or a missing back-colour attribute (the name indexer then returns null),
		/// throws a NullReferenceException. Example: "0,128,255" gives an opaque colour with red 0,
		/// green 128 and blue 255; any part outside 0 to 255 makes FromArgb throw.
		/// </summary>
		public PaperMargin(XmlNode xmlNode)
		{
			f_colorCode = null;
			m_boolInvalidSettings = false;
			components = null;
			InitializeComponent();
			InitializePaperMarginControlLabelsFromResourceFile();
			if (xmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribBackColor].Value.ToString().Contains(","))
			{
				f_colorCode = xmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribBackColor].Value.ToString().Split(',');
				// Expects "R,G,B" with three integer parts; fewer parts or non-numeric text throws
				// here and aborts construction.
				objColor = Color.FromArgb(int.Parse(f_colorCode[0]), int.Parse(f_colorCode[1]), int.Parse(f_colorCode[2]));
			}
			else
			{
				// Any value without a comma is treated as a known colour name; an unrecognised
				// name yields a colour with all components zero rather than an error.
				objColor = Color.FromName(xmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribBackColor].Value.ToString());
			}
			grbMargine.BackColor = objColor;
			if (xmlNode.HasChildNodes)
			{
				// A child must carry at least one attribute, and also the value attribute when its
				// first attribute names a margin; otherwise the lookup throws and construction
				// stops.
				foreach (XmlNode childNode in xmlNode.ChildNodes)
				{
					// The first attribute, whatever its name, selects the margin; child nodes
					// whose first attribute is not Left, Right, Top or Bottom are ignored.
					switch (childNode.Attributes[0].Value.ToString())
					{
					case "Left":
						// Assigning Text to a NumericUpDown leaves the value to be parsed and
						// clamped to the 2.0 to 10.0 range by the control itself.
						tbxLeftMargin.Text = childNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value.ToString();
						continue;
					case "Right":
						tbxRightMargin.Text = childNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value.ToString();
						continue;
					case "Top":
						tbxTopMargin.Text = childNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value.ToString();
						continue;
					case "Bottom":
						tbxBottomMargin.Text = childNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value.ToString();
						continue;
					}
				}
			}
		}

		/// <summary>
		/// Example: top 5.0, bottom 11.0, left 3.0, right 4.0 gives the flag false after 5.0 and
		/// true after 11.0, then the loop breaks, so lblError shows and m_boolInvalidSettings is
		/// true. Any exception, such as text that Convert.ToDecimal cannot parse, is swallowed and
		/// leaves the label and the flag as they were.
		/// </summary>
		private void tbxTopMargin_Leave(object sender, EventArgs e)
		{
			try
			{
				// Order is top, bottom, left, right; the order does not affect the result because
				// any single value over 10.0 sets the flag.
				decimal[] arrMargins = new decimal[4];
				// Empty fields are filled with "1" before conversion so Convert.ToDecimal does not
				// throw on an empty string.
				if (string.IsNullOrEmpty(tbxTopMargin.Text))
					tbxTopMargin.Text = "1";
				if (string.IsNullOrEmpty(tbxBottomMargin.Text))
					tbxBottomMargin.Text = "1";
				if (string.IsNullOrEmpty(tbxLeftMargin.Text))
					tbxLeftMargin.Text = "1";
				if (string.IsNullOrEmpty(tbxRightMargin.Text))
					tbxRightMargin.Text = "1";
				arrMargins[0] = Convert.ToDecimal(tbxTopMargin.Text);
				arrMargins[1] = Convert.ToDecimal(tbxBottomMargin.Text);
				arrMargins[2] = Convert.ToDecimal(tbxLeftMargin.Text);
				arrMargins[3] = Convert.ToDecimal(tbxRightMargin.Text);
				bool f_boolIsInvalid = false;
				// The loop stops at the first value over 10.0, so the flag reflects whether any of
				// the four margins exceeds the limit; without the break a later valid value would
				// reset it to false.
				foreach (decimal dec in arrMargins)
				{
					if (!f_boolIsInvalid)
					{
						CheckForValidValue(dec, ref f_boolIsInvalid);
						continue;
					}
					break;
				}
				// The label and the public flag are updated together, so the flag matches what the
				// label shows.
				if (f_boolIsInvalid)
				{
					lblError.Visible = true;
					m_boolInvalidSettings = true;
				}
				else
				{
					lblError.Visible = false;
					m_boolInvalidSettings = false;
				}
			}
			catch (Exception)
			{
			}
		}

		private void CheckForValidValue(decimal dec, ref bool f_boolIsInvalid)
		{
			// new decimal(100, 0, 0, false, 1) is 100 scaled by one decimal place, i.e. 10.0, so
			// only values strictly above 10.0 mm are flagged and 10.0 itself passes.
			if (decimal.Compare(dec, new decimal(100, 0, 0, false, 1)) > 0)
			{
				f_boolIsInvalid = true;
			}
			else
				f_boolIsInvalid = false;
		}

		/// <summary>
		/// Accepts control keys such as Backspace, the digits and the period; setting Handled drops
		/// any other key. The digit 0 parses to a value below 1 and is dropped as well, while 1 to
		/// 9 pass.
		/// </summary>
		private void tbxTopMargin_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
				{
					e.Handled = true;
				}
				else if (char.IsDigit(e.KeyChar) && int.Parse(e.KeyChar.ToString()) < 1)
				{
					e.Handled = true;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// This empty handler is the one InitializeComponent wires to KeyPress on all four boxes,
		/// so this class adds no key filtering to them.
		/// </summary>
		private void tbxTopMargin_KeyPress_1(object sender, KeyPressEventArgs e)
		{
		}

		/// <summary>
		/// Each of the four Validated handlers is wired to its own box and puts "1.0" into that box
		/// when its text is empty after validation.
		/// </summary>
		private void tbxTopMargin_Validated(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(tbxTopMargin.Text))
			{
				tbxTopMargin.Text = "1.0";
			}
		}

		private void tbxBottomMargin_Validated(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(tbxBottomMargin.Text))
			{
				tbxBottomMargin.Text = "1.0";
			}
		}

		private void tbxLeftMargin_Validated(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(tbxLeftMargin.Text))
			{
				tbxLeftMargin.Text = "1.0";
			}
		}

		private void tbxRightMargin_Validated(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(tbxRightMargin.Text))
			{
				tbxRightMargin.Text = "1.0";
			}
		}

		/// <summary>
		/// Called by both constructors. For this class GetType().Namespace is
		/// ExportModule.UserControls, so the resource base name is
		/// ExportModule.UserControls.ExportModule, looked up in the assembly that holds
		/// ExportOptionView. Strings.AppLanguage picks the language for every string.
		/// </summary>
		public void InitializePaperMarginControlLabelsFromResourceFile()
		{
			// The resource manager is shared through ClassObjects and created only once, by the
			// first control that needs it.
			if (ClassObjects.ResourceStrManager == null)
				ClassObjects.ResourceStrManager = new ClassResourceManager(GetType().Namespace + ".ExportModule", typeof(ExportOptionView).Assembly);
			try
			{
				// If any lookup throws, the remaining labels keep their designer text in English.
				grbMargineText = ClassObjects.ResourceStrManager.GetString("PAPERMARGIN_GRBMARGINE", Strings.AppLanguage);
				lblErrorText = ClassObjects.ResourceStrManager.GetString("PAPERMARGIN_LBLERROR", Strings.AppLanguage);
				sysLblRightText = ClassObjects.ResourceStrManager.GetString("PAPERMARGIN_SYSLBLRIGHT", Strings.AppLanguage);
				sysLblLeftText = ClassObjects.ResourceStrManager.GetString("PAPERMARGIN_SYSLBLLEFT", Strings.AppLanguage);
				sysLblBottomText = ClassObjects.ResourceStrManager.GetString("PAPERMARGIN_SYSLBLBOTTOM", Strings.AppLanguage);
				sysLblTopText = ClassObjects.ResourceStrManager.GetString("PAPERMARGIN_SYSLBLTOP", Strings.AppLanguage);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Disposes the components container only when called with disposing true and the container
		/// exists, then lets UserControl dispose its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The NumericUpDown decimals use the decimal bits layout, where the fourth int carries the
		/// scale in bits 16 to 23. A fourth int of 65536 is scale 1, so 1 means 0.1, 20 means 2.0
		/// and 100 means 10.0. BeginInit and EndInit defer range checks, so Minimum, Maximum and
		/// Value can be set in any order. The panel fills the control, and the group box docks at
		/// its top and holds the four boxes and five labels.
		/// </summary>
		private void InitializeComponent()
		{
			this.sysPanel1 = new GalneVan.Tools.SysPanel.SysPanel();
			this.grbMargine = new System.Windows.Forms.GroupBox();
			this.tbxRightMargin = new System.Windows.Forms.NumericUpDown();
			this.tbxLeftMargin = new System.Windows.Forms.NumericUpDown();
			this.tbxBottomMargin = new System.Windows.Forms.NumericUpDown();
			this.tbxTopMargin = new System.Windows.Forms.NumericUpDown();
			this.lblError = new System.Windows.Forms.Label();
			this.sysLblRight = new GalneVan.Tools.SysLabel.SysLabel();
			this.sysLblLeft = new GalneVan.Tools.SysLabel.SysLabel();
			this.sysLblBottom = new GalneVan.Tools.SysLabel.SysLabel();
			this.sysLblTop = new GalneVan.Tools.SysLabel.SysLabel();
			this.sysPanel1.SuspendLayout();
			this.grbMargine.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbxRightMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxLeftMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxBottomMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxTopMargin)).BeginInit();
			this.SuspendLayout();
			this.sysPanel1.Controls.Add(this.grbMargine);
			this.sysPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sysPanel1.DoubleBuffer = false;
			this.sysPanel1.IsCurledEdge = false;
			this.sysPanel1.Location = new System.Drawing.Point(0, 0);
			this.sysPanel1.Movable = false;
			this.sysPanel1.Name = "sysPanel1";
			this.sysPanel1.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
			this.sysPanel1.Size = new System.Drawing.Size(629, 91);
			this.sysPanel1.TabIndex = 0;
			this.grbMargine.Controls.Add(this.tbxRightMargin);
			this.grbMargine.Controls.Add(this.tbxLeftMargin);
			this.grbMargine.Controls.Add(this.tbxBottomMargin);
			this.grbMargine.Controls.Add(this.tbxTopMargin);
			this.grbMargine.Controls.Add(this.lblError);
			this.grbMargine.Controls.Add(this.sysLblRight);
			this.grbMargine.Controls.Add(this.sysLblLeft);
			this.grbMargine.Controls.Add(this.sysLblBottom);
			this.grbMargine.Controls.Add(this.sysLblTop);
			this.grbMargine.Dock = System.Windows.Forms.DockStyle.Top;
			this.grbMargine.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.grbMargine.ForeColor = System.Drawing.Color.MidnightBlue;
			this.grbMargine.Location = new System.Drawing.Point(0, 0);
			this.grbMargine.Margin = new System.Windows.Forms.Padding(0);
			this.grbMargine.Name = "grbMargine";
			this.grbMargine.Size = new System.Drawing.Size(629, 91);
			this.grbMargine.TabIndex = 3;
			this.grbMargine.TabStop = false;
			this.grbMargine.Text = "Margin (min 2.0, max 10.0 mm)";
			this.tbxRightMargin.DecimalPlaces = 1;
			this.tbxRightMargin.ForeColor = System.Drawing.Color.MidnightBlue;
			this.tbxRightMargin.Increment = new decimal(new int[4] { 1, 0, 0, 65536 });
			this.tbxRightMargin.Location = new System.Drawing.Point(477, 49);
			this.tbxRightMargin.Maximum = new decimal(new int[4] { 100, 0, 0, 65536 });
			this.tbxRightMargin.Minimum = new decimal(new int[4] { 20, 0, 0, 65536 });
			this.tbxRightMargin.Name = "tbxRightMargin";
			this.tbxRightMargin.ReadOnly = true;
			this.tbxRightMargin.Size = new System.Drawing.Size(78, 21);
			this.tbxRightMargin.TabIndex = 16;
			this.tbxRightMargin.Value = new decimal(new int[4] { 20, 0, 0, 65536 });
			this.tbxRightMargin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tbxTopMargin_KeyPress_1);
			this.tbxRightMargin.Validated += new System.EventHandler(tbxRightMargin_Validated);
			this.tbxLeftMargin.DecimalPlaces = 1;
			this.tbxLeftMargin.ForeColor = System.Drawing.Color.MidnightBlue;
			this.tbxLeftMargin.Increment = new decimal(new int[4] { 1, 0, 0, 65536 });
			this.tbxLeftMargin.Location = new System.Drawing.Point(477, 21);
			this.tbxLeftMargin.Maximum = new decimal(new int[4] { 100, 0, 0, 65536 });
			this.tbxLeftMargin.Minimum = new decimal(new int[4] { 20, 0, 0, 65536 });
			this.tbxLeftMargin.Name = "tbxLeftMargin";
			this.tbxLeftMargin.ReadOnly = true;
			this.tbxLeftMargin.Size = new System.Drawing.Size(78, 21);
			this.tbxLeftMargin.TabIndex = 15;
			this.tbxLeftMargin.Value = new decimal(new int[4] { 20, 0, 0, 65536 });
			this.tbxLeftMargin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tbxTopMargin_KeyPress_1);
			this.tbxLeftMargin.Validated += new System.EventHandler(tbxLeftMargin_Validated);
			this.tbxBottomMargin.DecimalPlaces = 1;
			this.tbxBottomMargin.ForeColor = System.Drawing.Color.MidnightBlue;
			this.tbxBottomMargin.Increment = new decimal(new int[4] { 1, 0, 0, 65536 });
			this.tbxBottomMargin.Location = new System.Drawing.Point(192, 49);
			this.tbxBottomMargin.Maximum = new decimal(new int[4] { 100, 0, 0, 65536 });
			this.tbxBottomMargin.Minimum = new decimal(new int[4] { 20, 0, 0, 65536 });
			this.tbxBottomMargin.Name = "tbxBottomMargin";
			this.tbxBottomMargin.ReadOnly = true;
			this.tbxBottomMargin.Size = new System.Drawing.Size(78, 21);
			this.tbxBottomMargin.TabIndex = 14;
			this.tbxBottomMargin.Value = new decimal(new int[4] { 20, 0, 0, 65536 });
			this.tbxBottomMargin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tbxTopMargin_KeyPress_1);
			this.tbxBottomMargin.Validated += new System.EventHandler(tbxBottomMargin_Validated);
			this.tbxTopMargin.DecimalPlaces = 1;
			this.tbxTopMargin.ForeColor = System.Drawing.Color.MidnightBlue;
			this.tbxTopMargin.Increment = new decimal(new int[4] { 1, 0, 0, 65536 });
			this.tbxTopMargin.Location = new System.Drawing.Point(192, 22);
			this.tbxTopMargin.Maximum = new decimal(new int[4] { 100, 0, 0, 65536 });
			this.tbxTopMargin.Minimum = new decimal(new int[4] { 20, 0, 0, 65536 });
			this.tbxTopMargin.Name = "tbxTopMargin";
			this.tbxTopMargin.ReadOnly = true;
			this.tbxTopMargin.Size = new System.Drawing.Size(78, 21);
			this.tbxTopMargin.TabIndex = 13;
			this.tbxTopMargin.Value = new decimal(new int[4] { 20, 0, 0, 65536 });
			this.tbxTopMargin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tbxTopMargin_KeyPress_1);
			this.tbxTopMargin.Validated += new System.EventHandler(tbxTopMargin_Validated);
			this.lblError.AutoSize = true;
			this.lblError.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblError.ForeColor = System.Drawing.Color.Red;
			this.lblError.Location = new System.Drawing.Point(19, 72);
			this.lblError.Name = "lblError";
			this.lblError.Size = new System.Drawing.Size(184, 13);
			this.lblError.TabIndex = 12;
			this.lblError.Text = "Margine should be less than 10.0 mm";
			this.lblError.Visible = false;
			this.sysLblRight.AutoSize = true;
			this.sysLblRight.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.sysLblRight.Location = new System.Drawing.Point(355, 54);
			this.sysLblRight.Movable = false;
			this.sysLblRight.Name = "sysLblRight";
			this.sysLblRight.Size = new System.Drawing.Size(67, 13);
			this.sysLblRight.TabIndex = 11;
			this.sysLblRight.Text = "Right Margin";
			this.sysLblLeft.AutoSize = true;
			this.sysLblLeft.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.sysLblLeft.Location = new System.Drawing.Point(355, 25);
			this.sysLblLeft.Movable = false;
			this.sysLblLeft.Name = "sysLblLeft";
			this.sysLblLeft.Size = new System.Drawing.Size(61, 13);
			this.sysLblLeft.TabIndex = 10;
			this.sysLblLeft.Text = "Left Margin";
			this.sysLblBottom.AutoSize = true;
			this.sysLblBottom.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.sysLblBottom.Location = new System.Drawing.Point(55, 54);
			this.sysLblBottom.Movable = false;
			this.sysLblBottom.Name = "sysLblBottom";
			this.sysLblBottom.Size = new System.Drawing.Size(76, 13);
			this.sysLblBottom.TabIndex = 9;
			this.sysLblBottom.Text = "Bottom Margin";
			this.sysLblTop.AutoSize = true;
			this.sysLblTop.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.sysLblTop.Location = new System.Drawing.Point(55, 25);
			this.sysLblTop.Movable = false;
			this.sysLblTop.Name = "sysLblTop";
			this.sysLblTop.Size = new System.Drawing.Size(60, 13);
			this.sysLblTop.TabIndex = 8;
			this.sysLblTop.Text = "Top Margin";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.sysPanel1);
			this.Name = "PaperMargin";
			this.Size = new System.Drawing.Size(629, 91);
			this.sysPanel1.ResumeLayout(false);
			this.grbMargine.ResumeLayout(false);
			this.grbMargine.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbxRightMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxLeftMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxBottomMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxTopMargin)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
