namespace Hoot
{
    public class UserMenus : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txtMenuName;
        private System.Windows.Forms.Label lblNotes;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UserMenus()
        {
            InitializeComponent();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserMenus));
            this.txtMenuName = new System.Windows.Forms.TextBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtMenuName
            // 
            this.txtMenuName.Location = new System.Drawing.Point(70, 15);
            this.txtMenuName.Name = "txtMenuName";
            this.txtMenuName.Size = new System.Drawing.Size(268, 20);
            this.txtMenuName.TabIndex = 0;
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new System.Drawing.Point(77, 76);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(186, 156);
            this.lblNotes.TabIndex = 1;
            this.lblNotes.Text = "Custom menu form\r\n\r\nCreate table\r\n\r\n\r\nForm\r\nAdd button, select search, parameters" +
    "\r\n\r\nfor each\r\ncreate button, space, code\r\n\r\nLoad menu\r\n";
            // 
            // UserMenus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 389);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.txtMenuName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserMenus";
            this.Text = "UserMenus";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
