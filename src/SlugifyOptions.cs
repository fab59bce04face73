namespace Substantive.WebUtilities;

///<summary>Configures slug generation for use in URLs.</summary>
public record SlugifyOptions
{
    ///<summary>The delimiter used to separate words in the slug.</summary>
    public char Delimiter { get; set; } = '-';

    ///<summary>The maximum character length of the resulting slug. Set to 0 for unlimited.</summary>
    public int MaxCharacters { get; set; } = 60;

    ///<summary>The maximum number of words in the slug. Set to 0 for unlimited.</summary>
    public int MaxWordCount { get; set; } = 7;

    ///<summary>Whether to split PascalCase/camelCase words at case boundaries.</summary>
    public bool Decamelize { get; set; } = true;

    ///<summary>Whether to make all characters lower case.</summary>
    public bool LowerCase { get; set; } = true;

    ///<summary>Whether to escape URI characters.</summary>
    public bool EscapeUriCharacter { get; set; } = false;

    ///<summary>Words to be removed from the slug.</summary>
    public IReadOnlyCollection<string> WordsToRemove { get; set; } = [];

    ///<summary>Preset for SEO-friendly slugs with medium length and dash delimiter.</summary>
    public static SlugifyOptions SeoFriendly => new()
    {
        Delimiter = '-',
        MaxCharacters = 60,
        MaxWordCount = 7,
        Decamelize = true,
        LowerCase = true,
        EscapeUriCharacter = false
    };

    ///<summary>Preset producing URI-safe slugs: medium length, URL-escaped output.</summary>
    public static SlugifyOptions UriSafe => new()
    {
        Delimiter = '-',
        MaxCharacters = 60,
        MaxWordCount = 7,
        Decamelize = true,
        LowerCase = true,
        EscapeUriCharacter = true
    };

    ///<summary>Preset preserving as much of the original string as possible (no word/character cap).</summary>
    public static SlugifyOptions HumanReadable => new()
    {
        Delimiter = '-',
        MaxCharacters = 0,
        MaxWordCount = 0,
        Decamelize = true,
        LowerCase = true,
        EscapeUriCharacter = false
    };

    ///<summary>Preset producing short slugs with few words.</summary>
    public static SlugifyOptions Compact => new()
    {
        Delimiter = '-',
        MaxCharacters = 30,
        MaxWordCount = 3,
        Decamelize = true,
        LowerCase = true,
        EscapeUriCharacter = false
    };
}
