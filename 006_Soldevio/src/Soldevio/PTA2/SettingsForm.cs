/*
 * A settings dialog for a translation client. It shows persisted user settings in its controls,
 * checks them, writes them back to Settings.Default, and applies them to the translation core and
 * the global hotkeys. LoadSettings fills the controls; in working mode 0 it first tries presets
 * taken from cookies. OK and Apply call SaveSettings, which stores the values (passwords passed
 * through CryptData) and then ProcessSettings, which copies them into TranslationCore.CM_Settings,
 * re-registers the hotkeys and may call Reconnect. The working mode also decides, on load, which
 * groups and tabs are shown. A user close only hides the form, so the same instance is shown again
 * later.
 */
#pragma warning disable 0168
#pragma warning disable 0219

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using Extensions;

namespace Soldevio.PTA2 {
	public partial class SettingsForm : Form {
		#region Hotkey
		/// <summary>
		/// Pairs a Hotkey object with the chosen modifiers, key, double-press flag and action. The
		/// key-down handlers fill Modifiers and Code, SaveSettings persists them, and the Hotkey is
		/// only reconfigured when RegisterHotkey runs.
		/// </summary>
		public class HotkeyWrapper
		{
			/// <summary>
			/// Kept for the life of the wrapper and reused on each registration; RegisterHotkey
			/// unregisters it first if it is still registered.
			/// </summary>
			public Hotkey hk = new Hotkey();
			public Keys Modifiers;
			public Keys Code;
			public bool DoubleClick;
			public Action Callback;
		}

		/// <summary>
		/// Callback is not assigned in this class; while it is null, a press does nothing.
		/// ProcessSettings always registers HotkeyTC, but skips HotkeySC in working mode 2.
		/// </summary>
		public HotkeyWrapper HotkeyTC = new HotkeyWrapper();
		public HotkeyWrapper HotkeySC = new HotkeyWrapper();
		#endregion

		public SettingsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Static, so it is shared by every instance. It is cleared after the first ProcessSettings
		/// so that only that first call can skip Reconnect.
		/// </summary>
		static bool JustStarted = true;

