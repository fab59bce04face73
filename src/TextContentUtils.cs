using System.Text.RegularExpressions;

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

        // The ellipsis counts towards maxLength.
        int end = maxLength - ellipsis.Length;
        string body = text[..end];

        int lastSpace = body.LastIndexOf(' ');
        if (lastSpace > 0)
        {
            return body[..lastSpace].Trim() + ellipsis;
        }

        return body.Trim() + ellipsis;
    }

    ///<summary>Generates a slug for use in URLs from a text, as configured by the options (default options if none).</summary>
    public static string Slugify(string text, SlugifyOptions? options = null)
    {
        ArgumentNullException.ThrowIfNull(text);
        options ??= new SlugifyOptions();

        if (options.Decamelize)
        {
            // Inserts a space between a lower and an upper case letter, and before the last
            // capital of a run followed by lower case, so "XMLParser" becomes "XML Parser".
            text = Regex.Replace(text, @"(?<=\p{Ll})(?=\p{Lu})|(?<=\p{Lu})(?=\p{Lu}\p{Ll})", " ");
        }
        IEnumerable<string> words = Regex.Matches(text, @"[\p{L}\d]+")
            .Select(match => match.Value)
            .Where(word => !options.WordsToRemove.Contains(word, StringComparer.OrdinalIgnoreCase));
        if (options.MaxWordCount > 0)
        {
            words = words.Take(options.MaxWordCount);
        }
        if (options.LowerCase)
        {
            words = words.Select(word => word.ToLowerInvariant());
        }
        if (options.EscapeUriCharacter)
        {
            words = words.Select(Uri.EscapeDataString);
        }

        string slug = string.Join(options.Delimiter, words);
        if (options.MaxCharacters < 1 || slug.Length <= options.MaxCharacters)
        {
            return slug;
        }

        // The search starts at index MaxCharacters itself, so a delimiter there keeps exactly
        // MaxCharacters characters: "hello-world" with 5 gives "hello".
        int lastDelimiter = slug.LastIndexOf(options.Delimiter, options.MaxCharacters);
        if (lastDelimiter > 0)
        {
            return slug[..lastDelimiter];
        }

        int end = options.MaxCharacters;
        if (options.EscapeUriCharacter)
        {
            // Cut only before a whole escaped character: not inside "%XX", nor before a UTF-8 continuation byte.
            int percent = slug.LastIndexOf('%', end - 1, Math.Min(end, 2));
            if (percent >= 0)
            {
                end = percent;
            }
            // Escapes starting with 8, 9, A or B are UTF-8 continuation bytes; step back three at
            // a time to the lead byte.
            while (end > 0 && slug[end] == '%' && "89AB".Contains(slug[end + 1]))
            {
                end -= 3;
            }
        }
        return slug[..end];
    }
}
