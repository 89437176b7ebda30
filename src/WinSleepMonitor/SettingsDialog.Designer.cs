using System;
using System.ComponentModel;
using System.Windows.Forms;
using App.Configuration;
using Localization;

namespace WinSleepMonitor
{
    partial class SettingsDialog
    {
        #region Windows Form Designer generated code
        private Button BtnCancel;
        private Button BtnOK;
        private CheckBox ChkLogEvent;
        private CheckBox ChkLogMovement;
        private CheckBox ChkRememberClients;
        private CheckBox ChkCheckDuration;
        private ToolTip TTip;
        private CheckBox ChkEnable;
        private IContainer components;
        ///<summary>
        ///Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            { components.Dispose(); }
            base.Dispose(disposing);
        }
        /// <summary>
        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDialog));
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.ChkLogMovement = new System.Windows.Forms.CheckBox();
            this.ChkRememberClients = new System.Windows.Forms.CheckBox();
            this.ChkLogEvent = new System.Windows.Forms.CheckBox();
            this.ChkEnable = new System.Windows.Forms.CheckBox();
            this.TTip = new System.Windows.Forms.ToolTip(this.components);
            this.ChkCheckDuration = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(246, 63);
            this.BtnCancel.Name = StringTable.cht();
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 6;
            this.BtnCancel.Text = StringTable.chu();
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(154, 63);
            this.BtnOK.Name = StringTable.clk();
            this.BtnOK.Size = new System.Drawing.Size(75, 23);
            this.BtnOK.TabIndex = 5;
            this.BtnOK.Text = StringTable.cll();
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.Form_Ok);
            // 
            // ChkLogMovement
            // 
            this.ChkLogMovement.AutoSize = true;
            this.ChkLogMovement.Location = new System.Drawing.Point(13, 35);
            this.ChkLogMovement.Name = StringTable.cnk();
            this.ChkLogMovement.Size = new System.Drawing.Size(94, 17);
            this.ChkLogMovement.TabIndex = 3;
            this.ChkLogMovement.Text = StringTable.cnl();
            this.TTip.SetToolTip(this.ChkLogMovement, StringTable.cnm());
            this.ChkLogMovement.UseVisualStyleBackColor = true;
            // 
            // ChkRememberClients
            // 
            this.ChkRememberClients.AutoSize = true;
            this.ChkRememberClients.Location = new System.Drawing.Point(215, 12);
            this.ChkRememberClients.Name = StringTable.cnn();
            this.ChkRememberClients.Size = new System.Drawing.Size(84, 17);
            this.ChkRememberClients.TabIndex = 2;
            this.ChkRememberClients.Text = StringTable.cno();
            this.TTip.SetToolTip(this.ChkRememberClients, StringTable.cnp());
            this.ChkRememberClients.UseVisualStyleBackColor = true;
            // 
            // ChkLogEvent
            // 
            this.ChkLogEvent.AutoSize = true;
            this.ChkLogEvent.Location = new System.Drawing.Point(113, 12);
            this.ChkLogEvent.Name = StringTable.cnq();
            this.ChkLogEvent.Size = new System.Drawing.Size(96, 17);
            this.ChkLogEvent.TabIndex = 1;
            this.ChkLogEvent.Text = StringTable.cnr();
            this.TTip.SetToolTip(this.ChkLogEvent, StringTable.cns());
            this.ChkLogEvent.UseVisualStyleBackColor = true;
            // 
            // ChkEnable
            // 
            this.ChkEnable.AutoSize = true;
            this.ChkEnable.Location = new System.Drawing.Point(12, 12);
            this.ChkEnable.Name = StringTable.cnt();
            this.ChkEnable.Size = new System.Drawing.Size(95, 17);
            this.ChkEnable.TabIndex = 0;
            this.ChkEnable.Text = StringTable.cnu();
            this.TTip.SetToolTip(this.ChkEnable, StringTable.cnv());
            this.ChkEnable.UseVisualStyleBackColor = true;
            // 
            // TTip
            // 
            this.TTip.AutoPopDelay = 8000;
            this.TTip.InitialDelay = 500;
            this.TTip.ReshowDelay = 100;
            // 
            // ChkCheckDuration
            // 
            this.ChkCheckDuration.AutoSize = true;
            this.ChkCheckDuration.Location = new System.Drawing.Point(113, 35);
            this.ChkCheckDuration.Name = StringTable.cnw();
            this.ChkCheckDuration.Size = new System.Drawing.Size(136, 17);
            this.ChkCheckDuration.TabIndex = 4;
            this.ChkCheckDuration.Text = StringTable.cnx();
            this.TTip.SetToolTip(this.ChkCheckDuration, StringTable.cny());
            this.ChkCheckDuration.UseVisualStyleBackColor = true;
            // 
            // SettingsDialog
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(339, 95);
            this.Controls.Add(this.ChkCheckDuration);
            this.Controls.Add(this.ChkEnable);
            this.Controls.Add(this.ChkLogEvent);
            this.Controls.Add(this.ChkRememberClients);
            this.Controls.Add(this.ChkLogMovement);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.cng())));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(355, 134);
            this.Name = StringTable.cnz();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringTable.coa();
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
