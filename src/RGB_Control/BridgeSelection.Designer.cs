namespace RGB_Control
{
    partial class BridgeSelection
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
            this.i2cClockRateGroupBox = new System.Windows.Forms.GroupBox();
            this.fiftyKhzRadioButton = new System.Windows.Forms.RadioButton();
            this.fourHundredKhzRadioButton = new System.Windows.Forms.RadioButton();
            this.hundredKhzRadioButton = new System.Windows.Forms.RadioButton();
            this.plcSlaveAddressGroupBox = new System.Windows.Forms.GroupBox();
            this.ox7aRadioButton = new System.Windows.Forms.RadioButton();
            this.ox01RadioButton = new System.Windows.Forms.RadioButton();
            this.plbConnectionGroupBox = new System.Windows.Forms.GroupBox();
            this.plbListLabel = new System.Windows.Forms.Label();
            this.USBI2Cbridges = new System.Windows.Forms.ListBox();
            this.connectPLBButton = new System.Windows.Forms.Button();
            this.blinkPLBButton = new System.Windows.Forms.Button();
            this.usbI2CGroupBox = new System.Windows.Forms.GroupBox();
            this.usbi2c5VPwrRadioButton = new System.Windows.Forms.RadioButton();
            this.usbi2cExtPwrRadioButton = new System.Windows.Forms.RadioButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectionStatus = new System.Windows.Forms.StatusStrip();
            this.connectionState = new System.Windows.Forms.ToolStripStatusLabel();
            this.exit = new System.Windows.Forms.Button();
            this.i2cClockRateGroupBox.SuspendLayout();
            this.plcSlaveAddressGroupBox.SuspendLayout();
            this.plbConnectionGroupBox.SuspendLayout();
            this.usbI2CGroupBox.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.connectionStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // i2cClockRateGroupBox
            // 
            this.i2cClockRateGroupBox.Controls.Add(this.fiftyKhzRadioButton);
            this.i2cClockRateGroupBox.Controls.Add(this.fourHundredKhzRadioButton);
            this.i2cClockRateGroupBox.Controls.Add(this.hundredKhzRadioButton);
            this.i2cClockRateGroupBox.Location = new System.Drawing.Point(3, 312);
            this.i2cClockRateGroupBox.Name = "i2cClockRateGroupBox";
            this.i2cClockRateGroupBox.Size = new System.Drawing.Size(350, 54);
            this.i2cClockRateGroupBox.TabIndex = 28;
            this.i2cClockRateGroupBox.TabStop = false;
            this.i2cClockRateGroupBox.Text = "I2C Clock Rate";
            // 
            // fiftyKhzRadioButton
            // 
            this.fiftyKhzRadioButton.Location = new System.Drawing.Point(9, 24);
            this.fiftyKhzRadioButton.Name = "fiftyKhzRadioButton";
            this.fiftyKhzRadioButton.Size = new System.Drawing.Size(95, 24);
            this.fiftyKhzRadioButton.TabIndex = 20;
            this.fiftyKhzRadioButton.Text = "50 KHz";
            this.fiftyKhzRadioButton.CheckedChanged += new System.EventHandler(this.I2CClockRate_CheckedChanged);
            // 
            // fourHundredKhzRadioButton
            // 
            this.fourHundredKhzRadioButton.AutoSize = true;
            this.fourHundredKhzRadioButton.Location = new System.Drawing.Point(269, 28);
            this.fourHundredKhzRadioButton.Name = "fourHundredKhzRadioButton";
            this.fourHundredKhzRadioButton.Size = new System.Drawing.Size(66, 17);
            this.fourHundredKhzRadioButton.TabIndex = 29;
            this.fourHundredKhzRadioButton.TabStop = true;
            this.fourHundredKhzRadioButton.Text = "400 KHz";
            this.fourHundredKhzRadioButton.UseVisualStyleBackColor = true;
            this.fourHundredKhzRadioButton.CheckedChanged += new System.EventHandler(this.I2CClockRate_CheckedChanged);
            // 
            // hundredKhzRadioButton
            // 
            this.hundredKhzRadioButton.AutoSize = true;
            this.hundredKhzRadioButton.Location = new System.Drawing.Point(132, 28);
            this.hundredKhzRadioButton.Name = "hundredKhzRadioButton";
            this.hundredKhzRadioButton.Size = new System.Drawing.Size(66, 17);
            this.hundredKhzRadioButton.TabIndex = 19;
            this.hundredKhzRadioButton.TabStop = true;
            this.hundredKhzRadioButton.Text = "100 KHz";
            this.hundredKhzRadioButton.UseVisualStyleBackColor = true;
            this.hundredKhzRadioButton.CheckedChanged += new System.EventHandler(this.I2CClockRate_CheckedChanged);
            // 
            // plcSlaveAddressGroupBox
            // 
            this.plcSlaveAddressGroupBox.Controls.Add(this.ox7aRadioButton);
            this.plcSlaveAddressGroupBox.Controls.Add(this.ox01RadioButton);
            this.plcSlaveAddressGroupBox.Location = new System.Drawing.Point(3, 258);
            this.plcSlaveAddressGroupBox.Name = "plcSlaveAddressGroupBox";
            this.plcSlaveAddressGroupBox.Size = new System.Drawing.Size(350, 48);
            this.plcSlaveAddressGroupBox.TabIndex = 27;
            this.plcSlaveAddressGroupBox.TabStop = false;
            this.plcSlaveAddressGroupBox.Text = "PLC Slave Address";
            // 
            // ox7aRadioButton
            // 
            this.ox7aRadioButton.AutoSize = true;
            this.ox7aRadioButton.Location = new System.Drawing.Point(132, 25);
            this.ox7aRadioButton.Name = "ox7aRadioButton";
            this.ox7aRadioButton.Size = new System.Drawing.Size(49, 17);
            this.ox7aRadioButton.TabIndex = 17;
            this.ox7aRadioButton.TabStop = true;
            this.ox7aRadioButton.Text = "0x7A";
            this.ox7aRadioButton.UseVisualStyleBackColor = true;
            this.ox7aRadioButton.CheckedChanged += new System.EventHandler(this.slaveAddress_CheckedChanged);
            // 
            // ox01RadioButton
            // 
            this.ox01RadioButton.Location = new System.Drawing.Point(9, 21);
            this.ox01RadioButton.Name = "ox01RadioButton";
            this.ox01RadioButton.Size = new System.Drawing.Size(95, 24);
            this.ox01RadioButton.TabIndex = 18;
            this.ox01RadioButton.Text = "0x01";
            this.ox01RadioButton.CheckedChanged += new System.EventHandler(this.slaveAddress_CheckedChanged);
            // 
            // plbConnectionGroupBox
            // 
            this.plbConnectionGroupBox.Controls.Add(this.plbListLabel);
            this.plbConnectionGroupBox.Controls.Add(this.USBI2Cbridges);
            this.plbConnectionGroupBox.Controls.Add(this.connectPLBButton);
            this.plbConnectionGroupBox.Controls.Add(this.blinkPLBButton);
            this.plbConnectionGroupBox.Location = new System.Drawing.Point(3, 29);
            this.plbConnectionGroupBox.Name = "plbConnectionGroupBox";
            this.plbConnectionGroupBox.Size = new System.Drawing.Size(350, 164);
            this.plbConnectionGroupBox.TabIndex = 25;
            this.plbConnectionGroupBox.TabStop = false;
            this.plbConnectionGroupBox.Text = "Connect USB-I2C bridge";
            // 
            // plbListLabel
            // 
            this.plbListLabel.AutoSize = true;
            this.plbListLabel.Location = new System.Drawing.Point(6, 16);
            this.plbListLabel.Name = "plbListLabel";
            this.plbListLabel.Size = new System.Drawing.Size(88, 13);
            this.plbListLabel.TabIndex = 10;
            this.plbListLabel.Text = "USB-I2C bridges:";
            // 
            // USBI2Cbridges
            // 
            this.USBI2Cbridges.FormattingEnabled = true;
            this.USBI2Cbridges.Location = new System.Drawing.Point(6, 38);
            this.USBI2Cbridges.Name = "USBI2Cbridges";
            this.USBI2Cbridges.ScrollAlwaysVisible = true;
            this.USBI2Cbridges.Size = new System.Drawing.Size(338, 95);
            this.USBI2Cbridges.TabIndex = 7;
            // 
            // connectPLBButton
            // 
            this.connectPLBButton.Location = new System.Drawing.Point(254, 138);
            this.connectPLBButton.Name = "connectPLBButton";
            this.connectPLBButton.Size = new System.Drawing.Size(90, 20);
            this.connectPLBButton.TabIndex = 9;
            this.connectPLBButton.Text = "Connect";
            this.connectPLBButton.UseVisualStyleBackColor = true;
            this.connectPLBButton.Click += new System.EventHandler(this.connectPLBButton_Click);
            // 
            // blinkPLBButton
            // 
            this.blinkPLBButton.Location = new System.Drawing.Point(158, 138);
            this.blinkPLBButton.Name = "blinkPLBButton";
            this.blinkPLBButton.Size = new System.Drawing.Size(90, 20);
            this.blinkPLBButton.TabIndex = 8;
            this.blinkPLBButton.Text = "Blink GRN LED";
            this.blinkPLBButton.UseVisualStyleBackColor = true;
            this.blinkPLBButton.Click += new System.EventHandler(this.blinkPLBButton_Click);
            // 
            // usbI2CGroupBox
            // 
            this.usbI2CGroupBox.Controls.Add(this.usbi2c5VPwrRadioButton);
            this.usbI2CGroupBox.Controls.Add(this.usbi2cExtPwrRadioButton);
            this.usbI2CGroupBox.Location = new System.Drawing.Point(3, 199);
            this.usbI2CGroupBox.Name = "usbI2CGroupBox";
            this.usbI2CGroupBox.Size = new System.Drawing.Size(350, 53);
            this.usbI2CGroupBox.TabIndex = 26;
            this.usbI2CGroupBox.TabStop = false;
            this.usbI2CGroupBox.Text = "USBI2C Options";
            // 
            // usbi2c5VPwrRadioButton
            // 
            this.usbi2c5VPwrRadioButton.AutoSize = true;
            this.usbi2c5VPwrRadioButton.Location = new System.Drawing.Point(9, 25);
            this.usbi2c5VPwrRadioButton.Name = "usbi2c5VPwrRadioButton";
            this.usbi2c5VPwrRadioButton.Size = new System.Drawing.Size(73, 17);
            this.usbi2c5VPwrRadioButton.TabIndex = 17;
            this.usbi2c5VPwrRadioButton.TabStop = true;
            this.usbi2c5VPwrRadioButton.Text = "+5V PWR";
            this.usbi2c5VPwrRadioButton.UseVisualStyleBackColor = true;
            this.usbi2c5VPwrRadioButton.CheckedChanged += new System.EventHandler(this.usbi2cPower_CheckedChanged);
            // 
            // usbi2cExtPwrRadioButton
            // 
            this.usbi2cExtPwrRadioButton.Location = new System.Drawing.Point(132, 21);
            this.usbi2cExtPwrRadioButton.Name = "usbi2cExtPwrRadioButton";
            this.usbi2cExtPwrRadioButton.Size = new System.Drawing.Size(95, 24);
            this.usbi2cExtPwrRadioButton.TabIndex = 18;
            this.usbi2cExtPwrRadioButton.Text = "EXT. PWR";
            this.usbi2cExtPwrRadioButton.CheckedChanged += new System.EventHandler(this.usbi2cPower_CheckedChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(365, 24);
            this.menuStrip1.TabIndex = 29;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // connectionStatus
            // 
            this.connectionStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectionState});
            this.connectionStatus.Location = new System.Drawing.Point(0, 372);
            this.connectionStatus.Name = "connectionStatus";
            this.connectionStatus.Size = new System.Drawing.Size(365, 22);
            this.connectionStatus.TabIndex = 31;
            // 
            // connectionState
            // 
            this.connectionState.Name = "connectionState";
            this.connectionState.Size = new System.Drawing.Size(109, 17);
            this.connectionState.Text = "toolStripStatusLabel1";
            // 
            // exit
            // 
            this.exit.Location = new System.Drawing.Point(295, 3);
            this.exit.Name = "exit";
            this.exit.Size = new System.Drawing.Size(58, 20);
            this.exit.TabIndex = 11;
            this.exit.Text = "Exit";
            this.exit.UseVisualStyleBackColor = true;
            this.exit.Click += new System.EventHandler(this.exit_Click);
            // 
            // BridgeSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 394);
            this.Controls.Add(this.exit);
            this.Controls.Add(this.connectionStatus);
            this.Controls.Add(this.i2cClockRateGroupBox);
            this.Controls.Add(this.plcSlaveAddressGroupBox);
            this.Controls.Add(this.plbConnectionGroupBox);
            this.Controls.Add(this.usbI2CGroupBox);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "BridgeSelection";
            this.Text = "BridgeSelection";
            this.Load += new System.EventHandler(this.BridgeSelection_Load);
            this.i2cClockRateGroupBox.ResumeLayout(false);
            this.i2cClockRateGroupBox.PerformLayout();
            this.plcSlaveAddressGroupBox.ResumeLayout(false);
            this.plcSlaveAddressGroupBox.PerformLayout();
            this.plbConnectionGroupBox.ResumeLayout(false);
            this.plbConnectionGroupBox.PerformLayout();
            this.usbI2CGroupBox.ResumeLayout(false);
            this.usbI2CGroupBox.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.connectionStatus.ResumeLayout(false);
            this.connectionStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox i2cClockRateGroupBox;
        private System.Windows.Forms.RadioButton fiftyKhzRadioButton;
        private System.Windows.Forms.RadioButton fourHundredKhzRadioButton;
        private System.Windows.Forms.RadioButton hundredKhzRadioButton;
        private System.Windows.Forms.GroupBox plcSlaveAddressGroupBox;
        private System.Windows.Forms.RadioButton ox7aRadioButton;
        private System.Windows.Forms.RadioButton ox01RadioButton;
        private System.Windows.Forms.GroupBox plbConnectionGroupBox;
        private System.Windows.Forms.Label plbListLabel;
        private System.Windows.Forms.ListBox USBI2Cbridges;
        private System.Windows.Forms.Button connectPLBButton;
        private System.Windows.Forms.Button blinkPLBButton;
        private System.Windows.Forms.GroupBox usbI2CGroupBox;
        private System.Windows.Forms.RadioButton usbi2c5VPwrRadioButton;
        private System.Windows.Forms.RadioButton usbi2cExtPwrRadioButton;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.StatusStrip connectionStatus;
        private System.Windows.Forms.ToolStripStatusLabel connectionState;
        private System.Windows.Forms.Button exit;
    }
}
