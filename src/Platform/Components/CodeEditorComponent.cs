/*
 * Converts a CodeEditor element into a MonacoEditor view state that carries the element's text and
 * a fixed language.
 */
using Cyriren.Platform.ViewStates;
using Cyriren.Presentation.Elements;

#nullable enable

namespace Cyriren.Platform.Components;

internal class CodeEditorComponent : BaseElementComponent<CodeEditor>
{
	public CodeEditorComponent( CodeEditor codeEditor )
		: base( codeEditor )
	{
	}

	protected override IViewState BuildViewState()
	{
		return new MonacoEditorState
		{
			Id = Id,
			Value = Element.Value ?? string.Empty,
			Language = "csharp"
		};
	}
}
