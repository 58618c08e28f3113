/*
 * Defines the code editor input element, a captioned entry with nullable text, an active flag and
 * a language choice. Its property setters go through SetProperty. The text can also be read and
 * written through GetValue/SetValue and IInput.Text.
 */
using System;
using Cyriren.Presentation.Elements.Internal;

#nullable enable

namespace Cyriren.Presentation.Elements;

public class CodeEditor : Entry, IInput, IActive
{
	private bool _active;
	private string? _value;
	private CodeLanguage _codeLanguage;

	public CodeEditor( string? caption = null )
		: base( caption )
	{
		// The rules list is bound to this editor, and GetValidationRules returns it as the untyped
		// base list.
		ValidationRules = new ValidationRulesList<CodeEditor>( this );
	}

	public bool Active
	{
		get => _active;
		set => SetProperty( ref _active, value, nameof( Active ) );
	}

	public ValidationRulesList<CodeEditor> ValidationRules { get; }

	public override ValidationRulesList GetValidationRules()
	{
		return ValidationRules;
	}

	public string? Value
	{
		get => _value;
		set => SetProperty( ref _value, value, nameof( Value ) );
	}

	public CodeLanguage CodeLanguage
	{
		get => _codeLanguage;
		set => SetProperty( ref _codeLanguage, value, nameof( CodeLanguage ) );
	}

	public sealed override object? GetValue()
	{
		return _value;
	}

	/// <summary>
	/// Assigns the field directly, not through SetProperty; any non-string value, such as 42, is
	/// stored as null.
	/// </summary>
	public sealed override void SetValue( object? value )
	{
		_value = value as string;
	}

	/// <summary>
	/// Ordinal comparison, so "Abc" and "abc" count as different values.
	/// </summary>
	public override bool IsValueEquals( object? oldValue, object? newValue )
	{
		return String.Equals( (string?)oldValue,
			(string?)newValue, StringComparison.Ordinal );
	}

	string? IInput.Text
	{
		get => Value;
		set => Value = value;
	}
}
