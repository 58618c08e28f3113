/*
 * Languages a code editor can be set to, with C# as the one member.
 */
#nullable enable

namespace Cyriren.Presentation.Elements;

public enum CodeLanguage
{
	CSharp
}
