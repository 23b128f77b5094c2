/*
 * Lets the user edit the colors and fonts of the word display, preview them, and store them in the
 * user settings. Working values live in eight fields read from Hoot.Properties.Settings.Default
 * when the form is built. The color and font buttons, the eight theme swatches and the defaults
 * button change only those fields and the preview controls in pnlDisplay. Nothing is stored until
 * Save copies the fields into the settings, corrects text or tile colors that match the
 * background, saves them, and sends an UpdateDisplay trigger to the parent form and two other
 * forms. Load must run first, because it creates the resource manager used for captions and error
 * messages.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Resources;

namespace Hoot
{
    public class frmDisplaySettings : System.Windows.Forms.Form
    {
        // As part of the initialize each form loads it's own resource manager.
        ResourceManager rm;

        /// <summary>
        /// Eight theme swatches. In each, the panel's back color gives the background, the button
        /// gives the button colors, the tile label's fore color gives the tile color and the text
        /// label's fore color gives the text color. The matching thm*_Click handler reads them.
        /// </summary>
        private System.Windows.Forms.Panel thmEight;
        private System.Windows.Forms.Label txtEight;
        private System.Windows.Forms.Button btnEight;
        private System.Windows.Forms.Label tileEight;
        private System.Windows.Forms.Panel thmSeven;
        private System.Windows.Forms.Label txtSeven;
        private System.Windows.Forms.Button btnSeven;
        private System.Windows.Forms.Label tileSeven;
        private System.Windows.Forms.Panel thmSix;
        private System.Windows.Forms.Label txtSix;
        private System.Windows.Forms.Button btnSix;
        private System.Windows.Forms.Label tileSix;
        private System.Windows.Forms.Panel thmFive;
        private System.Windows.Forms.Label txtFive;
        private System.Windows.Forms.Button btnFive;
        private System.Windows.Forms.Label tileFive;
        private System.Windows.Forms.Label lblThemes;
        private System.Windows.Forms.Panel thmTwo;
        private System.Windows.Forms.Label txtTwo;
        private System.Windows.Forms.Button btnTwo;
        private System.Windows.Forms.Label tileTwo;
        private System.Windows.Forms.Panel thmThree;
        private System.Windows.Forms.Label txtThree;
        private System.Windows.Forms.Button btnThree;
        private System.Windows.Forms.Label tileThree;
        private System.Windows.Forms.Panel thmFour;
        private System.Windows.Forms.Label txtFour;
        private System.Windows.Forms.Button btnFour;
        private System.Windows.Forms.Label tileFour;
        private System.Windows.Forms.Panel thmOne;
        private System.Windows.Forms.Label txtOne;
        private System.Windows.Forms.Button btnOne;
        private System.Windows.Forms.Label tileOne;
        /// <summary>
        /// Preview area. Its BackColor shows the working background, and the controls inside it
        /// show the other working values.
        /// </summary>
        private System.Windows.Forms.Panel pnlDisplay;
        private System.Windows.Forms.Label lblWordCount;
        private System.Windows.Forms.Button btnTxtColor;
        private System.Windows.Forms.Button btnTileColor;
        private System.Windows.Forms.Button btnTileFont;
        private System.Windows.Forms.TextBox txtSlideFont;
        private System.Windows.Forms.Button btnHookFont;
        private System.Windows.Forms.Button btnResetSettings;
        private System.Windows.Forms.Button btnBtnText;
        private System.Windows.Forms.Button btnBtnColor;
        private System.Windows.Forms.Button btnHookPreview;
        private System.Windows.Forms.Button btnSaveDesign;
        private System.Windows.Forms.Button btnListFont;
        private System.Windows.Forms.Button btnBgColor;
        /// <summary>
        /// Holds a single HookSet sample, shown either by its Word or by its Hooks property
        /// depending on DisplayMember.
        /// </summary>
        private System.Windows.Forms.ListBox lstDesign;
        private System.Windows.Forms.Label lblHookFont;
        private System.Windows.Forms.Label lblTileFont;
        private System.Windows.Forms.TextBox txtColor;
        /// <summary>
        /// Hidden label used as a command channel: other code changes its Text, and
        /// lblTrigger_TextChanged acts on the value.
        /// </summary>
        private System.Windows.Forms.Label lblTrigger;

        /// <summary>
        /// Working copies of the display settings. Every edit changes these, and they reach the
        /// settings only in btnSaveDesign_Click. HF and LF are the list fonts for the Hooks and
        /// Word views, and TF and TC are the tile font and color.
        /// </summary>
        System.Drawing.Font HF = Hoot.Properties.Settings.Default.usrHookFont;
        System.Drawing.Font LF = Hoot.Properties.Settings.Default.usrFont;
        System.Drawing.Color BG = Hoot.Properties.Settings.Default.usrBgColor;
        System.Drawing.Color TXT = Hoot.Properties.Settings.Default.usrTextColor;
        System.Drawing.Color BtnBG = Hoot.Properties.Settings.Default.usrBtnColor;
        System.Drawing.Color BtnFore = Hoot.Properties.Settings.Default.usrBtnFore;
        System.Drawing.Font TF = Hoot.Properties.Settings.Default.usrTileFont;
        System.Drawing.Color TC = Hoot.Properties.Settings.Default.usrTileColor;

        /// <summary>
        /// One instance of each dialog serves every button, so each one opens preset to the last
        /// color or font picked through any of them.
        /// </summary>
        ColorDialog palette = new ColorDialog();
        FontDialog typeset = new FontDialog();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; captions and sample data are filled in by Load, once rm
        /// exists.
        /// </summary>
        public frmDisplaySettings()
        {
            InitializeComponent();
        }

        private void frmDisplaySettings_Load(object sender, System.EventArgs e)
        {
            // Pattern to load, and set the reosurece manger variable.
            Assembly _assembly = this.GetType().Assembly;
            // Must come before PopulateResources, which reads every caption from rm. The
            // font-error handlers also read rm.
            rm = new ResourceManager("Hoot.Resources.Strings", _assembly);
            PopulateResources();
            // Sets the form background from the saved setting rather than from BG; at this point
            // the two are equal.
            UpdateDisplay();

            // Sample entry for the preview list, giving a word with front and back hook letters so
            // that both views have something to show.
            Hoot.HookSet t = new Hoot.HookSet();
            t.Word = "APE";
            t.Fhooks = "cgjnrt";
            t.Bhooks = "drsx";
            t.InnerFront = true;

            lstDesign.Items.Add(t);
            // Start in the Word view, which pairs with LF. The toggle and font handlers compare
            // DisplayMember with exactly "Word" or "Hooks".
            lstDesign.DisplayMember = "Word";
            lstDesign.Font = Hoot.Properties.Settings.Default.usrFont;
            pnlDisplay.BackColor = BG;
            lblWordCount.ForeColor = TXT;
            btnHookPreview.BackColor = BtnBG;
            btnHookPreview.ForeColor = BtnFore;
            txtSlideFont.Font = TF;
            txtSlideFont.ForeColor = TC;
        }

        private void btnBgColor_Click(object sender, System.EventArgs e)
        {
            // Only OK applies the color; Cancel leaves BG and the preview unchanged. txtSlideFont
            // also gets BG because the TextBox paints its own background.
            if (palette.ShowDialog() == DialogResult.OK)
            {
                BG = palette.Color;
                pnlDisplay.BackColor = BG;
                txtSlideFont.BackColor = BG;
            }
        }

        private void btnTxtColor_Click(object sender, EventArgs e)
        {
            if (palette.ShowDialog() == DialogResult.OK)
            {
                TXT = palette.Color;
                // The word-count label is the preview control that shows the text color.
                pnlDisplay.ForeColor = TXT;
                lblWordCount.ForeColor = TXT;
            }

        }

        private void btnBtnColor_Click(object sender, EventArgs e)
        {
            if (palette.ShowDialog() == DialogResult.OK)
            {
                BtnBG = palette.Color;
                btnHookPreview.BackColor = BtnBG;
            }
        }
        private void btnBtnText_Click(object sender, EventArgs e)
        {
            if (palette.ShowDialog() == DialogResult.OK)
            {
                BtnFore = palette.Color;
                btnHookPreview.ForeColor = BtnFore;
            }

        }

        private void btnHookFont_Click(object sender, EventArgs e)
        {
            // Any exception from the dialog is caught and reported with the localized message, and
            // HF keeps its previous font in that case.
            try
            {
                // Any result other than Cancel counts as accepted; the color handlers test for OK
                // instead.
                if (typeset.ShowDialog() != DialogResult.Cancel)
                {
                    HF = typeset.Font;
                    // The list font changes at once only in the Hooks view; otherwise HF is
                    // applied at the next toggle.
                    if (lstDesign.DisplayMember == "Hooks")
                        lstDesign.Font = HF;
                }
            }
            catch
            {
                string ltf = rm.GetString("OnlyTrueTypeMessage");
                string ftns = rm.GetString("FontNotSupported");

                MessageBox.Show(
                  ltf, ftns, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        private void btnListFont_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (typeset.ShowDialog() != DialogResult.Cancel)
                {
                    LF = typeset.Font;
                    // Mirrors the hook-font handler for LF, which is applied at once only in the
                    // Word view.
                    if (lstDesign.DisplayMember == "Word")
                        lstDesign.Font = LF;
                }
            }
            catch
            {
                string ltf = rm.GetString("OnlyTrueTypeMessage");
                string ftns = rm.GetString("FontNotSupported");

                MessageBox.Show(
                  ltf, ftns, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

        }

        private void btnTileFont_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (typeset.ShowDialog() != DialogResult.Cancel)
                {
                    TF = typeset.Font;
                    // The tile sample always shows TF, whatever view the list is in.
                    txtSlideFont.Font = TF;
                }
            }
            catch
            {
                string ltf = rm.GetString("OnlyTrueTypeMessage");
                string ftns = rm.GetString("FontNotSupported");

                MessageBox.Show(
                  ltf, ftns, System.Windows.Forms.MessageBoxButtons.OK,
                  System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        private void btnTileColor_Click(System.Object sender, System.EventArgs e)
        {
            if (palette.ShowDialog() == DialogResult.OK)
            {
                TC = palette.Color;
                txtSlideFont.ForeColor = TC;
            }
        }

        /// <summary>
        /// Swaps DisplayMember between the two properties and applies the matching font, leaving
        /// the button caption unchanged.
        /// </summary>
        private void btnHookPreview_Click(System.Object sender, System.EventArgs e)
        {
            if (lstDesign.DisplayMember == "Hooks")
            {
                lstDesign.DisplayMember = "Word";
                lstDesign.Font = LF;
            }
            else
            {
                lstDesign.DisplayMember = "Hooks";
                lstDesign.Font = HF;
            }
        }

        private void btnResetSettings_Click(System.Object sender, System.EventArgs e)
        {
            // Restores fixed defaults in the working fields only; the stored settings keep their
            // old values until Save is clicked.
            BG = System.Drawing.Color.PeachPuff;
            BtnBG = System.Drawing.Color.CornflowerBlue;
            BtnFore = System.Drawing.Color.White;
            TC = System.Drawing.Color.Teal;
            TXT = System.Drawing.Color.Black;

            // Handles only the colors; the fonts are set just below.
            refreshColors();

            TF = new System.Drawing.Font("NuTiles", 36, System.Drawing.FontStyle.Bold);
            txtSlideFont.Font = TF;
            LF = new System.Drawing.Font("Ubuntu", 12);
            HF = new System.Drawing.Font("Ubuntu Mono", 10);
            // Only the font for the current view is applied to the list; the other one waits for
            // the toggle.
            if (lstDesign.DisplayMember == "Hooks")
                lstDesign.Font = HF;
            else
                lstDesign.Font = LF;
        }

        /// <summary>
        /// Copies all five working colors onto the preview controls in one pass. The theme handlers
        /// and the defaults button use it after they replace several colors at once. Fonts are not
        /// touched.
        /// </summary>
        private void refreshColors()
        {
            pnlDisplay.BackColor = BG;
            txtSlideFont.BackColor = BG;
            btnHookPreview.BackColor = BtnBG;
            btnHookPreview.ForeColor = BtnFore;
            txtSlideFont.ForeColor = TC;
            lblWordCount.ForeColor = TXT;
            pnlDisplay.Refresh();
        }

        /// <summary>
        /// Themes Change
        /// </summary>
        private void thmOne_Click(object sender, EventArgs e)
        {
            // The theme's colors are read from its swatch controls, so changing a theme means
            // editing those designer colors. Fonts stay as they are.
            BG = thmOne.BackColor;
            BtnBG = btnOne.BackColor;
            BtnFore = btnOne.ForeColor;
            TC = tileOne.ForeColor;
            TXT = txtOne.ForeColor;
            refreshColors();
        }

        private void thmTwo_Click(object sender, EventArgs e)
        {
            // Same mapping as thmOne_Click, applied to the second swatch.
            BG = thmTwo.BackColor;
            BtnBG = btnTwo.BackColor;
            BtnFore = btnTwo.ForeColor;
            TC = tileTwo.ForeColor;
            TXT = txtTwo.ForeColor;
            refreshColors();
        }

        private void thmThree_Click(object sender, EventArgs e)
        {
            BG = thmThree.BackColor;
            BtnBG = btnThree.BackColor;
            BtnFore = btnThree.ForeColor;
            TC = tileThree.ForeColor;
            TXT = txtThree.ForeColor;
            refreshColors();
        }

        private void thmFour_Click(object sender, EventArgs e)
        {
            BG = thmFour.BackColor;
            BtnBG = btnFour.BackColor;
            BtnFore = btnFour.ForeColor;
            TC = tileFour.ForeColor;
            TXT = txtFour.ForeColor;
            refreshColors();
        }

        private void thmFive_Click(object sender, EventArgs e)
        {
            BG = thmFive.BackColor;
            BtnBG = btnFive.BackColor;
            BtnFore = btnFive.ForeColor;
            TC = tileFive.ForeColor;
            TXT = txtFive.ForeColor;
            refreshColors();
        }

        private void thmSix_Click(object sender, EventArgs e)
        {
            BG = thmSix.BackColor;
            BtnBG = btnSix.BackColor;
            BtnFore = btnSix.ForeColor;
            TC = tileSix.ForeColor;
            TXT = txtSix.ForeColor;
            refreshColors();
        }

        private void thmSeven_Click(object sender, EventArgs e)
        {
            BG = thmSeven.BackColor;
            BtnBG = btnSeven.BackColor;
            BtnFore = btnSeven.ForeColor;
            TC = tileSeven.ForeColor;
            TXT = txtSeven.ForeColor;
            refreshColors();
        }

        private void thmEight_Click(object sender, EventArgs e)
        {
            // Same mapping; only fore colors are read from the labels, so a label's transparent
            // back color has no effect on the theme.
            BG = thmEight.BackColor;
            BtnBG = btnEight.BackColor;
            BtnFore = btnEight.ForeColor;
            TC = tileEight.ForeColor;
            TXT = txtEight.ForeColor;
            refreshColors();
        }

        private void btnSaveDesign_Click(object sender, EventArgs e)
        {

            // The background is written first because the two checks below compare the text and
            // tile colors against it.
            Hoot.Properties.Settings.Default.usrBgColor = BG;
            Hoot.Properties.Settings.Default.usrTextColor = TXT;
            // Contrast rule: a text color equal to the background becomes White on a Black
            // background and Black on any other. Example: BG Black and TXT Black store White; BG
            // PeachPuff and TXT PeachPuff store Black. The working field TXT is not changed.
            if (Hoot.Properties.Settings.Default.usrTextColor == Hoot.Properties.Settings.Default.usrBgColor)
                if (Hoot.Properties.Settings.Default.usrBgColor == Color.Black)
                    Hoot.Properties.Settings.Default.usrTextColor = Color.White;
                else
                    Hoot.Properties.Settings.Default.usrTextColor = Color.Black;
            Hoot.Properties.Settings.Default.usrTileColor = TC;
            // Same rule for the tile color. For example, TC Teal on a Teal background is stored as
            // Black.
            if (Hoot.Properties.Settings.Default.usrTileColor == Hoot.Properties.Settings.Default.usrBgColor)
                if (Hoot.Properties.Settings.Default.usrBgColor == Color.Black)
                    Hoot.Properties.Settings.Default.usrTileColor = Color.White;
                else
                    Hoot.Properties.Settings.Default.usrTileColor = Color.Black;
            Hoot.Properties.Settings.Default.usrBtnColor = BtnBG;
            Hoot.Properties.Settings.Default.usrBtnFore = BtnFore;
            Hoot.Properties.Settings.Default.usrFont = LF;
            Hoot.Properties.Settings.Default.usrHookFont = HF;
            Hoot.Properties.Settings.Default.usrTileFont = TF;
            // Saves before the triggers below, so forms that react to UpdateDisplay read the new
            // values.
            Hoot.Properties.Settings.Default.Save();

            MDIUtils.SetTrigger("UpdateDisplay", this.ParentForm);

            // Application.OpenForms gives null when no form of that name is open, and that null
            // value is passed on to SetTrigger.
            frmTinyShow display = (frmTinyShow)Application.OpenForms["frmTinyShow"];
            MDIUtils.SetTrigger("UpdateDisplay", display);

            frmSlideShow slides = (frmSlideShow)Application.OpenForms["frmSlideShow"];
            MDIUtils.SetTrigger("UpdateDisplay", slides);

            // Brings this form's own background in line with the setting just saved.
            UpdateDisplay();
        }

        /// <summary>
        /// update all resources.
        /// </summary>
        private void PopulateResources()
        {
            // control text
            this.Text = rm.GetString("Display");
            // All eight swatch buttons use the Hooks string. Load calls this method, and so does
            // the ChangeLanguage trigger.
            btnBgColor.Text = rm.GetString("Background");
            btnBtnColor.Text = rm.GetString("ButtonColor");
            btnBtnText.Text = rm.GetString("ButtonText");
            btnHookFont.Text = rm.GetString("HookFont");
            btnHookPreview.Text = rm.GetString("Hooks");
            btnListFont.Text = rm.GetString("ListFont");
            btnResetSettings.Text = rm.GetString("ResetSettings");
            btnSaveDesign.Text = rm.GetString("Save");
            btnTileColor.Text = rm.GetString("TileColor");
            btnTileFont.Text = rm.GetString("TileFont");
            lblHookFont.Text = rm.GetString("ChooseMonospaced");
            lblThemes.Text = rm.GetString("ColorThemes");
            lblTileFont.Text = rm.GetString("NuTiles");
            btnOne.Text = rm.GetString("Hooks");
            btnTwo.Text = rm.GetString("Hooks");
            btnThree.Text = rm.GetString("Hooks");
            btnFour.Text = rm.GetString("Hooks");
            btnFive.Text = rm.GetString("Hooks");
            btnSix.Text = rm.GetString("Hooks");
            btnSeven.Text = rm.GetString("Hooks");
            btnEight.Text = rm.GetString("Hooks");
            btnTxtColor.Text = rm.GetString("TextColor");
            lblWordCount.Text = rm.GetString("WordCount");
        }

        private void UpdateDisplay()
        {
            // Reads the saved settings, so unsaved BG edits show only in the preview panel and
            // never in the form background.
            this.BackColor = Hoot.Properties.Settings.Default.usrBgColor;
            txtSlideFont.BackColor = Hoot.Properties.Settings.Default.usrBgColor;
        }

        private void lblTrigger_TextChanged(object sender, System.EventArgs e)
        {
            // Acts on the command text and then resets it to "Trigger". The reset raises
            // TextChanged again but matches no case, and it lets the same command be set again
            // later and still count as a change.
            switch (lblTrigger.Text)
            {
                case "ChangeLanguage":
                    PopulateResources();
                    break;
                case "UpdateDisplay":
                    UpdateDisplay();
                    break;
            }
            lblTrigger.Text = "Trigger";
        }

        /// <summary>
        /// Toggles the Hook preview.
        /// </summary>
        private void btnHookPreview_Click_1(object sender, EventArgs e)
        {
            // The caption names the view the next click switches to. The view shown is read from
            // the list, so a translated caption does not matter.
            if (lstDesign.DisplayMember == "Word")
            {
                lstDesign.DisplayMember = "Hooks";
                lstDesign.Font = HF;
                btnHookPreview.Text = "Word";
            }
            else
            {
                lstDesign.DisplayMember = "Word";
                lstDesign.Font = LF;
                btnHookPreview.Text = "Hooks";
            }
        }

        /// <summary>
        /// Help for this form.
        /// </summary>
        private void frmDisplaySettings_HelpRequested(System.Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Runs when help is requested on this form, for example with F1.
            Helpful.ShowHelp("settings.html");
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose(), not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control. Each theme's tile label, button and text label are wired to the
        /// same click handler as their panel, so a click anywhere in a swatch picks that theme.
        /// Layout is suspended while controls are added and resumed at the end, and the component
        /// resource manager supplies only the form icon.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDisplaySettings));
            this.thmEight = new System.Windows.Forms.Panel();
            this.txtEight = new System.Windows.Forms.Label();
            this.btnEight = new System.Windows.Forms.Button();
            this.tileEight = new System.Windows.Forms.Label();
            this.thmSeven = new System.Windows.Forms.Panel();
            this.txtSeven = new System.Windows.Forms.Label();
            this.btnSeven = new System.Windows.Forms.Button();
            this.tileSeven = new System.Windows.Forms.Label();
            this.thmSix = new System.Windows.Forms.Panel();
            this.txtSix = new System.Windows.Forms.Label();
            this.btnSix = new System.Windows.Forms.Button();
            this.tileSix = new System.Windows.Forms.Label();
            this.thmFive = new System.Windows.Forms.Panel();
            this.txtFive = new System.Windows.Forms.Label();
            this.btnFive = new System.Windows.Forms.Button();
            this.tileFive = new System.Windows.Forms.Label();
            this.lblThemes = new System.Windows.Forms.Label();
            this.thmTwo = new System.Windows.Forms.Panel();
            this.txtTwo = new System.Windows.Forms.Label();
            this.btnTwo = new System.Windows.Forms.Button();
            this.tileTwo = new System.Windows.Forms.Label();
            this.thmThree = new System.Windows.Forms.Panel();
            this.txtThree = new System.Windows.Forms.Label();
            this.btnThree = new System.Windows.Forms.Button();
            this.tileThree = new System.Windows.Forms.Label();
            this.thmFour = new System.Windows.Forms.Panel();
            this.txtFour = new System.Windows.Forms.Label();
            this.btnFour = new System.Windows.Forms.Button();
            this.tileFour = new System.Windows.Forms.Label();
            this.thmOne = new System.Windows.Forms.Panel();
            this.txtOne = new System.Windows.Forms.Label();
            this.btnOne = new System.Windows.Forms.Button();
            this.tileOne = new System.Windows.Forms.Label();
            this.pnlDisplay = new System.Windows.Forms.Panel();
            this.lblWordCount = new System.Windows.Forms.Label();
            this.btnTxtColor = new System.Windows.Forms.Button();
            this.btnTileColor = new System.Windows.Forms.Button();
            this.btnTileFont = new System.Windows.Forms.Button();
            this.txtSlideFont = new System.Windows.Forms.TextBox();
            this.btnHookFont = new System.Windows.Forms.Button();
            this.btnResetSettings = new System.Windows.Forms.Button();
            this.btnBtnText = new System.Windows.Forms.Button();
            this.btnBtnColor = new System.Windows.Forms.Button();
            this.btnHookPreview = new System.Windows.Forms.Button();
            this.btnSaveDesign = new System.Windows.Forms.Button();
            this.btnListFont = new System.Windows.Forms.Button();
            this.btnBgColor = new System.Windows.Forms.Button();
            this.lstDesign = new System.Windows.Forms.ListBox();
            this.lblHookFont = new System.Windows.Forms.Label();
            this.lblTileFont = new System.Windows.Forms.Label();
            this.txtColor = new System.Windows.Forms.TextBox();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.thmEight.SuspendLayout();
            this.thmSeven.SuspendLayout();
            this.thmSix.SuspendLayout();
            this.thmFive.SuspendLayout();
            this.thmTwo.SuspendLayout();
            this.thmThree.SuspendLayout();
            this.thmFour.SuspendLayout();
            this.thmOne.SuspendLayout();
            this.pnlDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // thmEight
            // 
            this.thmEight.AllowDrop = true;
            this.thmEight.BackColor = System.Drawing.Color.Black;
            this.thmEight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thmEight.Controls.Add(this.txtEight);
            this.thmEight.Controls.Add(this.btnEight);
            this.thmEight.Controls.Add(this.tileEight);
            this.thmEight.Location = new System.Drawing.Point(117, 314);
            this.thmEight.Name = "thmEight";
            this.thmEight.Size = new System.Drawing.Size(96, 85);
            this.thmEight.TabIndex = 29;
            this.thmEight.Click += new System.EventHandler(this.thmEight_Click);
            // 
            // txtEight
            // 
            this.txtEight.AutoSize = true;
            this.txtEight.BackColor = System.Drawing.Color.Transparent;
            this.txtEight.ForeColor = System.Drawing.Color.White;
            this.txtEight.Location = new System.Drawing.Point(65, 41);
            this.txtEight.Name = "txtEight";
            this.txtEight.Size = new System.Drawing.Size(24, 13);
            this.txtEight.TabIndex = 19;
            this.txtEight.Text = "8/8";
            this.txtEight.Click += new System.EventHandler(this.thmEight_Click);
            // 
            // btnEight
            // 
            this.btnEight.AutoEllipsis = true;
            this.btnEight.BackColor = System.Drawing.Color.Crimson;
            this.btnEight.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEight.ForeColor = System.Drawing.Color.White;
            this.btnEight.Location = new System.Drawing.Point(10, 57);
            this.btnEight.Name = "btnEight";
            this.btnEight.Size = new System.Drawing.Size(73, 22);
            this.btnEight.TabIndex = 14;
            this.btnEight.Text = "Hooks";
            this.btnEight.UseVisualStyleBackColor = false;
            this.btnEight.Click += new System.EventHandler(this.thmEight_Click);
            // 
            // tileEight
            // 
            this.tileEight.BackColor = System.Drawing.Color.Transparent;
            this.tileEight.Font = new System.Drawing.Font("NuTiles", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tileEight.ForeColor = System.Drawing.Color.Gold;
            this.tileEight.Location = new System.Drawing.Point(13, 4);
            this.tileEight.Name = "tileEight";
            this.tileEight.Size = new System.Drawing.Size(60, 50);
            this.tileEight.TabIndex = 18;
            this.tileEight.Text = "H";
            this.tileEight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tileEight.Click += new System.EventHandler(this.thmEight_Click);
            // 
            // thmSeven
            // 
            this.thmSeven.AllowDrop = true;
            this.thmSeven.BackColor = System.Drawing.SystemColors.Info;
            this.thmSeven.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thmSeven.Controls.Add(this.txtSeven);
            this.thmSeven.Controls.Add(this.btnSeven);
            this.thmSeven.Controls.Add(this.tileSeven);
            this.thmSeven.Location = new System.Drawing.Point(117, 223);
            this.thmSeven.Name = "thmSeven";
            this.thmSeven.Size = new System.Drawing.Size(96, 85);
            this.thmSeven.TabIndex = 31;
            this.thmSeven.Click += new System.EventHandler(this.thmSeven_Click);
            // 
            // txtSeven
            // 
            this.txtSeven.AutoSize = true;
            this.txtSeven.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSeven.Location = new System.Drawing.Point(65, 41);
            this.txtSeven.Name = "txtSeven";
            this.txtSeven.Size = new System.Drawing.Size(24, 13);
            this.txtSeven.TabIndex = 19;
            this.txtSeven.Text = "7/8";
            this.txtSeven.Click += new System.EventHandler(this.thmSeven_Click);
            // 
            // btnSeven
            // 
            this.btnSeven.AutoEllipsis = true;
            this.btnSeven.BackColor = System.Drawing.SystemColors.Highlight;
            this.btnSeven.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSeven.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSeven.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnSeven.Location = new System.Drawing.Point(10, 57);
            this.btnSeven.Name = "btnSeven";
            this.btnSeven.Size = new System.Drawing.Size(73, 22);
            this.btnSeven.TabIndex = 14;
            this.btnSeven.Text = "Hooks";
            this.btnSeven.UseVisualStyleBackColor = false;
            this.btnSeven.Click += new System.EventHandler(this.thmSeven_Click);
            // 
            // tileSeven
            // 
            this.tileSeven.BackColor = System.Drawing.Color.Transparent;
            this.tileSeven.Font = new System.Drawing.Font("NuTiles", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tileSeven.ForeColor = System.Drawing.SystemColors.Desktop;
            this.tileSeven.Location = new System.Drawing.Point(13, 4);
            this.tileSeven.Name = "tileSeven";
            this.tileSeven.Size = new System.Drawing.Size(60, 50);
            this.tileSeven.TabIndex = 18;
            this.tileSeven.Text = "H";
            this.tileSeven.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tileSeven.Click += new System.EventHandler(this.thmSeven_Click);
            // 
            // thmSix
            // 
            this.thmSix.AllowDrop = true;
            this.thmSix.BackColor = System.Drawing.Color.LightCyan;
            this.thmSix.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thmSix.Controls.Add(this.txtSix);
            this.thmSix.Controls.Add(this.btnSix);
            this.thmSix.Controls.Add(this.tileSix);
            this.thmSix.Location = new System.Drawing.Point(118, 132);
            this.thmSix.Name = "thmSix";
            this.thmSix.Size = new System.Drawing.Size(96, 85);
            this.thmSix.TabIndex = 30;
            this.thmSix.Click += new System.EventHandler(this.thmSix_Click);
            // 
            // txtSix
            // 
            this.txtSix.AutoSize = true;
            this.txtSix.ForeColor = System.Drawing.Color.Black;
            this.txtSix.Location = new System.Drawing.Point(65, 41);
            this.txtSix.Name = "txtSix";
            this.txtSix.Size = new System.Drawing.Size(24, 13);
            this.txtSix.TabIndex = 19;
            this.txtSix.Text = "6/8";
            this.txtSix.Click += new System.EventHandler(this.thmSix_Click);
            // 
            // btnSix
            // 
            this.btnSix.AutoEllipsis = true;
            this.btnSix.BackColor = System.Drawing.Color.LightSeaGreen;
            this.btnSix.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSix.ForeColor = System.Drawing.Color.MistyRose;
            this.btnSix.Location = new System.Drawing.Point(10, 57);
            this.btnSix.Name = "btnSix";
            this.btnSix.Size = new System.Drawing.Size(73, 22);
            this.btnSix.TabIndex = 14;
            this.btnSix.Text = "Hooks";
            this.btnSix.UseVisualStyleBackColor = false;
            this.btnSix.Click += new System.EventHandler(this.thmSix_Click);
            // 
            // tileSix
            // 
            this.tileSix.BackColor = System.Drawing.Color.Transparent;
            this.tileSix.Font = new System.Drawing.Font("NuTiles", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tileSix.ForeColor = System.Drawing.Color.Sienna;
            this.tileSix.Location = new System.Drawing.Point(13, 4);
            this.tileSix.Name = "tileSix";
            this.tileSix.Size = new System.Drawing.Size(60, 50);
            this.tileSix.TabIndex = 18;
            this.tileSix.Text = "H";
            this.tileSix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tileSix.Click += new System.EventHandler(this.thmSix_Click);
            // 
            // thmFive
            // 
            this.thmFive.AllowDrop = true;
            this.thmFive.BackColor = System.Drawing.Color.AntiqueWhite;
            this.thmFive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thmFive.Controls.Add(this.txtFive);
            this.thmFive.Controls.Add(this.btnFive);
            this.thmFive.Controls.Add(this.tileFive);
            this.thmFive.Location = new System.Drawing.Point(118, 41);
            this.thmFive.Name = "thmFive";
            this.thmFive.Size = new System.Drawing.Size(96, 85);
            this.thmFive.TabIndex = 28;
            this.thmFive.Click += new System.EventHandler(this.thmFive_Click);
            // 
            // txtFive
            // 
            this.txtFive.AutoSize = true;
            this.txtFive.ForeColor = System.Drawing.Color.DimGray;
            this.txtFive.Location = new System.Drawing.Point(65, 41);
            this.txtFive.Name = "txtFive";
            this.txtFive.Size = new System.Drawing.Size(24, 13);
            this.txtFive.TabIndex = 19;
            this.txtFive.Text = "5/8";
            this.txtFive.Click += new System.EventHandler(this.thmFive_Click);
            // 
            // btnFive
            // 
            this.btnFive.AutoEllipsis = true;
            this.btnFive.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnFive.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFive.ForeColor = System.Drawing.Color.GhostWhite;
            this.btnFive.Location = new System.Drawing.Point(10, 57);
            this.btnFive.Name = "btnFive";
            this.btnFive.Size = new System.Drawing.Size(73, 22);
            this.btnFive.TabIndex = 14;
            this.btnFive.Text = "Hooks";
            this.btnFive.UseVisualStyleBackColor = false;
            this.btnFive.Click += new System.EventHandler(this.thmFive_Click);
            // 
            // tileFive
            // 
            this.tileFive.BackColor = System.Drawing.Color.Transparent;
            this.tileFive.Font = new System.Drawing.Font("NuTiles", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tileFive.ForeColor = System.Drawing.Color.SlateBlue;
            this.tileFive.Location = new System.Drawing.Point(13, 4);
            this.tileFive.Name = "tileFive";
            this.tileFive.Size = new System.Drawing.Size(60, 50);
            this.tileFive.TabIndex = 18;
            this.tileFive.Text = "H";
            this.tileFive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tileFive.Click += new System.EventHandler(this.thmFive_Click);
            // 
            // lblThemes
            // 
            this.lblThemes.AutoEllipsis = true;
            this.lblThemes.AutoSize = true;
            this.lblThemes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThemes.Location = new System.Drawing.Point(22, 22);
            this.lblThemes.Name = "lblThemes";
            this.lblThemes.Size = new System.Drawing.Size(84, 13);
            this.lblThemes.TabIndex = 27;
            this.lblThemes.Text = "Color Themes";
            // 
            // thmTwo
            // 
            this.thmTwo.BackColor = System.Drawing.Color.LavenderBlush;
            this.thmTwo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thmTwo.Controls.Add(this.txtTwo);
            this.thmTwo.Controls.Add(this.btnTwo);
            this.thmTwo.Controls.Add(this.tileTwo);
            this.thmTwo.Location = new System.Drawing.Point(15, 132);
            this.thmTwo.Name = "thmTwo";
            this.thmTwo.Size = new System.Drawing.Size(96, 85);
            this.thmTwo.TabIndex = 26;
            this.thmTwo.Click += new System.EventHandler(this.thmTwo_Click);
            // 
            // txtTwo
            // 
            this.txtTwo.AutoSize = true;
            this.txtTwo.ForeColor = System.Drawing.Color.Maroon;
            this.txtTwo.Location = new System.Drawing.Point(65, 41);
            this.txtTwo.Name = "txtTwo";
            this.txtTwo.Size = new System.Drawing.Size(24, 13);
            this.txtTwo.TabIndex = 18;
            this.txtTwo.Text = "2/8";
            this.txtTwo.Click += new System.EventHandler(this.thmTwo_Click);
            // 
            // btnTwo
            // 
            this.btnTwo.AutoEllipsis = true;
            this.btnTwo.BackColor = System.Drawing.Color.HotPink;
            this.btnTwo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTwo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTwo.ForeColor = System.Drawing.Color.White;
            this.btnTwo.Location = new System.Drawing.Point(10, 57);
            this.btnTwo.Name = "btnTwo";
            this.btnTwo.Size = new System.Drawing.Size(73, 22);
            this.btnTwo.TabIndex = 14;
            this.btnTwo.Text = "Hooks";
            this.btnTwo.UseVisualStyleBackColor = false;
            this.btnTwo.Click += new System.EventHandler(this.thmTwo_Click);
            // 
            // tileTwo
            // 
            this.tileTwo.BackColor = System.Drawing.Color.LavenderBlush;
            this.tileTwo.Font = new System.Drawing.Font("NuTiles", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tileTwo.ForeColor = System.Drawing.Color.Crimson;
            this.tileTwo.Location = new System.Drawing.Point(12, 4);
            this.tileTwo.Name = "tileTwo";
            this.tileTwo.Size = new System.Drawing.Size(60, 50);
            this.tileTwo.TabIndex = 21;
            this.tileTwo.Text = "H";
            this.tileTwo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tileTwo.Click += new System.EventHandler(this.thmTwo_Click);
            // 
            // thmThree
            // 
            this.thmThree.BackColor = System.Drawing.Color.LemonChiffon;
            this.thmThree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thmThree.Controls.Add(this.txtThree);
            this.thmThree.Controls.Add(this.btnThree);
            this.thmThree.Controls.Add(this.tileThree);
            this.thmThree.Location = new System.Drawing.Point(15, 223);
            this.thmThree.Name = "thmThree";
            this.thmThree.Size = new System.Drawing.Size(96, 85);
            this.thmThree.TabIndex = 24;
            this.thmThree.Click += new System.EventHandler(this.thmThree_Click);
            // 
            // txtThree
            // 
            this.txtThree.AutoSize = true;
            this.txtThree.ForeColor = System.Drawing.Color.Green;
            this.txtThree.Location = new System.Drawing.Point(65, 41);
            this.txtThree.Name = "txtThree";
            this.txtThree.Size = new System.Drawing.Size(24, 13);
            this.txtThree.TabIndex = 17;
            this.txtThree.Text = "3/8";
            this.txtThree.Click += new System.EventHandler(this.thmThree_Click);
            // 
            // btnThree
            // 
            this.btnThree.AutoEllipsis = true;
            this.btnThree.BackColor = System.Drawing.Color.SeaGreen;
            this.btnThree.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnThree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnThree.ForeColor = System.Drawing.Color.Yellow;
            this.btnThree.Location = new System.Drawing.Point(10, 57);
            this.btnThree.Name = "btnThree";
            this.btnThree.Size = new System.Drawing.Size(73, 22);
            this.btnThree.TabIndex = 14;
            this.btnThree.Text = "Hooks";
            this.btnThree.UseVisualStyleBackColor = false;
            this.btnThree.Click += new System.EventHandler(this.thmThree_Click);
            // 
            // tileThree
            // 
            this.tileThree.BackColor = System.Drawing.Color.LemonChiffon;
            this.tileThree.Font = new System.Drawing.Font("NuTiles", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tileThree.ForeColor = System.Drawing.Color.ForestGreen;
            this.tileThree.Location = new System.Drawing.Point(13, 4);
            this.tileThree.Name = "tileThree";
            this.tileThree.Size = new System.Drawing.Size(60, 50);
            this.tileThree.TabIndex = 20;
            this.tileThree.Text = "H";
            this.tileThree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tileThree.Click += new System.EventHandler(this.thmThree_Click);
            // 
            // thmFour
            // 
            this.thmFour.BackColor = System.Drawing.Color.WhiteSmoke;
            this.thmFour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thmFour.Controls.Add(this.txtFour);
            this.thmFour.Controls.Add(this.btnFour);
            this.thmFour.Controls.Add(this.tileFour);
            this.thmFour.Location = new System.Drawing.Point(15, 313);
            this.thmFour.Name = "thmFour";
            this.thmFour.Size = new System.Drawing.Size(96, 85);
            this.thmFour.TabIndex = 25;
            this.thmFour.Click += new System.EventHandler(this.thmFour_Click);
            // 
            // txtFour
            // 
            this.txtFour.AutoSize = true;
            this.txtFour.Location = new System.Drawing.Point(65, 41);
            this.txtFour.Name = "txtFour";
            this.txtFour.Size = new System.Drawing.Size(24, 13);
            this.txtFour.TabIndex = 16;
            this.txtFour.Text = "4/8";
            this.txtFour.Click += new System.EventHandler(this.thmFour_Click);
            // 
            // btnFour
            // 
            this.btnFour.AutoEllipsis = true;
            this.btnFour.BackColor = System.Drawing.Color.DimGray;
            this.btnFour.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFour.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFour.ForeColor = System.Drawing.Color.White;
            this.btnFour.Location = new System.Drawing.Point(10, 57);
            this.btnFour.Name = "btnFour";
            this.btnFour.Size = new System.Drawing.Size(73, 22);
            this.btnFour.TabIndex = 14;
            this.btnFour.Text = "Hooks";
            this.btnFour.UseVisualStyleBackColor = false;
            this.btnFour.Click += new System.EventHandler(this.thmFour_Click);
            // 
            // tileFour
            // 
            this.tileFour.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tileFour.Font = new System.Drawing.Font("NuTiles", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tileFour.ForeColor = System.Drawing.Color.Black;
            this.tileFour.Location = new System.Drawing.Point(12, 4);
            this.tileFour.Name = "tileFour";
            this.tileFour.Size = new System.Drawing.Size(60, 50);
            this.tileFour.TabIndex = 19;
            this.tileFour.Text = "H";
            this.tileFour.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tileFour.Click += new System.EventHandler(this.thmFour_Click);
            // 
            // thmOne
            // 
            this.thmOne.AllowDrop = true;
            this.thmOne.BackColor = System.Drawing.Color.AliceBlue;
            this.thmOne.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thmOne.Controls.Add(this.txtOne);
            this.thmOne.Controls.Add(this.btnOne);
            this.thmOne.Controls.Add(this.tileOne);
            this.thmOne.Location = new System.Drawing.Point(16, 41);
            this.thmOne.Name = "thmOne";
            this.thmOne.Size = new System.Drawing.Size(96, 85);
            this.thmOne.TabIndex = 23;
            this.thmOne.Click += new System.EventHandler(this.thmOne_Click);
            // 
            // txtOne
            // 
            this.txtOne.AutoSize = true;
            this.txtOne.ForeColor = System.Drawing.Color.DimGray;
            this.txtOne.Location = new System.Drawing.Point(65, 41);
            this.txtOne.Name = "txtOne";
            this.txtOne.Size = new System.Drawing.Size(24, 13);
            this.txtOne.TabIndex = 19;
            this.txtOne.Text = "1/8";
            this.txtOne.Click += new System.EventHandler(this.thmOne_Click);
            // 
            // btnOne
            // 
            this.btnOne.AutoEllipsis = true;
            this.btnOne.BackColor = System.Drawing.Color.White;
            this.btnOne.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOne.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOne.ForeColor = System.Drawing.Color.MediumBlue;
            this.btnOne.Location = new System.Drawing.Point(10, 57);
            this.btnOne.Name = "btnOne";
            this.btnOne.Size = new System.Drawing.Size(73, 22);
            this.btnOne.TabIndex = 14;
            this.btnOne.Text = "Hooks";
            this.btnOne.UseVisualStyleBackColor = false;
            this.btnOne.Click += new System.EventHandler(this.thmOne_Click);
            // 
            // tileOne
            // 
            this.tileOne.BackColor = System.Drawing.Color.AliceBlue;
            this.tileOne.Font = new System.Drawing.Font("NuTiles", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tileOne.ForeColor = System.Drawing.Color.RoyalBlue;
            this.tileOne.Location = new System.Drawing.Point(13, 4);
            this.tileOne.Name = "tileOne";
            this.tileOne.Size = new System.Drawing.Size(60, 50);
            this.tileOne.TabIndex = 18;
            this.tileOne.Text = "H";
            this.tileOne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tileOne.Click += new System.EventHandler(this.thmOne_Click);
            // 
            // pnlDisplay
            // 
            this.pnlDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDisplay.Controls.Add(this.lblWordCount);
            this.pnlDisplay.Controls.Add(this.btnTxtColor);
            this.pnlDisplay.Controls.Add(this.btnTileColor);
            this.pnlDisplay.Controls.Add(this.btnTileFont);
            this.pnlDisplay.Controls.Add(this.txtSlideFont);
            this.pnlDisplay.Controls.Add(this.btnHookFont);
            this.pnlDisplay.Controls.Add(this.btnResetSettings);
            this.pnlDisplay.Controls.Add(this.btnBtnText);
            this.pnlDisplay.Controls.Add(this.btnBtnColor);
            this.pnlDisplay.Controls.Add(this.btnHookPreview);
            this.pnlDisplay.Controls.Add(this.btnSaveDesign);
            this.pnlDisplay.Controls.Add(this.btnListFont);
            this.pnlDisplay.Controls.Add(this.btnBgColor);
            this.pnlDisplay.Controls.Add(this.lstDesign);
            this.pnlDisplay.Controls.Add(this.lblHookFont);
            this.pnlDisplay.Controls.Add(this.lblTileFont);
            this.pnlDisplay.Location = new System.Drawing.Point(220, 22);
            this.pnlDisplay.Name = "pnlDisplay";
            this.pnlDisplay.Size = new System.Drawing.Size(385, 375);
            this.pnlDisplay.TabIndex = 22;
            // 
            // lblWordCount
            // 
            this.lblWordCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWordCount.AutoEllipsis = true;
            this.lblWordCount.Location = new System.Drawing.Point(299, 250);
            this.lblWordCount.Name = "lblWordCount";
            this.lblWordCount.Size = new System.Drawing.Size(64, 13);
            this.lblWordCount.TabIndex = 15;
            this.lblWordCount.Text = "Word Count";
            // 
            // btnTxtColor
            // 
            this.btnTxtColor.AutoEllipsis = true;
            this.btnTxtColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnTxtColor.Location = new System.Drawing.Point(18, 122);
            this.btnTxtColor.Name = "btnTxtColor";
            this.btnTxtColor.Size = new System.Drawing.Size(124, 24);
            this.btnTxtColor.TabIndex = 14;
            this.btnTxtColor.Text = "Text Color";
            this.btnTxtColor.UseVisualStyleBackColor = true;
            this.btnTxtColor.Click += new System.EventHandler(this.btnTxtColor_Click);
            // 
            // btnTileColor
            // 
            this.btnTileColor.AutoEllipsis = true;
            this.btnTileColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnTileColor.Location = new System.Drawing.Point(18, 23);
            this.btnTileColor.Name = "btnTileColor";
            this.btnTileColor.Size = new System.Drawing.Size(124, 24);
            this.btnTileColor.TabIndex = 13;
            this.btnTileColor.Text = "Tile Color";
            this.btnTileColor.UseVisualStyleBackColor = true;
            this.btnTileColor.Click += new System.EventHandler(this.btnTileColor_Click);
            // 
            // btnTileFont
            // 
            this.btnTileFont.AutoEllipsis = true;
            this.btnTileFont.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnTileFont.Location = new System.Drawing.Point(18, 49);
            this.btnTileFont.Name = "btnTileFont";
            this.btnTileFont.Size = new System.Drawing.Size(124, 24);
            this.btnTileFont.TabIndex = 11;
            this.btnTileFont.Text = "Tile Font";
            this.btnTileFont.UseVisualStyleBackColor = true;
            this.btnTileFont.Click += new System.EventHandler(this.btnTileFont_Click);
            // 
            // txtSlideFont
            // 
            this.txtSlideFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSlideFont.BackColor = System.Drawing.Color.White;
            this.txtSlideFont.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSlideFont.Font = new System.Drawing.Font("NuTiles", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSlideFont.ForeColor = System.Drawing.Color.Teal;
            this.txtSlideFont.Location = new System.Drawing.Point(161, 28);
            this.txtSlideFont.Name = "txtSlideFont";
            this.txtSlideFont.ReadOnly = true;
            this.txtSlideFont.Size = new System.Drawing.Size(202, 48);
            this.txtSlideFont.TabIndex = 9;
            this.txtSlideFont.Text = "WORD";
            this.txtSlideFont.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnHookFont
            // 
            this.btnHookFont.AutoEllipsis = true;
            this.btnHookFont.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHookFont.Location = new System.Drawing.Point(18, 242);
            this.btnHookFont.Name = "btnHookFont";
            this.btnHookFont.Size = new System.Drawing.Size(124, 24);
            this.btnHookFont.TabIndex = 8;
            this.btnHookFont.Text = "Hook Font";
            this.btnHookFont.UseVisualStyleBackColor = true;
            this.btnHookFont.Click += new System.EventHandler(this.btnHookFont_Click);
            // 
            // btnResetSettings
            // 
            this.btnResetSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetSettings.AutoEllipsis = true;
            this.btnResetSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnResetSettings.Location = new System.Drawing.Point(227, 306);
            this.btnResetSettings.Name = "btnResetSettings";
            this.btnResetSettings.Size = new System.Drawing.Size(136, 24);
            this.btnResetSettings.TabIndex = 4;
            this.btnResetSettings.Text = "Defaults";
            this.btnResetSettings.UseVisualStyleBackColor = true;
            this.btnResetSettings.Click += new System.EventHandler(this.btnResetSettings_Click);
            // 
            // btnBtnText
            // 
            this.btnBtnText.AutoEllipsis = true;
            this.btnBtnText.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBtnText.Location = new System.Drawing.Point(18, 182);
            this.btnBtnText.Name = "btnBtnText";
            this.btnBtnText.Size = new System.Drawing.Size(124, 24);
            this.btnBtnText.TabIndex = 7;
            this.btnBtnText.Text = "Button Text";
            this.btnBtnText.UseVisualStyleBackColor = true;
            this.btnBtnText.Click += new System.EventHandler(this.btnBtnText_Click);
            // 
            // btnBtnColor
            // 
            this.btnBtnColor.AutoEllipsis = true;
            this.btnBtnColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBtnColor.Location = new System.Drawing.Point(18, 156);
            this.btnBtnColor.Name = "btnBtnColor";
            this.btnBtnColor.Size = new System.Drawing.Size(124, 24);
            this.btnBtnColor.TabIndex = 6;
            this.btnBtnColor.Text = "Button Color";
            this.btnBtnColor.UseVisualStyleBackColor = true;
            this.btnBtnColor.Click += new System.EventHandler(this.btnBtnColor_Click);
            // 
            // btnHookPreview
            // 
            this.btnHookPreview.AutoEllipsis = true;
            this.btnHookPreview.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnHookPreview.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHookPreview.ForeColor = System.Drawing.Color.White;
            this.btnHookPreview.Location = new System.Drawing.Point(161, 250);
            this.btnHookPreview.Name = "btnHookPreview";
            this.btnHookPreview.Size = new System.Drawing.Size(73, 22);
            this.btnHookPreview.TabIndex = 5;
            this.btnHookPreview.Text = "Hooks";
            this.btnHookPreview.UseVisualStyleBackColor = false;
            this.btnHookPreview.Click += new System.EventHandler(this.btnHookPreview_Click_1);
            // 
            // btnSaveDesign
            // 
            this.btnSaveDesign.AutoEllipsis = true;
            this.btnSaveDesign.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSaveDesign.Location = new System.Drawing.Point(18, 306);
            this.btnSaveDesign.Name = "btnSaveDesign";
            this.btnSaveDesign.Size = new System.Drawing.Size(124, 24);
            this.btnSaveDesign.TabIndex = 3;
            this.btnSaveDesign.Text = "Save";
            this.btnSaveDesign.UseVisualStyleBackColor = true;
            this.btnSaveDesign.Click += new System.EventHandler(this.btnSaveDesign_Click);
            // 
            // btnListFont
            // 
            this.btnListFont.AutoEllipsis = true;
            this.btnListFont.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnListFont.Location = new System.Drawing.Point(18, 216);
            this.btnListFont.Name = "btnListFont";
            this.btnListFont.Size = new System.Drawing.Size(124, 24);
            this.btnListFont.TabIndex = 2;
            this.btnListFont.Text = "List Font";
            this.btnListFont.UseVisualStyleBackColor = true;
            this.btnListFont.Click += new System.EventHandler(this.btnListFont_Click);
            // 
            // btnBgColor
            // 
            this.btnBgColor.AutoEllipsis = true;
            this.btnBgColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBgColor.Location = new System.Drawing.Point(18, 96);
            this.btnBgColor.Name = "btnBgColor";
            this.btnBgColor.Size = new System.Drawing.Size(124, 24);
            this.btnBgColor.TabIndex = 1;
            this.btnBgColor.Text = "Background";
            this.btnBgColor.UseVisualStyleBackColor = true;
            this.btnBgColor.Click += new System.EventHandler(this.btnBgColor_Click);
            // 
            // lstDesign
            // 
            this.lstDesign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDesign.FormattingEnabled = true;
            this.lstDesign.HorizontalScrollbar = true;
            this.lstDesign.Location = new System.Drawing.Point(161, 98);
            this.lstDesign.Name = "lstDesign";
            this.lstDesign.Size = new System.Drawing.Size(202, 147);
            this.lstDesign.TabIndex = 0;
            // 
            // lblHookFont
            // 
            this.lblHookFont.AutoEllipsis = true;
            this.lblHookFont.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblHookFont.Location = new System.Drawing.Point(9, 265);
            this.lblHookFont.Name = "lblHookFont";
            this.lblHookFont.Size = new System.Drawing.Size(142, 13);
            this.lblHookFont.TabIndex = 10;
            this.lblHookFont.Text = "Choose Mono";
            this.lblHookFont.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTileFont
            // 
            this.lblTileFont.AutoEllipsis = true;
            this.lblTileFont.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTileFont.Location = new System.Drawing.Point(25, 72);
            this.lblTileFont.Name = "lblTileFont";
            this.lblTileFont.Size = new System.Drawing.Size(110, 13);
            this.lblTileFont.TabIndex = 12;
            this.lblTileFont.Text = "NuTiles";
            this.lblTileFont.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtColor
            // 
            this.txtColor.Location = new System.Drawing.Point(554, 15);
            this.txtColor.Name = "txtColor";
            this.txtColor.Size = new System.Drawing.Size(59, 20);
            this.txtColor.TabIndex = 21;
            this.txtColor.Visible = false;
            // 
            // lblTrigger
            // 
            this.lblTrigger.AutoSize = true;
            this.lblTrigger.Location = new System.Drawing.Point(2, 9);
            this.lblTrigger.Name = "lblTrigger";
            this.lblTrigger.Size = new System.Drawing.Size(40, 13);
            this.lblTrigger.TabIndex = 67;
            this.lblTrigger.Text = "Trigger";
            this.lblTrigger.Visible = false;
            this.lblTrigger.TextChanged += new System.EventHandler(this.lblTrigger_TextChanged);
            // 
            // frmDisplaySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 414);
            this.Controls.Add(this.thmFive);
            this.Controls.Add(this.thmEight);
            this.Controls.Add(this.thmSeven);
            this.Controls.Add(this.thmSix);
            this.Controls.Add(this.thmTwo);
            this.Controls.Add(this.thmThree);
            this.Controls.Add(this.thmFour);
            this.Controls.Add(this.thmOne);
            this.Controls.Add(this.lblTrigger);
            this.Controls.Add(this.lblThemes);
            this.Controls.Add(this.pnlDisplay);
            this.Controls.Add(this.txtColor);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDisplaySettings";
            this.Text = "Display Settings";
            this.Load += new System.EventHandler(this.frmDisplaySettings_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmDisplaySettings_HelpRequested);
            this.thmEight.ResumeLayout(false);
            this.thmEight.PerformLayout();
            this.thmSeven.ResumeLayout(false);
            this.thmSeven.PerformLayout();
            this.thmSix.ResumeLayout(false);
            this.thmSix.PerformLayout();
            this.thmFive.ResumeLayout(false);
            this.thmFive.PerformLayout();
            this.thmTwo.ResumeLayout(false);
            this.thmTwo.PerformLayout();
            this.thmThree.ResumeLayout(false);
            this.thmThree.PerformLayout();
            this.thmFour.ResumeLayout(false);
            this.thmFour.PerformLayout();
            this.thmOne.ResumeLayout(false);
            this.thmOne.PerformLayout();
            this.pnlDisplay.ResumeLayout(false);
            this.pnlDisplay.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
