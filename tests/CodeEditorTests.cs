/*
 * xUnit checks of the code editor module. They cover the builder it registers, the box that
 * builder makes around a caption and the editor component, the Monaco view state that component
 * reports, how those states compare, when CodeEditor raises change events, and what validation
 * returns.
 */
#nullable enable

using Microsoft.Extensions.DependencyInjection;
using Cyriren.Platform.ComponentBuilders;
using Cyriren.Platform.Components;
using Cyriren.Platform.ViewStates;
using Cyriren.Presentation.CodeEditor;
using Cyriren.Presentation.Elements;
using Cyriren.Presentation.Elements.Internal;
using Xunit;

public class CodeEditorTests
{
	private static ComponentBuilder<CodeEditor> LoadModule()
	{
		ServiceCollection services = new();
		new CodeEditorModule().ConfigureServices( services );
		return services.BuildServiceProvider().GetRequiredService<ComponentBuilder<CodeEditor>>();
	}

	/// <summary>
	/// Each state after the first differs from a default one in exactly one property. The third and
	/// fourth differ only by letter case in Value, so equality has to be case-sensitive.
	/// </summary>
	private static MonacoEditorState[] States() => new MonacoEditorState[] { new(), new() { Id = "a" },
		new() { Value = "a" }, new() { Value = "A" }, new() { Language = "a" }, new() { Uri = "a" },
		new() { Throttle = 1 }, new() { Debounce = 1 } };

	[Fact]
	public void ModuleRegistersTheBuilder() => Assert.IsType<CodeEditorComponentBuilder>( LoadModule() );

	[Fact]
	public void BuilderBoxesTheCaptionThenTheEditor()
	{
		BaseComponent box = LoadModule().Build( new CodeEditor( "A.cs" ) );
		Assert.IsType<BoxDecorator>( box );
		Assert.Collection( box.Content,
			caption => Assert.Equal( "A.cs", ( (DecoratorState)caption.GetViewState() ).Caption ),
			editor => Assert.IsType<CodeEditorComponent>( editor ) );
	}

	[Fact]
	public void ComponentGivesTheTextAsCSharp()
	{
		CodeEditorComponent component = new( new CodeEditor { Value = "a" } );
		MonacoEditorState state = (MonacoEditorState)component.GetViewState();
		Assert.Equal( (component.Id, "MonacoEditor", "a", "csharp"), (state.Id, state.Component, state.Value, state.Language) );
		// A default CodeEditor still gives an empty string, not null, as the state's Value.
		Assert.Equal( "", ( (MonacoEditorState)new CodeEditorComponent( new() ).GetViewState() ).Value );
	}

	[Fact]
	public void StatesAreEqualOnlyWhenEveryPropertyMatches()
	{
		// States() is called anew for each side, so Equals always compares separate instances and
		// can pass only through value equality.
		for( int i = 0; i < States().Length; i++ )
			for( int j = 0; j < States().Length; j++ )
				Assert.Equal( i == j, States()[i].Equals( States()[j] ) );
	}

	[Fact]
	public void PropertiesNotifyOncePerChange()
	{
		CodeEditor editor = new();
		string changed = "";
		editor.PropertyChanged += ( _, e ) => changed += e.PropertyName + " ";
		editor.Value = "a";
		// Assigning the same value a second time raises no event.
		editor.Value = "a";
		( (IInput)editor ).Text = "b";
		editor.Active = true;
		editor.CodeLanguage = (CodeLanguage)1;
		Assert.Equal( "Value Value Active CodeLanguage ", changed );
		Assert.Equal( "b", editor.GetValue() );
		editor.SetValue( "c" );
		Assert.Equal( "c", editor.Value );
		// A non-string argument leaves Value null. Neither SetValue call raises PropertyChanged,
		// as the unchanged list below shows.
		editor.SetValue( 1 );
		Assert.Null( editor.Value );
		Assert.Equal( "Value Value Active CodeLanguage ", changed );
		Assert.False( editor.IsValueEquals( "a", "A" ) );
		Assert.True( editor.IsValueEquals( "a", "a" ) );
	}

	[Fact]
	public void ValidationReportsTheFailingRules()
	{
		CodeEditor editor = new();
		editor.ValidationRules.Add( e => e.Value is null ? "empty" : null );
		editor.ValidationRules.Add( e => null );
		// Validate keeps only the non-null results, so the rule that always returns null adds
		// nothing.
		Assert.Equal( new[] { "empty" }, editor.GetValidationRules().Validate() );
		editor.Value = "a";
		Assert.Empty( editor.GetValidationRules().Validate() );
	}
}
