/*
 * Registers the code editor's component builder with the dependency injection container when the
 * module configures its services.
 */
using System.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using Cyriren.Platform.ComponentBuilders;

namespace Cyriren.Presentation.CodeEditor;

public class CodeEditorModule : Module
{
	public override void ConfigureServices( IServiceCollection services )
	{
		services.AddAssemblyControllers();
	}
}

/// <summary>
/// EditorBrowsable(Never) keeps this helper out of IDE completion lists.
/// </summary>
[EditorBrowsable( EditorBrowsableState.Never )]
internal static class ServiceCollectionExtensions
{
	internal static void AddAssemblyControllers( this IServiceCollection services )
	{
		services.AddController( typeof( CodeEditorComponentBuilder ) );
	}
}
