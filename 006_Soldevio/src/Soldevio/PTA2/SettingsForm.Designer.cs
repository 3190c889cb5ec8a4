using System;

namespace Soldevio.PTA2
{
	partial class SettingsForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.tabSystem = new System.Windows.Forms.TabPage();
			this.groupBoxHotkeySC = new System.Windows.Forms.GroupBox();
			this.labelPressKeysSC = new System.Windows.Forms.Label();
			this.HotkeyTextboxSC = new System.Windows.Forms.TextBox();
			this.HotkeyDoublePressSC = new System.Windows.Forms.CheckBox();
			this.groupBoxHotkeyTC = new System.Windows.Forms.GroupBox();
			this.labelPressKeysTC = new System.Windows.Forms.Label();
			this.HotkeyTextboxTC = new System.Windows.Forms.TextBox();
			this.HotkeyDoublePressTC = new System.Windows.Forms.CheckBox();
			this.Autorun = new System.Windows.Forms.CheckBox();
			this.tabConnection = new System.Windows.Forms.TabPage();
			this.groupBoxProxy = new System.Windows.Forms.GroupBox();
			this.labelProxyAddress = new System.Windows.Forms.Label();
			this.ProxyAddress = new System.Windows.Forms.TextBox();
			this.labelProxyPassword = new System.Windows.Forms.Label();
			this.labelProxyLogin = new System.Windows.Forms.Label();
			this.ProxyPassword = new System.Windows.Forms.TextBox();
			this.ProxyLogin = new System.Windows.Forms.TextBox();
			this.UseProxy = new System.Windows.Forms.CheckBox();
			this.groupBoxAuth = new System.Windows.Forms.GroupBox();
			this.labelAuthPassword = new System.Windows.Forms.Label();
			this.labelAuthLogin = new System.Windows.Forms.Label();
			this.AuthPassword = new System.Windows.Forms.TextBox();
			this.AuthLogin = new System.Windows.Forms.TextBox();
			this.UseAuth = new System.Windows.Forms.CheckBox();
			this.labelConnectionAddress = new System.Windows.Forms.Label();
			this.ConnectionAddress = new System.Windows.Forms.TextBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabBehavior = new System.Windows.Forms.TabPage();
			this.groupBoxSearch = new System.Windows.Forms.GroupBox();
			this.textBoxSearchQuery = new System.Windows.Forms.TextBox();
			this.groupBoxTranslation = new System.Windows.Forms.GroupBox();
			this.TranslateBySelectionCheckbox = new System.Windows.Forms.CheckBox();
			this.AlwaysDetectLanguageCheckBox = new System.Windows.Forms.CheckBox();
			this.TranslateUrlsCheckbox = new System.Windows.Forms.CheckBox();
			this.RemoveLinebreaksCheckbox = new System.Windows.Forms.CheckBox();
			this.tabSystem.SuspendLayout();
			this.groupBoxHotkeySC.SuspendLayout();
			this.groupBoxHotkeyTC.SuspendLayout();
			this.tabConnection.SuspendLayout();
			this.groupBoxProxy.SuspendLayout();
			this.groupBoxAuth.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabBehavior.SuspendLayout();
			this.groupBoxSearch.SuspendLayout();
			this.groupBoxTranslation.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(141, 361);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(227, 361);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonApply
			// 
			this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonApply.Location = new System.Drawing.Point(313, 361);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(80, 23);
			this.buttonApply.TabIndex = 3;
			this.buttonApply.Text = "Apply";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// tabSystem
			// 
			this.tabSystem.Controls.Add(this.groupBoxHotkeySC);
			this.tabSystem.Controls.Add(this.groupBoxHotkeyTC);
			this.tabSystem.Controls.Add(this.Autorun);
			this.tabSystem.Location = new System.Drawing.Point(4, 22);
			this.tabSystem.Name = "tabSystem";
			this.tabSystem.Padding = new System.Windows.Forms.Padding(3);
			this.tabSystem.Size = new System.Drawing.Size(377, 317);
			this.tabSystem.TabIndex = 1;
			this.tabSystem.Text = "System";
			this.tabSystem.UseVisualStyleBackColor = true;
			// 
			// groupBoxHotkeySC
			// 
			this.groupBoxHotkeySC.Controls.Add(this.labelPressKeysSC);
			this.groupBoxHotkeySC.Controls.Add(this.HotkeyTextboxSC);
			this.groupBoxHotkeySC.Controls.Add(this.HotkeyDoublePressSC);
			this.groupBoxHotkeySC.Location = new System.Drawing.Point(3, 131);
			this.groupBoxHotkeySC.Name = "groupBoxHotkeySC";
			this.groupBoxHotkeySC.Size = new System.Drawing.Size(368, 76);
			this.groupBoxHotkeySC.TabIndex = 8;
			this.groupBoxHotkeySC.TabStop = false;
			this.groupBoxHotkeySC.Text = "Screen capture hotkey";
			// 
			// labelPressKeysSC
			// 
			this.labelPressKeysSC.Location = new System.Drawing.Point(6, 16);
			this.labelPressKeysSC.Name = "labelPressKeysSC";
			this.labelPressKeysSC.Size = new System.Drawing.Size(192, 43);
			this.labelPressKeysSC.TabIndex = 7;
			this.labelPressKeysSC.Text = "Set any keys:";
			this.labelPressKeysSC.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// HotkeyTextboxSC
			// 
			this.HotkeyTextboxSC.Location = new System.Drawing.Point(204, 42);
			this.HotkeyTextboxSC.Name = "HotkeyTextboxSC";
			this.HotkeyTextboxSC.ReadOnly = true;
			this.HotkeyTextboxSC.Size = new System.Drawing.Size(158, 20);
			this.HotkeyTextboxSC.TabIndex = 4;
			this.HotkeyTextboxSC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HotkeyTextboxSC_KeyDown);
			// 
			// HotkeyDoublePressSC
			// 
			this.HotkeyDoublePressSC.AutoSize = true;
			this.HotkeyDoublePressSC.Location = new System.Drawing.Point(204, 19);
			this.HotkeyDoublePressSC.Name = "HotkeyDoublePressSC";
			this.HotkeyDoublePressSC.Size = new System.Drawing.Size(88, 17);
			this.HotkeyDoublePressSC.TabIndex = 6;
			this.HotkeyDoublePressSC.Text = "Double press";
			this.HotkeyDoublePressSC.UseVisualStyleBackColor = true;
			// 
			// groupBoxHotkeyTC
			// 
			this.groupBoxHotkeyTC.Controls.Add(this.labelPressKeysTC);
			this.groupBoxHotkeyTC.Controls.Add(this.HotkeyTextboxTC);
			this.groupBoxHotkeyTC.Controls.Add(this.HotkeyDoublePressTC);
			this.groupBoxHotkeyTC.Location = new System.Drawing.Point(6, 49);
			this.groupBoxHotkeyTC.Name = "groupBoxHotkeyTC";
			this.groupBoxHotkeyTC.Size = new System.Drawing.Size(365, 76);
			this.groupBoxHotkeyTC.TabIndex = 7;
			this.groupBoxHotkeyTC.TabStop = false;
			this.groupBoxHotkeyTC.Text = "Text capture hotkey";
			// 
			// labelPressKeysTC
			// 
			this.labelPressKeysTC.Location = new System.Drawing.Point(6, 16);
			this.labelPressKeysTC.Name = "labelPressKeysTC";
			this.labelPressKeysTC.Size = new System.Drawing.Size(189, 43);
			this.labelPressKeysTC.TabIndex = 7;
			this.labelPressKeysTC.Text = "Set any keys:";
			this.labelPressKeysTC.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// HotkeyTextboxTC
			// 
			this.HotkeyTextboxTC.Location = new System.Drawing.Point(201, 42);
			this.HotkeyTextboxTC.Name = "HotkeyTextboxTC";
			this.HotkeyTextboxTC.ReadOnly = true;
			this.HotkeyTextboxTC.Size = new System.Drawing.Size(158, 20);
			this.HotkeyTextboxTC.TabIndex = 4;
			this.HotkeyTextboxTC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HotkeyTextboxTC_KeyDown);
			// 
			// HotkeyDoublePressTC
			// 
			this.HotkeyDoublePressTC.AutoSize = true;
			this.HotkeyDoublePressTC.Location = new System.Drawing.Point(201, 19);
			this.HotkeyDoublePressTC.Name = "HotkeyDoublePressTC";
			this.HotkeyDoublePressTC.Size = new System.Drawing.Size(88, 17);
			this.HotkeyDoublePressTC.TabIndex = 6;
			this.HotkeyDoublePressTC.Text = "Double press";
			this.HotkeyDoublePressTC.UseVisualStyleBackColor = true;
			// 
			// Autorun
			// 
			this.Autorun.AutoSize = true;
			this.Autorun.Location = new System.Drawing.Point(6, 18);
			this.Autorun.Name = "Autorun";
			this.Autorun.Size = new System.Drawing.Size(137, 17);
			this.Autorun.TabIndex = 0;
			this.Autorun.Text = "Run at windows startup";
			this.Autorun.UseVisualStyleBackColor = true;
			// 
			// tabConnection
			// 
			this.tabConnection.Controls.Add(this.groupBoxProxy);
			this.tabConnection.Controls.Add(this.groupBoxAuth);
			this.tabConnection.Controls.Add(this.labelConnectionAddress);
			this.tabConnection.Controls.Add(this.ConnectionAddress);
			this.tabConnection.Location = new System.Drawing.Point(4, 22);
			this.tabConnection.Name = "tabConnection";
			this.tabConnection.Padding = new System.Windows.Forms.Padding(3);
			this.tabConnection.Size = new System.Drawing.Size(377, 317);
			this.tabConnection.TabIndex = 0;
			this.tabConnection.Text = "Connection";
			this.tabConnection.UseVisualStyleBackColor = true;
			// 
			// groupBoxProxy
			// 
			this.groupBoxProxy.Controls.Add(this.labelProxyAddress);
			this.groupBoxProxy.Controls.Add(this.ProxyAddress);
			this.groupBoxProxy.Controls.Add(this.labelProxyPassword);
			this.groupBoxProxy.Controls.Add(this.labelProxyLogin);
			this.groupBoxProxy.Controls.Add(this.ProxyPassword);
			this.groupBoxProxy.Controls.Add(this.ProxyLogin);
			this.groupBoxProxy.Controls.Add(this.UseProxy);
			this.groupBoxProxy.Location = new System.Drawing.Point(6, 168);
			this.groupBoxProxy.Name = "groupBoxProxy";
			this.groupBoxProxy.Size = new System.Drawing.Size(365, 141);
			this.groupBoxProxy.TabIndex = 3;
			this.groupBoxProxy.TabStop = false;
			this.groupBoxProxy.Text = "Proxy";
			// 
			// labelProxyAddress
			// 
			this.labelProxyAddress.Location = new System.Drawing.Point(54, 50);
			this.labelProxyAddress.Name = "labelProxyAddress";
			this.labelProxyAddress.Size = new System.Drawing.Size(87, 13);
			this.labelProxyAddress.TabIndex = 6;
			this.labelProxyAddress.Text = "Address:";
			this.labelProxyAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// ProxyAddress
			// 
			this.ProxyAddress.Location = new System.Drawing.Point(147, 43);
			this.ProxyAddress.Name = "ProxyAddress";
			this.ProxyAddress.Size = new System.Drawing.Size(212, 20);
			this.ProxyAddress.TabIndex = 5;
			// 
			// labelProxyPassword
			// 
			this.labelProxyPassword.Location = new System.Drawing.Point(54, 115);
			this.labelProxyPassword.Name = "labelProxyPassword";
			this.labelProxyPassword.Size = new System.Drawing.Size(87, 13);
			this.labelProxyPassword.TabIndex = 4;
			this.labelProxyPassword.Text = "Password:";
			this.labelProxyPassword.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelProxyLogin
			// 
			this.labelProxyLogin.Location = new System.Drawing.Point(54, 89);
			this.labelProxyLogin.Name = "labelProxyLogin";
			this.labelProxyLogin.Size = new System.Drawing.Size(87, 13);
			this.labelProxyLogin.TabIndex = 3;
			this.labelProxyLogin.Text = "Login:";
			this.labelProxyLogin.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// ProxyPassword
			// 
			this.ProxyPassword.Location = new System.Drawing.Point(147, 108);
			this.ProxyPassword.Name = "ProxyPassword";
			this.ProxyPassword.PasswordChar = '*';
			this.ProxyPassword.Size = new System.Drawing.Size(212, 20);
			this.ProxyPassword.TabIndex = 2;
			// 
			// ProxyLogin
			// 
			this.ProxyLogin.Location = new System.Drawing.Point(147, 82);
			this.ProxyLogin.Name = "ProxyLogin";
			this.ProxyLogin.Size = new System.Drawing.Size(212, 20);
			this.ProxyLogin.TabIndex = 1;
			// 
			// UseProxy
			// 
			this.UseProxy.AutoSize = true;
			this.UseProxy.Location = new System.Drawing.Point(147, 20);
			this.UseProxy.Name = "UseProxy";
			this.UseProxy.Size = new System.Drawing.Size(73, 17);
			this.UseProxy.TabIndex = 0;
			this.UseProxy.Text = "Use proxy";
			this.UseProxy.UseVisualStyleBackColor = true;
			this.UseProxy.CheckedChanged += new System.EventHandler(this.UseProxy_CheckedChanged);
			// 
			// groupBoxAuth
			// 
			this.groupBoxAuth.Controls.Add(this.labelAuthPassword);
			this.groupBoxAuth.Controls.Add(this.labelAuthLogin);
			this.groupBoxAuth.Controls.Add(this.AuthPassword);
			this.groupBoxAuth.Controls.Add(this.AuthLogin);
			this.groupBoxAuth.Controls.Add(this.UseAuth);
			this.groupBoxAuth.Location = new System.Drawing.Point(6, 58);
			this.groupBoxAuth.Name = "groupBoxAuth";
			this.groupBoxAuth.Size = new System.Drawing.Size(365, 104);
			this.groupBoxAuth.TabIndex = 2;
			this.groupBoxAuth.TabStop = false;
			this.groupBoxAuth.Text = "Authentication";
			// 
			// labelAuthPassword
			// 
			this.labelAuthPassword.Location = new System.Drawing.Point(54, 75);
			this.labelAuthPassword.Name = "labelAuthPassword";
			this.labelAuthPassword.Size = new System.Drawing.Size(87, 13);
			this.labelAuthPassword.TabIndex = 4;
			this.labelAuthPassword.Text = "Password:";
			this.labelAuthPassword.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelAuthLogin
			// 
			this.labelAuthLogin.Location = new System.Drawing.Point(54, 49);
			this.labelAuthLogin.Name = "labelAuthLogin";
			this.labelAuthLogin.Size = new System.Drawing.Size(87, 13);
			this.labelAuthLogin.TabIndex = 3;
			this.labelAuthLogin.Text = "Login:";
			this.labelAuthLogin.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// AuthPassword
			// 
			this.AuthPassword.Location = new System.Drawing.Point(147, 68);
			this.AuthPassword.Name = "AuthPassword";
			this.AuthPassword.PasswordChar = '*';
			this.AuthPassword.Size = new System.Drawing.Size(212, 20);
			this.AuthPassword.TabIndex = 2;
			// 
			// AuthLogin
			// 
			this.AuthLogin.Location = new System.Drawing.Point(147, 42);
			this.AuthLogin.Name = "AuthLogin";
			this.AuthLogin.Size = new System.Drawing.Size(212, 20);
			this.AuthLogin.TabIndex = 1;
			// 
			// UseAuth
			// 
			this.UseAuth.AutoSize = true;
			this.UseAuth.Location = new System.Drawing.Point(147, 19);
			this.UseAuth.Name = "UseAuth";
			this.UseAuth.Size = new System.Drawing.Size(115, 17);
			this.UseAuth.TabIndex = 0;
			this.UseAuth.Text = "Use authentication";
			this.UseAuth.UseVisualStyleBackColor = true;
			this.UseAuth.CheckedChanged += new System.EventHandler(this.UseAuth_CheckedChanged);
			// 
			// labelConnectionAddress
			// 
			this.labelConnectionAddress.AutoSize = true;
			this.labelConnectionAddress.Location = new System.Drawing.Point(3, 16);
			this.labelConnectionAddress.Name = "labelConnectionAddress";
			this.labelConnectionAddress.Size = new System.Drawing.Size(115, 13);
			this.labelConnectionAddress.TabIndex = 1;
			this.labelConnectionAddress.Text = "PTS connection string:";
			// 
			// ConnectionAddress
			// 
			this.ConnectionAddress.Location = new System.Drawing.Point(6, 32);
			this.ConnectionAddress.Name = "ConnectionAddress";
			this.ConnectionAddress.Size = new System.Drawing.Size(365, 20);
			this.ConnectionAddress.TabIndex = 0;
			this.ConnectionAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ConnectionAddress_KeyPress);
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabConnection);
			this.tabControl1.Controls.Add(this.tabSystem);
			this.tabControl1.Controls.Add(this.tabBehavior);
			this.tabControl1.ItemSize = new System.Drawing.Size(58, 18);
			this.tabControl1.Location = new System.Drawing.Point(12, 12);
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(385, 343);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
			// 
			// tabBehavior
			// 
			this.tabBehavior.Controls.Add(this.groupBoxSearch);
			this.tabBehavior.Controls.Add(this.groupBoxTranslation);
			this.tabBehavior.Location = new System.Drawing.Point(4, 22);
			this.tabBehavior.Name = "tabBehavior";
			this.tabBehavior.Padding = new System.Windows.Forms.Padding(3);
			this.tabBehavior.Size = new System.Drawing.Size(377, 317);
			this.tabBehavior.TabIndex = 2;
			this.tabBehavior.Text = "Behavior";
			this.tabBehavior.UseVisualStyleBackColor = true;
			// 
			// groupBoxSearch
			// 
			this.groupBoxSearch.Controls.Add(this.textBoxSearchQuery);
			this.groupBoxSearch.Location = new System.Drawing.Point(6, 141);
			this.groupBoxSearch.Name = "groupBoxSearch";
			this.groupBoxSearch.Size = new System.Drawing.Size(365, 52);
			this.groupBoxSearch.TabIndex = 10;
			this.groupBoxSearch.TabStop = false;
			this.groupBoxSearch.Text = "Search engine";
			this.groupBoxSearch.Visible = false;
			// 
			// textBoxSearchQuery
			// 
			this.textBoxSearchQuery.Location = new System.Drawing.Point(9, 19);
			this.textBoxSearchQuery.Name = "textBoxSearchQuery";
			this.textBoxSearchQuery.Size = new System.Drawing.Size(350, 20);
			this.textBoxSearchQuery.TabIndex = 5;
			// 
			// groupBoxTranslation
			// 
			this.groupBoxTranslation.Controls.Add(this.TranslateBySelectionCheckbox);
			this.groupBoxTranslation.Controls.Add(this.AlwaysDetectLanguageCheckBox);
			this.groupBoxTranslation.Controls.Add(this.TranslateUrlsCheckbox);
			this.groupBoxTranslation.Controls.Add(this.RemoveLinebreaksCheckbox);
			this.groupBoxTranslation.Location = new System.Drawing.Point(6, 6);
			this.groupBoxTranslation.Name = "groupBoxTranslation";
			this.groupBoxTranslation.Size = new System.Drawing.Size(365, 125);
			this.groupBoxTranslation.TabIndex = 9;
			this.groupBoxTranslation.TabStop = false;
			this.groupBoxTranslation.Text = "Translation";
			// 
			// TranslateBySelectionCheckbox
			// 
			this.TranslateBySelectionCheckbox.AutoSize = true;
			this.TranslateBySelectionCheckbox.Location = new System.Drawing.Point(9, 75);
			this.TranslateBySelectionCheckbox.Name = "TranslateBySelectionCheckbox";
			this.TranslateBySelectionCheckbox.Size = new System.Drawing.Size(149, 17);
			this.TranslateBySelectionCheckbox.TabIndex = 9;
			this.TranslateBySelectionCheckbox.Text = "Translate text by selection";
			this.TranslateBySelectionCheckbox.UseVisualStyleBackColor = true;
			// 
			// AlwaysDetectLanguageCheckBox
			// 
			this.AlwaysDetectLanguageCheckBox.AutoSize = true;
			this.AlwaysDetectLanguageCheckBox.Location = new System.Drawing.Point(9, 29);
			this.AlwaysDetectLanguageCheckBox.Name = "AlwaysDetectLanguageCheckBox";
			this.AlwaysDetectLanguageCheckBox.Size = new System.Drawing.Size(174, 17);
			this.AlwaysDetectLanguageCheckBox.TabIndex = 8;
			this.AlwaysDetectLanguageCheckBox.Text = "Always detect source language";
			this.AlwaysDetectLanguageCheckBox.UseVisualStyleBackColor = true;
			// 
			// TranslateUrlsCheckbox
			// 
			this.TranslateUrlsCheckbox.AutoSize = true;
			this.TranslateUrlsCheckbox.Location = new System.Drawing.Point(9, 98);
			this.TranslateUrlsCheckbox.Name = "TranslateUrlsCheckbox";
			this.TranslateUrlsCheckbox.Size = new System.Drawing.Size(209, 17);
			this.TranslateUrlsCheckbox.TabIndex = 7;
			this.TranslateUrlsCheckbox.Text = "Translate urls as web-pages in browser";
			this.TranslateUrlsCheckbox.UseVisualStyleBackColor = true;
			// 
			// RemoveLinebreaksCheckbox
			// 
			this.RemoveLinebreaksCheckbox.AutoSize = true;
			this.RemoveLinebreaksCheckbox.Location = new System.Drawing.Point(9, 52);
			this.RemoveLinebreaksCheckbox.Name = "RemoveLinebreaksCheckbox";
			this.RemoveLinebreaksCheckbox.Size = new System.Drawing.Size(197, 17);
			this.RemoveLinebreaksCheckbox.TabIndex = 6;
			this.RemoveLinebreaksCheckbox.Text = "Remove line breaks (actual for PDF)";
			this.RemoveLinebreaksCheckbox.UseVisualStyleBackColor = true;
			// 
			// SettingsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(409, 393);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingsForm";
			this.Text = "Settings";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsForm_FormClosing);
			this.Load += new System.EventHandler(this.SettingsForm_Load);
			this.tabSystem.ResumeLayout(false);
			this.tabSystem.PerformLayout();
			this.groupBoxHotkeySC.ResumeLayout(false);
			this.groupBoxHotkeySC.PerformLayout();
			this.groupBoxHotkeyTC.ResumeLayout(false);
			this.groupBoxHotkeyTC.PerformLayout();
			this.tabConnection.ResumeLayout(false);
			this.tabConnection.PerformLayout();
			this.groupBoxProxy.ResumeLayout(false);
			this.groupBoxProxy.PerformLayout();
			this.groupBoxAuth.ResumeLayout(false);
			this.groupBoxAuth.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabBehavior.ResumeLayout(false);
			this.groupBoxSearch.ResumeLayout(false);
			this.groupBoxSearch.PerformLayout();
			this.groupBoxTranslation.ResumeLayout(false);
			this.groupBoxTranslation.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		public System.Action Reconnect;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.TabPage tabSystem;
		private System.Windows.Forms.GroupBox groupBoxHotkeyTC;
		private System.Windows.Forms.Label labelPressKeysTC;
		private System.Windows.Forms.TextBox HotkeyTextboxTC;
		private System.Windows.Forms.CheckBox HotkeyDoublePressTC;
		private System.Windows.Forms.CheckBox Autorun;
		private System.Windows.Forms.TabPage tabConnection;
		private System.Windows.Forms.GroupBox groupBoxProxy;
		private System.Windows.Forms.Label labelProxyAddress;
		private System.Windows.Forms.TextBox ProxyAddress;
		private System.Windows.Forms.Label labelProxyPassword;
		private System.Windows.Forms.Label labelProxyLogin;
		private System.Windows.Forms.TextBox ProxyPassword;
		private System.Windows.Forms.TextBox ProxyLogin;
		private System.Windows.Forms.CheckBox UseProxy;
		private System.Windows.Forms.GroupBox groupBoxAuth;
		private System.Windows.Forms.Label labelAuthPassword;
		private System.Windows.Forms.Label labelAuthLogin;
		private System.Windows.Forms.TextBox AuthPassword;
		private System.Windows.Forms.TextBox AuthLogin;
		private System.Windows.Forms.CheckBox UseAuth;
		private System.Windows.Forms.Label labelConnectionAddress;
		private System.Windows.Forms.TextBox ConnectionAddress;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabBehavior;
		private System.Windows.Forms.GroupBox groupBoxSearch;
		private System.Windows.Forms.TextBox textBoxSearchQuery;
		private System.Windows.Forms.GroupBox groupBoxTranslation;
		private System.Windows.Forms.CheckBox AlwaysDetectLanguageCheckBox;
		private System.Windows.Forms.CheckBox TranslateUrlsCheckbox;
		private System.Windows.Forms.CheckBox RemoveLinebreaksCheckbox;
		private System.Windows.Forms.GroupBox groupBoxHotkeySC;
		private System.Windows.Forms.Label labelPressKeysSC;
		private System.Windows.Forms.TextBox HotkeyTextboxSC;
		private System.Windows.Forms.CheckBox HotkeyDoublePressSC;
		private System.Windows.Forms.CheckBox TranslateBySelectionCheckbox;
	}
}
