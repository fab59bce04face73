/*
 * Pins down by example how Shorten applies its length limit and end marker, and how Slugify
 * behaves by default and with each option set on the settings object it accepts.
 */
using Xunit;

namespace Substantive.WebUtilities.Tests;

public class TextContentUtilsTests
{
    [Fact]
    public void Shorten()
    {
        // The ellipsis counts toward the 20-character limit, and here the cut lands after a whole
        // word.
        Assert.Equal("The quick brown…", TextContentUtils.Shorten("The quick brown fox jumps over the lazy dog", 20));
        Assert.Equal("Short text", TextContentUtils.Shorten("Short text", 10));
        // A marker longer than the limit is itself cut to fit.
        Assert.Equal("..", TextContentUtils.Shorten("Short text", 2, "..."));
        // A zero limit is rejected.
        Assert.Throws<ArgumentException>(() => TextContentUtils.Shorten("Short text", 0));
    }

    [Fact]
    public void Slugify()
    {
        Assert.Equal("hello-world", TextContentUtils.Slugify("Hello, World!"));
        Assert.Throws<ArgumentNullException>(() => TextContentUtils.Slugify(null!));
    }

    [Fact]
    public void SlugifySplitsAndRemovesWords()
    {
        // Splitting camel case also separates an acronym from the next word, and '#' is dropped.
        Assert.Equal("get-html-parser-in-c", TextContentUtils.Slugify("getHTMLParser in C#"));
        Assert.Equal("gethtmlparser-in-c", TextContentUtils.Slugify("getHTMLParser in C#", new() { Decamelize = false }));
        Assert.Equal("art-war", TextContentUtils.Slugify("The Art of War", new() { WordsToRemove = ["the", "of"] }));
    }

    [Fact]
    public void SlugifyCapsWordsAndCharacters()
    {
        const string eightWords = "one two three four five six seven eight";
        // By default only the first seven words are kept.
        Assert.Equal("one-two-three-four-five-six-seven", TextContentUtils.Slugify(eightWords));
        // Zero turns the word cap off.
        Assert.Equal("one-two-three-four-five-six-seven-eight", TextContentUtils.Slugify(eightWords, new() { MaxWordCount = 0 }));
        // The result is exactly 26 characters: 13, a hyphen, then 12.
        Assert.Equal("understanding-asynchronous", TextContentUtils.Slugify("Understanding asynchronous programming", new() { MaxCharacters = 26 }));
        // A single word longer than the limit is cut mid-word.
        Assert.Equal("extra", TextContentUtils.Slugify("Extraordinary claims", new() { MaxCharacters = 5 }));
    }

    [Fact]
    public void SlugifyEscapesAndKeepsDelimiterAndCase()
    {
        Assert.Equal("caf%C3%A9-ol%C3%A9", TextContentUtils.Slugify("Café Olé", new() { EscapeUriCharacter = true }));
        // Each escaped letter takes six characters, so two would need 12 and exceed 11; an escape
        // is never cut partway.
        Assert.Equal("%D0%BC", TextContentUtils.Slugify("мир", new() { EscapeUriCharacter = true, MaxCharacters = 11 }));
        Assert.Equal("café-olé", TextContentUtils.Slugify("Café Olé"));
        Assert.Equal("Hello_World", TextContentUtils.Slugify("Hello World", new() { Delimiter = '_', LowerCase = false }));
    }
}
