namespace CNV_DMXRTool
{
    partial class CMXRForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CMXRForm));
            this.DimCurveGrp = new System.Windows.Forms.GroupBox();
            this.LogariRdoBtn = new System.Windows.Forms.RadioButton();
            this.LinearRdoBtn = new System.Windows.Forms.RadioButton();
            this.usePort = new System.IO.Ports.SerialPort(this.components);
            this.errDisplay = new System.Windows.Forms.Label();
            this.ReadCurveBtn = new System.Windows.Forms.Button();
            this.SendDimBtn = new System.Windows.Forms.Button();
            this.DimValue = new System.Windows.Forms.NumericUpDown();
            this.listBox = new System.Windows.Forms.ListBox();
            this.WriteCurveBtn = new System.Windows.Forms.Button();
            this.labelAddr = new System.Windows.Forms.Label();
            this.TitleLbe = new System.Windows.Forms.Label();
            this.RdAddrBtn = new System.Windows.Forms.Button();
            this.languageBtn = new System.Windows.Forms.Button();
            this.WrAddrBtn = new System.Windows.Forms.Button();
            this.AddrValue = new System.Windows.Forms.NumericUpDown();
            this.portCombox = new System.Windows.Forms.ComboBox();
            this.AddrGrp = new System.Windows.Forms.GroupBox();
            this.PortLbe = new System.Windows.Forms.Label();
            this.DimTestGrp = new System.Windows.Forms.GroupBox();
            this.DimValueBar = new DevExpress.XtraEditors.ZoomTrackBarControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.helpLbe = new System.Windows.Forms.Label();            
            this.PwrOnGrp = new System.Windows.Forms.GroupBox();
            this.PwrOnLevelValue = new System.Windows.Forms.NumericUpDown();
            this.PwrOnCkbox = new System.Windows.Forms.CheckBox();
            this.LossDataGrp = new System.Windows.Forms.GroupBox();
            this.LossDataLevelValue = new System.Windows.Forms.NumericUpDown();
            this.LossDataCkBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DimCurveGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DimValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddrValue)).BeginInit();
            this.AddrGrp.SuspendLayout();
            this.DimTestGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DimValueBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DimValueBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.PwrOnGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PwrOnLevelValue)).BeginInit();
            this.LossDataGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LossDataLevelValue)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DimCurveGrp
            // 
            this.DimCurveGrp.Controls.Add(this.LogariRdoBtn);
            this.DimCurveGrp.Controls.Add(this.LinearRdoBtn);
            this.DimCurveGrp.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.DimCurveGrp.Location = new System.Drawing.Point(0, 1);
            this.DimCurveGrp.Name = "DimCurveGrp";
            this.DimCurveGrp.Size = new System.Drawing.Size(219, 73);
            this.DimCurveGrp.TabIndex = 0;
            this.DimCurveGrp.TabStop = false;
            this.DimCurveGrp.Text = "Dimming Curve";
            // 
            // LogariRdoBtn
            // 
            this.LogariRdoBtn.Location = new System.Drawing.Point(34, 44);
            this.LogariRdoBtn.Name = "LogariRdoBtn";
            this.LogariRdoBtn.Size = new System.Drawing.Size(138, 24);
            this.LogariRdoBtn.TabIndex = 1;
            this.LogariRdoBtn.TabStop = true;
            this.LogariRdoBtn.Text = "Logarithmic Curve";
            this.LogariRdoBtn.UseVisualStyleBackColor = true;
            // 
            // LinearRdoBtn
            // 
            this.LinearRdoBtn.Checked = true;
            this.LinearRdoBtn.Location = new System.Drawing.Point(34, 20);
            this.LinearRdoBtn.Name = "LinearRdoBtn";
            this.LinearRdoBtn.Size = new System.Drawing.Size(104, 24);
            this.LinearRdoBtn.TabIndex = 0;
            this.LinearRdoBtn.TabStop = true;
            this.LinearRdoBtn.Text = "Linear Curve";
            this.LinearRdoBtn.UseVisualStyleBackColor = true;
            // 
            // errDisplay
            // 
            this.errDisplay.BackColor = System.Drawing.Color.DarkGreen;
            this.errDisplay.ForeColor = System.Drawing.Color.Red;
            this.errDisplay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.errDisplay.Location = new System.Drawing.Point(28, 102);
            this.errDisplay.Name = "errDisplay";
            this.errDisplay.Size = new System.Drawing.Size(38, 21);
            this.errDisplay.TabIndex = 2;
            this.errDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.errDisplay.Click += new System.EventHandler(this.errDisplay_Click);
            // 
            // ReadCurveBtn
            // 
            this.ReadCurveBtn.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.ReadCurveBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ReadCurveBtn.Location = new System.Drawing.Point(5, 91);
            this.ReadCurveBtn.Name = "ReadCurveBtn";
            this.ReadCurveBtn.Size = new System.Drawing.Size(104, 40);
            this.ReadCurveBtn.TabIndex = 3;
            this.ReadCurveBtn.Text = "Read Settings";
            this.ReadCurveBtn.UseVisualStyleBackColor = true;
            this.ReadCurveBtn.Click += new System.EventHandler(this.ReadCurveBtn_Click);
            // 
            // SendDimBtn
            // 
            this.SendDimBtn.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.SendDimBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SendDimBtn.Location = new System.Drawing.Point(486, 26);
            this.SendDimBtn.Name = "SendDimBtn";
            this.SendDimBtn.Size = new System.Drawing.Size(105, 38);
            this.SendDimBtn.TabIndex = 2;
            this.SendDimBtn.Text = "&Dimming";
            this.SendDimBtn.UseVisualStyleBackColor = true;
            this.SendDimBtn.Click += new System.EventHandler(this.SendDimBtn_Click);
            // 
            // DimValue
            // 
            this.DimValue.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.DimValue.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DimValue.Location = new System.Drawing.Point(416, 32);
            this.DimValue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.DimValue.Name = "DimValue";
            this.DimValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DimValue.Size = new System.Drawing.Size(63, 29);
            this.DimValue.TabIndex = 1;
            this.DimValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DimValue.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.DimValue.ValueChanged += new System.EventHandler(this.DimValue_ValueChanged);
            this.DimValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.DimValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DimValue_KeyUp);
            this.DimValue.Leave += new System.EventHandler(this.NumericUpDown_Leave);
            // 
            // listBox
            // 
            this.listBox.BackColor = System.Drawing.SystemColors.Info;
            this.listBox.FormattingEnabled = true;
            this.listBox.ItemHeight = 19;
            this.listBox.Location = new System.Drawing.Point(10, 368);
            this.listBox.Name = "listBox";
            this.listBox.Size = new System.Drawing.Size(494, 137);
            this.listBox.TabIndex = 92;
            // 
            // WriteCurveBtn
            // 
            this.WriteCurveBtn.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.WriteCurveBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.WriteCurveBtn.Location = new System.Drawing.Point(115, 91);
            this.WriteCurveBtn.Name = "WriteCurveBtn";
            this.WriteCurveBtn.Size = new System.Drawing.Size(104, 40);
            this.WriteCurveBtn.TabIndex = 4;
            this.WriteCurveBtn.Text = "Write Settings";
            this.WriteCurveBtn.UseVisualStyleBackColor = true;
            this.WriteCurveBtn.Click += new System.EventHandler(this.WriteCurveBtn_Click);
            // 
            // labelAddr
            // 
            this.labelAddr.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.labelAddr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAddr.Location = new System.Drawing.Point(47, 67);
            this.labelAddr.Name = "labelAddr";
            this.labelAddr.Size = new System.Drawing.Size(40, 17);
            this.labelAddr.TabIndex = 3;
            this.labelAddr.Text = "0x001";
            this.labelAddr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TitleLbe
            // 
            this.TitleLbe.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TitleLbe.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.TitleLbe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.TitleLbe.Location = new System.Drawing.Point(48, 14);
            this.TitleLbe.Name = "TitleLbe";
            this.TitleLbe.Size = new System.Drawing.Size(324, 53);
            this.TitleLbe.TabIndex = 91;
            this.TitleLbe.Text = "CNV-DMXR Tool";
            // 
            // RdAddrBtn
            // 
            this.RdAddrBtn.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.RdAddrBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RdAddrBtn.Location = new System.Drawing.Point(90, 33);
            this.RdAddrBtn.Name = "RdAddrBtn";
            this.RdAddrBtn.Size = new System.Drawing.Size(105, 40);
            this.RdAddrBtn.TabIndex = 1;
            this.RdAddrBtn.Text = "&Read Address";
            this.RdAddrBtn.UseVisualStyleBackColor = true;
            this.RdAddrBtn.Click += new System.EventHandler(this.RdAddrBtn_Click);
            // 
            // languageBtn
            // 
            this.languageBtn.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.languageBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.languageBtn.Location = new System.Drawing.Point(536, 44);
            this.languageBtn.Name = "languageBtn";
            this.languageBtn.Size = new System.Drawing.Size(67, 30);
            this.languageBtn.TabIndex = 1;
            this.languageBtn.Text = "中  文";
            this.languageBtn.UseVisualStyleBackColor = true;
            this.languageBtn.Click += new System.EventHandler(this.languageBtn_Click);
            // 
            // WrAddrBtn
            // 
            this.WrAddrBtn.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.WrAddrBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.WrAddrBtn.Location = new System.Drawing.Point(90, 92);
            this.WrAddrBtn.Name = "WrAddrBtn";
            this.WrAddrBtn.Size = new System.Drawing.Size(105, 40);
            this.WrAddrBtn.TabIndex = 2;
            this.WrAddrBtn.Text = "&Write Address";
            this.WrAddrBtn.UseVisualStyleBackColor = true;
            this.WrAddrBtn.Click += new System.EventHandler(this.WrAddrBtn_Click);
            // 
            // AddrValue
            // 
            this.AddrValue.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.AddrValue.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.AddrValue.Location = new System.Drawing.Point(20, 37);
            this.AddrValue.Maximum = new decimal(new int[] {
            513,
            0,
            0,
            0});
            this.AddrValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AddrValue.Name = "AddrValue";
            this.AddrValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.AddrValue.Size = new System.Drawing.Size(63, 29);
            this.AddrValue.TabIndex = 0;
            this.AddrValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.AddrValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.AddrValue.ValueChanged += new System.EventHandler(this.AddrValue_ValueChanged);
            this.AddrValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.AddrValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AddrValue_KeyUp);
            this.AddrValue.Leave += new System.EventHandler(this.NumericUpDown_Leave);
            // 
            // portCombox
            // 
            this.portCombox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.portCombox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.portCombox.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.portCombox.FormattingEnabled = true;
            this.portCombox.Location = new System.Drawing.Point(460, 47);
            this.portCombox.Name = "portCombox";
            this.portCombox.Size = new System.Drawing.Size(70, 25);
            this.portCombox.TabIndex = 0;
            this.portCombox.SelectedIndexChanged += new System.EventHandler(this.portCombox_SelectedIndexChanged);
            // 
            // AddrGrp
            // 
            this.AddrGrp.Controls.Add(this.RdAddrBtn);
            this.AddrGrp.Controls.Add(this.labelAddr);
            this.AddrGrp.Controls.Add(this.errDisplay);
            this.AddrGrp.Controls.Add(this.WrAddrBtn);
            this.AddrGrp.Controls.Add(this.AddrValue);
            this.AddrGrp.Location = new System.Drawing.Point(406, 85);
            this.AddrGrp.Name = "AddrGrp";
            this.AddrGrp.Size = new System.Drawing.Size(205, 148);
            this.AddrGrp.TabIndex = 3;
            this.AddrGrp.TabStop = false;
            this.AddrGrp.Text = "DMX512 Address";
            // 
            // PortLbe
            // 
            this.PortLbe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PortLbe.Location = new System.Drawing.Point(417, 49);
            this.PortLbe.Name = "PortLbe";
            this.PortLbe.Size = new System.Drawing.Size(41, 20);
            this.PortLbe.TabIndex = 4;
            this.PortLbe.Text = "Port";
            this.PortLbe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PortLbe.Click += new System.EventHandler(this.PortLbe_Click);
            // 
            // DimTestGrp
            // 
            this.DimTestGrp.Controls.Add(this.DimValueBar);
            this.DimTestGrp.Controls.Add(this.SendDimBtn);
            this.DimTestGrp.Controls.Add(this.DimValue);
            this.DimTestGrp.Location = new System.Drawing.Point(10, 239);
            this.DimTestGrp.Name = "DimTestGrp";
            this.DimTestGrp.Size = new System.Drawing.Size(601, 78);
            this.DimTestGrp.TabIndex = 4;
            this.DimTestGrp.TabStop = false;
            this.DimTestGrp.Text = "Dimming Value Test";
            // 
            // DimValueBar
            // 
            this.DimValueBar.EditValue = 255;
            this.DimValueBar.Location = new System.Drawing.Point(34, 33);
            this.DimValueBar.Name = "DimValueBar";
            this.DimValueBar.Properties.AutoSize = false;
            this.DimValueBar.Properties.Maximum = 255;
            this.DimValueBar.Properties.Middle = 5;
            this.DimValueBar.Properties.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.Bar;
            this.DimValueBar.Properties.ShowValueToolTip = true;
            this.DimValueBar.ShowToolTips = false;
            this.DimValueBar.Size = new System.Drawing.Size(367, 29);
            this.DimValueBar.TabIndex = 0;
            this.DimValueBar.Value = 255;
            this.DimValueBar.EditValueChanged += new System.EventHandler(this.DimValueBar_EditValueChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.Location = new System.Drawing.Point(416, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(192, 30);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 95;
            this.pictureBox1.TabStop = false;
            // 
            // helpLbe
            // 
            this.helpLbe.Location = new System.Drawing.Point(12, 323);
            this.helpLbe.Name = "helpLbe";
            this.helpLbe.Size = new System.Drawing.Size(112, 19);
            this.helpLbe.TabIndex = 96;
            this.helpLbe.Text = "Press F1 for help";
            // 
            // PwrOnGrp
            // 
            this.PwrOnGrp.Controls.Add(this.PwrOnLevelValue);
            this.PwrOnGrp.Controls.Add(this.PwrOnCkbox);
            this.PwrOnGrp.Location = new System.Drawing.Point(225, 0);
            this.PwrOnGrp.Name = "PwrOnGrp";
            this.PwrOnGrp.Size = new System.Drawing.Size(168, 72);
            this.PwrOnGrp.TabIndex = 1;
            this.PwrOnGrp.TabStop = false;
            this.PwrOnGrp.Text = "Power On Level";
            // 
            // PwrOnLevelValue
            // 
            this.PwrOnLevelValue.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.PwrOnLevelValue.Enabled = false;
            this.PwrOnLevelValue.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PwrOnLevelValue.Location = new System.Drawing.Point(90, 30);
            this.PwrOnLevelValue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.PwrOnLevelValue.Name = "PwrOnLevelValue";
            this.PwrOnLevelValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PwrOnLevelValue.Size = new System.Drawing.Size(63, 29);
            this.PwrOnLevelValue.TabIndex = 1;
            this.PwrOnLevelValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PwrOnLevelValue.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.PwrOnLevelValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.PwrOnLevelValue.Leave += new System.EventHandler(this.NumericUpDown_Leave);
            // 
            // PwrOnCkbox
            // 
            this.PwrOnCkbox.AutoSize = true;
            this.PwrOnCkbox.Location = new System.Drawing.Point(18, 33);
            this.PwrOnCkbox.Name = "PwrOnCkbox";
            this.PwrOnCkbox.Size = new System.Drawing.Size(68, 23);
            this.PwrOnCkbox.TabIndex = 0;
            this.PwrOnCkbox.Text = "Enable";
            this.PwrOnCkbox.UseVisualStyleBackColor = true;
            this.PwrOnCkbox.CheckedChanged += new System.EventHandler(this.PwrOnCkbox_CheckedChanged);
            // 
            // LossDataGrp
            // 
            this.LossDataGrp.Controls.Add(this.LossDataLevelValue);
            this.LossDataGrp.Controls.Add(this.LossDataCkBox);
            this.LossDataGrp.Location = new System.Drawing.Point(225, 76);
            this.LossDataGrp.Name = "LossDataGrp";
            this.LossDataGrp.Size = new System.Drawing.Size(168, 72);
            this.LossDataGrp.TabIndex = 2;
            this.LossDataGrp.TabStop = false;
            this.LossDataGrp.Text = "Loss of Data Level";
            // 
            // LossDataLevelValue
            // 
            this.LossDataLevelValue.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.LossDataLevelValue.Enabled = false;
            this.LossDataLevelValue.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LossDataLevelValue.Location = new System.Drawing.Point(90, 30);
            this.LossDataLevelValue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.LossDataLevelValue.Name = "LossDataLevelValue";
            this.LossDataLevelValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LossDataLevelValue.Size = new System.Drawing.Size(63, 29);
            this.LossDataLevelValue.TabIndex = 1;
            this.LossDataLevelValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LossDataLevelValue.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.LossDataLevelValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.LossDataLevelValue.Leave += new System.EventHandler(this.NumericUpDown_Leave);
            // 
            // LossDataCkBox
            // 
            this.LossDataCkBox.AutoSize = true;
            this.LossDataCkBox.Location = new System.Drawing.Point(18, 33);
            this.LossDataCkBox.Name = "LossDataCkBox";
            this.LossDataCkBox.Size = new System.Drawing.Size(68, 23);
            this.LossDataCkBox.TabIndex = 0;
            this.LossDataCkBox.Text = "Enable";
            this.LossDataCkBox.UseVisualStyleBackColor = true;
            this.LossDataCkBox.CheckedChanged += new System.EventHandler(this.LossDataCkBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(414, 323);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(201, 19);
            this.label1.TabIndex = 99;
            this.label1.Text = "Copyright(c) Calvarix,Inc.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.DimCurveGrp);
            this.groupBox1.Controls.Add(this.LossDataGrp);
            this.groupBox1.Controls.Add(this.WriteCurveBtn);
            this.groupBox1.Controls.Add(this.PwrOnGrp);
            this.groupBox1.Controls.Add(this.ReadCurveBtn);
            this.groupBox1.Location = new System.Drawing.Point(9, 84);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox1.Size = new System.Drawing.Size(394, 148);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // CMXRForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 346);
            this.Controls.Add(this.groupBox1);            
            this.Controls.Add(this.label1);
            this.Controls.Add(this.helpLbe);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.listBox);
            this.Controls.Add(this.TitleLbe);
            this.Controls.Add(this.languageBtn);
            this.Controls.Add(this.portCombox);
            this.Controls.Add(this.AddrGrp);
            this.Controls.Add(this.PortLbe);
            this.Controls.Add(this.DimTestGrp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CMXRForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.CMXRForm_Load);
            this.DimCurveGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DimValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddrValue)).EndInit();
            this.AddrGrp.ResumeLayout(false);
            this.DimTestGrp.ResumeLayout(false);
            this.DimTestGrp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DimValueBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DimValueBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.PwrOnGrp.ResumeLayout(false);
            this.PwrOnGrp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PwrOnLevelValue)).EndInit();
            this.LossDataGrp.ResumeLayout(false);
            this.LossDataGrp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LossDataLevelValue)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox DimCurveGrp;
        private System.Windows.Forms.RadioButton LogariRdoBtn;
        private System.Windows.Forms.RadioButton LinearRdoBtn;
        private System.IO.Ports.SerialPort usePort;
        private System.Windows.Forms.Label errDisplay;
        private System.Windows.Forms.Button ReadCurveBtn;
        private System.Windows.Forms.Button SendDimBtn;
        private System.Windows.Forms.NumericUpDown DimValue;
        private System.Windows.Forms.ListBox listBox;
        private System.Windows.Forms.Button WriteCurveBtn;
        private System.Windows.Forms.Label labelAddr;
        private System.Windows.Forms.Label TitleLbe;
        private System.Windows.Forms.Button RdAddrBtn;
        private System.Windows.Forms.Button languageBtn;
        private System.Windows.Forms.Button WrAddrBtn;
        private System.Windows.Forms.NumericUpDown AddrValue;
        private System.Windows.Forms.ComboBox portCombox;
        private System.Windows.Forms.GroupBox AddrGrp;
        private System.Windows.Forms.Label PortLbe;
        private System.Windows.Forms.GroupBox DimTestGrp;
        private DevExpress.XtraEditors.ZoomTrackBarControl DimValueBar;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label helpLbe;
        private System.Windows.Forms.GroupBox PwrOnGrp;
        private System.Windows.Forms.NumericUpDown PwrOnLevelValue;
        private System.Windows.Forms.CheckBox PwrOnCkbox;        
        private System.Windows.Forms.GroupBox LossDataGrp;
        private System.Windows.Forms.NumericUpDown LossDataLevelValue;
        private System.Windows.Forms.CheckBox LossDataCkBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
