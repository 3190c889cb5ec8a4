using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Extensions;
using Soldevio.PTA2.Properties;
using Xunit;

namespace Soldevio.PTA2.Tests
{
	public class SettingsTests
	{
		static T C<T>(SettingsForm f, string name) { return Agent.Field<T>(f, name); }

		[Fact]
		public void AppliedProxySettings_AreSavedEncryptedAndReachTheConnector()
		{
			var form = Agent.Start();
			var s = Agent.Field<SettingsForm>(form, "settingsform");
			var reconnect = s.Reconnect;
			int reconnects = 0;
			// Counted here: a reconnect racing the next one breaks the connector's channel.
			s.Reconnect = () => reconnects++;
			try
			{
				Agent.Ui(() =>
				{
					C<CheckBox>(s, "UseProxy").Checked = true;
					C<TextBox>(s, "ProxyAddress").Text = "http://127.0.0.1:3128";
					C<TextBox>(s, "ProxyLogin").Text = "proxyuser";
					C<TextBox>(s, "ProxyPassword").Text = "p@ss word";
					Agent.Call(s, "buttonApply_Click", s, EventArgs.Empty);
				});
				Assert.True(Settings.Default.UseProxy);
				Assert.NotEqual("p@ss word", Settings.Default.ProxyPassword);
				Assert.Equal("p@ss word", Settings.Default.ProxyPassword.DecryptData());
				Assert.True(form.TranslationCore.CM_Settings.UseProxy);
				Assert.Equal("p@ss word", form.TranslationCore.CM_Settings.ProxyPassword);
				Assert.Equal(Agent.Server.SoapAddress, form.TranslationCore.CM_Settings.ConnectionAddress);
				Assert.Equal(1, reconnects);
				// A reload shows the decrypted password again.
				Agent.Ui(() => s.LoadSettings());
				Assert.Equal("p@ss word", Agent.Ui(() => C<TextBox>(s, "ProxyPassword").Text));
			}
			finally
			{
				Agent.Ui(() =>
				{
					C<CheckBox>(s, "UseProxy").Checked = false;
					s.SaveSettings();
				});
				s.Reconnect = reconnect;
			}
		}

		[Fact]
		public void CheckSettings_RefusesMissingAddressAuthOrProxyData()
		{
			var form = Agent.Start();
			var s = Agent.Field<SettingsForm>(form, "settingsform");
			Agent.Ui(() =>
			{
				Assert.True(s.CheckSettings(false));
				var address = C<TextBox>(s, "ConnectionAddress");
				address.Text = " ";
				Assert.False(s.CheckSettings(false));
				address.Text = Agent.Server.SoapAddress;

				C<CheckBox>(s, "UseAuth").Checked = true;
				C<TextBox>(s, "AuthLogin").Text = "user";
				C<TextBox>(s, "AuthPassword").Text = "";
				Assert.False(s.CheckSettings(false));
				C<TextBox>(s, "AuthPassword").Text = "secret";
				Assert.True(s.CheckSettings(false));
				C<CheckBox>(s, "UseAuth").Checked = false;

				C<CheckBox>(s, "UseProxy").Checked = true;
				C<TextBox>(s, "ProxyAddress").Text = " ";
				Assert.False(s.CheckSettings(false));
				C<CheckBox>(s, "UseProxy").Checked = false;
			});

			// OK with a wrong value shows the code's message and keeps the dialog.
			var reconnect = s.Reconnect;
			s.Reconnect = () => { };
			Agent.Ui(() => { s.Show(); C<CheckBox>(s, "UseProxy").Checked = true; C<TextBox>(s, "ProxyAddress").Text = ""; });
			var shownBefore = Agent.Ui(() => Application.OpenForms.Cast<Form>().ToArray());
			Agent.Field<Control>(form, "MainView").BeginInvoke(new Action(() => Agent.Call(s, "buttonOK_Click", s, EventArgs.Empty)));
			Agent.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => !shownBefore.Contains(f) && f.GetType().Name == "MessageBoxForm" && f.Text == "Error") , "proxy message", 20);
			Agent.Ui(() => Application.OpenForms.Cast<Form>().First(f => !shownBefore.Contains(f) && f.GetType().Name == "MessageBoxForm" && f.Text == "Error").Close());
			Assert.True(Agent.Ui(() => s.Visible));
			Agent.Ui(() => { C<CheckBox>(s, "UseProxy").Checked = false; s.SaveSettings(); s.Hide(); });
			s.Reconnect = reconnect;
		}

		[Fact]
		public void Passwords_RoundTripThroughCryptData()
		{
			string crypted = "пароль 1".CryptData();
			Assert.NotEqual("пароль 1", crypted);
			Assert.Equal("пароль 1", crypted.DecryptData());
			Assert.Equal("", "not crypted".DecryptData());
			Assert.Equal("", "".CryptData());
		}

		[Fact]
		public void BlankAddress_IsTakenFromTheAgentPresetsCookie()
		{
			var form = Agent.Start();
			var s = Agent.Field<SettingsForm>(form, "settingsform");
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			Func<string, string> b64 = x => Convert.ToBase64String(Encoding.UTF8.GetBytes(x));
			string data = b64("ServiceUrl:" + b64(Agent.Server.SoapAddress) + ";UseAuth:false");
			File.WriteAllText(Path.Combine(folder, "cookies.txt"), "# Netscape HTTP Cookie File\n.127.0.0.1\tTRUE\t/\tFALSE\t4102444800\tSoldevioAgentData\t" + data + "\n");
			Jobs.SetAppSetting("CookiesFolder", folder);
			try
			{
				GlobalVars.RawConnectionAddress = "";
				Agent.Ui(() => s.LoadSettings());
				Assert.Equal(Agent.Server.SoapAddress, Settings.Default.ConnectionAddress);
				Assert.Equal(Agent.Server.SoapAddress, Agent.Ui(() => Agent.Field<TextBox>(s, "ConnectionAddress").Text));
			}
			finally
			{
				Jobs.SetAppSetting("CookiesFolder", "");
				GlobalVars.RawConnectionAddress = Agent.Server.SoapAddress;
			}
		}
	}
}
