namespace Rad_Muehle {
    partial class RadMuehleWindow {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Designer-Methode - Der Inhalt der Methode darf nicht
        /// mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadMuehleWindow));
            this.menMenu = new System.Windows.Forms.MenuStrip();
            this.menGame = new System.Windows.Forms.ToolStripMenuItem();
            this.menNewGame = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menMoveSuggestion = new System.Windows.Forms.ToolStripMenuItem();
            this.menMoveUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.menSwap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menExtra = new System.Windows.Forms.ToolStripMenuItem();
            this.menOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menStatistic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menAutoRunDemo = new System.Windows.Forms.ToolStripMenuItem();
            this.menHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menHelpIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsTools = new System.Windows.Forms.ToolStrip();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsbSuggestion = new System.Windows.Forms.ToolStripButton();
            this.tsbUndo = new System.Windows.Forms.ToolStripButton();
            this.tsbSwap = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tsbAbortDemo = new System.Windows.Forms.ToolStripButton();
            this.stsStatus = new System.Windows.Forms.StatusStrip();
            this.tslInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslSplitter = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslBallBlue = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslBallGreen = new System.Windows.Forms.ToolStripStatusLabel();
            this.ctlPitch = new Pitch();
            this.menMenu.SuspendLayout();
            this.tlsTools.SuspendLayout();
            this.stsStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // menMenu
            // 
            this.menMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menGame,
            this.menExtra,
            this.menHelp});
            this.menMenu.Location = new System.Drawing.Point(0, 0);
            this.menMenu.Name = "menMenu";
            this.menMenu.Size = new System.Drawing.Size(292, 24);
            this.menMenu.TabIndex = 0;
            this.menMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.Menu_ItemClicked);
            // 
            // menGame
            // 
            this.menGame.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menNewGame,
            this.toolStripSeparator1,
            this.menMoveSuggestion,
            this.menMoveUndo,
            this.menSwap,
            this.toolStripSeparator2,
            this.menExit});
            this.menGame.Name = "menGame";
            this.menGame.Size = new System.Drawing.Size(44, 20);
            this.menGame.Text = "&Spiel";
            // 
            // menNewGame
            // 
            this.menNewGame.Image = Rad_Muehle.Properties.Resources.NewGame;
            this.menNewGame.Name = "menNewGame";
            this.menNewGame.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.menNewGame.Size = new System.Drawing.Size(189, 22);
            this.menNewGame.Text = "&Neues Spiel";
            this.menNewGame.Click += new System.EventHandler(this.menNewGame_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(186, 6);
            // 
            // menMoveSuggestion
            // 
            this.menMoveSuggestion.Image = Rad_Muehle.Properties.Resources.Down1_16x16;
            this.menMoveSuggestion.Name = "menMoveSuggestion";
            this.menMoveSuggestion.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.menMoveSuggestion.Size = new System.Drawing.Size(189, 22);
            this.menMoveSuggestion.Text = "Zug&vorschlag";
            this.menMoveSuggestion.Click += new System.EventHandler(this.menMoveSuggestion_Click);
            // 
            // menMoveUndo
            // 
            this.menMoveUndo.Image = Rad_Muehle.Properties.Resources.Undo_16x16;
            this.menMoveUndo.Name = "menMoveUndo";
            this.menMoveUndo.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.menMoveUndo.Size = new System.Drawing.Size(189, 22);
            this.menMoveUndo.Text = "Zug&rücknahme";
            this.menMoveUndo.Click += new System.EventHandler(this.menMoveUndo_Click);
            // 
            // menSwap
            // 
            this.menSwap.Image = Rad_Muehle.Properties.Resources.Swap_16x16;
            this.menSwap.Name = "menSwap";
            this.menSwap.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.W)));
            this.menSwap.Size = new System.Drawing.Size(189, 22);
            this.menSwap.Text = "Seiten&wechsel";
            this.menSwap.Click += new System.EventHandler(this.menSwap_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(186, 6);
            // 
            // menExit
            // 
            this.menExit.Image = Rad_Muehle.Properties.Resources.Close_16x16;
            this.menExit.Name = "menExit";
            this.menExit.Size = new System.Drawing.Size(189, 22);
            this.menExit.Text = "Be&enden";
            this.menExit.Click += new System.EventHandler(this.menExit_Click);
            // 
            // menExtra
            // 
            this.menExtra.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menOptions,
            this.toolStripSeparator3,
            this.menStatistic,
            this.toolStripSeparator4,
            this.menAutoRunDemo});
            this.menExtra.Name = "menExtra";
            this.menExtra.Size = new System.Drawing.Size(49, 20);
            this.menExtra.Text = "&Extras";
            // 
            // menOptions
            // 
            this.menOptions.Image = Rad_Muehle.Properties.Resources.Options_16x16;
            this.menOptions.Name = "menOptions";
            this.menOptions.Size = new System.Drawing.Size(191, 22);
            this.menOptions.Text = "&Optionen";
            this.menOptions.Click += new System.EventHandler(this.menOptions_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(188, 6);
            // 
            // menStatistic
            // 
            this.menStatistic.Image = Rad_Muehle.Properties.Resources.Chart2_16x16;
            this.menStatistic.Name = "menStatistic";
            this.menStatistic.Size = new System.Drawing.Size(191, 22);
            this.menStatistic.Text = "&Statistik";
            this.menStatistic.Click += new System.EventHandler(this.menStatistic_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(188, 6);
            // 
            // menAutoRunDemo
            // 
            this.menAutoRunDemo.Image = Rad_Muehle.Properties.Resources.Run_16x16;
            this.menAutoRunDemo.Name = "menAutoRunDemo";
            this.menAutoRunDemo.Size = new System.Drawing.Size(191, 22);
            this.menAutoRunDemo.Text = "Selbstlaufendes &Demo";
            this.menAutoRunDemo.Click += new System.EventHandler(this.menAutoRunDemo_Click);
            // 
            // menHelp
            // 
            this.menHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menHelpIndex});
            this.menHelp.Name = "menHelp";
            this.menHelp.Size = new System.Drawing.Size(24, 20);
            this.menHelp.Text = "&?";
            // 
            // menHelpIndex
            // 
            this.menHelpIndex.Image = Rad_Muehle.Properties.Resources.Help_16x16;
            this.menHelpIndex.Name = "menHelpIndex";
            this.menHelpIndex.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.menHelpIndex.Size = new System.Drawing.Size(159, 22);
            this.menHelpIndex.Text = "&Hilfethemen";
            this.menHelpIndex.Click += new System.EventHandler(this.menHelpIndex_Click);
            // 
            // tlsTools
            // 
            this.tlsTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tlsTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.tsbSuggestion,
            this.tsbUndo,
            this.tsbSwap,
            this.tsbExit,
            this.tsbAbortDemo});
            this.tlsTools.Location = new System.Drawing.Point(0, 24);
            this.tlsTools.Name = "tlsTools";
            this.tlsTools.Size = new System.Drawing.Size(292, 38);
            this.tlsTools.TabIndex = 1;
            this.tlsTools.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.Menu_ItemClicked);
            // 
            // tsbNew
            // 
            this.tsbNew.Image = Rad_Muehle.Properties.Resources.NewGame;
            this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Size = new System.Drawing.Size(33, 35);
            this.tsbNew.Text = "Neu";
            this.tsbNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbNew.Click += new System.EventHandler(this.menNewGame_Click);
            // 
            // tsbSuggestion
            // 
            this.tsbSuggestion.Image = Rad_Muehle.Properties.Resources.Down1_16x16;
            this.tsbSuggestion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSuggestion.Name = "tsbSuggestion";
            this.tsbSuggestion.Size = new System.Drawing.Size(63, 35);
            this.tsbSuggestion.Text = "Vorschlag";
            this.tsbSuggestion.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbSuggestion.Click += new System.EventHandler(this.menMoveSuggestion_Click);
            // 
            // tsbUndo
            // 
            this.tsbUndo.Image = Rad_Muehle.Properties.Resources.Undo_16x16;
            this.tsbUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUndo.Name = "tsbUndo";
            this.tsbUndo.Size = new System.Drawing.Size(74, 35);
            this.tsbUndo.Text = "Rückgängig";
            this.tsbUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbUndo.Click += new System.EventHandler(this.menMoveUndo_Click);
            // 
            // tsbSwap
            // 
            this.tsbSwap.Image = Rad_Muehle.Properties.Resources.Swap_16x16;
            this.tsbSwap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSwap.Name = "tsbSwap";
            this.tsbSwap.Size = new System.Drawing.Size(55, 35);
            this.tsbSwap.Text = "Wechsel";
            this.tsbSwap.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbSwap.Click += new System.EventHandler(this.menSwap_Click);
            // 
            // tsbExit
            // 
            this.tsbExit.Image = Rad_Muehle.Properties.Resources.Close_16x16;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(57, 35);
            this.tsbExit.Text = "Beenden";
            this.tsbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbExit.Click += new System.EventHandler(this.menExit_Click);
            // 
            // tsbAbortDemo
            // 
            this.tsbAbortDemo.Image = Rad_Muehle.Properties.Resources.Delete_16x16;
            this.tsbAbortDemo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAbortDemo.Name = "tsbAbortDemo";
            this.tsbAbortDemo.Size = new System.Drawing.Size(35, 35);
            this.tsbAbortDemo.Text = "Stop";
            this.tsbAbortDemo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbAbortDemo.ToolTipText = "Demo Abbrechen";
            this.tsbAbortDemo.Visible = false;
            this.tsbAbortDemo.Click += new System.EventHandler(this.tsbAbortDemo_Click);
            // 
            // stsStatus
            // 
            this.stsStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslInfo,
            this.tslSplitter,
            this.tslBallBlue,
            this.tslBallGreen});
            this.stsStatus.Location = new System.Drawing.Point(0, 348);
            this.stsStatus.Name = "stsStatus";
            this.stsStatus.Size = new System.Drawing.Size(292, 22);
            this.stsStatus.SizingGrip = false;
            this.stsStatus.TabIndex = 2;
            // 
            // tslInfo
            // 
            this.tslInfo.Name = "tslInfo";
            this.tslInfo.Size = new System.Drawing.Size(37, 17);
            this.tslInfo.Text = "Bereit";
            // 
            // tslSplitter
            // 
            this.tslSplitter.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tslSplitter.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.tslSplitter.Name = "tslSplitter";
            this.tslSplitter.Size = new System.Drawing.Size(202, 17);
            this.tslSplitter.Spring = true;
            // 
            // tslBallBlue
            // 
            this.tslBallBlue.Image = Rad_Muehle.Properties.Resources.Ball_Blue;
            this.tslBallBlue.Margin = new System.Windows.Forms.Padding(3, 3, 0, 2);
            this.tslBallBlue.Name = "tslBallBlue";
            this.tslBallBlue.Size = new System.Drawing.Size(16, 16);
            // 
            // tslBallGreen
            // 
            this.tslBallGreen.Image = Rad_Muehle.Properties.Resources.Ball_Green;
            this.tslBallGreen.Margin = new System.Windows.Forms.Padding(3, 3, 0, 2);
            this.tslBallGreen.Name = "tslBallGreen";
            this.tslBallGreen.Size = new System.Drawing.Size(16, 16);
            // 
            // ctlPitch
            // 
            this.ctlPitch.BackgroundImage = Rad_Muehle.Properties.Resources.Hintergrund;
            this.ctlPitch.Location = new System.Drawing.Point(0, 62);
            this.ctlPitch.Margin = new System.Windows.Forms.Padding(0);
            this.ctlPitch.Name = "ctlPitch";
            this.ctlPitch.Size = new System.Drawing.Size(292, 286);
            this.ctlPitch.TabIndex = 4;
            this.ctlPitch.Paint += new System.Windows.Forms.PaintEventHandler(this.ctlPitch_Paint);
            this.ctlPitch.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ctlPitch_MouseMove);
            this.ctlPitch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ctlPitch_MouseDown);
            this.ctlPitch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ctlPitch_MouseUp);
            // 
            // RadMuehleWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(292, 370);
            this.Controls.Add(this.ctlPitch);
            this.Controls.Add(this.stsStatus);
            this.Controls.Add(this.tlsTools);
            this.Controls.Add(this.menMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menMenu;
            this.MaximizeBox = false;
            this.Name = "RadMuehleWindow";
            this.Text = "Rad Mühle";
            this.Load += new System.EventHandler(this.frmRadMühle_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRadMühle_FormClosing);
            this.menMenu.ResumeLayout(false);
            this.menMenu.PerformLayout();
            this.tlsTools.ResumeLayout(false);
            this.tlsTools.PerformLayout();
            this.stsStatus.ResumeLayout(false);
            this.stsStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip menMenu;
        private System.Windows.Forms.ToolStripMenuItem menGame;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripMenuItem menNewGame;
        internal System.Windows.Forms.ToolStripMenuItem menMoveUndo;
        internal System.Windows.Forms.ToolStripMenuItem menSwap;
        private System.Windows.Forms.ToolStripMenuItem menExtra;
        private System.Windows.Forms.ToolStripMenuItem menHelp;
        internal System.Windows.Forms.ToolStripButton tsbNew;
        internal System.Windows.Forms.ToolStripButton tsbUndo;
        internal System.Windows.Forms.ToolStripButton tsbSwap;
        private System.Windows.Forms.ToolStrip tlsTools;
        internal System.Windows.Forms.ToolStripMenuItem menMoveSuggestion;
        internal System.Windows.Forms.ToolStripMenuItem menOptions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        internal System.Windows.Forms.ToolStripMenuItem menStatistic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        internal System.Windows.Forms.ToolStripMenuItem menAutoRunDemo;
        internal System.Windows.Forms.ToolStripButton tsbSuggestion;
        private System.Windows.Forms.StatusStrip stsStatus;
        private System.Windows.Forms.ToolStripMenuItem menHelpIndex;
        internal System.Windows.Forms.ToolStripStatusLabel tslInfo;
        private System.Windows.Forms.ToolStripStatusLabel tslSplitter;
        internal System.Windows.Forms.ToolStripStatusLabel tslBallBlue;
        internal System.Windows.Forms.ToolStripStatusLabel tslBallGreen;
        internal System.Windows.Forms.ToolStripMenuItem menExit;
        internal System.Windows.Forms.ToolStripButton tsbAbortDemo;
        internal System.Windows.Forms.ToolStripButton tsbExit;
        internal Pitch ctlPitch;
    }
}
