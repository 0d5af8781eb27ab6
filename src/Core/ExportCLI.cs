/*
 * The base exporter owns the parts collection that the grid binds to, and relays progress, user
 * messages, unexpected errors and modelling completion to the main window. Subclasses fill _parts
 * and call the protected raise methods when their own workers report. Each raise method copies the
 * event's delegate before checking it, so nothing is invoked when no one listens.
 */
using System.Collections.ObjectModel;
using Core.Delegates;

namespace Core
{
	/// <summary>
	/// The exporter of a front end: its parts, and the events the main window listens to.
	/// </summary>
	public abstract class ExportCLI : INotifyBase
	{
		/// <summary>
		/// The Tekla exporter changes this in place (Clear, Add, Remove), so a binding to Parts
		/// keeps seeing one collection.
		/// </summary>
		protected ObservableCollection<PartVM> _parts;

		public ExportCLI()
		{
			_parts = new ObservableCollection<PartVM>();
		}

		public ObservableCollection<PartVM> Parts
		{
			get { return _parts; }
		}

		public event ProgressChangedDelegate ProgressChanged;

		public event NotifyDelegate ProgressComplete;

		public event MessageDelegate MessageUser;

		public event NotifyDelegate UnexpectedError;

		/// <summary>
		/// Raised when the parts are modelled and ready for the grid.
		/// </summary>
		public event NotifyDelegate ModelingComplete;

		public abstract void Save();

		public abstract bool SaveReady();

		public abstract void Visualize();

		public abstract void Close();

		protected void raise_ProgressChanged(int percent, string message)
		{
			// Copying the delegate first means a handler removed between the null check and the
			// call cannot leave a null delegate to invoke.
			ProgressChangedDelegate handler = ProgressChanged;
			if (handler != null)
			{
				handler(percent, message);
			}
		}

		protected void raise_ProgressComplete()
		{
			NotifyDelegate handler = ProgressComplete;
			if (handler != null)
			{
				handler();
			}
		}

		protected void raise_MessageUser(string message)
		{
			MessageDelegate handler = MessageUser;
			if (handler != null)
			{
				handler(message);
			}
		}

		protected void raise_UnexpectedError()
		{
			NotifyDelegate handler = UnexpectedError;
			if (handler != null)
			{
				handler();
			}
		}

		/// <summary>
		/// Shaped as a MessageDelegate so other objects' MessageUser events can be subscribed to
		/// it, as the Tekla exporter does with its visualizer.
		/// </summary>
		protected void _onMessageUser(string message)
		{
			raise_MessageUser(message);
		}

		/// <summary>
		/// Virtual, so a subclass can add work around raising ModelingComplete.
		/// </summary>
		protected virtual void _onModelingComplete()
		{
			NotifyDelegate handler = ModelingComplete;
			if (handler != null)
			{
				handler();
			}
		}
	}
}
