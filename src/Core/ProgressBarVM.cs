/*
 * Holds bindable state for a progress bar: its percentage, description, visibility and whether the
 * percentage is shown. Each setter raises its change notification only when the value actually
 * differs, so repeated progress updates with equal values cause no refresh.
 */
using System.ComponentModel;

namespace Core
{
	public class ProgressBarVM : INotifyBase
	{
		private int _percent;
		public int
		Percent
		{
			get { return _percent; }
			set
			{
				if (_percent != value)
				{
					_percent = value;
					OnPropertyChanged("Percent");
				}
			}
		}

		private string _description;
		public string
		Description
		{
			get { return _description; }
			set
			{
				if (_description != value)
				{
					_description = value;
					OnPropertyChanged("Description");
				}
			}
		}

		private bool _visible;
		public bool
		Visible
		{
			get { return _visible; }
			set
			{
				if (_visible != value)
				{
					_visible = value;
					OnPropertyChanged("Visible");
				}
			}
		}

		private bool _percentageVisible;
		public bool
		PercentageVisible
		{
			get { return _percentageVisible; }
			set
			{
				if (_percentageVisible != value)
				{
					_percentageVisible = value;
					OnPropertyChanged("PercentageVisible");
				}
			}
		}
	}
}
