using Xunit;

namespace Substantive.WebUtilities.Tests;

public class TextContentUtilsTests
{
    [Fact]
    public void Shorten()
    {
        Assert.Equal("The quick brown…", TextContentUtils.Shorten("The quick brown fox jumps over the lazy dog", 20));
        Assert.Equal("Short text", TextContentUtils.Shorten("Short text", 10));
        Assert.Equal("..", TextContentUtils.Shorten("Short text", 2, "..."));
        Assert.Throws<ArgumentException>(() => TextContentUtils.Shorten("Short text", 0));
    }
}
