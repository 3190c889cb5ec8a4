using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Soldevio.PTA2.Tests
{
	public class DropFilesTests
	{
		static void Drop(TooltipForm form, IDataObject data)
		{
			Agent.Ui(() =>
			{
				form.TranslationCore._ActiveDirectionSrc = form.TranslationCore.GetDirectionSrcList().IndexOf("English");
				Agent.Call(form, "TooltipForm_DragDrop", form, new DragEventArgs(data, 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy));
			});
		}

		static string[] ServerDocuments()
		{
			var docs = (IDictionary)typeof(PtsServer.ServerEngine).GetField("_documents", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Agent.Server.Engine);
			lock (docs) return docs.Values.Cast<PtsServer.Document>().Select(d => d.Name + ": " + Encoding.UTF8.GetString(d.Source)).ToArray();
		}

		[Fact]
		public void DroppedFiles_AreUploadedForTranslation()
		{
			var form = Agent.Start();
			string doc = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
			File.WriteAllText(doc, "I love the book");
			Drop(form, new DataObject(DataFormats.FileDrop, new[] { doc }));
			Agent.WaitFor(() => ServerDocuments().Contains(Path.GetFileName(doc) + ": I love the book"), "uploaded document", 60);
		}

		[Fact]
		public void DroppedMailAttachment_IsUploadedFromATemporaryFolder()
		{
			var form = Agent.Start();
			// FileGroupDescriptorW: a count, then 592-byte records with the name at byte 72.
			var descriptor = new byte[4 + 592];
			BitConverter.GetBytes(1).CopyTo(descriptor, 0);
			Encoding.Unicode.GetBytes(@"..\attachment.txt").CopyTo(descriptor, 4 + 72);
			var data = new DataObject();
			data.SetData("FileGroupDescriptor", new MemoryStream(new byte[4]));
			data.SetData("FileGroupDescriptorW", new MemoryStream(descriptor));
			data.SetData("FileContents", new MemoryStream(Encoding.UTF8.GetBytes("we read a letter")));
			Drop(form, data);
			Agent.WaitFor(() => ServerDocuments().Contains("attachment.txt: we read a letter"), "uploaded attachment", 60);
		}
	}
}
