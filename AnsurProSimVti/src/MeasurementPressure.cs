/*
 * Shows a small fixed dialog with a pressure reading, its unit and a Stop button. The caller sets
 * PressureUnit and PressureValue before the form loads. Load copies both into labels and
 * translates the caption. Later readings appear only when the caller updates PressureValue and
 * calls UpdatePressureValue. Pressing Stop sets IsDisplayClosed and closes the form.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Windows.Forms;

namespace AnsurProSimVti
{
	public class MeasurementPressure : System.Windows.Forms.Form
	{
        #region Inicialization
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Label lblPressure;
		private System.Windows.Forms.Label lblPressureValue;
		private System.Windows.Forms.Label lblPressureUnit;

		public MeasurementPressure()
		{
			InitializeComponent();

			
			// Runs after InitializeComponent, because the controls it receives are created there.
			GBFunctions.TranslateCtrls(Controls);

		}

        #endregion

        #region Properties

        public string PressureValue { get; set; }
        public string PressureUnit { get; set; }
        public bool IsDisplayClosed { get; set; }

        #endregion

        private void MeasurementPressure_Load(object sender, System.EventArgs e)
        {
            this.lblPressureUnit.Text = PressureUnit;
            this.lblPressure.Text += " :";

            this.Text = GBFunctions.Translate(" 20035::NIBP Manometer Test");

            UpdatePressureValue();
        }

        public void UpdatePressureValue()
        {
            try
            {
                // Any exception here is caught and discarded, so a failed update leaves the
                // previous text on screen.
                this.lblPressureValue.Text = PressureValue;
            }
            catch (Exception ex)
            {
                string test = ex.Message;
            }
        }


		public void btnClose_Click(object sender, System.EventArgs e)
		{
            // Set before closing, so code holding the form can see that it was closed through this
            // handler.
            IsDisplayClosed = true;
            base.Close();

		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnStop = new System.Windows.Forms.Button();
            this.lblPressure = new System.Windows.Forms.Label();
            this.lblPressureValue = new System.Windows.Forms.Label();
            this.lblPressureUnit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(77, 37);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(78, 23);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "21054::&Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblPressure
            // 
            this.lblPressure.AutoSize = true;
            this.lblPressure.Location = new System.Drawing.Point(12, 10);
            this.lblPressure.Name = "lblPressure";
            this.lblPressure.Size = new System.Drawing.Size(84, 13);
            this.lblPressure.TabIndex = 2;
            this.lblPressure.Text = "20606::Pressure";
            this.lblPressure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPressureValue
            // 
            this.lblPressureValue.AutoSize = true;
            this.lblPressureValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPressureValue.Location = new System.Drawing.Point(74, 9);
            this.lblPressureValue.Name = "lblPressureValue";
            this.lblPressureValue.Size = new System.Drawing.Size(127, 16);
            this.lblPressureValue.TabIndex = 3;
            this.lblPressureValue.Text = "lblPressureValue";
            this.lblPressureValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPressureUnit
            // 
            this.lblPressureUnit.AutoSize = true;
            this.lblPressureUnit.Location = new System.Drawing.Point(124, 11);
            this.lblPressureUnit.Name = "lblPressureUnit";
            this.lblPressureUnit.Size = new System.Drawing.Size(77, 13);
            this.lblPressureUnit.TabIndex = 4;
            this.lblPressureUnit.Text = "lblPressureUnit";
            this.lblPressureUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPressureUnit.Click += new System.EventHandler(this.lblPressureUnit_Click);
            // 
            // MeasurementPressure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(231, 72);
            this.ControlBox = false;
            this.Controls.Add(this.lblPressureUnit);
            this.Controls.Add(this.lblPressure);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.lblPressureValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "MeasurementPressure";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 20035::NIBP Manometer Test";
            this.Load += new System.EventHandler(this.MeasurementPressure_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private void lblPressureUnit_Click(object sender, EventArgs e)
        {

        }
	}


}
