// A plain stand-in for the host framework: only the members that this module's files call.
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Cyriren.Platform.Components;
using Cyriren.Platform.ViewStates;
using Cyriren.Presentation.Elements;

namespace Cyriren.Presentation
{
	public abstract class Module
	{
		public abstract void ConfigureServices( IServiceCollection services );
	}
}

namespace Cyriren.Presentation.Elements.Internal
{
	public interface IInput
	{
		string? Text { get; set; }
	}

	public interface IActive
	{
		bool Active { get; set; }
	}
}

namespace Cyriren.Presentation.Elements
{
	public abstract class Entry : INotifyPropertyChanged
	{
		protected Entry( string? caption )
		{
			Caption = caption;
		}

		public event PropertyChangedEventHandler? PropertyChanged;

		public string? Caption { get; }

		public abstract ValidationRulesList GetValidationRules();

		public abstract object? GetValue();

		public abstract void SetValue( object? value );

		public abstract bool IsValueEquals( object? oldValue, object? newValue );

		protected void SetProperty<T>( ref T field, T value, string propertyName )
		{
			if( EqualityComparer<T>.Default.Equals( field, value ) )
				return;
			field = value;
			PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
		}
	}

	public abstract class ValidationRulesList
	{
		public abstract IEnumerable<string> Validate();
	}

	public class ValidationRulesList<TElement> : ValidationRulesList
	{
		private readonly TElement _element;
		private readonly List<Func<TElement, string?>> _rules = new();

		public ValidationRulesList( TElement element )
		{
			_element = element;
		}

		public void Add( Func<TElement, string?> rule ) => _rules.Add( rule );

		public override IEnumerable<string> Validate() => _rules.Select( rule => rule( _element ) ).OfType<string>();
	}
}

namespace Cyriren.Platform.ComponentBuilders
{
	public static class ControllerRegistration
	{
		public static void AddController( this IServiceCollection services, Type controllerType )
		{
			services.AddTransient( controllerType.BaseType!, controllerType );
		}
	}

	public abstract class ComponentBuilder<TElement> where TElement : Entry
	{
		protected TElement Element { get; private set; } = null!;

		public BaseComponent Build( TElement element )
		{
			Element = element;
			return BuildComponent();
		}

		protected abstract BaseComponent BuildComponent();
	}
}

namespace Cyriren.Platform.Components
{
	public abstract class BaseComponent
	{
		public string Id { get; } = Guid.NewGuid().ToString();

		public List<BaseComponent> Content { get; } = new();

		public IViewState GetViewState() => BuildViewState();

		protected abstract IViewState BuildViewState();
	}

	public abstract class BaseElementComponent<TElement> : BaseComponent
	{
		protected BaseElementComponent( TElement element )
		{
			Element = element;
		}

		protected TElement Element { get; }
	}

	public class BoxDecorator : BaseElementComponent<Entry>
	{
		public BoxDecorator( Entry element )
			: base( element )
		{
		}

		public void AddContent( params BaseComponent[] content ) => Content.AddRange( content );

		protected override IViewState BuildViewState() => new DecoratorState( "Box" ) { Id = Id };
	}

	public class CaptionDecorator : BaseElementComponent<Entry>
	{
		public CaptionDecorator( Entry element )
			: base( element )
		{
		}

		protected override IViewState BuildViewState() => new DecoratorState( "Caption" ) { Id = Id, Caption = Element.Caption };
	}
}

namespace Cyriren.Platform.ViewStates
{
	public interface IViewState
	{
	}

	public abstract class BaseViewState<TState> : IViewState where TState : BaseViewState<TState>
	{
		public abstract string Component { get; }

		public string? Id { get; init; }

		public override bool Equals( object? obj ) => obj is TState other && Equals( other );

		public override int GetHashCode() => Id?.GetHashCode() ?? 0;

		protected virtual bool Equals( TState? other ) => Id == other!.Id;
	}

	public class DecoratorState : BaseViewState<DecoratorState>
	{
		public DecoratorState( string component )
		{
			Component = component;
		}

		public override string Component { get; }

		public string? Caption { get; init; }
	}
}
