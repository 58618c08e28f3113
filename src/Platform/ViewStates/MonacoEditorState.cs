/*
 * View state for the MonacoEditor component, carrying the editor's text, language, URI and
 * optional throttle and debounce settings.
 */
using System;

#nullable enable

namespace Cyriren.Platform.ViewStates;

internal class MonacoEditorState : BaseViewState<MonacoEditorState>
{
	public override string Component => "MonacoEditor";

	public int? Throttle { get; init; }

	public int? Debounce { get; init; }

	public string? Language { get; init; }

	public string? Value { get; init; }

	public string? Uri { get; init; }

	/// <summary>
	/// Strings are compared ordinally, so "Foo" and "foo" make unequal states, and a change to any
	/// listed property or to the base fields counts as a difference.
	/// </summary>
	protected override bool Equals( MonacoEditorState? other )
	{
		return string.Equals( Value, other.Value, StringComparison.Ordinal ) &&
			   string.Equals( Language, other.Language, StringComparison.Ordinal ) &&
			   string.Equals( Uri, other.Uri, StringComparison.Ordinal ) &&
			   Throttle.Equals( other.Throttle ) &&
			   Debounce.Equals( other.Debounce ) &&
			   base.Equals( other );
	}
}
