namespace QPS
{
    partial class frmQPS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQPS));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtAllianceNo = new System.Windows.Forms.TextBox();
            this.txtPartyNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAlliance = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.CharName = new System.Windows.Forms.ColumnHeader();
            this.Type = new System.Windows.Forms.ColumnHeader();
            this.Sk = new System.Windows.Forms.ColumnHeader();
            this.TO = new System.Windows.Forms.ColumnHeader();
            this.AW = new System.Windows.Forms.ColumnHeader();
            this.Ch = new System.Windows.Forms.ColumnHeader();
            this.WS = new System.Windows.Forms.ColumnHeader();
            this.Kills = new System.Windows.Forms.ColumnHeader();
            this.KillsPercent = new System.Windows.Forms.ColumnHeader();
            this.EXP = new System.Windows.Forms.ColumnHeader();
            this.Score = new System.Windows.Forms.ColumnHeader();
            this.txtParty = new System.Windows.Forms.TextBox();
            this.txtTurn = new System.Windows.Forms.TextBox();
            this.txtGame = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtAllianceNo);
            this.groupBox1.Controls.Add(this.txtPartyNo);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtAlliance);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.btnExport);
            this.groupBox1.Controls.Add(this.listView1);
            this.groupBox1.Controls.Add(this.txtParty);
            this.groupBox1.Controls.Add(this.txtTurn);
            this.groupBox1.Controls.Add(this.txtGame);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(9, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(597, 460);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Party Stats";
            // 
            // txtAllianceNo
            // 
            this.txtAllianceNo.Location = new System.Drawing.Point(495, 61);
            this.txtAllianceNo.Name = "txtAllianceNo";
            this.txtAllianceNo.ReadOnly = true;
            this.txtAllianceNo.Size = new System.Drawing.Size(47, 20);
            this.txtAllianceNo.TabIndex = 13;
            // 
            // txtPartyNo
            // 
            this.txtPartyNo.Location = new System.Drawing.Point(495, 30);
            this.txtPartyNo.Name = "txtPartyNo";
            this.txtPartyNo.ReadOnly = true;
            this.txtPartyNo.Size = new System.Drawing.Size(47, 20);
            this.txtPartyNo.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(432, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Alliance #:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(445, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Party #:";
            // 
            // txtAlliance
            // 
            this.txtAlliance.Location = new System.Drawing.Point(165, 61);
            this.txtAlliance.Name = "txtAlliance";
            this.txtAlliance.ReadOnly = true;
            this.txtAlliance.Size = new System.Drawing.Size(257, 20);
            this.txtAlliance.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(119, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Alliance:";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(244, 427);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(112, 23);
            this.btnExport.TabIndex = 7;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CharName,
            this.Type,
            this.Sk,
            this.TO,
            this.AW,
            this.Ch,
            this.WS,
            this.Kills,
            this.KillsPercent,
            this.EXP,
            this.Score});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(6, 96);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(585, 325);
            this.listView1.TabIndex = 6;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            // 
            // CharName
            // 
            this.CharName.Text = "Name";
            this.CharName.Width = 100;
            // 
            // Type
            // 
            this.Type.Text = "Type";
            this.Type.Width = 50;
            // 
            // Sk
            // 
            this.Sk.Text = "Sk";
            this.Sk.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Sk.Width = 40;
            // 
            // TO
            // 
            this.TO.Text = "TO";
            this.TO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TO.Width = 40;
            // 
            // AW
            // 
            this.AW.Text = "AW";
            this.AW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AW.Width = 40;
            // 
            // Ch
            // 
            this.Ch.Text = "Ch";
            this.Ch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Ch.Width = 40;
            // 
            // WS
            // 
            this.WS.Text = "WS";
            this.WS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.WS.Width = 50;
            // 
            // Kills
            // 
            this.Kills.Text = "Kills";
            this.Kills.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Kills.Width = 50;
            // 
            // KillsPercent
            // 
            this.KillsPercent.Text = "Kills%";
            this.KillsPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.KillsPercent.Width = 50;
            // 
            // EXP
            // 
            this.EXP.Text = "Exp";
            this.EXP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EXP.Width = 50;
            // 
            // Score
            // 
            this.Score.Text = "Score";
            this.Score.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Score.Width = 55;
            // 
            // txtParty
            // 
            this.txtParty.Location = new System.Drawing.Point(165, 30);
            this.txtParty.Name = "txtParty";
            this.txtParty.ReadOnly = true;
            this.txtParty.Size = new System.Drawing.Size(257, 20);
            this.txtParty.TabIndex = 5;
            // 
            // txtTurn
            // 
            this.txtTurn.Location = new System.Drawing.Point(66, 61);
            this.txtTurn.Name = "txtTurn";
            this.txtTurn.ReadOnly = true;
            this.txtTurn.Size = new System.Drawing.Size(47, 20);
            this.txtTurn.TabIndex = 4;
            // 
            // txtGame
            // 
            this.txtGame.Location = new System.Drawing.Point(66, 30);
            this.txtGame.Name = "txtGame";
            this.txtGame.ReadOnly = true;
            this.txtGame.Size = new System.Drawing.Size(47, 20);
            this.txtGame.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(125, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Party:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Turn #:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Game #:";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(618, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importToolStripMenuItem,
            this.clearToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.importToolStripMenuItem.Text = "Import";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // frmQPS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 495);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "frmQPS";
            this.Text = "QPS";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.TextBox txtParty;
        private System.Windows.Forms.TextBox txtTurn;
        private System.Windows.Forms.TextBox txtGame;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox txtAllianceNo;
        private System.Windows.Forms.TextBox txtPartyNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtAlliance;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ColumnHeader CharName;
        private System.Windows.Forms.ColumnHeader Type;
        private System.Windows.Forms.ColumnHeader Sk;
        private System.Windows.Forms.ColumnHeader TO;
        private System.Windows.Forms.ColumnHeader AW;
        private System.Windows.Forms.ColumnHeader Ch;
        private System.Windows.Forms.ColumnHeader WS;
        private System.Windows.Forms.ColumnHeader Kills;
        private System.Windows.Forms.ColumnHeader KillsPercent;
        private System.Windows.Forms.ColumnHeader EXP;
        private System.Windows.Forms.ColumnHeader Score;
    }
}
