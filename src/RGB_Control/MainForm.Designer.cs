namespace RGB_Control
{
    partial class MainForm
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.bridgeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chartPictureBox = new System.Windows.Forms.PictureBox();
            this.nodeListLabel = new System.Windows.Forms.Label();
            this.nodeListBox = new System.Windows.Forms.ListBox();
            this.logicalAddrLabel = new System.Windows.Forms.Label();
            this.logicalAddrTextBox = new System.Windows.Forms.TextBox();
            this.connectNodeButton = new System.Windows.Forms.Button();
            this.pingButton = new System.Windows.Forms.Button();
            this.blinkButton = new System.Windows.Forms.Button();
            this.disconnectButton = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.rxTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartPictureBox)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bridgeToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // bridgeToolStripMenuItem
            // 
            this.bridgeToolStripMenuItem.Name = "bridgeToolStripMenuItem";
            this.bridgeToolStripMenuItem.Size = new System.Drawing.Size(100, 20);
            this.bridgeToolStripMenuItem.Text = "USB-I2C Bridge";
            this.bridgeToolStripMenuItem.Click += new System.EventHandler(this.bridgeToolStripMenuItem_Click);
            // 
            // chartPictureBox
            // 
            this.chartPictureBox.Location = new System.Drawing.Point(0, 27);
            this.chartPictureBox.Name = "chartPictureBox";
            this.chartPictureBox.Size = new System.Drawing.Size(600, 500);
            this.chartPictureBox.TabIndex = 1;
            this.chartPictureBox.TabStop = false;
            this.chartPictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chartPictureBox_MouseClick);
            // 
            // nodeListLabel
            // 
            this.nodeListLabel.AutoSize = true;
            this.nodeListLabel.Location = new System.Drawing.Point(606, 30);
            this.nodeListLabel.Name = "nodeListLabel";
            this.nodeListLabel.Size = new System.Drawing.Size(41, 13);
            this.nodeListLabel.TabIndex = 2;
            this.nodeListLabel.Text = "Nodes:";
            // 
            // nodeListBox
            // 
            this.nodeListBox.FormattingEnabled = true;
            this.nodeListBox.Location = new System.Drawing.Point(609, 48);
            this.nodeListBox.Name = "nodeListBox";
            this.nodeListBox.Size = new System.Drawing.Size(180, 186);
            this.nodeListBox.TabIndex = 3;
            // 
            // logicalAddrLabel
            // 
            this.logicalAddrLabel.AutoSize = true;
            this.logicalAddrLabel.Location = new System.Drawing.Point(606, 244);
            this.logicalAddrLabel.Name = "logicalAddrLabel";
            this.logicalAddrLabel.Size = new System.Drawing.Size(120, 13);
            this.logicalAddrLabel.TabIndex = 4;
            this.logicalAddrLabel.Text = "Logical address (hex):";
            // 
            // logicalAddrTextBox
            // 
            this.logicalAddrTextBox.Location = new System.Drawing.Point(609, 262);
            this.logicalAddrTextBox.Name = "logicalAddrTextBox";
            this.logicalAddrTextBox.Size = new System.Drawing.Size(60, 20);
            this.logicalAddrTextBox.TabIndex = 5;
            // 
            // connectNodeButton
            // 
            this.connectNodeButton.Location = new System.Drawing.Point(609, 292);
            this.connectNodeButton.Name = "connectNodeButton";
            this.connectNodeButton.Size = new System.Drawing.Size(90, 23);
            this.connectNodeButton.TabIndex = 6;
            this.connectNodeButton.Text = "Connect node";
            this.connectNodeButton.UseVisualStyleBackColor = true;
            this.connectNodeButton.Click += new System.EventHandler(this.connectNodeButton_Click);
            // 
            // pingButton
            // 
            this.pingButton.Location = new System.Drawing.Point(699, 292);
            this.pingButton.Name = "pingButton";
            this.pingButton.Size = new System.Drawing.Size(90, 23);
            this.pingButton.TabIndex = 7;
            this.pingButton.Text = "Ping";
            this.pingButton.UseVisualStyleBackColor = true;
            this.pingButton.Click += new System.EventHandler(this.pingButton_Click);
            // 
            // blinkButton
            // 
            this.blinkButton.Location = new System.Drawing.Point(609, 321);
            this.blinkButton.Name = "blinkButton";
            this.blinkButton.Size = new System.Drawing.Size(90, 23);
            this.blinkButton.TabIndex = 8;
            this.blinkButton.Text = "Blink";
            this.blinkButton.UseVisualStyleBackColor = true;
            this.blinkButton.Click += new System.EventHandler(this.blinkButton_Click);
            // 
            // disconnectButton
            // 
            this.disconnectButton.Location = new System.Drawing.Point(699, 321);
            this.disconnectButton.Name = "disconnectButton";
            this.disconnectButton.Size = new System.Drawing.Size(90, 23);
            this.disconnectButton.TabIndex = 9;
            this.disconnectButton.Text = "Disconnect";
            this.disconnectButton.UseVisualStyleBackColor = true;
            this.disconnectButton.Click += new System.EventHandler(this.disconnectButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 530);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(800, 22);
            this.statusStrip1.TabIndex = 10;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // rxTimer
            // 
            this.rxTimer.Enabled = true;
            this.rxTimer.Interval = 500;
            this.rxTimer.Tick += new System.EventHandler(this.rxTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 552);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.disconnectButton);
            this.Controls.Add(this.blinkButton);
            this.Controls.Add(this.pingButton);
            this.Controls.Add(this.connectNodeButton);
            this.Controls.Add(this.logicalAddrTextBox);
            this.Controls.Add(this.logicalAddrLabel);
            this.Controls.Add(this.nodeListBox);
            this.Controls.Add(this.nodeListLabel);
            this.Controls.Add(this.chartPictureBox);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "RGB Control";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartPictureBox)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem bridgeToolStripMenuItem;
        private System.Windows.Forms.PictureBox chartPictureBox;
        private System.Windows.Forms.Label nodeListLabel;
        private System.Windows.Forms.ListBox nodeListBox;
        private System.Windows.Forms.Label logicalAddrLabel;
        private System.Windows.Forms.TextBox logicalAddrTextBox;
        private System.Windows.Forms.Button connectNodeButton;
        private System.Windows.Forms.Button pingButton;
        private System.Windows.Forms.Button blinkButton;
        private System.Windows.Forms.Button disconnectButton;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.Timer rxTimer;
    }
}
