/*
 * Prints the first argument shortened to the given length, then slugified.
 */
#:project src
using Substantive.WebUtilities;

Console.WriteLine(TextContentUtils.Shorten(args[0], int.Parse(args[1])));
Console.WriteLine(TextContentUtils.Slugify(args[0]));
