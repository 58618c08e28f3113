/*
 * Reads the file named by the first argument into a CodeEditor captioned with its file name, with
 * one rule that flags empty text. It then prints the component tree made by the registered
 * builder, one JSON view state per line and tab-indented by depth, and finally prints each failing
 * validation message.
 */
#:project ../src
#:property PublishAot=false
#nullable enable

using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Cyriren.Platform.ComponentBuilders;
using Cyriren.Platform.Components;
using Cyriren.Presentation.CodeEditor;
using Cyriren.Presentation.Elements;

ServiceCollection services = new();
new CodeEditorModule().ConfigureServices( services );
CodeEditor editor = new( Path.GetFileName( args[0] ) ) { Value = File.ReadAllText( args[0] ) };
editor.ValidationRules.Add( e => string.IsNullOrEmpty( e.Value ) ? "The code is empty." : null );

Print( services.BuildServiceProvider().GetRequiredService<ComponentBuilder<CodeEditor>>().Build( editor ), "" );
foreach( string message in editor.GetValidationRules().Validate() )
	Console.WriteLine( message );

static void Print( BaseComponent component, string indent )
{
	// Serializing as object makes System.Text.Json write the properties of the runtime state type,
	// because IViewState itself declares none.
	Console.WriteLine( indent + JsonSerializer.Serialize<object>( component.GetViewState() ) );
	foreach( BaseComponent child in component.Content )
		Print( child, indent + "\t" );
}
