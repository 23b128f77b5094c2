namespace Hoot
{
    partial class frmMoreSlides
    {
        private System.Windows.Forms.RibbonButton btnSlidess;
        private System.Windows.Forms.RibbonButton btnFloatSlides;
        private System.Windows.Forms.RibbonButton btnTinySlides;
        private System.Windows.Forms.RibbonButton btnSlideQuiz;
        private System.Windows.Forms.Button btnFloating;
        private System.Windows.Forms.Button btnQuiz;
        private System.Windows.Forms.Button btnTiny;
        private System.Windows.Forms.Button btnSlides;
        /// <summary>
        /// Required designer variable.
        /// </summary>
       private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMoreSlides));
            this.btnSlidess = new System.Windows.Forms.RibbonButton();
            this.btnFloatSlides = new System.Windows.Forms.RibbonButton();
            this.btnTinySlides = new System.Windows.Forms.RibbonButton();
            this.btnSlideQuiz = new System.Windows.Forms.RibbonButton();
            this.btnFloating = new System.Windows.Forms.Button();
            this.btnQuiz = new System.Windows.Forms.Button();
            this.btnTiny = new System.Windows.Forms.Button();
            this.btnSlides = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnSlidess
            // 
            this.btnSlidess.Image = ((System.Drawing.Image)(resources.GetObject("btnSlidess.Image")));
            this.btnSlidess.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.btnSlidess.SmallImage = global::Hoot.Properties.Resources.Slides16;
            this.btnSlidess.Text = "Slides";
            this.btnSlidess.ToolTip = "Standard slide show.";
            this.btnSlidess.ToolTipTitle = "Slides";
            // 
            // btnFloatSlides
            // 
            this.btnFloatSlides.Image = global::Hoot.Properties.Resources.grayowl16;
            this.btnFloatSlides.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.btnFloatSlides.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnFloatSlides.SmallImage")));
            this.btnFloatSlides.Text = "Floating";
            this.btnFloatSlides.ToolTip = "Floating Slides are not contained within the Hoot main  window";
            this.btnFloatSlides.ToolTipTitle = "Floating Slide";
            // 
            // btnTinySlides
            // 
            this.btnTinySlides.Image = ((System.Drawing.Image)(resources.GetObject("btnTinySlides.Image")));
            this.btnTinySlides.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.btnTinySlides.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnTinySlides.SmallImage")));
            this.btnTinySlides.Text = "Tiny Slides";
            this.btnTinySlides.ToolTip = "Displays small floating window slide show.";
            this.btnTinySlides.ToolTipTitle = "Tiny Slides";
            this.btnTinySlides.Visible = false;
            // 
            // btnSlideQuiz
            // 
            this.btnSlideQuiz.Image = ((System.Drawing.Image)(resources.GetObject("btnSlideQuiz.Image")));
            this.btnSlideQuiz.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.btnSlideQuiz.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnSlideQuiz.SmallImage")));
            this.btnSlideQuiz.Text = "Slide Quiz";
            this.btnSlideQuiz.ToolTip = "Displays slide show with quiz options.";
            this.btnSlideQuiz.ToolTipTitle = "Quiz Slides";
            // 
            // btnFloating
            // 
            this.btnFloating.AutoEllipsis = true;
            this.btnFloating.Location = new System.Drawing.Point(12, 41);
            this.btnFloating.Name = "btnFloating";
            this.btnFloating.Size = new System.Drawing.Size(104, 28);
            this.btnFloating.TabIndex = 10;
            this.btnFloating.Text = "Floating Slides";
            this.btnFloating.UseVisualStyleBackColor = true;
            this.btnFloating.Click += new System.EventHandler(this.btnFloating_Click);
            // 
            // btnQuiz
            // 
            this.btnQuiz.AutoEllipsis = true;
            this.btnQuiz.Location = new System.Drawing.Point(12, 99);
            this.btnQuiz.Name = "btnQuiz";
            this.btnQuiz.Size = new System.Drawing.Size(104, 28);
            this.btnQuiz.TabIndex = 9;
            this.btnQuiz.Text = "Quiz Show";
            this.btnQuiz.UseVisualStyleBackColor = true;
            this.btnQuiz.Click += new System.EventHandler(this.btnQuiz_Click);
            // 
            // btnTiny
            // 
            this.btnTiny.AutoEllipsis = true;
            this.btnTiny.Location = new System.Drawing.Point(12, 70);
            this.btnTiny.Name = "btnTiny";
            this.btnTiny.Size = new System.Drawing.Size(104, 28);
            this.btnTiny.TabIndex = 8;
            this.btnTiny.Text = "Tiny Slides";
            this.btnTiny.UseVisualStyleBackColor = true;
            this.btnTiny.Click += new System.EventHandler(this.btnTiny_Click);
            // 
            // btnSlides
            // 
            this.btnSlides.AutoEllipsis = true;
            this.btnSlides.Location = new System.Drawing.Point(12, 12);
            this.btnSlides.Name = "btnSlides";
            this.btnSlides.Size = new System.Drawing.Size(104, 28);
            this.btnSlides.TabIndex = 7;
            this.btnSlides.Text = "Slide Show";
            this.btnSlides.UseVisualStyleBackColor = true;
            this.btnSlides.Click += new System.EventHandler(this.btnSlides_Click);
            // 
            // frmMoreSlides
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(126, 135);
            this.Controls.Add(this.btnFloating);
            this.Controls.Add(this.btnQuiz);
            this.Controls.Add(this.btnTiny);
            this.Controls.Add(this.btnSlides);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMoreSlides";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Slide Shows";
            this.Load += new System.EventHandler(this.frmMoreSlides_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmMoreSlides_KeyPress);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
