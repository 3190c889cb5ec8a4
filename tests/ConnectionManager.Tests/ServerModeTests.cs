using System;
using System.Linq;
using Xunit;

namespace ConnectionManager.Tests
{
    public class ServerModeTests
    {
        [Fact]
        public void Initialize_LoadsDirectionsAndTemplatesFromTheServer()
        {
            using (var c = new ServerConnection(WorkingMode.WebServicePTS10))
            {
                Assert.Null(c.Initialize());
                Assert.True(c.Core.IsInitialized);
                Assert.Equal("Detect language", c.Core.GetDirectionSrcAt(0));
                Assert.Contains("English", c.Core.GetDirectionSrcList());
                Assert.True(c.Core.IsSupportedOCR);
            }
        }

        [Fact]
        public void TranslateText_DetectsTheLanguageAndTranslates()
        {
            using (var c = new ServerConnection(WorkingMode.WebServicePTS10))
            {
                Assert.Null(c.Initialize());
                var r = c.TranslateText("I read a new book today and we love it");
                Assert.Null(r.Error);
                Assert.False(r.IsFromED);
                Assert.Equal("Я читать a новый книга сегодня и мы любить it", r.Value);
            }
        }
    }
}
