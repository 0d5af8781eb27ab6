using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Windows;

namespace Core
{
	
	/// <summary>
	/// Abstract class that implements the NotifyDataErrorInfo interface
	/// </summary>
	public abstract class NotifyDataErrorInfoBaseVM : INotifyBase, INotifyDataErrorInfo
	{
		
		/// <summary>
		/// Add and remove are synchronized, so concurrent subscriptions do not lose handlers.
		/// </summary>
		private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> _errorsChanged;
		
		/// <summary>
		/// Errors container.
		/// </summary>
		private Dictionary<string, List<string>> _errors = new Dictionary<string, List<string>>();
		
		/// <summary>
		/// Occurs when the validation errors have changed for a property or for the entire entity.
		/// </summary>
		public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				this._errorsChanged = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Combine(this._errorsChanged, value)));
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				this._errorsChanged = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Remove(this._errorsChanged, value)));
			}
		}
		
		protected virtual void raise_ErrorsChanged(object value0, System.ComponentModel.DataErrorsChangedEventArgs value1) {
			// Copied to a local so a handler removed between the check and the call cannot cause a
			// null invocation.
			var handler = this._errorsChanged;
			if ((handler != null)) {
				handler(value0, value1);
			}
		}
		
		/// <summary>
		/// True while a property has a validation error.
		/// </summary>
		public bool HasErrors {
			get {
				return this._errors.Count != 0;
			}
		}
		
		/// <summary>
		/// Method is called to update ErrorsChanged events and re-invoke property validations.
		/// </summary>
		/// <param name="propertyName">The property name.</param>
		public void OnErrorsChanged(string propertyName) {
			this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
		}
		
		/// <summary>
		/// Gets the validation errors for specified property.
		/// </summary>
		/// <param name="propertyName">Name of the property to retrieve validation errors for.
		/// Or null or System.String.Empty for object-level errors</param>
		/// <returns>IEnumerable of validation errors.</returns>
		public virtual System.Collections.IEnumerable GetErrors(string propertyName) {
			// Returns null, not an empty sequence, for a null name or a property without errors,
			// so callers must handle null.
			List<string> errorsForName = null;
			if (propertyName != null)
			{
				this._errors.TryGetValue(propertyName, out errorsForName);
			}
			return errorsForName;
		}
		
		/// <summary>
		/// Method updates validation error container and invokes event handler.
		/// </summary>
		/// <param name="propertyName">Name of the property to update error for.</param>
		/// <param name="error">Validation message.</param>
		protected void _addError(string propertyName, string error) {
			// A null property name throws from the dictionary. A duplicate message is ignored and
			// raises no event.
			if (!this._errors.ContainsKey(propertyName))
			{
				this._errors[propertyName] = new List<string>();
			}
			if (!this._errors[propertyName].Contains(error))
			{
				this._errors[propertyName].Add(error);
				this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Removes validation errors for specified property.
		/// </summary>
		/// <param name="propertyName">Name of the property to clear validation message.</param>
		protected void _clearErrors(string propertyName) {
			// Clearing a property with no errors raises nothing. The entry is removed, so
			// GetErrors then returns null.
			if (this._errors.ContainsKey(propertyName))
			{
				this._errors.Remove(propertyName);
				this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
			}
		}
	}
}
