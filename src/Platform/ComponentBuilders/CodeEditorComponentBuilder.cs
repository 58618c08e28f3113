/*
 * Builds a CodeEditor's on-screen component: a box decorator that holds a caption decorator and
 * then the editor component.
 */
using Cyriren.Platform.Components;
using Cyriren.Presentation.Elements;

#nullable enable

namespace Cyriren.Platform.ComponentBuilders;

internal class CodeEditorComponentBuilder : ComponentBuilder<CodeEditor>
{
	public CodeEditorComponentBuilder()
	{
	}

	protected override BaseComponent BuildComponent()
	{
		BoxDecorator boxDecorator = new( Element );
		// The caption comes before the editor inside the box, so it appears above the editor.
		boxDecorator.AddContent(
			new CaptionDecorator( Element ),
			new CodeEditorComponent( Element )
		);

		return boxDecorator;
	}
}
