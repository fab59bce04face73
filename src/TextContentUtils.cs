namespace Substantive.WebUtilities;

public static class TextContentUtils
{
    ///<summary>Shortens a text to a maximum number of characters, with an ellipsis character at the end if necessary.</summary>
    public static string Shorten(string text, int maxLength, string ellipsis = "…")
    {
        ArgumentNullException.ThrowIfNull(text);

        if (maxLength < 1)
        {
            throw new ArgumentException("Max length must be at least 1.", nameof(maxLength));
        }
        if (text.Length <= maxLength)
        {
            return text;
        }
        if (ellipsis.Length >= maxLength)
        {
            return ellipsis[..maxLength];
        }

        int end = maxLength - ellipsis.Length;
        string body = text[..end];

        int lastSpace = body.LastIndexOf(' ');
        if (lastSpace > 0)
        {
            string atWord = body[..lastSpace];
            return atWord.Trim() + ellipsis;
        }

        return body.Trim() + ellipsis;
    }
}
