using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Soldevio.PTA2.Tests
{
	public class FileDropTests
	{
		static string Folder()
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			return dir;
		}

		[Fact]
		public void DroppedFiles_AreTranslated()
		{
			var form = Agent.Start();
			Agent.Ui(() => form.TranslationCore._ActiveDirectionSrc = form.TranslationCore.GetDirectionSrcList().IndexOf("English"));
			string doc = Path.Combine(Folder(), "note.txt");
			File.WriteAllText(doc, "the new book");
			var data = new DataObject(DataFormats.FileDrop, new[] { doc, doc + ".missing" });
			Agent.Drop(form, data);
			Agent.WaitFor(() => File.Exists(Path.ChangeExtension(doc, null) + "_translation.txt"), "translated document", 90);
			Assert.Equal("the новый книга", File.ReadAllText(Path.ChangeExtension(doc, null) + "_translation.txt").Trim());
			Agent.WaitForDocuments(form);
		}

		[Fact]
		public void DroppedMailAttachments_AreWrittenToATemporaryFolderAndTranslated()
		{
			var form = Agent.Start();
			Agent.Ui(() => form.TranslationCore._ActiveDirectionSrc = form.TranslationCore.GetDirectionSrcList().IndexOf("English"));
			// FILEGROUPDESCRIPTORW: a count, then 592-byte records with the name at byte 72.
			var names = new[] { "mail.txt", "sub/extra.txt" };
			var block = new byte[4 + 592 * names.Length];
			BitConverter.GetBytes(names.Length).CopyTo(block, 0);
			for (int i = 0; i < names.Length; i++)
				Encoding.Unicode.GetBytes(names[i]).CopyTo(block, 4 + i * 592 + 72);
			var data = new DataObject();
			data.SetData("FileGroupDescriptor", new MemoryStream(new byte[4]));
			data.SetData("FileGroupDescriptorW", new MemoryStream(block));
			data.SetData("FileContents", new[] { new MemoryStream(Encoding.UTF8.GetBytes("we love the book")), new MemoryStream(Encoding.UTF8.GetBytes("x")) });

			int boxes = Agent.Ui(() => Agent.Field<Panel>(form.tqform, "panelTQ").Controls.Count);
			Agent.Drop(form, data);
			Agent.WaitFor(() => Agent.Field<Panel>(form.tqform, "panelTQ").Controls.Count == boxes + 2, "queued attachments", 90);
			// Only each attachment's file name is kept.
			Assert.Equal(new[] { "extra.txt", "mail.txt" }, Agent.Ui(() => Agent.Field<Panel>(form.tqform, "panelTQ").Controls.OfType<TqGroupBox>().Skip(boxes).Select(x => x.Text).OrderBy(x => x).ToArray()));
			Agent.WaitForDocuments(form);
		}
	}
}
