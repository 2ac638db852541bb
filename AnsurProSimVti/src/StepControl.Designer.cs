namespace AnsurProSimVti
{
    partial class StepControl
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlValues = new System.Windows.Forms.Panel();
            this.pnlValue9 = new System.Windows.Forms.Panel();
            this.txtValue9 = new System.Windows.Forms.TextBox();
            this.lblValue9 = new System.Windows.Forms.Label();
            this.pnlValue10 = new System.Windows.Forms.Panel();
            this.txtValue10 = new System.Windows.Forms.TextBox();
            this.lblValue10 = new System.Windows.Forms.Label();
            this.pnlValue7 = new System.Windows.Forms.Panel();
            this.txtValue7 = new System.Windows.Forms.TextBox();
            this.lblValue7 = new System.Windows.Forms.Label();
            this.pnlValue8 = new System.Windows.Forms.Panel();
            this.txtValue8 = new System.Windows.Forms.TextBox();
            this.lblValue8 = new System.Windows.Forms.Label();
            this.pnlValue6 = new System.Windows.Forms.Panel();
            this.txtValue6 = new System.Windows.Forms.TextBox();
            this.lblValue6 = new System.Windows.Forms.Label();
            this.pnlValue5 = new System.Windows.Forms.Panel();
            this.txtValue5 = new System.Windows.Forms.TextBox();
            this.lblValue5 = new System.Windows.Forms.Label();
            this.pnlValue3 = new System.Windows.Forms.Panel();
            this.txtValue3 = new System.Windows.Forms.TextBox();
            this.lblValue3 = new System.Windows.Forms.Label();
            this.pnlValue4 = new System.Windows.Forms.Panel();
            this.txtValue4 = new System.Windows.Forms.TextBox();
            this.lblValue4 = new System.Windows.Forms.Label();
            this.pnlValue2 = new System.Windows.Forms.Panel();
            this.txtValue2 = new System.Windows.Forms.TextBox();
            this.lblValue2 = new System.Windows.Forms.Label();
            this.pnlValue1 = new System.Windows.Forms.Panel();
            this.txtValue1 = new System.Windows.Forms.TextBox();
            this.lblValue1 = new System.Windows.Forms.Label();
            this.lblMainTitle = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlPassFail = new System.Windows.Forms.Panel();
            this.pnlPassFailValue1 = new System.Windows.Forms.Panel();
            this.chkFail1 = new System.Windows.Forms.CheckBox();
            this.chkPass1 = new System.Windows.Forms.CheckBox();
            this.lblName1 = new System.Windows.Forms.Label();
            this.lblPassFail = new System.Windows.Forms.Label();
            this.pnlPassFailValue3 = new System.Windows.Forms.Panel();
            this.chkFail3 = new System.Windows.Forms.CheckBox();
            this.chkPass3 = new System.Windows.Forms.CheckBox();
            this.lblName3 = new System.Windows.Forms.Label();
            this.pnlPassFailValue2 = new System.Windows.Forms.Panel();
            this.chkFail2 = new System.Windows.Forms.CheckBox();
            this.chkPass2 = new System.Windows.Forms.CheckBox();
            this.lblName2 = new System.Windows.Forms.Label();
            this.lblFail = new System.Windows.Forms.Label();
            this.lblPass = new System.Windows.Forms.Label();
            this.pnlValues.SuspendLayout();
            this.pnlValue9.SuspendLayout();
            this.pnlValue10.SuspendLayout();
            this.pnlValue7.SuspendLayout();
            this.pnlValue8.SuspendLayout();
            this.pnlValue6.SuspendLayout();
            this.pnlValue5.SuspendLayout();
            this.pnlValue3.SuspendLayout();
            this.pnlValue4.SuspendLayout();
            this.pnlValue2.SuspendLayout();
            this.pnlValue1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlPassFail.SuspendLayout();
            this.pnlPassFailValue1.SuspendLayout();
            this.pnlPassFailValue3.SuspendLayout();
            this.pnlPassFailValue2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlValues
            // 
            this.pnlValues.Controls.Add(this.pnlValue9);
            this.pnlValues.Controls.Add(this.pnlValue10);
            this.pnlValues.Controls.Add(this.pnlValue7);
            this.pnlValues.Controls.Add(this.pnlValue8);
            this.pnlValues.Controls.Add(this.pnlValue6);
            this.pnlValues.Controls.Add(this.pnlValue5);
            this.pnlValues.Controls.Add(this.pnlValue3);
            this.pnlValues.Controls.Add(this.pnlValue4);
            this.pnlValues.Controls.Add(this.pnlValue2);
            this.pnlValues.Controls.Add(this.pnlValue1);
            this.pnlValues.Controls.Add(this.lblMainTitle);
            this.pnlValues.Location = new System.Drawing.Point(60, 5);
            this.pnlValues.Name = "pnlValues";
            this.pnlValues.Size = new System.Drawing.Size(385, 307);
            this.pnlValues.TabIndex = 5;
            // 
            // pnlValue9
            // 
            this.pnlValue9.Controls.Add(this.txtValue9);
            this.pnlValue9.Controls.Add(this.lblValue9);
            this.pnlValue9.Location = new System.Drawing.Point(35, 244);
            this.pnlValue9.Name = "pnlValue9";
            this.pnlValue9.Size = new System.Drawing.Size(319, 25);
            this.pnlValue9.TabIndex = 27;
            this.pnlValue9.Visible = false;
            // 
            // txtValue9
            // 
            this.txtValue9.Location = new System.Drawing.Point(265, 2);
            this.txtValue9.MaxLength = 10;
            this.txtValue9.Name = "txtValue9";
            this.txtValue9.Size = new System.Drawing.Size(47, 20);
            this.txtValue9.TabIndex = 13;
            this.txtValue9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue9.TextChanged += new System.EventHandler(this.txtValue9_TextChanged);
            this.txtValue9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue9_KeyPress);
            // 
            // lblValue9
            // 
            this.lblValue9.AutoSize = true;
            this.lblValue9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue9.Location = new System.Drawing.Point(12, 3);
            this.lblValue9.Name = "lblValue9";
            this.lblValue9.Size = new System.Drawing.Size(50, 16);
            this.lblValue9.TabIndex = 12;
            this.lblValue9.Text = "Value9";
            // 
            // pnlValue10
            // 
            this.pnlValue10.Controls.Add(this.txtValue10);
            this.pnlValue10.Controls.Add(this.lblValue10);
            this.pnlValue10.Location = new System.Drawing.Point(35, 271);
            this.pnlValue10.Name = "pnlValue10";
            this.pnlValue10.Size = new System.Drawing.Size(319, 25);
            this.pnlValue10.TabIndex = 28;
            this.pnlValue10.Visible = false;
            // 
            // txtValue10
            // 
            this.txtValue10.Location = new System.Drawing.Point(265, 2);
            this.txtValue10.MaxLength = 10;
            this.txtValue10.Name = "txtValue10";
            this.txtValue10.Size = new System.Drawing.Size(47, 20);
            this.txtValue10.TabIndex = 16;
            this.txtValue10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue10.TextChanged += new System.EventHandler(this.txtValue10_TextChanged);
            this.txtValue10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue10_KeyPress);
            // 
            // lblValue10
            // 
            this.lblValue10.AutoSize = true;
            this.lblValue10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue10.Location = new System.Drawing.Point(12, 3);
            this.lblValue10.Name = "lblValue10";
            this.lblValue10.Size = new System.Drawing.Size(57, 16);
            this.lblValue10.TabIndex = 15;
            this.lblValue10.Text = "Value10";
            // 
            // pnlValue7
            // 
            this.pnlValue7.Controls.Add(this.txtValue7);
            this.pnlValue7.Controls.Add(this.lblValue7);
            this.pnlValue7.Location = new System.Drawing.Point(35, 190);
            this.pnlValue7.Name = "pnlValue7";
            this.pnlValue7.Size = new System.Drawing.Size(319, 25);
            this.pnlValue7.TabIndex = 25;
            this.pnlValue7.Visible = false;
            // 
            // txtValue7
            // 
            this.txtValue7.Location = new System.Drawing.Point(265, 2);
            this.txtValue7.MaxLength = 10;
            this.txtValue7.Name = "txtValue7";
            this.txtValue7.Size = new System.Drawing.Size(47, 20);
            this.txtValue7.TabIndex = 13;
            this.txtValue7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue7.TextChanged += new System.EventHandler(this.txtValue7_TextChanged);
            this.txtValue7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue7_KeyPress);
            // 
            // lblValue7
            // 
            this.lblValue7.AutoSize = true;
            this.lblValue7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue7.Location = new System.Drawing.Point(12, 3);
            this.lblValue7.Name = "lblValue7";
            this.lblValue7.Size = new System.Drawing.Size(50, 16);
            this.lblValue7.TabIndex = 12;
            this.lblValue7.Text = "Value7";
            // 
            // pnlValue8
            // 
            this.pnlValue8.Controls.Add(this.txtValue8);
            this.pnlValue8.Controls.Add(this.lblValue8);
            this.pnlValue8.Location = new System.Drawing.Point(35, 217);
            this.pnlValue8.Name = "pnlValue8";
            this.pnlValue8.Size = new System.Drawing.Size(319, 25);
            this.pnlValue8.TabIndex = 26;
            this.pnlValue8.Visible = false;
            // 
            // txtValue8
            // 
            this.txtValue8.Location = new System.Drawing.Point(265, 2);
            this.txtValue8.MaxLength = 10;
            this.txtValue8.Name = "txtValue8";
            this.txtValue8.Size = new System.Drawing.Size(47, 20);
            this.txtValue8.TabIndex = 16;
            this.txtValue8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue8.TextChanged += new System.EventHandler(this.txtValue8_TextChanged);
            this.txtValue8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue8_KeyPress);
            // 
            // lblValue8
            // 
            this.lblValue8.AutoSize = true;
            this.lblValue8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue8.Location = new System.Drawing.Point(12, 3);
            this.lblValue8.Name = "lblValue8";
            this.lblValue8.Size = new System.Drawing.Size(50, 16);
            this.lblValue8.TabIndex = 15;
            this.lblValue8.Text = "Value8";
            // 
            // pnlValue6
            // 
            this.pnlValue6.Controls.Add(this.txtValue6);
            this.pnlValue6.Controls.Add(this.lblValue6);
            this.pnlValue6.Location = new System.Drawing.Point(35, 163);
            this.pnlValue6.Name = "pnlValue6";
            this.pnlValue6.Size = new System.Drawing.Size(319, 25);
            this.pnlValue6.TabIndex = 24;
            this.pnlValue6.Visible = false;
            // 
            // txtValue6
            // 
            this.txtValue6.Location = new System.Drawing.Point(265, 2);
            this.txtValue6.MaxLength = 10;
            this.txtValue6.Name = "txtValue6";
            this.txtValue6.Size = new System.Drawing.Size(47, 20);
            this.txtValue6.TabIndex = 11;
            this.txtValue6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue6.TextChanged += new System.EventHandler(this.txtValue6_TextChanged);
            this.txtValue6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue6_KeyPress);
            // 
            // lblValue6
            // 
            this.lblValue6.AutoSize = true;
            this.lblValue6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue6.Location = new System.Drawing.Point(12, 3);
            this.lblValue6.Name = "lblValue6";
            this.lblValue6.Size = new System.Drawing.Size(50, 16);
            this.lblValue6.TabIndex = 10;
            this.lblValue6.Text = "Value6";
            // 
            // pnlValue5
            // 
            this.pnlValue5.Controls.Add(this.txtValue5);
            this.pnlValue5.Controls.Add(this.lblValue5);
            this.pnlValue5.Location = new System.Drawing.Point(35, 136);
            this.pnlValue5.Name = "pnlValue5";
            this.pnlValue5.Size = new System.Drawing.Size(319, 25);
            this.pnlValue5.TabIndex = 23;
            this.pnlValue5.Visible = false;
            // 
            // txtValue5
            // 
            this.txtValue5.Location = new System.Drawing.Point(265, 2);
            this.txtValue5.MaxLength = 10;
            this.txtValue5.Name = "txtValue5";
            this.txtValue5.Size = new System.Drawing.Size(47, 20);
            this.txtValue5.TabIndex = 8;
            this.txtValue5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue5.TextChanged += new System.EventHandler(this.txtValue5_TextChanged);
            this.txtValue5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue5_KeyPress);
            // 
            // lblValue5
            // 
            this.lblValue5.AutoSize = true;
            this.lblValue5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue5.Location = new System.Drawing.Point(12, 3);
            this.lblValue5.Name = "lblValue5";
            this.lblValue5.Size = new System.Drawing.Size(50, 16);
            this.lblValue5.TabIndex = 7;
            this.lblValue5.Text = "Value5";
            // 
            // pnlValue3
            // 
            this.pnlValue3.Controls.Add(this.txtValue3);
            this.pnlValue3.Controls.Add(this.lblValue3);
            this.pnlValue3.Location = new System.Drawing.Point(35, 82);
            this.pnlValue3.Name = "pnlValue3";
            this.pnlValue3.Size = new System.Drawing.Size(319, 25);
            this.pnlValue3.TabIndex = 21;
            this.pnlValue3.Visible = false;
            // 
            // txtValue3
            // 
            this.txtValue3.Location = new System.Drawing.Point(265, 2);
            this.txtValue3.MaxLength = 10;
            this.txtValue3.Name = "txtValue3";
            this.txtValue3.Size = new System.Drawing.Size(47, 20);
            this.txtValue3.TabIndex = 13;
            this.txtValue3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue3.TextChanged += new System.EventHandler(this.txtValue3_TextChanged);
            this.txtValue3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue3_KeyPress);
            // 
            // lblValue3
            // 
            this.lblValue3.AutoSize = true;
            this.lblValue3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue3.Location = new System.Drawing.Point(12, 3);
            this.lblValue3.Name = "lblValue3";
            this.lblValue3.Size = new System.Drawing.Size(50, 16);
            this.lblValue3.TabIndex = 12;
            this.lblValue3.Text = "Value3";
            // 
            // pnlValue4
            // 
            this.pnlValue4.Controls.Add(this.txtValue4);
            this.pnlValue4.Controls.Add(this.lblValue4);
            this.pnlValue4.Location = new System.Drawing.Point(35, 109);
            this.pnlValue4.Name = "pnlValue4";
            this.pnlValue4.Size = new System.Drawing.Size(319, 25);
            this.pnlValue4.TabIndex = 22;
            this.pnlValue4.Visible = false;
            // 
            // txtValue4
            // 
            this.txtValue4.Location = new System.Drawing.Point(265, 2);
            this.txtValue4.MaxLength = 10;
            this.txtValue4.Name = "txtValue4";
            this.txtValue4.Size = new System.Drawing.Size(47, 20);
            this.txtValue4.TabIndex = 16;
            this.txtValue4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue4.TextChanged += new System.EventHandler(this.txtValue4_TextChanged);
            this.txtValue4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue4_KeyPress);
            // 
            // lblValue4
            // 
            this.lblValue4.AutoSize = true;
            this.lblValue4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue4.Location = new System.Drawing.Point(12, 3);
            this.lblValue4.Name = "lblValue4";
            this.lblValue4.Size = new System.Drawing.Size(50, 16);
            this.lblValue4.TabIndex = 15;
            this.lblValue4.Text = "Value4";
            // 
            // pnlValue2
            // 
            this.pnlValue2.Controls.Add(this.txtValue2);
            this.pnlValue2.Controls.Add(this.lblValue2);
            this.pnlValue2.Location = new System.Drawing.Point(35, 55);
            this.pnlValue2.Name = "pnlValue2";
            this.pnlValue2.Size = new System.Drawing.Size(319, 25);
            this.pnlValue2.TabIndex = 20;
            this.pnlValue2.Visible = false;
            // 
            // txtValue2
            // 
            this.txtValue2.Location = new System.Drawing.Point(265, 2);
            this.txtValue2.MaxLength = 10;
            this.txtValue2.Name = "txtValue2";
            this.txtValue2.Size = new System.Drawing.Size(47, 20);
            this.txtValue2.TabIndex = 11;
            this.txtValue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue2.TextChanged += new System.EventHandler(this.txtValue2_TextChanged);
            this.txtValue2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue2_KeyPress);
            // 
            // lblValue2
            // 
            this.lblValue2.AutoSize = true;
            this.lblValue2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue2.Location = new System.Drawing.Point(12, 3);
            this.lblValue2.Name = "lblValue2";
            this.lblValue2.Size = new System.Drawing.Size(50, 16);
            this.lblValue2.TabIndex = 10;
            this.lblValue2.Text = "Value2";
            // 
            // pnlValue1
            // 
            this.pnlValue1.Controls.Add(this.txtValue1);
            this.pnlValue1.Controls.Add(this.lblValue1);
            this.pnlValue1.Location = new System.Drawing.Point(35, 28);
            this.pnlValue1.Name = "pnlValue1";
            this.pnlValue1.Size = new System.Drawing.Size(319, 25);
            this.pnlValue1.TabIndex = 19;
            // 
            // txtValue1
            // 
            this.txtValue1.Location = new System.Drawing.Point(265, 2);
            this.txtValue1.MaxLength = 10;
            this.txtValue1.Name = "txtValue1";
            this.txtValue1.Size = new System.Drawing.Size(47, 20);
            this.txtValue1.TabIndex = 8;
            this.txtValue1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue1.TextChanged += new System.EventHandler(this.txtValue1_TextChanged);
            this.txtValue1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue1_KeyPress);
            // 
            // lblValue1
            // 
            this.lblValue1.AutoSize = true;
            this.lblValue1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue1.Location = new System.Drawing.Point(12, 3);
            this.lblValue1.Name = "lblValue1";
            this.lblValue1.Size = new System.Drawing.Size(50, 16);
            this.lblValue1.TabIndex = 7;
            this.lblValue1.Text = "Value1";
            // 
            // lblMainTitle
            // 
            this.lblMainTitle.AutoSize = true;
            this.lblMainTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMainTitle.Location = new System.Drawing.Point(7, 1);
            this.lblMainTitle.Name = "lblMainTitle";
            this.lblMainTitle.Size = new System.Drawing.Size(222, 16);
            this.lblMainTitle.TabIndex = 18;
            this.lblMainTitle.Text = "21058::Please enter value from DUT";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::AnsurProSimVti.Properties.Resources.pencil;
            this.pictureBox2.Location = new System.Drawing.Point(1, 1);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(58, 50);
            this.pictureBox2.TabIndex = 23;
            this.pictureBox2.TabStop = false;
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(282, 435);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(77, 23);
            this.btnPrev.TabIndex = 24;
            this.btnPrev.Text = "20404::< &Previous";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(366, 435);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(77, 23);
            this.btnNext.TabIndex = 25;
            this.btnNext.Text = "20405::&Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pnlPassFail
            // 
            this.pnlPassFail.Controls.Add(this.pnlPassFailValue1);
            this.pnlPassFail.Controls.Add(this.lblPassFail);
            this.pnlPassFail.Controls.Add(this.pnlPassFailValue3);
            this.pnlPassFail.Controls.Add(this.pnlPassFailValue2);
            this.pnlPassFail.Controls.Add(this.lblFail);
            this.pnlPassFail.Controls.Add(this.lblPass);
            this.pnlPassFail.Location = new System.Drawing.Point(60, 316);
            this.pnlPassFail.Name = "pnlPassFail";
            this.pnlPassFail.Size = new System.Drawing.Size(385, 109);
            this.pnlPassFail.TabIndex = 27;
            // 
            // pnlPassFailValue1
            // 
            this.pnlPassFailValue1.Controls.Add(this.chkFail1);
            this.pnlPassFailValue1.Controls.Add(this.chkPass1);
            this.pnlPassFailValue1.Controls.Add(this.lblName1);
            this.pnlPassFailValue1.Location = new System.Drawing.Point(35, 40);
            this.pnlPassFailValue1.Name = "pnlPassFailValue1";
            this.pnlPassFailValue1.Size = new System.Drawing.Size(319, 20);
            this.pnlPassFailValue1.TabIndex = 7;
            this.pnlPassFailValue1.Visible = false;
            // 
            // chkFail1
            // 
            this.chkFail1.AutoSize = true;
            this.chkFail1.Location = new System.Drawing.Point(269, 3);
            this.chkFail1.Name = "chkFail1";
            this.chkFail1.Size = new System.Drawing.Size(15, 14);
            this.chkFail1.TabIndex = 11;
            this.chkFail1.UseVisualStyleBackColor = true;
            this.chkFail1.CheckedChanged += new System.EventHandler(this.chkFail1_CheckedChanged);
            // 
            // chkPass1
            // 
            this.chkPass1.AutoSize = true;
            this.chkPass1.Location = new System.Drawing.Point(200, 3);
            this.chkPass1.Name = "chkPass1";
            this.chkPass1.Size = new System.Drawing.Size(15, 14);
            this.chkPass1.TabIndex = 10;
            this.chkPass1.UseVisualStyleBackColor = true;
            this.chkPass1.CheckedChanged += new System.EventHandler(this.chkPass1_CheckedChanged);
            // 
            // lblName1
            // 
            this.lblName1.AutoSize = true;
            this.lblName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName1.Location = new System.Drawing.Point(12, 2);
            this.lblName1.Name = "lblName1";
            this.lblName1.Size = new System.Drawing.Size(45, 16);
            this.lblName1.TabIndex = 9;
            this.lblName1.Text = "label1";
            // 
            // lblPassFail
            // 
            this.lblPassFail.AutoSize = true;
            this.lblPassFail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassFail.Location = new System.Drawing.Point(4, 5);
            this.lblPassFail.Name = "lblPassFail";
            this.lblPassFail.Size = new System.Drawing.Size(371, 16);
            this.lblPassFail.TabIndex = 13;
            this.lblPassFail.Text = "21059::Please click on \'Pass\' or \'Fail\' checkbox to conclude test";
            // 
            // pnlPassFailValue3
            // 
            this.pnlPassFailValue3.Controls.Add(this.chkFail3);
            this.pnlPassFailValue3.Controls.Add(this.chkPass3);
            this.pnlPassFailValue3.Controls.Add(this.lblName3);
            this.pnlPassFailValue3.Location = new System.Drawing.Point(35, 82);
            this.pnlPassFailValue3.Name = "pnlPassFailValue3";
            this.pnlPassFailValue3.Size = new System.Drawing.Size(319, 20);
            this.pnlPassFailValue3.TabIndex = 12;
            this.pnlPassFailValue3.Visible = false;
            // 
            // chkFail3
            // 
            this.chkFail3.AutoSize = true;
            this.chkFail3.Location = new System.Drawing.Point(269, 3);
            this.chkFail3.Name = "chkFail3";
            this.chkFail3.Size = new System.Drawing.Size(15, 14);
            this.chkFail3.TabIndex = 11;
            this.chkFail3.UseVisualStyleBackColor = true;
            this.chkFail3.CheckedChanged += new System.EventHandler(this.chkFail3_CheckedChanged);
            // 
            // chkPass3
            // 
            this.chkPass3.AutoSize = true;
            this.chkPass3.Location = new System.Drawing.Point(200, 3);
            this.chkPass3.Name = "chkPass3";
            this.chkPass3.Size = new System.Drawing.Size(15, 14);
            this.chkPass3.TabIndex = 10;
            this.chkPass3.UseVisualStyleBackColor = true;
            this.chkPass3.CheckedChanged += new System.EventHandler(this.chkPass3_CheckedChanged);
            // 
            // lblName3
            // 
            this.lblName3.AutoSize = true;
            this.lblName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName3.Location = new System.Drawing.Point(12, 2);
            this.lblName3.Name = "lblName3";
            this.lblName3.Size = new System.Drawing.Size(45, 16);
            this.lblName3.TabIndex = 9;
            this.lblName3.Text = "label1";
            // 
            // pnlPassFailValue2
            // 
            this.pnlPassFailValue2.Controls.Add(this.chkFail2);
            this.pnlPassFailValue2.Controls.Add(this.chkPass2);
            this.pnlPassFailValue2.Controls.Add(this.lblName2);
            this.pnlPassFailValue2.Location = new System.Drawing.Point(35, 61);
            this.pnlPassFailValue2.Name = "pnlPassFailValue2";
            this.pnlPassFailValue2.Size = new System.Drawing.Size(319, 20);
            this.pnlPassFailValue2.TabIndex = 8;
            this.pnlPassFailValue2.Visible = false;
            // 
            // chkFail2
            // 
            this.chkFail2.AutoSize = true;
            this.chkFail2.Location = new System.Drawing.Point(269, 3);
            this.chkFail2.Name = "chkFail2";
            this.chkFail2.Size = new System.Drawing.Size(15, 14);
            this.chkFail2.TabIndex = 11;
            this.chkFail2.UseVisualStyleBackColor = true;
            this.chkFail2.CheckedChanged += new System.EventHandler(this.chkFail2_CheckedChanged);
            // 
            // chkPass2
            // 
            this.chkPass2.AutoSize = true;
            this.chkPass2.Location = new System.Drawing.Point(200, 3);
            this.chkPass2.Name = "chkPass2";
            this.chkPass2.Size = new System.Drawing.Size(15, 14);
            this.chkPass2.TabIndex = 10;
            this.chkPass2.UseVisualStyleBackColor = true;
            this.chkPass2.CheckedChanged += new System.EventHandler(this.chkPass2_CheckedChanged);
            // 
            // lblName2
            // 
            this.lblName2.AutoSize = true;
            this.lblName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName2.Location = new System.Drawing.Point(12, 2);
            this.lblName2.Name = "lblName2";
            this.lblName2.Size = new System.Drawing.Size(45, 16);
            this.lblName2.TabIndex = 9;
            this.lblName2.Text = "label1";
            // 
            // lblFail
            // 
            this.lblFail.AutoSize = true;
            this.lblFail.Location = new System.Drawing.Point(295, 27);
            this.lblFail.Name = "lblFail";
            this.lblFail.Size = new System.Drawing.Size(59, 13);
            this.lblFail.TabIndex = 5;
            this.lblFail.Text = "20810::Fail";
            this.lblFail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPass
            // 
            this.lblPass.AutoSize = true;
            this.lblPass.Location = new System.Drawing.Point(223, 27);
            this.lblPass.Name = "lblPass";
            this.lblPass.Size = new System.Drawing.Size(66, 13);
            this.lblPass.TabIndex = 4;
            this.lblPass.Text = "20809::Pass";
            this.lblPass.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 463);
            this.ControlBox = false;
            this.Controls.Add(this.pnlPassFail);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.pnlValues);
            this.Controls.Add(this.pictureBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "StepControl";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "StepControl";
            this.pnlValues.ResumeLayout(false);
            this.pnlValues.PerformLayout();
            this.pnlValue9.ResumeLayout(false);
            this.pnlValue9.PerformLayout();
            this.pnlValue10.ResumeLayout(false);
            this.pnlValue10.PerformLayout();
            this.pnlValue7.ResumeLayout(false);
            this.pnlValue7.PerformLayout();
            this.pnlValue8.ResumeLayout(false);
            this.pnlValue8.PerformLayout();
            this.pnlValue6.ResumeLayout(false);
            this.pnlValue6.PerformLayout();
            this.pnlValue5.ResumeLayout(false);
            this.pnlValue5.PerformLayout();
            this.pnlValue3.ResumeLayout(false);
            this.pnlValue3.PerformLayout();
            this.pnlValue4.ResumeLayout(false);
            this.pnlValue4.PerformLayout();
            this.pnlValue2.ResumeLayout(false);
            this.pnlValue2.PerformLayout();
            this.pnlValue1.ResumeLayout(false);
            this.pnlValue1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlPassFail.ResumeLayout(false);
            this.pnlPassFail.PerformLayout();
            this.pnlPassFailValue1.ResumeLayout(false);
            this.pnlPassFailValue1.PerformLayout();
            this.pnlPassFailValue3.ResumeLayout(false);
            this.pnlPassFailValue3.PerformLayout();
            this.pnlPassFailValue2.ResumeLayout(false);
            this.pnlPassFailValue2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlValues;
        private System.Windows.Forms.Panel pnlValue3;
        private System.Windows.Forms.TextBox txtValue3;
        private System.Windows.Forms.Label lblValue3;
        private System.Windows.Forms.Panel pnlValue4;
        private System.Windows.Forms.TextBox txtValue4;
        private System.Windows.Forms.Label lblValue4;
        private System.Windows.Forms.Panel pnlValue2;
        private System.Windows.Forms.TextBox txtValue2;
        private System.Windows.Forms.Label lblValue2;
        private System.Windows.Forms.Panel pnlValue1;
        private System.Windows.Forms.TextBox txtValue1;
        private System.Windows.Forms.Label lblValue1;
        private System.Windows.Forms.Label lblMainTitle;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel pnlValue9;
        private System.Windows.Forms.TextBox txtValue9;
        private System.Windows.Forms.Label lblValue9;
        private System.Windows.Forms.Panel pnlValue10;
        private System.Windows.Forms.TextBox txtValue10;
        private System.Windows.Forms.Label lblValue10;
        private System.Windows.Forms.Panel pnlValue7;
        private System.Windows.Forms.TextBox txtValue7;
        private System.Windows.Forms.Label lblValue7;
        private System.Windows.Forms.Panel pnlValue8;
        private System.Windows.Forms.TextBox txtValue8;
        private System.Windows.Forms.Label lblValue8;
        private System.Windows.Forms.Panel pnlValue6;
        private System.Windows.Forms.TextBox txtValue6;
        private System.Windows.Forms.Label lblValue6;
        private System.Windows.Forms.Panel pnlValue5;
        private System.Windows.Forms.TextBox txtValue5;
        private System.Windows.Forms.Label lblValue5;
        private System.Windows.Forms.Panel pnlPassFail;
        private System.Windows.Forms.Panel pnlPassFailValue1;
        private System.Windows.Forms.CheckBox chkFail1;
        private System.Windows.Forms.CheckBox chkPass1;
        private System.Windows.Forms.Label lblName1;
        private System.Windows.Forms.Label lblPassFail;
        private System.Windows.Forms.Panel pnlPassFailValue3;
        private System.Windows.Forms.CheckBox chkFail3;
        private System.Windows.Forms.CheckBox chkPass3;
        private System.Windows.Forms.Label lblName3;
        private System.Windows.Forms.Panel pnlPassFailValue2;
        private System.Windows.Forms.CheckBox chkFail2;
        private System.Windows.Forms.CheckBox chkPass2;
        private System.Windows.Forms.Label lblName2;
        private System.Windows.Forms.Label lblFail;
        private System.Windows.Forms.Label lblPass;
    }
}
