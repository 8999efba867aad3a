using System.Linq;
using Xunit;

public class ExampleTests {
    [Fact]
    public void ExampleOpensThePageRelaysItsEventsAndClosesIt() {
        int opened = 0, refused = 0;
        string[] lines = WebViewTests.OutputLines(() => {
            opened = Program.Main(new[] { "https://example.com/" });
            refused = Program.Main(new[] { "" });
        });

        Assert.Equal(0, opened);
        Assert.Contains("[Java] com.garnorex.webView.AndroidWebView.loadURL(https://example.com/)", lines);
        Assert.Contains("[Event] PageFinished", lines);
        Assert.Contains("[Event] ShouldOverrideUrlLoading https://example.com/#link", lines);
        Assert.Contains("[Java] com.garnorex.webView.AndroidWebView.destroy()", lines);
        Assert.Equal(1, refused);
        Assert.Equal("WebView not created: FAILURE_URL_NULL_OR_EMPTY", lines.Last());
    }
}
