using System;
using System.IO;
using Xunit;

public class ExampleTests {
    [Fact]
    public void ExampleOpensThePageRelaysItsEventsAndClosesIt() {
        TextWriter original = Console.Out;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        int opened, refused;
        try {
            opened = Program.Main(new[] { "https://example.com/" });
            refused = Program.Main(new[] { "" });
        } finally {
            Console.SetOut(original);
        }
        string output = writer.ToString();

        Assert.Equal(0, opened);
        Assert.Contains("AndroidWebView.loadURL(https://example.com/)", output);
        Assert.Contains("[Event] PageFinished", output);
        Assert.Contains("[Event] ShouldOverrideUrlLoading https://example.com/#link", output);
        Assert.Contains("AndroidWebView.destroy()", output);
        Assert.Equal(1, refused);
        Assert.EndsWith("WebView not created: FAILURE_URL_NULL_OR_EMPTY" + Environment.NewLine, output);
    }
}
