/*
 * Tests the agent's settings form, reaching its private controls by field name through
 * Agent.Field. One test checks that CheckSettings rejects a blank address, a login without a
 * password and a proxy without an address. One checks that SaveSettings stores the password
 * encrypted, passes the plain values to the connector and reconnects. The last checks that a blank
 * address is filled from a presets cookie only when its domain matches the server. Each test puts
 * the shared settings back, since every test runs against the same agent.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Extensions;
using Soldevio.PTA2.Properties;
using Xunit;

namespace Soldevio.PTA2.Tests
{
	public class SettingsTests
	{
		/// <summary>
		/// Reads a private control of the settings form by its field name.
		/// </summary>
		static T Control<T>(SettingsForm s, string name)
		{
			return Agent.Field<T>(s, name);
		}

		[Fact]
		public void CheckSettings_RefusesMissingValues()
		{
			var form = Agent.Start();
			var s = Agent.Field<SettingsForm>(form, "settingsform");
			Agent.Ui(() =>
			{
				// Fills the controls from the saved settings, so the first check starts from a
				// valid state; the finally block reloads them to discard the edits.
				s.LoadSettings();
				var address = Control<TextBox>(s, "ConnectionAddress");
				var useAuth = Control<CheckBox>(s, "UseAuth");
				var useProxy = Control<CheckBox>(s, "UseProxy");
				try
				{
					Assert.True(s.CheckSettings(false));
					// A whitespace-only address counts as missing.
					address.Text = " ";
					Assert.False(s.CheckSettings(false));
					address.Text = Agent.SoapAddress;
					useAuth.Checked = true;
					Control<TextBox>(s, "AuthLogin").Text = "user";
					Control<TextBox>(s, "AuthPassword").Text = "";
					Assert.False(s.CheckSettings(false));
					useAuth.Checked = false;
					useProxy.Checked = true;
					Control<TextBox>(s, "ProxyAddress").Text = "";
					Assert.False(s.CheckSettings(false));
				}
				finally
				{
					s.LoadSettings();
				}
			});
		}

		[Fact]
		public void SavedSettings_KeepThePasswordEncryptedAndReachTheConnector()
		{
			var form = Agent.Start();
			var s = Agent.Field<SettingsForm>(form, "settingsform");
			// SaveSettings reconnects, and Reconnecting waits for the new initialization, so the
			// connector already holds the new values when the assertions run.
			Agent.Reconnecting(() =>
			{
				s.LoadSettings();
				Control<TextBox>(s, "AuthLogin").Text = "user";
				Control<TextBox>(s, "AuthPassword").Text = "secret";
				Control<CheckBox>(s, "RemoveLinebreaksCheckbox").Checked = true;
				s.SaveSettings();
			});
			// The stored password differs from the plain text, DecryptData recovers it, and the
			// connector receives it decrypted.
			Assert.NotEqual("secret", Settings.Default.AuthPassword);
			Assert.Equal("secret", Settings.Default.AuthPassword.DecryptData());
			Assert.Equal("secret", form.TranslationCore.CM_Settings.AuthPassword);
			Assert.Equal(Agent.SoapAddress, form.TranslationCore.CM_Settings.ConnectionAddress);
			Assert.True(form.TranslationCore.RemoveLinebreaks);

			// Clearing the box and then reloading brings the decrypted password back from the
			// settings.
			Agent.Ui(() => { Control<TextBox>(s, "AuthPassword").Text = ""; s.LoadSettings(); });
			Assert.Equal("secret", Agent.Ui(() => Control<TextBox>(s, "AuthPassword").Text));

			// Turns line-break removal off again so later tests see the earlier behaviour.
			Agent.Reconnecting(() => { Control<CheckBox>(s, "RemoveLinebreaksCheckbox").Checked = false; s.SaveSettings(); });
		}

		[Fact]
		public void BlankAddress_IsTakenFromTheServersAgentPresets()
		{
			var form = Agent.Start();
			var s = Agent.Field<SettingsForm>(form, "settingsform");
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			// The cookie value is Base64 of "ServiceUrl:" followed by the Base64 address, then
			// ";UseAuth:false".
			string presets = Convert.ToBase64String(Encoding.UTF8.GetBytes(
				"ServiceUrl:" + Convert.ToBase64String(Encoding.UTF8.GetBytes(Agent.SoapAddress)) + ";UseAuth:false"));
			// Presets set by another site than the server they name are not taken.
			File.WriteAllText(Path.Combine(dir, "cookies.txt"), "example.org\tFALSE\t/\tFALSE\t0\tSoldevioAgentData\t" + presets + "\n");
			// Points the agent at the folder that holds the cookies.txt file.
			Environment.SetEnvironmentVariable("SOLDEVIO_COOKIESFOLDER", dir);
			try
			{
				// A blank address is what makes the agent look for presets.
				Settings.Default.ConnectionAddress = "";
				Agent.Ui(() => Agent.Call(s, "SearchAgentPresets"));
				Assert.Equal("", Settings.Default.ConnectionAddress);
				File.WriteAllText(Path.Combine(dir, "cookies.txt"), "127.0.0.1\tFALSE\t/\tFALSE\t0\tSoldevioAgentData\t" + presets + "\n");
				Agent.Ui(() => s.LoadSettings());
				Assert.Equal(Agent.SoapAddress, Agent.Ui(() => Control<TextBox>(s, "ConnectionAddress").Text));
				Assert.Equal(Agent.SoapAddress, Settings.Default.ConnectionAddress);
			}
			finally
			{
				Environment.SetEnvironmentVariable("SOLDEVIO_COOKIESFOLDER", null);
				Settings.Default.ConnectionAddress = Agent.SoapAddress;
			}
		}
	}
}
