/*
 * Two modal dialogs and a custom control for the game window. The options dialog copies stored
 * settings into its controls on Load and keeps each numeric box paired with its track bar. It
 * enables OK only while some control differs from the stored settings, and on OK it writes back
 * just the changed values. The statistics dialog shows win counts read from FN when it loads.
 * Pitch is a double-buffered control that re-exposes Paint so owners can draw the board.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

using BInfo;
using Toolbox;

namespace Rad_Muehle
{
    //###################################
    //### Forms
    //###################################
    public class OptionsDialod :
        Form
    {
        #region Window's Form Designer generated code

        private System.ComponentModel.IContainer components;
        private BButton btnCancel;
        private BButton btnOK;
        private System.Windows.Forms.HelpProvider hlpOptions;
        private System.Windows.Forms.TabControl tbcOptions;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabGame;
        private System.Windows.Forms.CheckBox ckbSaveWinPos;
        private System.Windows.Forms.TabPage tabProperties;
        private System.Windows.Forms.CheckBox ckbMillWheelCircuit;
        private Toolbox.BRadioGroup brgGameStart;
        private System.Windows.Forms.RadioButton radAlternating;
        private System.Windows.Forms.RadioButton radPlayerAlwaysStarts;
        private System.Windows.Forms.RadioButton radComputerAlwaysStarts;
        private System.Windows.Forms.GroupBox grbTurnIndicator;
        private System.Windows.Forms.GroupBox grbSkillLevel;
        private BTrackBar trbTurnIndicator;
        private BTrackBar trbSkillLevel;
        private BNumericUpDown nudSkillLevel;
        private BNumericUpDown nudTurnIndicator;

        /// <summary>
        /// components is null-checked because Dispose can run before any designer component has
        /// been added to the container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsDialod));
            this.btnCancel = new Toolbox.BButton();
            this.btnOK = new Toolbox.BButton();
            this.hlpOptions = new System.Windows.Forms.HelpProvider();
            this.ckbSaveWinPos = new System.Windows.Forms.CheckBox();
            this.ckbMillWheelCircuit = new System.Windows.Forms.CheckBox();
            this.radAlternating = new System.Windows.Forms.RadioButton();
            this.radPlayerAlwaysStarts = new System.Windows.Forms.RadioButton();
            this.radComputerAlwaysStarts = new System.Windows.Forms.RadioButton();
            this.nudTurnIndicator = new Toolbox.BNumericUpDown();
            this.trbTurnIndicator = new BTrackBar();
            this.nudSkillLevel = new Toolbox.BNumericUpDown();
            this.trbSkillLevel = new BTrackBar();
            this.tbcOptions = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.tabGame = new System.Windows.Forms.TabPage();
            this.brgGameStart = new Toolbox.BRadioGroup();
            this.tabProperties = new System.Windows.Forms.TabPage();
            this.grbTurnIndicator = new System.Windows.Forms.GroupBox();
            this.grbSkillLevel = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudTurnIndicator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbTurnIndicator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSkillLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbSkillLevel)).BeginInit();
            this.tbcOptions.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabGame.SuspendLayout();
            this.brgGameStart.SuspendLayout();
            this.tabProperties.SuspendLayout();
            this.grbTurnIndicator.SuspendLayout();
            this.grbSkillLevel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.hlpOptions.SetHelpString(this.btnCancel, "Wählen Sie diesen Schalter um den Dialog zu schließen und die gemachten Änderunge" +
        "n zu verwerfen.");
            this.btnCancel.Image = global::Rad_Muehle.Properties.Resources.Cancel_16x16;
            this.btnCancel.Location = new System.Drawing.Point(302, 269);
            this.btnCancel.Name = "btnCancel";
            this.hlpOptions.SetShowHelp(this.btnCancel, true);
            this.btnCancel.Size = new System.Drawing.Size(95, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "  Abbrechen  ";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.hlpOptions.SetHelpString(this.btnOK, "Wählen Sie diesen Schalter um alle vorgenommenen Änderungen zu speichern und den" +
        " Dialog zu schließen.");
            this.btnOK.Image = global::Rad_Muehle.Properties.Resources.OK_16x16;
            this.btnOK.Location = new System.Drawing.Point(201, 269);
            this.btnOK.Name = "btnOK";
            this.hlpOptions.SetShowHelp(this.btnOK, true);
            this.btnOK.Size = new System.Drawing.Size(95, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "        OK        ";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ckbSaveWinPos
            // 
            this.ckbSaveWinPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ckbSaveWinPos.AutoSize = true;
            this.hlpOptions.SetHelpString(this.ckbSaveWinPos, resources.GetString("ckbSaveWinPos.HelpString"));
            this.ckbSaveWinPos.Location = new System.Drawing.Point(12, 196);
            this.ckbSaveWinPos.Name = "ckbSaveWinPos";
            this.hlpOptions.SetShowHelp(this.ckbSaveWinPos, true);
            this.ckbSaveWinPos.Size = new System.Drawing.Size(204, 17);
            this.ckbSaveWinPos.TabIndex = 0;
            this.ckbSaveWinPos.Text = "&Fensterposition beim beenden sichern";
            this.ckbSaveWinPos.UseVisualStyleBackColor = true;
            this.ckbSaveWinPos.CheckedChanged += new System.EventHandler(this.Item_Change);
            // 
            // ckbMillWheelCircuit
            // 
            this.ckbMillWheelCircuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ckbMillWheelCircuit.AutoSize = true;
            this.hlpOptions.SetHelpString(this.ckbMillWheelCircuit, "Wählen Sie diesen Schalter damit eine Mühle nicht nur auf den Radachsen gebaut w" +
        "erden sondern auch auf dem Radkreis.");
            this.ckbMillWheelCircuit.Location = new System.Drawing.Point(18, 196);
            this.ckbMillWheelCircuit.Name = "ckbMillWheelCircuit";
            this.hlpOptions.SetShowHelp(this.ckbMillWheelCircuit, true);
            this.ckbMillWheelCircuit.Size = new System.Drawing.Size(118, 17);
            this.ckbMillWheelCircuit.TabIndex = 1;
            this.ckbMillWheelCircuit.Text = "&Mühle auf Radkreis";
            this.ckbMillWheelCircuit.UseVisualStyleBackColor = true;
            this.ckbMillWheelCircuit.CheckedChanged += new System.EventHandler(this.Item_Change);
            // 
            // radAlternating
            // 
            this.radAlternating.AutoSize = true;
            this.radAlternating.Checked = true;
            this.hlpOptions.SetHelpString(this.radAlternating, "Wählen Sie diesen Schalter um den erste Zug eines jeden neuen Spiels im Wechsel z" +
        "wichen Spieler und Computer zu ziehen.");
            this.radAlternating.Location = new System.Drawing.Point(6, 18);
            this.radAlternating.Name = "radAlternating";
            this.hlpOptions.SetShowHelp(this.radAlternating, true);
            this.radAlternating.Size = new System.Drawing.Size(81, 17);
            this.radAlternating.TabIndex = 0;
            this.radAlternating.TabStop = true;
            this.radAlternating.Text = "Im &Wechsel";
            this.radAlternating.UseVisualStyleBackColor = true;
            // 
            // radPlayerAlwaysStarts
            // 
            this.radPlayerAlwaysStarts.AutoSize = true;
            this.hlpOptions.SetHelpString(this.radPlayerAlwaysStarts, "Wählen Sie diesen Schalter damit den erste Zug eines jeden neuen Spiels vom Spiel" +
        "er gemacht werden kann.");
            this.radPlayerAlwaysStarts.Location = new System.Drawing.Point(6, 44);
            this.radPlayerAlwaysStarts.Name = "radPlayerAlwaysStarts";
            this.hlpOptions.SetShowHelp(this.radPlayerAlwaysStarts, true);
            this.radPlayerAlwaysStarts.Size = new System.Drawing.Size(125, 17);
            this.radPlayerAlwaysStarts.TabIndex = 1;
            this.radPlayerAlwaysStarts.Text = "Spieler &beginnt immer";
            this.radPlayerAlwaysStarts.UseVisualStyleBackColor = true;
            // 
            // radComputerAlwaysStarts
            // 
            this.radComputerAlwaysStarts.AutoSize = true;
            this.hlpOptions.SetHelpString(this.radComputerAlwaysStarts, "Wählen Sie diesen Schalter damit den erste Zug eines jeden neuen Spiels vom Comp" +
        "uter gemacht wird.");
            this.radComputerAlwaysStarts.Location = new System.Drawing.Point(6, 70);
            this.radComputerAlwaysStarts.Name = "radComputerAlwaysStarts";
            this.hlpOptions.SetShowHelp(this.radComputerAlwaysStarts, true);
            this.radComputerAlwaysStarts.Size = new System.Drawing.Size(138, 17);
            this.radComputerAlwaysStarts.TabIndex = 2;
            this.radComputerAlwaysStarts.Text = "&Computer beginnt immer";
            this.radComputerAlwaysStarts.UseVisualStyleBackColor = true;
            // 
            // nudTurnIndicator
            // 
            this.nudTurnIndicator.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.hlpOptions.SetHelpString(this.nudTurnIndicator, "Wählen Sie hier die gewünschte Dauer der Anzeigengeschwindigkeit für die Züge des" +
        " Computerzuges ein. Die Einstellung ist zwischen 0 und 5000 frei wählbar.");
            this.nudTurnIndicator.Location = new System.Drawing.Point(134, 19);
            this.nudTurnIndicator.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.nudTurnIndicator.Name = "nudTurnIndicator";
            this.hlpOptions.SetShowHelp(this.nudTurnIndicator, true);
            this.nudTurnIndicator.Size = new System.Drawing.Size(85, 20);
            this.nudTurnIndicator.TabIndex = 0;
            this.nudTurnIndicator.Value = new decimal(new int[] {
            2500,
            0,
            0,
            0});
            this.nudTurnIndicator.ValueChanged += new System.EventHandler(this.nudTurnIndicator_ValueChanged);
            // 
            // trbTurnIndicator
            // 
            this.trbTurnIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hlpOptions.SetHelpString(this.trbTurnIndicator, "Wählen Sie hier die gewünschte Dauer der Anzeigengeschwindigkeit für die Züge des" +
        " Computerzuges ein. Die Einstellung ist zwischen 0 und 5000 frei wählbar.");
            this.trbTurnIndicator.Location = new System.Drawing.Point(6, 45);
            this.trbTurnIndicator.Maximum = 5000;
            this.trbTurnIndicator.Name = "trbTurnIndicator";
            this.hlpOptions.SetShowHelp(this.trbTurnIndicator, true);
            this.trbTurnIndicator.Size = new System.Drawing.Size(341, 45);
            this.trbTurnIndicator.TabIndex = 1;
            this.trbTurnIndicator.Value = 2500;
            this.trbTurnIndicator.ValueChanged += new System.EventHandler(this.trbTurnIndicator_ValueChanged);
            // 
            // nudSkillLevel
            // 
            this.nudSkillLevel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.hlpOptions.SetHelpString(this.nudSkillLevel, "Wählen Sie hier die gewünschte Spielstärke zwischen 1 und 5 ein.");
            this.nudSkillLevel.Location = new System.Drawing.Point(134, 19);
            this.nudSkillLevel.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudSkillLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSkillLevel.Name = "nudSkillLevel";
            this.hlpOptions.SetShowHelp(this.nudSkillLevel, true);
            this.nudSkillLevel.Size = new System.Drawing.Size(85, 20);
            this.nudSkillLevel.TabIndex = 0;
            this.nudSkillLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSkillLevel.ValueChanged += new System.EventHandler(this.nudSkillLevel_ValueChanged);
            // 
            // trbSkillLevel
            // 
            this.trbSkillLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hlpOptions.SetHelpString(this.trbSkillLevel, "Wählen Sie hier die gewünschte Spielstärke zwischen 1 und 5 ein.");
            this.trbSkillLevel.Location = new System.Drawing.Point(6, 45);
            this.trbSkillLevel.Maximum = 5;
            this.trbSkillLevel.Minimum = 1;
            this.trbSkillLevel.Name = "trbSkillLevel";
            this.hlpOptions.SetShowHelp(this.trbSkillLevel, true);
            this.trbSkillLevel.Size = new System.Drawing.Size(341, 45);
            this.trbSkillLevel.TabIndex = 1;
            this.trbSkillLevel.Value = 1;
            this.trbSkillLevel.ValueChanged += new System.EventHandler(this.trbSkillLevel_ValueChanged);
            // 
            // tbcOptions
            // 
            this.tbcOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcOptions.Controls.Add(this.tabGeneral);
            this.tbcOptions.Controls.Add(this.tabGame);
            this.tbcOptions.Controls.Add(this.tabProperties);
            this.tbcOptions.Location = new System.Drawing.Point(12, 12);
            this.tbcOptions.Name = "tbcOptions";
            this.tbcOptions.SelectedIndex = 0;
            this.tbcOptions.Size = new System.Drawing.Size(385, 251);
            this.tbcOptions.TabIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.ckbSaveWinPos);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(9);
            this.tabGeneral.Size = new System.Drawing.Size(377, 225);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "Allgemein";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // tabGame
            // 
            this.tabGame.Controls.Add(this.ckbMillWheelCircuit);
            this.tabGame.Controls.Add(this.brgGameStart);
            this.tabGame.Location = new System.Drawing.Point(4, 22);
            this.tabGame.Name = "tabGame";
            this.tabGame.Padding = new System.Windows.Forms.Padding(9);
            this.tabGame.Size = new System.Drawing.Size(377, 225);
            this.tabGame.TabIndex = 1;
            this.tabGame.Text = "Spiel";
            this.tabGame.UseVisualStyleBackColor = true;
            // 
            // brgGameStart
            // 
            this.brgGameStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.brgGameStart.AutoResizeChilds = false;
            this.brgGameStart.Controls.Add(this.radAlternating);
            this.brgGameStart.Controls.Add(this.radPlayerAlwaysStarts);
            this.brgGameStart.Controls.Add(this.radComputerAlwaysStarts);
            this.brgGameStart.Items = new System.Windows.Forms.RadioButton[] {
        this.radAlternating,
        this.radPlayerAlwaysStarts,
        this.radComputerAlwaysStarts};
            this.brgGameStart.Location = new System.Drawing.Point(12, 89);
            this.brgGameStart.Name = "brgGameStart";
            this.brgGameStart.SelectedIndex = 0;
            this.brgGameStart.Size = new System.Drawing.Size(353, 101);
            this.brgGameStart.TabIndex = 0;
            this.brgGameStart.TabStop = false;
            this.brgGameStart.Text = "Spielbeginn";
            this.brgGameStart.ItemsChecked += new Toolbox.BRadioGroup.ItemsCheckedEventHandler(this.Item_Change);
            // 
            // tabProperties
            // 
            this.tabProperties.Controls.Add(this.grbTurnIndicator);
            this.tabProperties.Controls.Add(this.grbSkillLevel);
            this.tabProperties.Location = new System.Drawing.Point(4, 22);
            this.tabProperties.Name = "tabProperties";
            this.tabProperties.Padding = new System.Windows.Forms.Padding(9);
            this.tabProperties.Size = new System.Drawing.Size(377, 225);
            this.tabProperties.TabIndex = 2;
            this.tabProperties.Text = "Einstellungen";
            this.tabProperties.UseVisualStyleBackColor = true;
            // 
            // grbTurnIndicator
            // 
            this.grbTurnIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbTurnIndicator.Controls.Add(this.nudTurnIndicator);
            this.grbTurnIndicator.Controls.Add(this.trbTurnIndicator);
            this.grbTurnIndicator.Location = new System.Drawing.Point(12, 117);
            this.grbTurnIndicator.Name = "grbTurnIndicator";
            this.grbTurnIndicator.Size = new System.Drawing.Size(353, 96);
            this.grbTurnIndicator.TabIndex = 1;
            this.grbTurnIndicator.TabStop = false;
            this.grbTurnIndicator.Text = "Zuganzeige";
            // 
            // grbSkillLevel
            // 
            this.grbSkillLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbSkillLevel.Controls.Add(this.nudSkillLevel);
            this.grbSkillLevel.Controls.Add(this.trbSkillLevel);
            this.grbSkillLevel.Location = new System.Drawing.Point(12, 15);
            this.grbSkillLevel.Name = "grbSkillLevel";
            this.grbSkillLevel.Size = new System.Drawing.Size(353, 96);
            this.grbSkillLevel.TabIndex = 0;
            this.grbSkillLevel.TabStop = false;
            this.grbSkillLevel.Text = "Spielstärke";
            // 
            // OptionsDialod
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(409, 306);
            this.Controls.Add(this.tbcOptions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsDialod";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmOptions";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudTurnIndicator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbTurnIndicator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSkillLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbSkillLevel)).EndInit();
            this.tbcOptions.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabGame.ResumeLayout(false);
            this.tabGame.PerformLayout();
            this.brgGameStart.ResumeLayout(false);
            this.brgGameStart.PerformLayout();
            this.tabProperties.ResumeLayout(false);
            this.grbTurnIndicator.ResumeLayout(false);
            this.grbTurnIndicator.PerformLayout();
            this.grbSkillLevel.ResumeLayout(false);
            this.grbSkillLevel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Only builds the controls; stored settings are not read until the Load event.
        /// </summary>
        public OptionsDialod()
        {
            InitializeComponent();
        }

        //*****************************************************
        //*** Events von Optionsformular
        //*****************************************************
        private void frmOptions_Load(
            object sender,
            EventArgs e
        )
        {
            // Each numeric-box assignment below fires its ValueChanged handler, which copies the
            // value to the track bar and re-runs Item_Change. Once all lines have run, every
            // control matches the settings, so OK ends up disabled.
            ckbSaveWinPos.Checked = Properties.Settings.Default.SaveWinPos;
            // Index 0, 1 and 2 follow the Items order: alternating, player starts, computer
            // starts.
            brgGameStart.SelectedIndex = Properties.Settings.Default.GameStart;
            ckbMillWheelCircuit.Checked = Properties.Settings.Default.MillWheelCircuit;
            nudSkillLevel.Value = Properties.Settings.Default.SkillLevel;
            trbSkillLevel.Value = Properties.Settings.Default.SkillLevel;
            nudTurnIndicator.Value = Properties.Settings.Default.TurnIndicator;
            trbTurnIndicator.Value = Properties.Settings.Default.TurnIndicator;
        }

        /// <summary>
        /// Compares the track bars rather than the numeric boxes because the ValueChanged handlers
        /// keep each pair equal. Undoing an edit turns OK off again. Example: stored SkillLevel 2,
        /// slider moved to 4, OK is enabled; moved back to 2 with nothing else changed, OK is
        /// disabled.
        /// </summary>
        private void Item_Change(
            object sender,
            EventArgs e
        )
        {
            btnOK.Enabled = ckbSaveWinPos.Checked != Properties.Settings.Default.SaveWinPos ||
                brgGameStart.SelectedIndex != Properties.Settings.Default.GameStart ||
                ckbMillWheelCircuit.Checked != Properties.Settings.Default.MillWheelCircuit ||
                trbSkillLevel.Value != Properties.Settings.Default.SkillLevel ||
                trbTurnIndicator.Value != Properties.Settings.Default.TurnIndicator;
        }

        private void nudSkillLevel_ValueChanged(
            object sender,
            EventArgs e
        )
        {
            // The cast cannot leave the track bar's range, since both controls span 1 to 5.
            trbSkillLevel.Value = (int)nudSkillLevel.Value;
            Item_Change(this, e);
        }

        private void trbSkillLevel_ValueChanged(
            object sender,
            EventArgs e
        )
        {
            // Each handler updates its partner, which fires the partner's handler in turn. The
            // back-and-forth ends because the second assignment sets the value the control already
            // holds, and the standard controls raise no event then.
            nudSkillLevel.Value = trbSkillLevel.Value;
            Item_Change(this, e);
        }

        private void nudTurnIndicator_ValueChanged(
            object sender,
            EventArgs e
        )
        {
            // Both controls span 0 to 5000, so the converted value always fits.
            trbTurnIndicator.Value = (int)nudTurnIndicator.Value;
            Item_Change(this, e);
        }

        private void trbTurnIndicator_ValueChanged(
            object sender,
            EventArgs e
        )
        {
            nudTurnIndicator.Value = trbTurnIndicator.Value;
            Item_Change(this, e);
        }

        /// <summary>
        /// Runs before the dialog closes with DialogResult.OK, and copies only the differing values
        /// into Properties.Settings.Default.
        /// </summary>
        private void btnOK_Click(
            object sender,
            EventArgs e
        )
        {
            if (ckbSaveWinPos.Checked != Properties.Settings.Default.SaveWinPos)
            {
                Properties.Settings.Default.SaveWinPos = ckbSaveWinPos.Checked;
            }
            if (brgGameStart.SelectedIndex != Properties.Settings.Default.GameStart)
            {
                Properties.Settings.Default.GameStart = brgGameStart.SelectedIndex;
            }
            if (ckbMillWheelCircuit.Checked != Properties.Settings.Default.MillWheelCircuit)
            {
                Properties.Settings.Default.MillWheelCircuit = ckbMillWheelCircuit.Checked;
            }
            if (trbSkillLevel.Value != Properties.Settings.Default.SkillLevel)
            {
                Properties.Settings.Default.SkillLevel = trbSkillLevel.Value;
            }
            if (trbTurnIndicator.Value != Properties.Settings.Default.TurnIndicator)
            {
                Properties.Settings.Default.TurnIndicator = trbTurnIndicator.Value;
            }
        }
    }
    /// <summary>
    /// One button serves as both the accept and the cancel button, so Enter and Esc each close the
    /// dialog.
    /// </summary>
    public class StatisticDialog :
        Form
    {
        #region Window's Form Designer generated code

        private BButton btnClose;
        private System.Windows.Forms.Label lblPlayer;
        private System.Windows.Forms.Label lblComputer;

        private void InitializeComponent()
        {
            this.btnClose = new Toolbox.BButton();
            this.lblPlayer = new System.Windows.Forms.Label();
            this.lblComputer = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Image = global::Rad_Muehle.Properties.Resources.OK_16x16;
            this.btnClose.Location = new System.Drawing.Point(117, 73);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 25);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "        OK        ";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // lblPlayer
            // 
            this.lblPlayer.AutoSize = true;
            this.lblPlayer.Location = new System.Drawing.Point(12, 15);
            this.lblPlayer.Name = "lblPlayer";
            this.lblPlayer.Size = new System.Drawing.Size(150, 13);
            this.lblPlayer.TabIndex = 1;
            // 
            // lblComputer
            // 
            this.lblComputer.AutoSize = true;
            this.lblComputer.Location = new System.Drawing.Point(12, 41);
            this.lblComputer.Name = "lblComputer";
            this.lblComputer.Size = new System.Drawing.Size(150, 13);
            this.lblComputer.TabIndex = 2;
            // 
            // StatisticDialog
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(224, 110);
            this.Controls.Add(this.lblPlayer);
            this.Controls.Add(this.lblComputer);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StatisticDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Statistik";
            this.Load += new System.EventHandler(this.frmStatistic_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public StatisticDialog()
        {
            InitializeComponent();
        }

        private void frmStatistic_Load(
            object sender,
            EventArgs e
        )
        {
            // The text is built once at Load, so the counts are those current when the dialog
            // opens.
            lblPlayer.Text = "Gewonnene Spiele Spieler: " + FN.GamesWonPlayer;
            lblComputer.Text = "Gewonnene Spiele Computer: " + FN.GamesWonComputer;
        }
    }
    //###################################
    //### Steuerelemente
    //###################################
    public class Pitch :
        Control
    {
        /// <summary>
        /// Hides Control.Paint; the attributes keep the new event visible in the designer and in
        /// IntelliSense.
        /// </summary>
        [
            Browsable(true),
            EditorBrowsable(EditorBrowsableState.Always),
        ]
        public new event PaintEventHandler Paint;

        public Pitch()
        {
            // Repaints the whole control on every resize and draws through an off-screen buffer to
            // avoid flicker.
            SetStyle(
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true
            );
        }

        protected override void OnPaint(
            System.Windows.Forms.PaintEventArgs pe
        )
        {
            // Handlers on the new event run first. base.OnPaint then raises the inherited Paint,
            // so handlers attached through a Control reference still run too.
            if (Paint != null)
            {
                Paint(this, pe);
            }
            base.OnPaint(pe);
        }
    }
}
