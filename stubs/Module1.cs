// Stand-in for Module1, the program's helper that hides its own strings.
// It decodes nothing: SERT hands the text back as given.
namespace Obsalin;

internal static class Module1
{
	public static string SERT(string text, int key)
	{
		return text;
	}
}
