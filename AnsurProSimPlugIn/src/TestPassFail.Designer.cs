namespace AnsurProSimPlugIn
{
partial class TestPassFail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestPassFail));
            this.axvgBalGrid = new AxdorneVan.AxvbalGrid();
            this.ilImageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.axvgBalGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // axvgBalGrid
            // 
            this.axvgBalGrid.Enabled = true;
            this.axvgBalGrid.Location = new System.Drawing.Point(4, 4);
            this.axvgBalGrid.Name = "axvgBalGrid";
            this.axvgBalGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axvgBalGrid.OcxState")));
            this.axvgBalGrid.Size = new System.Drawing.Size(672, 143);
            this.axvgBalGrid.TabIndex = 0;
            this.axvgBalGrid.MouseUpEvent += new AxdorneVan.__dalvinexGrid_MouseUpEventHandler(this.axvgBalGrid_MouseUpEvent);
            this.axvgBalGrid.ColumnWidthChanged += new AxdorneVan.__dalvinexGrid_ColumnWidthChangedEventHandler(this.axvgBalGrid_ColumnWidthChanged);
            // 
            // ilImageList
            // 
            this.ilImageList.Images.Add((System.Drawing.Image)(resources.GetObject("ilImageList.Check")));
            this.ilImageList.Images.Add((System.Drawing.Image)(resources.GetObject("ilImageList.Uncheck")));
            this.ilImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ilImageList.Images.SetKeyName(0, "Check");
            this.ilImageList.Images.SetKeyName(1, "Uncheck");
            // 
            // TestPassFail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axvgBalGrid);
            this.Name = "TestPassFail";
            this.Size = new System.Drawing.Size(679, 153);
            ((System.ComponentModel.ISupportInitialize)(this.axvgBalGrid)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion

    private AxdorneVan.AxvbalGrid axvgBalGrid;
    private System.Windows.Forms.ImageList ilImageList;

}
}
