using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ConnectionManager;
using Soldevio.PTA2.Properties;

namespace Soldevio.PTA2
{
	/// <summary>
	/// Product name, version and, with the local core (mode 1), the licence's product and serial
	/// number. Closing only hides it.
	/// </summary>
	public class AboutForm : Form
	{
		private PictureBox pictureLogo = new PictureBox();
		private Label labelProduct = new Label();
		private Label labelVersion = new Label();
		private Label labelLicense = new Label();
		private Label labelSerial = new Label();
		private Button buttonOK = new Button();

		public AboutForm()
		{
			SuspendLayout();
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			TopMost = true;
			ClientSize = new Size(380, 150);
			Icon = Resources.SoldevioTranslationAgent;

			pictureLogo.Image = Resources.logo_big;
			pictureLogo.Location = new Point(12, 12);
			pictureLogo.Size = new Size(64, 64);

			labelProduct.Location = new Point(88, 12);
			labelProduct.Size = new Size(280, 20);
			labelProduct.Font = new Font(Font, FontStyle.Bold);
			labelVersion.Location = new Point(88, 36);
			labelVersion.Size = new Size(280, 20);
			labelLicense.Location = new Point(88, 60);
			labelLicense.Size = new Size(280, 20);
			labelSerial.Location = new Point(88, 84);
			labelSerial.Size = new Size(280, 20);

			buttonOK.Location = new Point(293, 114);
			buttonOK.Size = new Size(75, 24);
			buttonOK.Click += (s, e) => Hide();

			Controls.AddRange(new Control[] { pictureLogo, labelProduct, labelVersion, labelLicense, labelSerial, buttonOK });
			AcceptButton = buttonOK;
			ResumeLayout(false);
		}

		public void DoLocalize()
		{
			Text = Localizer.GetString("About...");
			buttonOK.Text = Localizer.GetString("OK");
			labelProduct.Text = Localizer.GetString("ProgramInfo");
			labelVersion.Text = string.Format(Localizer.GetString("Version"), Assembly.GetExecutingAssembly().GetName().Version);

			// Only the local core has a licence of its own.
			labelLicense.Visible = labelSerial.Visible = Settings.Default.WorkingMode == 1;
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (!Visible || Settings.Default.WorkingMode != 1)
				return;

			string product = Localizer.GetString("LicenseNone"), serial = "";
			try
			{
				product = LicManager.ProductName;
				serial = LicManager.SerialNumber;
			}
			catch (Exception ex)
			{
				BinaryModule.LogInfo(ex);
			}
			labelLicense.Text = string.Format(Localizer.GetString("License"), product);
			labelSerial.Text = string.Format(Localizer.GetString("SerialNumber"), serial);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
			base.OnFormClosing(e);
		}
	}
}
