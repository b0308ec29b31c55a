namespace Norbeto
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	partial class F_Main : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(F_Main));
            this.TB_Key = new System.Windows.Forms.TextBox();
            this.BT_Key_Browse = new System.Windows.Forms.Button();
            this.GB_Key = new System.Windows.Forms.GroupBox();
            this.GB_Target = new System.Windows.Forms.GroupBox();
            this.BT_Target_Browse = new System.Windows.Forms.Button();
            this.TB_Target = new System.Windows.Forms.TextBox();
            this.GB_Settings = new System.Windows.Forms.GroupBox();
            this.CB_Close = new System.Windows.Forms.CheckBox();
            this.CB_OpenFolder = new System.Windows.Forms.CheckBox();
            this.BT_Convert = new System.Windows.Forms.Button();
            this.BT_Help = new System.Windows.Forms.Button();
            this.SFD_Target = new System.Windows.Forms.SaveFileDialog();
            this.OFD_Key = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BT_LogClear = new System.Windows.Forms.Button();
            this.BT_LogSave = new System.Windows.Forms.Button();
            this.RTB_Log = new System.Windows.Forms.RichTextBox();
            this.radioPrepare = new System.Windows.Forms.RadioButton();
            this.radioImport = new System.Windows.Forms.RadioButton();
            this.GB_Key.SuspendLayout();
            this.GB_Target.SuspendLayout();
            this.GB_Settings.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TB_Key
            // 
            this.TB_Key.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_Key.Location = new System.Drawing.Point(6, 19);
            this.TB_Key.Name = "TB_Key";
            this.TB_Key.ReadOnly = true;
            this.TB_Key.Size = new System.Drawing.Size(307, 20);
            this.TB_Key.TabIndex = 0;
            // 
            // BT_Key_Browse
            // 
            this.BT_Key_Browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Key_Browse.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.BT_Key_Browse.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BT_Key_Browse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Key_Browse.Location = new System.Drawing.Point(319, 17);
            this.BT_Key_Browse.Name = "BT_Key_Browse";
            this.BT_Key_Browse.Size = new System.Drawing.Size(75, 23);
            this.BT_Key_Browse.TabIndex = 1;
            this.BT_Key_Browse.Text = "Обзор";
            this.BT_Key_Browse.UseVisualStyleBackColor = true;
            this.BT_Key_Browse.Click += new System.EventHandler(this.BT_Key_Browse_Click);
            // 
            // GB_Key
            // 
            this.GB_Key.Controls.Add(this.BT_Key_Browse);
            this.GB_Key.Controls.Add(this.TB_Key);
            this.GB_Key.Location = new System.Drawing.Point(12, 12);
            this.GB_Key.Name = "GB_Key";
            this.GB_Key.Size = new System.Drawing.Size(408, 47);
            this.GB_Key.TabIndex = 1;
            this.GB_Key.TabStop = false;
            this.GB_Key.Text = "Выберите header.key нужного ключа или reg файл для конвертации";
            // 
            // GB_Target
            // 
            this.GB_Target.BackColor = System.Drawing.SystemColors.Control;
            this.GB_Target.Controls.Add(this.BT_Target_Browse);
            this.GB_Target.Controls.Add(this.TB_Target);
            this.GB_Target.Enabled = false;
            this.GB_Target.Location = new System.Drawing.Point(12, 65);
            this.GB_Target.Name = "GB_Target";
            this.GB_Target.Size = new System.Drawing.Size(408, 47);
            this.GB_Target.TabIndex = 2;
            this.GB_Target.TabStop = false;
            this.GB_Target.Text = "Путь к новому файлу реестра";
            // 
            // BT_Target_Browse
            // 
            this.BT_Target_Browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Target_Browse.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.BT_Target_Browse.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BT_Target_Browse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Target_Browse.Location = new System.Drawing.Point(319, 17);
            this.BT_Target_Browse.Name = "BT_Target_Browse";
            this.BT_Target_Browse.Size = new System.Drawing.Size(75, 23);
            this.BT_Target_Browse.TabIndex = 1;
            this.BT_Target_Browse.Text = "Обзор";
            this.BT_Target_Browse.UseVisualStyleBackColor = true;
            this.BT_Target_Browse.Click += new System.EventHandler(this.BT_Target_Browse_Click);
            // 
            // TB_Target
            // 
            this.TB_Target.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_Target.Location = new System.Drawing.Point(6, 19);
            this.TB_Target.Name = "TB_Target";
            this.TB_Target.ReadOnly = true;
            this.TB_Target.Size = new System.Drawing.Size(307, 20);
            this.TB_Target.TabIndex = 0;
            // 
            // GB_Settings
            // 
            this.GB_Settings.Controls.Add(this.radioImport);
            this.GB_Settings.Controls.Add(this.radioPrepare);
            this.GB_Settings.Controls.Add(this.CB_Close);
            this.GB_Settings.Controls.Add(this.CB_OpenFolder);
            this.GB_Settings.Location = new System.Drawing.Point(12, 118);
            this.GB_Settings.Name = "GB_Settings";
            this.GB_Settings.Size = new System.Drawing.Size(408, 93);
            this.GB_Settings.TabIndex = 3;
            this.GB_Settings.TabStop = false;
            this.GB_Settings.Text = "Настройки конвертации";
            // 
            // CB_Close
            // 
            this.CB_Close.AutoSize = true;
            this.CB_Close.Location = new System.Drawing.Point(6, 69);
            this.CB_Close.Name = "CB_Close";
            this.CB_Close.Size = new System.Drawing.Size(212, 17);
            this.CB_Close.TabIndex = 3;
            this.CB_Close.Text = "По завершению закрыть программу";
            this.CB_Close.UseVisualStyleBackColor = true;
            // 
            // CB_OpenFolder
            // 
            this.CB_OpenFolder.AutoSize = true;
            this.CB_OpenFolder.Checked = true;
            this.CB_OpenFolder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CB_OpenFolder.Enabled = false;
            this.CB_OpenFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CB_OpenFolder.Location = new System.Drawing.Point(6, 46);
            this.CB_OpenFolder.Name = "CB_OpenFolder";
            this.CB_OpenFolder.Size = new System.Drawing.Size(261, 17);
            this.CB_OpenFolder.TabIndex = 2;
            this.CB_OpenFolder.Text = "По завершению открыть папку с результатом";
            this.CB_OpenFolder.UseVisualStyleBackColor = true;
            // 
            // BT_Convert
            // 
            this.BT_Convert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BT_Convert.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.BT_Convert.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BT_Convert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Convert.Location = new System.Drawing.Point(294, 217);
            this.BT_Convert.Name = "BT_Convert";
            this.BT_Convert.Size = new System.Drawing.Size(112, 40);
            this.BT_Convert.TabIndex = 2;
            this.BT_Convert.Text = "Конвертировать";
            this.BT_Convert.UseVisualStyleBackColor = true;
            this.BT_Convert.Click += new System.EventHandler(this.BT_Convert_Click);
            // 
            // BT_Help
            // 
            this.BT_Help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BT_Help.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.BT_Help.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.BT_Help.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BT_Help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_Help.Location = new System.Drawing.Point(18, 224);
            this.BT_Help.Name = "BT_Help";
            this.BT_Help.Size = new System.Drawing.Size(78, 28);
            this.BT_Help.TabIndex = 4;
            this.BT_Help.Text = "Что это?";
            this.BT_Help.UseVisualStyleBackColor = true;
            this.BT_Help.Click += new System.EventHandler(this.BT_Help_Click);
            // 
            // SFD_Target
            // 
            this.SFD_Target.DefaultExt = "reg";
            this.SFD_Target.FileName = "MyCertificate.reg";
            this.SFD_Target.Filter = "Файлы реестра|*.reg";
            this.SFD_Target.Title = "Выберите, куда сохранить файл данных реестра";
            // 
            // OFD_Key
            // 
            this.OFD_Key.DefaultExt = "reg";
            this.OFD_Key.Filter = "Ключ в reg или key файле|*.reg;header.key|Заголовок закрытого ключа|header.key|Фай" +
    "лы реестра|*.reg";
            this.OFD_Key.Title = "Выберите файл заголовка закрытого ключа или reg файл для конвертации";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.BT_LogClear);
            this.panel1.Controls.Add(this.BT_LogSave);
            this.panel1.Controls.Add(this.RTB_Log);
            this.panel1.Location = new System.Drawing.Point(424, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(208, 240);
            this.panel1.TabIndex = 5;
            // 
            // BT_LogClear
            // 
            this.BT_LogClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_LogClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.BT_LogClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BT_LogClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_LogClear.Location = new System.Drawing.Point(138, 217);
            this.BT_LogClear.Name = "BT_LogClear";
            this.BT_LogClear.Size = new System.Drawing.Size(70, 23);
            this.BT_LogClear.TabIndex = 2;
            this.BT_LogClear.Text = "Очистить";
            this.BT_LogClear.UseVisualStyleBackColor = true;
            this.BT_LogClear.Click += new System.EventHandler(this.BT_LogClear_Click);
            // 
            // BT_LogSave
            // 
            this.BT_LogSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_LogSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.BT_LogSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BT_LogSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_LogSave.Location = new System.Drawing.Point(4, 217);
            this.BT_LogSave.Name = "BT_LogSave";
            this.BT_LogSave.Size = new System.Drawing.Size(136, 23);
            this.BT_LogSave.TabIndex = 1;
            this.BT_LogSave.Text = "Сохранить в файл";
            this.BT_LogSave.UseVisualStyleBackColor = true;
            this.BT_LogSave.Click += new System.EventHandler(this.BT_LogSave_Click);
            // 
            // RTB_Log
            // 
            this.RTB_Log.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RTB_Log.Location = new System.Drawing.Point(3, 4);
            this.RTB_Log.Name = "RTB_Log";
            this.RTB_Log.Size = new System.Drawing.Size(202, 214);
            this.RTB_Log.TabIndex = 0;
            this.RTB_Log.Text = "";
            // 
            // radioPrepare
            // 
            this.radioPrepare.AutoSize = true;
            this.radioPrepare.Location = new System.Drawing.Point(21, 19);
            this.radioPrepare.Name = "radioPrepare";
            this.radioPrepare.Size = new System.Drawing.Size(173, 17);
            this.radioPrepare.TabIndex = 4;
            this.radioPrepare.Text = "Подготовить файл к импорту";
            this.radioPrepare.UseVisualStyleBackColor = true;
            // 
            // radioImport
            // 
            this.radioImport.AutoSize = true;
            this.radioImport.Checked = true;
            this.radioImport.Location = new System.Drawing.Point(200, 19);
            this.radioImport.Name = "radioImport";
            this.radioImport.Size = new System.Drawing.Size(183, 17);
            this.radioImport.TabIndex = 5;
            this.radioImport.TabStop = true;
            this.radioImport.Text = "Сразу импортировать в реестр";
            this.radioImport.UseVisualStyleBackColor = true;
            this.radioImport.CheckedChanged += new System.EventHandler(this.RadioImport_CheckedChanged);
            // 
            // F_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 264);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.BT_Help);
            this.Controls.Add(this.BT_Convert);
            this.Controls.Add(this.GB_Settings);
            this.Controls.Add(this.GB_Target);
            this.Controls.Add(this.GB_Key);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1000, 303);
            this.MinimumSize = new System.Drawing.Size(653, 303);
            this.Name = "F_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Folkey - программа конвертации контейнеров";
            this.GB_Key.ResumeLayout(false);
            this.GB_Key.PerformLayout();
            this.GB_Target.ResumeLayout(false);
            this.GB_Target.PerformLayout();
            this.GB_Settings.ResumeLayout(false);
            this.GB_Settings.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// Both path boxes are read-only, so paths come only from the file dialogs and the defaults
		/// derived from them.
		/// </summary>
		private System.Windows.Forms.TextBox TB_Key;
		private System.Windows.Forms.Button BT_Key_Browse;
		private System.Windows.Forms.GroupBox GB_Key;
		private System.Windows.Forms.GroupBox GB_Target;
		private System.Windows.Forms.Button BT_Target_Browse;
		private System.Windows.Forms.TextBox TB_Target;
		private System.Windows.Forms.GroupBox GB_Settings;
		private System.Windows.Forms.Button BT_Convert;
		private System.Windows.Forms.Button BT_Help;
		private System.Windows.Forms.SaveFileDialog SFD_Target;
		private System.Windows.Forms.OpenFileDialog OFD_Key;
		private System.Windows.Forms.CheckBox CB_Close;
		private System.Windows.Forms.CheckBox CB_OpenFolder;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button BT_LogClear;
		private System.Windows.Forms.Button BT_LogSave;
		private System.Windows.Forms.RichTextBox RTB_Log;
		/// <summary>
		/// radioImport starts checked, while the target group and open-folder box start disabled,
		/// matching what RadioImport_CheckedChanged sets for that state.
		/// </summary>
		private System.Windows.Forms.RadioButton radioImport;
		private System.Windows.Forms.RadioButton radioPrepare;
	}
}
