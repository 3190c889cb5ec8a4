using System;
using System.Diagnostics;
using System.IO;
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
	}
}
