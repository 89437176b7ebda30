using App.Configuration;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.DirectoryServices;
using System.Management;
using Localization;

namespace WinSleepMonitor
{
    partial class AddClientDialog
    {
        private IContainer components = null;
        private Button BtnCancel;
        private Button BtnOK;
        private CheckBox ChkEnabled;
        private Button BtnScan;
        private TextBox TxtDomain;
        private Label LblStatus;
        private Label LblDesc;
        private GroupBox GrpClients;
        private RadioButton RbtnDomain;
        private MaskedTextBox TxtPort;
        private NetworkNeighborhoodGridView GridAvailable;
        private RadioButton RbtnIPAdd;
        private TextBox TxtName;
        private Label LblPort;
        private IPAddressTextBox TxtIp;
        private Label LblIPAdd;
        private Label LblRefStr;
        private Label Lblto;
        private TimePicker TimInterval;
        private Label LblIdleTime;
        private TextBox TxtFreeText;
        private Label LblString;
        private MaskedTextBox TxtIdleTime;
        private TextBox TxtInfo;
        private BetterToolTip TTip;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddClientDialog));
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.ChkEnabled = new System.Windows.Forms.CheckBox();
            this.BtnScan = new System.Windows.Forms.Button();
            this.TxtDomain = new System.Windows.Forms.TextBox();
            this.LblStatus = new System.Windows.Forms.Label();
            this.LblDesc = new System.Windows.Forms.Label();
            this.GrpClients = new System.Windows.Forms.GroupBox();
            this.GridAvailable = new NetworkNeighborhoodGridView();
            this.RbtnDomain = new System.Windows.Forms.RadioButton();
            this.TxtPort = new System.Windows.Forms.MaskedTextBox();
            this.LblIPAdd = new System.Windows.Forms.Label();
            this.RbtnIPAdd = new System.Windows.Forms.RadioButton();
            this.TxtName = new System.Windows.Forms.TextBox();
            this.LblPort = new System.Windows.Forms.Label();
            this.TxtIp = new IPAddressTextBox();
            this.LblRefStr = new System.Windows.Forms.Label();
            this.Lblto = new System.Windows.Forms.Label();
            this.TimInterval = new WinSleepMonitor.TimePicker();
            this.LblIdleTime = new System.Windows.Forms.Label();
            this.TxtFreeText = new System.Windows.Forms.TextBox();
            this.LblString = new System.Windows.Forms.Label();
            this.TxtIdleTime = new System.Windows.Forms.MaskedTextBox();
            this.TxtInfo = new System.Windows.Forms.TextBox();
            this.TTip = new BetterToolTip(this.components);
            this.GrpClients.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAvailable)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(349, 271);
            this.BtnCancel.Name = StringTable.cht();
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 17;
            this.BtnCancel.Text = StringTable.chu();
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOK.Location = new System.Drawing.Point(262, 271);
            this.BtnOK.Name = StringTable.clk();
            this.BtnOK.Size = new System.Drawing.Size(75, 23);
            this.BtnOK.TabIndex = 16;
            this.BtnOK.Text = StringTable.cll();
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.Form_Ok);
            // 
            // ChkEnabled
            // 
            this.ChkEnabled.AutoSize = true;
            this.ChkEnabled.Location = new System.Drawing.Point(23, 46);
            this.ChkEnabled.Name = StringTable.clm();
            this.ChkEnabled.Size = new System.Drawing.Size(65, 17);
            this.ChkEnabled.TabIndex = 4;
            this.ChkEnabled.Text = StringTable.cln();
            this.TTip.SetToolTip(this.ChkEnabled, StringTable.clo());
            this.ChkEnabled.UseVisualStyleBackColor = true;
            // 
            // BtnScan
            // 
            this.BtnScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnScan.Location = new System.Drawing.Point(239, 96);
            this.BtnScan.Name = StringTable.clp();
            this.BtnScan.Size = new System.Drawing.Size(77, 24);
            this.BtnScan.TabIndex = 5;
            this.BtnScan.Text = StringTable.clq();
            this.TTip.SetToolTip(this.BtnScan, StringTable.clr());
            this.BtnScan.UseVisualStyleBackColor = true;
            this.BtnScan.Click += new System.EventHandler(this.BtnScan_Click);
            // 
            // TxtDomain
            // 
            this.TxtDomain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDomain.Location = new System.Drawing.Point(239, 45);
            this.TxtDomain.Name = StringTable.cls();
            this.TxtDomain.Size = new System.Drawing.Size(139, 20);
            this.TxtDomain.TabIndex = 4;
            // 
            // LblStatus
            // 
            this.LblStatus.AutoSize = true;
            this.LblStatus.Location = new System.Drawing.Point(15, 27);
            this.LblStatus.Name = StringTable.clt();
            this.LblStatus.Size = new System.Drawing.Size(184, 13);
            this.LblStatus.TabIndex = 1;
            this.LblStatus.Text = StringTable.clu();
            // 
            // LblDesc
            // 
            this.LblDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblDesc.AutoSize = true;
            this.LblDesc.Location = new System.Drawing.Point(236, 27);
            this.LblDesc.Name = StringTable.clv();
            this.LblDesc.Size = new System.Drawing.Size(112, 13);
            this.LblDesc.TabIndex = 3;
            this.LblDesc.Text = StringTable.clw();
            // 
            // GrpClients
            // 
            this.GrpClients.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GrpClients.Controls.Add(this.GridAvailable);
            this.GrpClients.Controls.Add(this.RbtnDomain);
            this.GrpClients.Controls.Add(this.LblStatus);
            this.GrpClients.Controls.Add(this.BtnScan);
            this.GrpClients.Controls.Add(this.LblDesc);
            this.GrpClients.Controls.Add(this.TxtDomain);
            this.GrpClients.Location = new System.Drawing.Point(23, 132);
            this.GrpClients.Name = StringTable.clx();
            this.GrpClients.Size = new System.Drawing.Size(393, 126);
            this.GrpClients.TabIndex = 14;
            this.GrpClients.TabStop = false;
            // 
            // GridAvailable
            // 
            this.GridAvailable.AllowUserToAddRows = false;
            this.GridAvailable.AllowUserToDeleteRows = false;
            this.GridAvailable.AllowUserToResizeRows = false;
            this.GridAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GridAvailable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.GridAvailable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(StringTable.cjh(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridAvailable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.GridAvailable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font(StringTable.cjh(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridAvailable.DefaultCellStyle = dataGridViewCellStyle4;
            this.GridAvailable.Location = new System.Drawing.Point(8, 45);
            this.GridAvailable.MultiSelect = false;
            this.GridAvailable.Name = StringTable.cly();
            this.GridAvailable.RowHeadersVisible = false;
            this.GridAvailable.RowTemplate.Height = 20;
            this.GridAvailable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.GridAvailable.Size = new System.Drawing.Size(215, 75);
            this.GridAvailable.StandardTab = true;
            this.GridAvailable.TabIndex = 2;
            // 
            // RbtnDomain
            // 
            this.RbtnDomain.AutoSize = true;
            this.RbtnDomain.Location = new System.Drawing.Point(12, -2);
            this.RbtnDomain.Name = StringTable.clz();
            this.RbtnDomain.Size = new System.Drawing.Size(118, 17);
            this.RbtnDomain.TabIndex = 0;
            this.RbtnDomain.Text = StringTable.cma();
            this.RbtnDomain.UseVisualStyleBackColor = true;
            this.RbtnDomain.CheckedChanged += new System.EventHandler(this.RbtnDomain_Click);
            // 
            // TxtPort
            // 
            this.TxtPort.AllowPromptAsInput = false;
            this.TxtPort.BeepOnError = true;
            this.TxtPort.HidePromptOnLeave = true;
            this.TxtPort.Location = new System.Drawing.Point(201, 44);
            this.TxtPort.Name = StringTable.cme();
            this.TxtPort.PromptChar = ' ';
            this.TxtPort.Size = new System.Drawing.Size(42, 20);
            this.TxtPort.TabIndex = 6;
            this.TTip.SetToolTip(this.TxtPort, StringTable.cmf());
            this.TxtPort.ValidatingType = typeof(int);
            // 
            // LblIPAdd
            // 
            this.LblIPAdd.AutoSize = true;
            this.LblIPAdd.Location = new System.Drawing.Point(97, 48);
            this.LblIPAdd.Name = StringTable.cmg();
            this.LblIPAdd.Size = new System.Drawing.Size(104, 13);
            this.LblIPAdd.TabIndex = 5;
            this.LblIPAdd.Text = StringTable.cmh();
            // 
            // RbtnIPAdd
            // 
            this.RbtnIPAdd.AutoSize = true;
            this.RbtnIPAdd.Checked = true;
            this.RbtnIPAdd.Location = new System.Drawing.Point(35, 105);
            this.RbtnIPAdd.Name = StringTable.cmb();
            this.RbtnIPAdd.Size = new System.Drawing.Size(141, 17);
            this.RbtnIPAdd.TabIndex = 12;
            this.RbtnIPAdd.TabStop = true;
            this.RbtnIPAdd.Text = StringTable.cmc();
            this.RbtnIPAdd.UseVisualStyleBackColor = true;
            this.RbtnIPAdd.CheckedChanged += new System.EventHandler(this.RbtnIPAdd_Click);
            // 
            // TxtName
            // 
            this.TxtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtName.Location = new System.Drawing.Point(99, 15);
            this.TxtName.Name = StringTable.cmi();
            this.TxtName.Size = new System.Drawing.Size(174, 20);
            this.TxtName.TabIndex = 1;
            this.TTip.SetToolTip(this.TxtName, StringTable.cmj());
            // 
            // LblPort
            // 
            this.LblPort.AutoSize = true;
            this.LblPort.Location = new System.Drawing.Point(20, 19);
            this.LblPort.Name = StringTable.cmk();
            this.LblPort.Size = new System.Drawing.Size(75, 13);
            this.LblPort.TabIndex = 0;
            this.LblPort.Text = StringTable.cml();
            // 
            // LblRefStr
            // 
            this.LblRefStr.AutoSize = true;
            this.LblRefStr.Location = new System.Drawing.Point(172, 75);
            this.LblRefStr.Name = StringTable.cmm();
            this.LblRefStr.Size = new System.Drawing.Size(115, 13);
            this.LblRefStr.TabIndex = 11;
            this.LblRefStr.Text = StringTable.cmn();
            // 
            // Lblto
            // 
            this.Lblto.AutoSize = true;
            this.Lblto.Location = new System.Drawing.Point(20, 75);
            this.Lblto.Name = StringTable.cmo();
            this.Lblto.Size = new System.Drawing.Size(77, 13);
            this.Lblto.TabIndex = 9;
            this.Lblto.Text = StringTable.cmp();
            // 
            // LblIdleTime
            // 
            this.LblIdleTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblIdleTime.AutoSize = true;
            this.LblIdleTime.Location = new System.Drawing.Point(287, 19);
            this.LblIdleTime.Name = StringTable.cmq();
            this.LblIdleTime.Size = new System.Drawing.Size(56, 13);
            this.LblIdleTime.TabIndex = 2;
            this.LblIdleTime.Text = StringTable.cmr();
            // 
            // TxtFreeText
            // 
            this.TxtFreeText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtFreeText.Location = new System.Drawing.Point(344, 15);
            this.TxtFreeText.Name = StringTable.cms();
            this.TxtFreeText.Size = new System.Drawing.Size(80, 20);
            this.TxtFreeText.TabIndex = 3;
            this.TTip.SetToolTip(this.TxtFreeText, StringTable.cmt());
            // 
            // LblString
            // 
            this.LblString.AutoSize = true;
            this.LblString.Location = new System.Drawing.Point(251, 48);
            this.LblString.Name = StringTable.cmu();
            this.LblString.Size = new System.Drawing.Size(99, 13);
            this.LblString.TabIndex = 7;
            this.LblString.Text = StringTable.cmv();
            // 
            // TxtIdleTime
            // 
            this.TxtIdleTime.AllowPromptAsInput = false;
            this.TxtIdleTime.BeepOnError = true;
            this.TxtIdleTime.HidePromptOnLeave = true;
            this.TxtIdleTime.Location = new System.Drawing.Point(352, 44);
            this.TxtIdleTime.Name = StringTable.cmw();
            this.TxtIdleTime.PromptChar = ' ';
            this.TxtIdleTime.Size = new System.Drawing.Size(42, 20);
            this.TxtIdleTime.TabIndex = 8;
            this.TTip.SetToolTip(this.TxtIdleTime, StringTable.cmx());
            this.TxtIdleTime.ValidatingType = typeof(int);
            // 
            // TxtInfo
            // 
            this.TxtInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TxtInfo.BackColor = System.Drawing.SystemColors.Info;
            this.TxtInfo.Font = new System.Drawing.Font(StringTable.cjh(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtInfo.Location = new System.Drawing.Point(31, 262);
            this.TxtInfo.Multiline = true;
            this.TxtInfo.Name = StringTable.cmy();
            this.TxtInfo.ReadOnly = true;
            this.TxtInfo.Size = new System.Drawing.Size(215, 34);
            this.TxtInfo.TabIndex = 15;
            this.TxtInfo.TabStop = false;
            this.TxtInfo.Text = StringTable.cmz();
            // 
            // TimInterval
            // 
            this.TimInterval.CustomFormat = StringTable.cna();
            this.TimInterval.Font = new System.Drawing.Font(StringTable.cjh(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimInterval.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.TimInterval.Location = new System.Drawing.Point(100, 71);
            this.TimInterval.Name = StringTable.cnd();
            this.TimInterval.ShowUpDown = true;
            this.TimInterval.Size = new System.Drawing.Size(68, 20);
            this.TimInterval.TabIndex = 10;
            this.TTip.SetToolTip(this.TimInterval, StringTable.cne());
            this.TimInterval.Value = new System.DateTime(2023, 5, 23, 0, 0, 10, 0);
            // 
            // TxtIp
            // 
            this.TxtIp.Location = new System.Drawing.Point(232, 104);
            this.TxtIp.Name = StringTable.cnf();
            this.TxtIp.Size = new System.Drawing.Size(100, 20);
            this.TxtIp.TabIndex = 13;
            // 
            // AddClientDialog
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(434, 301);
            this.Controls.Add(this.TxtInfo);
            this.Controls.Add(this.LblString);
            this.Controls.Add(this.TxtIdleTime);
            this.Controls.Add(this.TxtFreeText);
            this.Controls.Add(this.LblIdleTime);
            this.Controls.Add(this.LblRefStr);
            this.Controls.Add(this.Lblto);
            this.Controls.Add(this.TimInterval);
            this.Controls.Add(this.TxtName);
            this.Controls.Add(this.LblPort);
            this.Controls.Add(this.TxtIp);
            this.Controls.Add(this.ChkEnabled);
            this.Controls.Add(this.LblIPAdd);
            this.Controls.Add(this.TxtPort);
            this.Controls.Add(this.RbtnIPAdd);
            this.Controls.Add(this.GrpClients);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.cng())));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(450, 340);
            this.Name = StringTable.cnh();
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.cni();
            this.Load += new System.EventHandler(this.Window_Load);
            this.GrpClients.ResumeLayout(false);
            this.GrpClients.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridAvailable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
