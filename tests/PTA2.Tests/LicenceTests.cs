using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Serialization;
using ConnectionManager;
using Soldevio.Data;
using Soldevio.PTA2.Properties;
using Xunit;

namespace Soldevio.PTA2.Tests
{
	public class LicenceTests
	{
		[Fact]
		public void LocalCoreAgent_EndsAtTheRefusedLicenceCheck()
		{
			// PTA2.exe in mode 1 (a copy whose config says so), started as a user starts it.
			string bin = Path.GetDirectoryName(new Uri(typeof(LicenceTests).Assembly.CodeBase).LocalPath);
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			foreach (string f in Directory.GetFiles(bin))
				if (f.EndsWith(".dll") || f.EndsWith(".exe") || f.EndsWith(".pdb"))
					File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
			File.WriteAllText(Path.Combine(dir, "PTA2.exe.config"), File.ReadAllText(Path.Combine(bin, "PTA2.exe.config"))
				.Replace("<setting name=\"WorkingMode\" serializeAs=\"String\">\r\n        <value>0</value>", "<setting name=\"WorkingMode\" serializeAs=\"String\"><value>1</value>")
				.Replace("<setting name=\"WorkingMode\" serializeAs=\"String\">\n        <value>0</value>", "<setting name=\"WorkingMode\" serializeAs=\"String\"><value>1</value>"));
			var psi = new ProcessStartInfo("mono", "--debug PTA2.exe") { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			psi.EnvironmentVariables["XDG_DATA_HOME"] = dir;
			psi.EnvironmentVariables["SOLDEVIO_SOLDEVIODATAROOT"] = dir;
			using (var p = Process.Start(psi))
			{
				var output = p.StandardError.ReadToEndAsync();
				bool ended = p.WaitForExit(60000);
				if (!ended) p.Kill();
				Assert.True(ended, "the agent kept running without a licence");
				string text = output.Result + p.StandardOutput.ReadToEnd();
				Assert.True(text.Contains("TooltipForm.CheckLicense"), text);
			}
		}

		static DataManager Licence(int productId, string serial, params string[] features)
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			using (var s = File.Create(Path.Combine(dir, "Product.xml")))
				new XmlSerializer(typeof(List<ProductInfo>)).Serialize(s, new List<ProductInfo> { new ProductInfo { ProductName = "Agent", ProdID = productId, SerialNumber = serial } });
			var features_ = new List<LicenseFeature>();
			for (int i = 0; i < features.Length; i += 2)
				features_.Add(new LicenseFeature { Key = features[i], Value = features[i + 1] });
			using (var s = File.Create(Path.Combine(dir, "LicenseFeatures.xml")))
				new XmlSerializer(typeof(List<LicenseFeature>)).Serialize(s, features_);
			return new DataManager("System", dir, false);
		}

		[Fact]
		public void DuplicateSerialExchange_RepliesWithTheSerialAndIgnoresOtherInstallations()
		{
			var form = Agent.Start();
			var old = LicManager.SystemDM;
			LicManager.SystemDM = Licence(7, "SER-1");
			Environment.SetEnvironmentVariable("SOLDEVIO_BROADCASTPORT", Agent.FreePort().ToString());
			Settings.Default["WorkingMode"] = 1;
			try
			{
				using (var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
				{
					peer.Client.ReceiveTimeout = 10000;
					Agent.Ui(() => Agent.Call(form, "StartBroadcastCounter"));
					var agent = new IPEndPoint(IPAddress.Loopback, BroadcastCounter.Port);
					Func<string, string> send = m =>
					{
						byte[] b = Encoding.UTF8.GetBytes("soldevio_desktop\n" + m);
						peer.Send(b, b.Length, agent);
						return null;
					};
					// Asked for its data, the agent answers the asking machine with product and serial.
					send("PEER\treport_to");
					var from = new IPEndPoint(IPAddress.Any, 0);
					Assert.Equal("soldevio_desktop\n" + Environment.MachineName + "\treport_data\t7\tSER-1", Encoding.UTF8.GetString(peer.Receive(ref from)));
				}
				// Other products, other serials, its own echo and short messages keep the agent running.
				Func<string, bool> receive = m => (bool)Agent.Ui(() => Agent.Call(form, "broadcastCounter_MessageReceive", m));
				Assert.True(receive("PEER\treport_data\t8\tSER-1"));
				Assert.True(receive("PEER\treport_data\t7\tSER-2"));
				Assert.True(receive(Environment.MachineName + "\treport_data\t7\tSER-1"));
				Assert.True(receive("PEER\treport_data"));
				Assert.True(receive("PEER"));
				// No serial of its own: never a duplicate.
				LicManager.SystemDM = Licence(7, "");
				Assert.True(receive("PEER\treport_data\t7\t"));
			}
			finally
			{
				Settings.Default["WorkingMode"] = 0;
				var counter = Agent.Field<BroadcastCounter>(form, "broadcastCounter");
				if (counter != null) counter.Dispose();
				LicManager.SystemDM = old;
			}
		}

		[Fact]
		public void LicenceWithoutDocuments_HidesDocumentTranslationAndIgnoresDroppedFiles()
		{
			var form = Agent.Start();
			var old = LicManager.SystemDM;
			LicManager.SystemDM = Licence(7, "SER-1", "documents", "false");
			Settings.Default["WorkingMode"] = 1;
			try
			{
				Agent.Ui(() => Agent.Call(form, "CheckLicenseRestrictions"));
				Assert.False(Agent.Ui(() => Agent.Field<System.Windows.Forms.ToolStripMenuItem>(form, "translateDocumentToolStripMenuItem").Available));
				var original = Agent.Field<object>(form, "OriginalObject");
				var files = original.GetType().GetProperty("FilesValue2");
				Agent.Ui(() => files.SetValue(original, null, null));
				string file = Path.GetTempFileName();
				Agent.Ui(() => Agent.Call(form, "TooltipForm_DragDrop", form, new System.Windows.Forms.DragEventArgs(new System.Windows.Forms.DataObject(System.Windows.Forms.DataFormats.FileDrop, new[] { file }), 0, 10, 10, System.Windows.Forms.DragDropEffects.Copy, System.Windows.Forms.DragDropEffects.Copy)));
				Assert.Null(Agent.Ui(() => files.GetValue(original, null)));
			}
			finally
			{
				Settings.Default["WorkingMode"] = 0;
				LicManager.SystemDM = old;
				Agent.Ui(() => Agent.Field<System.Windows.Forms.ToolStripMenuItem>(form, "translateDocumentToolStripMenuItem").Visible = true);
			}
		}
	}
}
