/*
 * An About dialog that, on Load, creates a resource manager over the assembly's string resources,
 * shows the version string, fills in localized captions and then applies the user's colour
 * settings. After that, other code can ask the open form to relocalize or recolour itself by
 * writing a command word into the hidden trigger label. Escape and the OK button close it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Resources;
using Hoot.Properties;

namespace Hoot
{
	public class frmAbout : Form
	{
        /// <summary>
        /// Created in Load and null before then, so PopulateResources and the change-log error path
        /// rely on Load having run first.
        /// </summary>
        ResourceManager rm;
		private Label lblCopyright;
		private Label lblSubTitle;
		private Label lblTitle;
		private Label lblAbout;
		private TextBox txtVersion;
		private Button btnChangeLog;
		private TextBox txtCredits;
		private Button btnOkay;
		private Button btnWebLink;

        /// <summary>
        /// A hidden label used as a command channel: setting its Text to "ChangeLanguage" or
        /// "UpdateDisplay" reruns the matching method.
        /// </summary>
        private Label lblTrigger;

		private IContainer components = null;

		public frmAbout()
		{
			InitializeComponent();
		}

        private void frmAbout_Load(object sender, EventArgs e)
		{
            Assembly assembly = GetType().Assembly;
            rm = new ResourceManager("Hoot.Resources.Strings", assembly);

            txtVersion.Text = StringUtils.versionString();
			txtVersion.SelectedText = null;

            PopulateResources();
            UpdateDisplay();
        }

        /// <summary>
        /// The file name is relative, so it is resolved against the current directory. Any failure,
        /// not only a missing file, shows "log.txt" followed by the localized NotFound text.
        /// </summary>
        private void btnChangeLog_Click(object sender, EventArgs e)
		{
			string m = "log.txt";
            try {
                System.Diagnostics.Process.Start(m);
            } catch {
                string n = String.Format("{0} {1}", m, rm.GetString("NotFound"));
                string x = rm.GetString("FileNotFound");
                MessageBox.Show(n, x, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
		}

        private void btnOkay_Click(object sender, EventArgs e)
		{
			Close();
		}

        private void frmAbout_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Char 27 is Escape; it reaches the form from any control because KeyPreview is set.
			if (e.KeyChar == (char)27) Close();
		}

		private void btnWebLink_Click(object sender, EventArgs e)
		{
			string m = "http://www.wordstudy-site.example/hoot/";
			try {
				System.Diagnostics.Process.Start(m);
			} catch (System.ComponentModel.Win32Exception ex) {
				if (ex.ErrorCode == -2147467259) {
					MessageBox.Show(ex.Message);
				}
			} catch (System.Exception eLink) {
				MessageBox.Show(eLink.Message);
			}
		}

        private void PopulateResources()
        {
            // button text
            btnOkay.Text = rm.GetString("OK");
            btnChangeLog.Text = rm.GetString("ChangeLog");
            Text = rm.GetString("About") + ". . .";
            lblAbout.Text = rm.GetString("AboutText");
            lblCopyright.Text = rm.GetString("Copyright");
            lblSubTitle.Text = rm.GetString("WordGameStudyTool");
        }

        private void UpdateDisplay()
        {
            // General stuff.
            BackColor = Settings.Default.usrBgColor;
            // buttons
            foreach (Control C in Controls) {
                // Only direct children of the form are visited. Text boxes match neither branch,
                // which is why txtVersion is coloured separately below.
                if (C is Button) {
                    C.BackColor = Settings.Default.usrBtnColor;
                    C.ForeColor = Settings.Default.usrBtnFore;
                } else if (C is Label | C is GroupBox | C is CheckBox | C is Panel) {
                    C.BackColor = Settings.Default.usrBgColor;
                    C.ForeColor = Settings.Default.usrTextColor;
                }
            }
            // Runs after the loop so the title keeps its own colour instead of the general text
            // colour.
            lblTitle.ForeColor = Settings.Default.usrTileColor;
            txtVersion.ForeColor = Settings.Default.usrTextColor;
            txtVersion.BackColor = Settings.Default.usrBgColor;
            
			txtCredits.SelectionLength = 0;
        }

        private void lblTrigger_TextChanged(object sender, EventArgs e)
        {
            switch (lblTrigger.Text) {
                case "ChangeLanguage":
                    PopulateResources();
                    break;
                case "UpdateDisplay":
                    UpdateDisplay();
                    break;
            }
            // Resetting to the idle value lets the same command be sent again and still change
            // Text. The reset raises TextChanged once more, but "Trigger" matches no case.
            lblTrigger.Text = "Trigger";
        }

        private void frmAbout_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Helpful.ShowHelp();
        }

        protected override void Dispose(bool disposing)
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            lblCopyright = new System.Windows.Forms.Label();
            lblSubTitle = new System.Windows.Forms.Label();
            lblTitle = new System.Windows.Forms.Label();
            lblAbout = new System.Windows.Forms.Label();
            txtVersion = new System.Windows.Forms.TextBox();
            btnChangeLog = new System.Windows.Forms.Button();
            txtCredits = new System.Windows.Forms.TextBox();
            btnOkay = new System.Windows.Forms.Button();
            btnWebLink = new System.Windows.Forms.Button();
            lblTrigger = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // lblCopyright
            // 
            lblCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblCopyright.BackColor = System.Drawing.Color.Transparent;
            lblCopyright.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            lblCopyright.Location = new System.Drawing.Point(24, 116);
            lblCopyright.Name = "lblCopyright";
            lblCopyright.Size = new System.Drawing.Size(229, 13);
            lblCopyright.TabIndex = 34;
            lblCopyright.Text = "Copyright (c) 2018 by Sam Carter";
            lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSubTitle
            // 
            lblSubTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblSubTitle.BackColor = System.Drawing.Color.Transparent;
            lblSubTitle.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSubTitle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            lblSubTitle.Location = new System.Drawing.Point(31, 60);
            lblSubTitle.Name = "lblSubTitle";
            lblSubTitle.Size = new System.Drawing.Size(218, 42);
            lblSubTitle.TabIndex = 33;
            lblSubTitle.Text = "Word Game Study Tool";
            lblSubTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTitle
            // 
            lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblTitle.AutoSize = true;
            lblTitle.BackColor = System.Drawing.Color.Transparent;
            lblTitle.Font = new System.Drawing.Font("Hoot", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle.ForeColor = System.Drawing.Color.CornflowerBlue;
            lblTitle.Location = new System.Drawing.Point(54, 14);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(174, 41);
            lblTitle.TabIndex = 32;
            lblTitle.Text = "HOOT";
            // 
            // lblAbout
            // 
            lblAbout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblAbout.AutoEllipsis = true;
            lblAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAbout.Location = new System.Drawing.Point(21, 146);
            lblAbout.Name = "lblAbout";
            lblAbout.Size = new System.Drawing.Size(240, 96);
            lblAbout.TabIndex = 35;
            lblAbout.Text = resources.GetString("lblAbout.Text");
            // 
            // txtVersion
            // 
            txtVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            txtVersion.BackColor = System.Drawing.Color.PeachPuff;
            txtVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtVersion.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            txtVersion.Location = new System.Drawing.Point(40, 100);
            txtVersion.Name = "txtVersion";
            txtVersion.Size = new System.Drawing.Size(194, 13);
            txtVersion.TabIndex = 36;
            txtVersion.TabStop = false;
            txtVersion.Text = "Version";
            txtVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnChangeLog
            // 
            btnChangeLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnChangeLog.AutoSize = true;
            btnChangeLog.BackColor = System.Drawing.Color.CornflowerBlue;
            btnChangeLog.ForeColor = System.Drawing.Color.White;
            btnChangeLog.Location = new System.Drawing.Point(173, 319);
            btnChangeLog.Name = "btnChangeLog";
            btnChangeLog.Size = new System.Drawing.Size(105, 25);
            btnChangeLog.TabIndex = 37;
            btnChangeLog.Text = "Change Log";
            btnChangeLog.UseVisualStyleBackColor = false;
            btnChangeLog.Click += new System.EventHandler(btnChangeLog_Click);
            // 
            // txtCredits
            // 
            txtCredits.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            txtCredits.Location = new System.Drawing.Point(24, 246);
            txtCredits.Multiline = true;
            txtCredits.Name = "txtCredits";
            txtCredits.ReadOnly = true;
            txtCredits.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtCredits.Size = new System.Drawing.Size(229, 71);
            txtCredits.TabIndex = 39;
            txtCredits.TabStop = false;
            txtCredits.Text = resources.GetString("txtCredits.Text");
            // 
            // btnOkay
            // 
            btnOkay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            btnOkay.AutoEllipsis = true;
            btnOkay.BackColor = System.Drawing.Color.CornflowerBlue;
            btnOkay.ForeColor = System.Drawing.Color.White;
            btnOkay.Location = new System.Drawing.Point(3, 319);
            btnOkay.Name = "btnOkay";
            btnOkay.Size = new System.Drawing.Size(61, 25);
            btnOkay.TabIndex = 40;
            btnOkay.Text = "OK";
            btnOkay.UseVisualStyleBackColor = false;
            btnOkay.Click += new System.EventHandler(btnOkay_Click);
            // 
            // btnWebLink
            // 
            btnWebLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            btnWebLink.Location = new System.Drawing.Point(70, 319);
            btnWebLink.Name = "btnWebLink";
            btnWebLink.Size = new System.Drawing.Size(66, 25);
            btnWebLink.TabIndex = 41;
            btnWebLink.Text = "Web site";
            btnWebLink.UseVisualStyleBackColor = true;
            btnWebLink.Click += new System.EventHandler(btnWebLink_Click);
            // 
            // lblTrigger
            // 
            lblTrigger.AutoSize = true;
            lblTrigger.Location = new System.Drawing.Point(0, 0);
            lblTrigger.Name = "lblTrigger";
            lblTrigger.Size = new System.Drawing.Size(40, 13);
            lblTrigger.TabIndex = 71;
            lblTrigger.Text = "Trigger";
            lblTrigger.Visible = false;
            lblTrigger.TextChanged += new System.EventHandler(lblTrigger_TextChanged);
            // 
            // frmAbout
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.PeachPuff;
            ClientSize = new System.Drawing.Size(283, 348);
            Controls.Add(lblTrigger);
            Controls.Add(btnWebLink);
            Controls.Add(btnOkay);
            Controls.Add(txtCredits);
            Controls.Add(btnChangeLog);
            Controls.Add(txtVersion);
            Controls.Add(lblAbout);
            Controls.Add(lblCopyright);
            Controls.Add(lblSubTitle);
            Controls.Add(lblTitle);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAbout";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "About . . .";
            Load += new System.EventHandler(frmAbout_Load);
            HelpRequested += new HelpEventHandler(this.frmAbout_HelpRequested);
            KeyPress += new System.Windows.Forms.KeyPressEventHandler(frmAbout_KeyPress);
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