		/// <summary>
		/// Hides without calling SaveSettings, so Settings.Default is untouched, but the controls
		/// keep whatever was typed.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Hide();
		}
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Saving (and applying, through ProcessSettings) happens before validation, so invalid
			// values are still stored; the form only stays open when CheckSettings fails.
			SaveSettings();
			if (CheckSettings())
				this.Hide();
		}

		/// <summary>
		/// Owner-draws each tab header: the selected tab gets a light fill, then the caption is
		/// drawn 6 px from the left edge, centred vertically.
		/// </summary>
		private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
		{
			TabControl tab = (TabControl)sender;



			Rectangle r = e.Bounds;

			RectangleF tabTextArea = new RectangleF(r.X, e.Bounds.Y + (2), e.Bounds.Width, e.Bounds.Height - 2);
			string tabName = tab.TabPages[e.Index].Text;
			SizeF sz = e.Graphics.MeasureString(tabName, tab.Font);
			int textLeft = e.Bounds.Left + (6);
			// Centring example: bounds height 20 and text height 14 give a top offset of (20 - 14)
			// / 2 = 3.
			int textTop = e.Bounds.Top + (int)((e.Bounds.Height - sz.Height) / 2);
			if (tabControl1.SelectedIndex == e.Index) {
				e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, e.Bounds);
			}
			e.Graphics.DrawString(tabName, tab.Font, Brushes.Black, textLeft, textTop);
		}

		/// <summary>
		/// Sets every caption through Localizer.GetString keys. It runs at the end of Load, so
		/// hiding or removing controls earlier does not affect it.
		/// </summary>
		public void DoLocalize()
		{
			Text = Localizer.GetString("Settings");
			buttonCancel.Text = Localizer.GetString("Cancel");
			buttonApply.Text = Localizer.GetString("Apply");
			tabConnection.Text = Localizer.GetString("Connection");
			labelConnectionAddress.Text = Localizer.GetString("PTS connection string:");
			groupBoxAuth.Text = Localizer.GetString("Authentication");
			UseAuth.Text = Localizer.GetString("Use authentication");
			labelAuthLogin.Text = Localizer.GetString("Login:");
			labelAuthPassword.Text = Localizer.GetString("Password:");
			groupBoxProxy.Text = Localizer.GetString("Proxy");
			UseProxy.Text = Localizer.GetString("Use proxy");
			labelProxyAddress.Text = Localizer.GetString("Address:");
			labelProxyLogin.Text = Localizer.GetString("Login:");
			labelProxyPassword.Text = Localizer.GetString("Password:");
			tabSystem.Text = Localizer.GetString("System");
			Autorun.Text = Localizer.GetString("Run at windows startup");
			groupBoxHotkeyTC.Text = Localizer.GetString("HotkeyTC");
			groupBoxHotkeySC.Text = Localizer.GetString("HotkeySC");
			labelPressKeysTC.Text = labelPressKeysSC.Text = Localizer.GetString("Set any keys:");
			HotkeyDoublePressTC.Text = HotkeyDoublePressSC.Text = Localizer.GetString("Double press");
			tabBehavior.Text = Localizer.GetString("Behavior");
			groupBoxTranslation.Text = Localizer.GetString("Translation");
			RemoveLinebreaksCheckbox.Text = Localizer.GetString("RemoveLinebreaks");
			TranslateUrlsCheckbox.Text = Localizer.GetString("TranslateUrls");
			TranslateBySelectionCheckbox.Text = Localizer.GetString("TranslateBySelection");
			AlwaysDetectLanguageCheckBox.Text = Localizer.GetString("AlwaysDetectLanguage");
			groupBoxSearch.Text = Localizer.GetString("Search engine");
		}

		/// <summary>
		/// Working mode 1 hides authentication; mode 2 also hides the URL option and the second
		/// hotkey group; mode 3 additionally hides the line-break option. Where authentication is
		/// hidden, the proxy group moves up to take its place.
		/// </summary>
		private void SettingsForm_Load(object sender, EventArgs e)
		{
			if (Soldevio.PTA2.Properties.Settings.Default.WorkingMode == 1) {
				groupBoxAuth.Visible = false;
				groupBoxProxy.Top = 5;
			}
			if (Soldevio.PTA2.Properties.Settings.Default.WorkingMode == 2) {
				TranslateUrlsCheckbox.Visible = false;

				groupBoxAuth.Visible = false;
				groupBoxProxy.Top = 5;
				groupBoxHotkeySC.Visible = false;

				if (Localizer.CurrentLanguagePrefix != "ru") {
					// Materialised with ToList before removing, so the TabPages collection is not
					// changed while it is being enumerated. In mode 2 the connection tab is
					// removed unless the language prefix is "ru".
					var toRemove = tabControl1.TabPages.OfType<TabPage>().Where(x => x == tabConnection).ToList();
					foreach (var item in toRemove) {
						tabControl1.TabPages.Remove(item);
					}
				}
			}
			if (Soldevio.PTA2.Properties.Settings.Default.WorkingMode == 3) {
				groupBoxAuth.Visible = false;
				groupBoxProxy.Top = 60;
				TranslateUrlsCheckbox.Visible = false;
				RemoveLinebreaksCheckbox.Visible = false;
				groupBoxHotkeySC.Visible = false;
			}

			this.CenterFormEx();

			// The handlers are called directly with null arguments so that the Enabled state of
			// the login, password and proxy fields matches the current check state, even if
			// CheckedChanged never fired.
			UseAuth_CheckedChanged(this, null);
			UseProxy_CheckedChanged(this, null);

			//localization
			DoLocalize();
		}

		/// <summary>
		/// The connection address comes from GlobalVars.SmartConnectionAddress, which SaveSettings
		/// sets, not straight from the textbox. The passwords are passed as the plain control text.
		/// </summary>
		public void ProcessSettings()
		{
			Program.mainform.TranslationCore.CM_Settings.ConnectionAddress = GlobalVars.SmartConnectionAddress;
			Program.mainform.TranslationCore.CM_Settings.UseAuth = UseAuth.Checked;
			Program.mainform.TranslationCore.CM_Settings.AuthLogin = AuthLogin.Text;
			Program.mainform.TranslationCore.CM_Settings.AuthPassword = AuthPassword.Text;
			Program.mainform.TranslationCore.CM_Settings.UseProxy = UseProxy.Checked;
			Program.mainform.TranslationCore.CM_Settings.ProxyAddress = ProxyAddress.Text;
			Program.mainform.TranslationCore.CM_Settings.ProxyLogin = ProxyLogin.Text;
			Program.mainform.TranslationCore.CM_Settings.ProxyPassword = ProxyPassword.Text;
			Program.mainform.TranslationCore.CM_UpdateProxy(false);
			Program.mainform.TranslationCore.RemoveLinebreaks = RemoveLinebreaksCheckbox.Checked;
			// A failed registration is logged and shown, but it does not stop the reconnect step
			// below.
			try {
				RegisterHotkey(HotkeyTC);

				if (Soldevio.PTA2.Properties.Settings.Default.WorkingMode != 2) {
					RegisterHotkey(HotkeySC);
				}
			} catch (Exception ex) {
				BinaryModule.LogInfo(ex);
				this.ShowError(Localizer.LocalizeString("Error"), ex.Message, null);
			}

			// Reconnect runs when the mode is neither 0 nor 3, or on any call after the first.
			// Example: mode 0 skips it on the first call and reconnects from the second on, while
			// mode 1 reconnects on the first call too.
			if (Reconnect != null) {
				//in smart modes skip the reconnect on first start
				if (!(Soldevio.PTA2.Properties.Settings.Default.WorkingMode == 0 || Soldevio.PTA2.Properties.Settings.Default.WorkingMode == 3) || JustStarted == false)
					Reconnect();
			}

			// Cleared after the check so the skip applies once per process.
			JustStarted = false;
		}

		/// <summary>
		/// Reads connection presets from a cookie named SoldevioAgentData. When several exist, the
		/// one with the latest expiry is used; its value base64-decodes to "key:value" pairs
		/// separated by ';'. If there are no cookies or the service check fails, it returns without
		/// changing anything.
		/// </summary>
		void SearchAgentPresets()
		{
			var cookies = CookieManager.CollectCookies(CookiesType.All).Where(x => x.Name == "SoldevioAgentData").OrderBy(x => x.Expires).ToList();
			if (cookies.Count == 0)
				return;
			var agentData = cookies.Last().Value;
			var url = agentData.DecodeBase64();
			string[] pars = url.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			// Each pair is split on ':' and only the first two parts are kept. A pair without ':'
			// or a repeated key makes this line throw.
			var dic = pars.Select(x => x.Split(new[] { ':' })).ToDictionary(x => x[0], x => x[1]);
			string val = "";
			// Presets count only when set by the server they name (its host or a parent domain).
			string domain = cookies.Last().Domain;
			Uri service;
			// The base64-decoded ServiceUrl must be an absolute URI whose host is the cookie
			// domain or a subdomain of it. With domain "example.com", "pts.example.com" passes but
			// "otherexample.com" fails, because the suffix check includes the dot.
			if (!dic.TryGetValue("ServiceUrl", out val) || !Uri.TryCreate(val.DecodeBase64(), UriKind.Absolute, out service)
				|| !(service.Host.Equals(domain, StringComparison.OrdinalIgnoreCase) || service.Host.EndsWith("." + domain, StringComparison.OrdinalIgnoreCase)))
				return;
			// Setting RawConnectionAddress here is what ends the retry loop in LoadSettings.
			GlobalVars.RawConnectionAddress = val.DecodeBase64();
			// UseAuth changes only when the key is present, so the login and password below are
			// read whenever UseAuth ends up true, whether that comes from the cookie or from
			// before.
			if (dic.TryGetValue("UseAuth", out val))
				Soldevio.PTA2.Properties.Settings.Default.UseAuth = val.Equals("true", StringComparison.InvariantCultureIgnoreCase);
			if (Soldevio.PTA2.Properties.Settings.Default.UseAuth) {
				if (dic.TryGetValue("AuthLogin", out val))
					Soldevio.PTA2.Properties.Settings.Default.AuthLogin = val.DecodeBase64();
				if (dic.TryGetValue("AuthPassword", out val))
					Soldevio.PTA2.Properties.Settings.Default.AuthPassword = val.AesDecrypt(null).CryptData();
			}

			Soldevio.PTA2.Properties.Settings.Default.Save();
		}

		public void LoadSettings()
		{
			//Set settings to view 
			if (Soldevio.PTA2.Properties.Settings.Default.WorkingMode == 0) {
				// In mode 0, presets are searched again until an address is found or the user
				// picks anything other than Retry in the warning box.
				while (string.IsNullOrWhiteSpace(GlobalVars.RawConnectionAddress)) {
					SearchAgentPresets();
					if (string.IsNullOrWhiteSpace(GlobalVars.RawConnectionAddress) && MessageBox.Show(Localizer.LocalizeString("PresetsNotFoundWarning"), Localizer.LocalizeString("ProgramInfo"), MessageBoxButtons.RetryCancel) != DialogResult.Retry)
						break;
				}
			}
			ConnectionAddress.Text = GlobalVars.RawConnectionAddress;

			UseAuth.Checked = Soldevio.PTA2.Properties.Settings.Default.UseAuth;
			AuthLogin.Text = Soldevio.PTA2.Properties.Settings.Default.AuthLogin;
			// Stored passwords go through DecryptData here, matching the CryptData calls in
			// SaveSettings.
			AuthPassword.Text = Soldevio.PTA2.Properties.Settings.Default.AuthPassword.DecryptData();

			UseProxy.Checked = Soldevio.PTA2.Properties.Settings.Default.UseProxy;
			ProxyAddress.Text = Soldevio.PTA2.Properties.Settings.Default.ProxyAddress;
			ProxyLogin.Text = Soldevio.PTA2.Properties.Settings.Default.ProxyLogin;
			ProxyPassword.Text = Soldevio.PTA2.Properties.Settings.Default.ProxyPassword.DecryptData();

			Autorun.Checked = Soldevio.PTA2.Properties.Settings.Default.Autorun;
			// The autorun setting is applied again on every load, not only when it changes.
			SupportTools.AddToAutorun(Autorun.Checked, false);

			var keysConverter = new KeysConverter();
			HotkeyTC.Modifiers = (Keys)keysConverter.ConvertFromString(Soldevio.PTA2.Properties.Settings.Default.HotkeyModifiersTC);
			HotkeyTC.Code = (Keys)keysConverter.ConvertFromString(Soldevio.PTA2.Properties.Settings.Default.HotkeyCodeTC);
			HotkeyTC.DoubleClick = Soldevio.PTA2.Properties.Settings.Default.HotkeyDoublePressTC;
			HotkeyTextboxTC.Text = GetKeysStr(HotkeyTC.Modifiers, HotkeyTC.Code);
			HotkeyDoublePressTC.Checked = Soldevio.PTA2.Properties.Settings.Default.HotkeyDoublePressTC;

			// HotkeySC is only loaded when either stored string is non-empty. Otherwise its fields
			// stay Keys.None, and RegisterHotkey skips it.
			if ((!string.IsNullOrEmpty(Soldevio.PTA2.Properties.Settings.Default.HotkeyModifiersSC)) || (!string.IsNullOrEmpty(Soldevio.PTA2.Properties.Settings.Default.HotkeyCodeSC))) {
				HotkeySC.Modifiers = (Keys)keysConverter.ConvertFromString(Soldevio.PTA2.Properties.Settings.Default.HotkeyModifiersSC);
				HotkeySC.Code = (Keys)keysConverter.ConvertFromString(Soldevio.PTA2.Properties.Settings.Default.HotkeyCodeSC);
				HotkeySC.DoubleClick = Soldevio.PTA2.Properties.Settings.Default.HotkeyDoublePressSC;
				HotkeyTextboxSC.Text = GetKeysStr(HotkeySC.Modifiers, HotkeySC.Code);
				HotkeyDoublePressSC.Checked = Soldevio.PTA2.Properties.Settings.Default.HotkeyDoublePressSC;
			}

			RemoveLinebreaksCheckbox.Checked = Soldevio.PTA2.Properties.Settings.Default.RemoveLinebreaks;
			TranslateUrlsCheckbox.Checked = Soldevio.PTA2.Properties.Settings.Default.TranslateUrls;
			TranslateBySelectionCheckbox.Checked = Soldevio.PTA2.Properties.Settings.Default.TranslateBySelection;
			AlwaysDetectLanguageCheckBox.Checked = Soldevio.PTA2.Properties.Settings.Default.AlwaysDetectSourceLanguage;
			textBoxSearchQuery.Text = Soldevio.PTA2.Properties.Settings.Default.SearchEngineQuery2;
		}

		/// <summary>
		/// The checks run in order and the first failure returns false. Pass ShowMessages false to
		/// validate silently. The connection string is only required in mode 0, and a proxy only
		/// needs an address.
		/// </summary>
		public bool CheckSettings(bool ShowMessages = true)
		{
			if (Soldevio.PTA2.Properties.Settings.Default.WorkingMode == 0 && string.IsNullOrWhiteSpace(ConnectionAddress.Text)) {
				if (ShowMessages)
					MessageBox.Show(this, Localizer.LocalizeString("Connection string cannot be empty"), Localizer.LocalizeString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			if (UseAuth.Checked) {
				if (string.IsNullOrWhiteSpace(AuthLogin.Text) || string.IsNullOrWhiteSpace(AuthPassword.Text)) {
					if (ShowMessages)
						MessageBox.Show(this, Localizer.LocalizeString("Set authentication data"), Localizer.LocalizeString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}

			if (UseProxy.Checked) {
				if (string.IsNullOrWhiteSpace(ProxyAddress.Text)) {
					if (ShowMessages)
						MessageBox.Show(this, Localizer.LocalizeString("Set proxy data"), Localizer.LocalizeString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}

			return true;
		}
		public void SaveSettings()
		{
			// The textbox value goes to SmartConnectionAddress, which ProcessSettings then hands
			// to CM_Settings.
			GlobalVars.SmartConnectionAddress = ConnectionAddress.Text;
			Soldevio.PTA2.Properties.Settings.Default.UseAuth = UseAuth.Checked;
			Soldevio.PTA2.Properties.Settings.Default.AuthLogin = AuthLogin.Text;
			Soldevio.PTA2.Properties.Settings.Default.AuthPassword = AuthPassword.Text.CryptData();
			Soldevio.PTA2.Properties.Settings.Default.UseProxy = UseProxy.Checked;
			Soldevio.PTA2.Properties.Settings.Default.ProxyAddress = ProxyAddress.Text;
			Soldevio.PTA2.Properties.Settings.Default.ProxyLogin = ProxyLogin.Text;
			Soldevio.PTA2.Properties.Settings.Default.ProxyPassword = ProxyPassword.Text.CryptData();

			Soldevio.PTA2.Properties.Settings.Default.Autorun = Autorun.Checked;
			SupportTools.AddToAutorun(Autorun.Checked, false);
			Soldevio.PTA2.Properties.Settings.Default.HotkeyModifiersTC = HotkeyTC.Modifiers.ToString();
			Soldevio.PTA2.Properties.Settings.Default.HotkeyCodeTC = HotkeyTC.Code.ToString();
			// The chained assignment updates both the wrapper, which the Pressed handler reads
			// live, and the stored setting.
			Soldevio.PTA2.Properties.Settings.Default.HotkeyDoublePressTC = HotkeyTC.DoubleClick = HotkeyDoublePressTC.Checked;

			// HotkeySC is saved even when its group is hidden; an unset key is stored as
			// Keys.None.ToString().
			Soldevio.PTA2.Properties.Settings.Default.HotkeyModifiersSC = HotkeySC.Modifiers.ToString();
			Soldevio.PTA2.Properties.Settings.Default.HotkeyCodeSC = HotkeySC.Code.ToString();
			Soldevio.PTA2.Properties.Settings.Default.HotkeyDoublePressSC = HotkeySC.DoubleClick = HotkeyDoublePressSC.Checked;

			Soldevio.PTA2.Properties.Settings.Default.RemoveLinebreaks = RemoveLinebreaksCheckbox.Checked;
			Soldevio.PTA2.Properties.Settings.Default.TranslateUrls = TranslateUrlsCheckbox.Checked;
			Soldevio.PTA2.Properties.Settings.Default.TranslateBySelection = TranslateBySelectionCheckbox.Checked;
			Soldevio.PTA2.Properties.Settings.Default.AlwaysDetectSourceLanguage = AlwaysDetectLanguageCheckBox.Checked;
			Soldevio.PTA2.Properties.Settings.Default.SearchEngineQuery2 = textBoxSearchQuery.Text;
			Soldevio.PTA2.Properties.Settings.Default.Save();

			// Runs after Save, so the hotkeys are re-registered and the core updated with the new
			// values on every save.
			ProcessSettings();
		}

		/// <summary>
		/// Saves and applies first; CheckSettings only shows the first problem, and the form stays
		/// open either way.
		/// </summary>
		private void buttonApply_Click(object sender, EventArgs e)
		{
			SaveSettings();
			CheckSettings();
		}


		/// <summary>
		/// A close by the user is cancelled and turned into Hide. Other close reasons go ahead,
		/// although Hide is still called.
		/// </summary>
		private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
				e.Cancel = true;
			Hide();
		}

		private void UseAuth_CheckedChanged(object sender, EventArgs e)
		{
			AuthLogin.Enabled = AuthPassword.Enabled = UseAuth.Checked;
		}

		private void UseProxy_CheckedChanged(object sender, EventArgs e)
		{
			ProxyAddress.Enabled = ProxyLogin.Enabled = ProxyPassword.Enabled = UseProxy.Checked;
		}

		private string GetKeysStr(string Modifiers, string KeyCode)
		{
			var keysConverter = new KeysConverter();
			var KeyModifiers = (Keys)keysConverter.ConvertFromString(Modifiers);
			var key = (Keys)keysConverter.ConvertFromString(KeyCode);
			return GetKeysStr(KeyModifiers, key);
		}

		/// <summary>
		/// Builds the display text. For example, Control with T gives "Control + T", Ctrl pressed
		/// alone gives "Control", and F5 with no modifiers gives "F5". A bare modifier key or None
		/// counts as having no key.
		/// </summary>
		private string GetKeysStr(Keys Modifiers, Keys KeyCode)
		{
			string KeyModifiersStr = Modifiers.ToString();
			string KeyStr = (KeyCode == Keys.ControlKey || KeyCode == Keys.Menu || KeyCode == Keys.ShiftKey || KeyCode == Keys.None) ? "" : KeyCode.ToString();
			string res = KeyModifiersStr.Equals("none", StringComparison.CurrentCultureIgnoreCase) ? KeyStr : (KeyStr == "" ? KeyModifiersStr : KeyModifiersStr + " + " + KeyStr);
			return res;
		}

		/// <summary>
		/// Each key-down overwrites the previous choice. Pressing only a modifier stores Code as
		/// None, so the hotkey is made of modifiers only.
		/// </summary>
		private void HotkeyTextboxTC_KeyDown(object sender, KeyEventArgs e)
		{
			HotkeyTextboxTC.Text = GetKeysStr(e.Modifiers, e.KeyCode);
			HotkeyTC.Modifiers = e.Modifiers;
			HotkeyTC.Code = (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Menu || e.KeyCode == Keys.ShiftKey) ? Keys.None : e.KeyCode;
		}

		private void HotkeyTextboxSC_KeyDown(object sender, KeyEventArgs e)
		{
			HotkeyTextboxSC.Text = GetKeysStr(e.Modifiers, e.KeyCode);
			HotkeySC.Modifiers = e.Modifiers;
			HotkeySC.Code = (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Menu || e.KeyCode == Keys.ShiftKey) ? Keys.None : e.KeyCode;
		}

		/// <summary>
		/// Returns early when nothing is set, which leaves any existing registration as it is.
		/// </summary>
		private void RegisterHotkey(HotkeyWrapper hotkey)
		{
			if (hotkey.Modifiers == Keys.None && hotkey.Code == Keys.None)
				return;

			if (hotkey.hk.Registered)
				hotkey.hk.Unregister();

			hotkey.hk.KeyCode = hotkey.Code;
			hotkey.hk.Control = hotkey.Modifiers.HasFlag(Keys.Control);
			hotkey.hk.Alt = hotkey.Modifiers.HasFlag(Keys.Alt);
			hotkey.hk.Shift = hotkey.Modifiers.HasFlag(Keys.Shift);

			// Captured once per registration and starts at registration time, so a single press
			// within 300 ms of registering already counts as a double press.
			DateTime lastdate = DateTime.Now;
			// Clears earlier handlers so that handlers do not pile up when RegisterHotkey runs
			// again on each save.
			hotkey.hk.ResetEvents();
			hotkey.hk.Pressed += delegate {
				if (hotkey.DoubleClick) {
					// lastdate is updated on every press, so presses at 0, 200 and 350 ms fire the
					// callback twice: at 200 (gap 200) and at 350 (gap 150).
					if ((DateTime.Now - lastdate) < TimeSpan.FromMilliseconds(300) && hotkey.Callback != null) {
						hotkey.Callback();
					}
					lastdate = DateTime.Now;
				} else {
					if (hotkey.Callback != null)
						hotkey.Callback();
				}
			};
			// The exception is caught in ProcessSettings, which logs it and shows its message.
			if (!hotkey.hk.Register(this)) {
				throw new Exception("RegisterHotKey failed");
			}
		}

		/// <summary>
		/// Enter in the connection box acts like OK; the arguments are not used by buttonOK_Click.
		/// </summary>
		private void ConnectionAddress_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r')
				buttonOK_Click(sender, null);
		}
		
	}
}
