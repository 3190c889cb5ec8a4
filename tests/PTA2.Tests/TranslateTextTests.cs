using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Soldevio.PTA2.Tests
{
	public class TranslateTextTests
	{
		[Fact]
		public void DroppedText_IsTranslatedIntoThePopup()
		{
			var form = Agent.Start();
			var view = Agent.Field<WebBrowserEx>(form, "MainView");
			Agent.Ui(() => Agent.Call(form, "TooltipForm_DragDrop", form, new DragEventArgs(new DataObject(DataFormats.StringFormat, "I read a new book today and we love it"), 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy)));
			Agent.WaitFor(() => view.Document.Body.InnerText.Contains("книга"), "translation");
			Assert.Equal("Я читать a новый книга сегодня и мы любить it", Agent.Ui(() => view.Document.Body.InnerText));
		}
	}
}
