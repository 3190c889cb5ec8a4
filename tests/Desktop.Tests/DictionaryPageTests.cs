using System;
using Soldevio.Desktop;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// The dictionary page's HTML as PageED wraps an entry. EdInfo's constructor and the rest of
    /// the jobs of LicManager, MyDataEx and TranslationQueue reach GlobalApp, whose static field
    /// Window (WindowApp : System.Windows.Window) Mono cannot load without PresentationFramework.
    /// </summary>
    public class DictionaryPageTests
    {
        [Fact]
        public void EntryPage_StylesThenPopupThenJQueryThenBody()
        {
            var html = EdInfo.WrapHtmlBody("<div class=\"ed-info-cf\">word</div>", true);

            int main = html.IndexOf(".ed-speaker", StringComparison.Ordinal);
            int popup = html.IndexOf(".popUp", StringComparison.Ordinal);
            int jquery = html.IndexOf("jQuery v1.11.3", StringComparison.Ordinal);
            int body = html.IndexOf("<body", StringComparison.Ordinal);
            Assert.True(0 < main && main < popup && popup < jquery && jquery < body);
            Assert.EndsWith("<div class=\"ed-info-cf\">word</div></body></html>", html);

            // Without the popup neither its style nor jQuery is loaded.
            var plain = EdInfo.WrapHtmlBody("x");
            Assert.DoesNotContain(".popUp", plain);
            Assert.DoesNotContain("jQuery", plain);
        }
    }
}
