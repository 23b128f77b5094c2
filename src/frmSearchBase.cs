using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Hoot
{
    /// <summary>
    /// Base of the search windows: the result list with its sort, copy and save menu, the detail
    /// panel for one word, the status bar, and the slide commands that frmMoreSlides sends.
    /// </summary>
    public class frmSearchBase : frmHootBase
    {
        protected List<HookSet> resultSet;
        /// <summary>
        /// The rack-filtered results, while they are the ones shown.
        /// </summary>
        protected List<HookSet> bf = new List<HookSet>();
        protected int letterSize;
        // Fields, not properties: SortList takes them by ref.
        protected int sorttype;
        protected int sortdirection;
        protected HootDataSetTableAdapters.tblLexiconsTableAdapter tblLexiconsTableAdapter = new HootDataSetTableAdapters.tblLexiconsTableAdapter();

        protected ListBox lstResults;
        protected Panel pnlDetail;
        protected ListBox lstHooks;
        protected ListBox lstExtensions;
        protected ListBox lstBA;
        protected Label lblDefinition;
        protected StatusStrip statusStrip2;
        protected ToolStripStatusLabel statusCount;
        protected ToolStripStatusLabel statusWordStats;
        protected ToolStripStatusLabel lblLexicon;
        protected ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// The word just double-clicked, until the next selection event.
        /// </summary>
        private HookSet detailWord;

        public frmSearchBase()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lstResults = new ListBox();
            pnlDetail = new Panel();
            lstHooks = new ListBox();
            lstExtensions = new ListBox();
            lstBA = new ListBox();
            lblDefinition = new Label();
            statusStrip2 = new StatusStrip();
            statusCount = new ToolStripStatusLabel();
            statusWordStats = new ToolStripStatusLabel();
            lblLexicon = new ToolStripStatusLabel();
            contextMenuStrip1 = new ContextMenuStrip();
            pnlDetail.SuspendLayout();
            SuspendLayout();

            contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem("Sort by Length", null, delegate { SortResults(1); }, "popSortLength"),
                new ToolStripMenuItem("Sort Alphabetically", null, delegate { SortResults(2); }, "popSortAlpha"),
                new ToolStripMenuItem("Sort by Probability", null, delegate { SortResults(3); }, "popSortProbability"),
                new ToolStripMenuItem("Sort by Score", null, delegate { SortResults(4); }, "popSortScore"),
                new ToolStripMenuItem("Sort by Alphagram", null, delegate { SortResults(5); }, "popSortAlphagram"),
                new ToolStripMenuItem("Sort by Last Letter", null, delegate { SortResults(6); }, "popSortLast"),
                new ToolStripMenuItem("Reverse Sort", null, delegate { SortResults(0); }, "popReverseSort"),
                new ToolStripSeparator(),
                new ToolStripMenuItem("Copy Words", null, delegate { ListUtils.CopyList(lstResults.DataSource as List<HookSet>, "Word"); }, "popCopyWords"),
                new ToolStripMenuItem("Copy with Hooks", null, delegate { ListUtils.CopyList(lstResults.DataSource as List<HookSet>, "Hooks"); }, "popCopyHooks"),
                new ToolStripMenuItem("Save Words", null, delegate { ListUtils.SaveList(lstResults.DataSource as List<HookSet>, "Word"); }, "popSaveWords"),
                new ToolStripMenuItem("Save with Hooks", null, delegate { ListUtils.SaveList(lstResults.DataSource as List<HookSet>, "Hooks"); }, "popSaveHooks")});
            contextMenuStrip1.Name = "contextMenuStrip1";

            lstResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstResults.ContextMenuStrip = contextMenuStrip1;
            lstResults.DisplayMember = "Hooks";
            lstResults.Location = new Point(175, 15);
            lstResults.Name = "lstResults";
            lstResults.Size = new Size(380, 400);
            lstResults.DoubleClick += new EventHandler(lstResults_DoubleClick);

            // The panel is shown over the right side of the list; the last one added docks first.
            pnlDetail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            pnlDetail.BorderStyle = BorderStyle.FixedSingle;
            pnlDetail.Controls.Add(lstBA);
            pnlDetail.Controls.Add(lstExtensions);
            pnlDetail.Controls.Add(lstHooks);
            pnlDetail.Controls.Add(lblDefinition);
            pnlDetail.Name = "pnlDetail";
            pnlDetail.Size = new Size(189, 400);
            pnlDetail.Visible = false;

            lblDefinition.Dock = DockStyle.Top;
            lblDefinition.Name = "lblDefinition";
            lblDefinition.Size = new Size(187, 60);
            lstHooks.Dock = DockStyle.Top;
            lstHooks.DisplayMember = "Word";
            lstHooks.Name = "lstHooks";
            lstHooks.Size = new Size(187, 108);
            lstExtensions.Dock = DockStyle.Top;
            lstExtensions.DisplayMember = "Word";
            lstExtensions.Name = "lstExtensions";
            lstExtensions.Size = new Size(187, 108);
            lstBA.Dock = DockStyle.Fill;
            lstBA.DisplayMember = "Word";
            lstBA.Name = "lstBA";

            statusStrip2.Items.AddRange(new ToolStripItem[] { statusCount, statusWordStats, lblLexicon });
            statusStrip2.Name = "statusStrip2";
            statusCount.Name = "statusCount";
            statusWordStats.Name = "statusWordStats";
            statusWordStats.Spring = true;
            lblLexicon.Name = "lblLexicon";

            // No dimensions here: the derived designer's AutoScaleDimensions scale these controls
            // together with its own.
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(568, 442);
            Controls.Add(pnlDetail);
            Controls.Add(lstResults);
            Controls.Add(statusStrip2);
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            pnlDetail.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// After the derived windows' own handlers, which hide the detail panel on a selection: Mono
        /// raises SelectedIndexChanged again, for the same word, after a double-click, and the panel
        /// stays for that word.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            lstResults.SelectedIndexChanged += delegate
            {
                if (detailWord != null && lstResults.SelectedItem == detailWord)
                    pnlDetail.Visible = true;
                detailWord = null;
            };
            base.OnLoad(e);
        }

        /// <summary>
        /// Opens the form as a window of the main window, 25 pixels below and right of the active one.
        /// </summary>
        protected void OpenSibling(Form child)
        {
            Form win = Application.OpenForms["frmHootGold"];
            child.MdiParent = win;
            if (win.ActiveMdiChild != null)
                child.Location = new Point(win.ActiveMdiChild.Location.X + 25, win.ActiveMdiChild.Location.Y + 25);
            child.Show();
            child.ControlBox = true;
            child.MaximizeBox = true;
            child.MinimizeBox = true;
        }

        /// <summary>
        /// Sorts the list shown (the filtered one, when that is shown) by a SortList code; 0 reverses
        /// the current sort.
        /// </summary>
        private void SortResults(int newsort)
        {
            List<HookSet> shown = lstResults.DataSource as List<HookSet>;
            if (shown == null)
                return;
            bool filtered = shown == bf;
            if (newsort == 0)
                shown = SortList.revSort(shown, ref sorttype, ref sortdirection);
            else
                shown = SortList.sortList(shown, ref sorttype, ref sortdirection, newsort);
            if (filtered)
                bf = shown;
            else
                resultSet = shown;
            string display = lstResults.DisplayMember;
            lstResults.DataSource = shown;
            lstResults.DisplayMember = display;
        }

        /// <summary>
        /// Shows the hooks, extensions, blank anagrams and definition of the word double-clicked.
        /// </summary>
        private void lstResults_DoubleClick(object sender, EventArgs e)
        {
            HookSet word = lstResults.SelectedItem as HookSet;
            if (word == null)
                return;
            lstHooks.DataSource = Hooks.get_Hooks(word.Word, LexWords.hootData);
            lstExtensions.DataSource = Extensions.get_Extensions(word.Word, LexWords.hootData);
            lstBA.DataSource = Anagrams.get_anagrams(word.Word + "?", LexWords.hootData);
            lblDefinition.Text = word.Definition;
            pnlDetail.Location = new Point(lstResults.Right - pnlDetail.Width, lstResults.Top);
            pnlDetail.Visible = true;
            pnlDetail.BringToFront();
            detailWord = word;
        }

        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();
            // The hooks line up in columns only in the fixed-width hook font.
            lstResults.Font = Properties.Settings.Default.usrHookFont;
        }

        protected override void lblFormTrigger_TextChanged(object sender, EventArgs e)
        {
            base.lblFormTrigger_TextChanged(sender, e);
            switch (lblTrigger.Text)
            {
                case "Slides":
                    OpenSibling(new frmSlideShow(Text, resultSet));
                    break;
                case "Float":
                    new frmSlideShow(Text, resultSet).Show();
                    break;
                case "Tiny":
                    new frmTinyShow(Text, resultSet).Show();
                    break;
                case "QuizSlides":
                    OpenSibling(new frmSlideShow(Text, resultSet, true));
                    break;
            }
        }
    }
}
