using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AnsurProSimVti
{
    public partial class StepContainer : Form
    {
        private IContainer components;
        private PictureBox pictureBox2;
        private AxdorneVan.AxvbalGrid axvgBalGrid;
        private Button btnOk;
        private Button btnSkip;
        private Button btnAbort;
        private Label lblStep;
        private ImageList ilImageList;
        private TextBox txtEdit;
        private Label lblDesc;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepContainer));
            this.pictureBox2 = new PictureBox();
            this.axvgBalGrid = new AxdorneVan.AxvbalGrid();
            this.btnOk = new Button();
            this.btnSkip = new Button();
            this.btnAbort = new Button();
            this.lblStep = new Label();
            this.ilImageList = new ImageList(this.components);
            this.txtEdit = new TextBox();
            this.lblDesc = new Label();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.axvgBalGrid)).BeginInit();
            this.SuspendLayout();
            // pictureBox2
            this.pictureBox2.Image = global::AnsurProSimVti.Properties.Resources.pencil1;
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 29);
            this.pictureBox2.TabIndex = 24;
            this.pictureBox2.TabStop = false;
            // axvgBalGrid
            this.axvgBalGrid.Enabled = true;
            this.axvgBalGrid.Location = new System.Drawing.Point(1, 33);
            this.axvgBalGrid.Name = "axvgBalGrid";
            this.axvgBalGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axvgBalGrid.OcxState")));
            this.axvgBalGrid.Size = new System.Drawing.Size(573, 203);
            this.axvgBalGrid.TabIndex = 25;
            this.axvgBalGrid.MouseUpEvent += new AxdorneVan.__dalvinexGrid_MouseUpEventHandler(this.axvgBalGrid_MouseUpEvent);
            this.axvgBalGrid.ColumnWidthChanged += new AxdorneVan.__dalvinexGrid_ColumnWidthChangedEventHandler(this.axvgBalGrid_ColumnWidthChanged);
            this.axvgBalGrid.RequestEdit += new AxdorneVan.__dalvinexGrid_RequestEditEventHandler(this.axvgBalGrid_RequestEdit);
            this.axvgBalGrid.CancelEdit += new System.EventHandler(this.axvgBalGrid_CancelEditEvent);
            // btnOk
            this.btnOk.Location = new System.Drawing.Point(498, 248);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 26;
            this.btnOk.Text = "00000::&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // btnSkip
            this.btnSkip.Location = new System.Drawing.Point(415, 248);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new System.Drawing.Size(75, 23);
            this.btnSkip.TabIndex = 27;
            this.btnSkip.Text = "20402::&Skip";
            this.btnSkip.UseVisualStyleBackColor = true;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // btnAbort
            this.btnAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbort.Location = new System.Drawing.Point(332, 248);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(75, 23);
            this.btnAbort.TabIndex = 28;
            this.btnAbort.Text = "20403::&Abort";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // lblStep
            this.lblStep.AutoSize = true;
            this.lblStep.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep.Location = new System.Drawing.Point(36, 7);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(67, 17);
            this.lblStep.TabIndex = 29;
            this.lblStep.Text = "Step @ : ";
            // ilImageList
            this.ilImageList.Images.Add((System.Drawing.Image)(resources.GetObject("ilImageList.Check")));
            this.ilImageList.Images.Add((System.Drawing.Image)(resources.GetObject("ilImageList.Uncheck")));
            this.ilImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ilImageList.Images.SetKeyName(0, "Check");
            this.ilImageList.Images.SetKeyName(1, "Uncheck");
            // txtEdit
            this.txtEdit.Location = new System.Drawing.Point(291, 115);
            this.txtEdit.Name = "txtEdit";
            this.txtEdit.Size = new System.Drawing.Size(100, 20);
            this.txtEdit.TabIndex = 30;
            this.txtEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEdit.TextChanged += new System.EventHandler(this.txtEdit_TextChanged);
            this.txtEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEdit_KeyPress);
            // lblDesc
            this.lblDesc.AutoSize = true;
            this.lblDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc.Location = new System.Drawing.Point(122, 7);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(46, 17);
            this.lblDesc.TabIndex = 31;
            this.lblDesc.Text = "label1";
            // StepContainer
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnAbort;
            this.ClientSize = new System.Drawing.Size(579, 278);
            this.ControlBox = false;
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.txtEdit);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.btnSkip);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.axvgBalGrid);
            this.Controls.Add(this.pictureBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "StepContainer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "StepContainer";
            this.Load += new System.EventHandler(this.StepContainer_Load);
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.axvgBalGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
