namespace AnsurProSimPlugIn
{
    partial class ResultView
    {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmStandards = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cmsSubShow = new System.Windows.Forms.ToolStripMenuItem();
            this.txtEdit = new System.Windows.Forms.TextBox();
            this.cmsMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsMenu
            // 
            this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmStandards,
            this.tsSeparator,
            this.cmsSubShow});
            this.cmsMenu.Name = "cmsMenu";
            this.cmsMenu.Size = new System.Drawing.Size(127, 54);
            // 
            // tsmStandards
            // 
            this.tsmStandards.Name = "tsmStandards";
            this.tsmStandards.Size = new System.Drawing.Size(126, 22);
            this.tsmStandards.Text = "Standards";
            // 
            // tsSeparator
            // 
            this.tsSeparator.Name = "tsSeparator";
            this.tsSeparator.Size = new System.Drawing.Size(123, 6);
            this.tsSeparator.Visible = false;
            // 
            // cmsSubShow
            // 
            this.cmsSubShow.Name = "cmsSubShow";
            this.cmsSubShow.Size = new System.Drawing.Size(126, 22);
            this.cmsSubShow.Text = "Show All";
            this.cmsSubShow.Visible = false;
            // 
            // txtEdit
            // 
            this.txtEdit.Location = new System.Drawing.Point(209, 53);
            this.txtEdit.MaxLength = 10;
            this.txtEdit.Multiline = true;
            this.txtEdit.Name = "txtEdit";
            this.txtEdit.Size = new System.Drawing.Size(89, 17);
            this.txtEdit.TabIndex = 1;
            this.txtEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ResultView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtEdit);
            this.Name = "ResultView";
            this.Size = new System.Drawing.Size(663, 180);
            this.cmsMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtEdit;
        private System.Windows.Forms.ContextMenuStrip cmsMenu;
        private System.Windows.Forms.ToolStripMenuItem cmsSubShow;
        private System.Windows.Forms.ToolStripMenuItem tsmStandards;
        private System.Windows.Forms.ToolStripSeparator tsSeparator;
    }
}
