using System.ComponentModel;

namespace Core
{
	/// <summary>
	/// Base of the view models: raises PropertyChanged; an empty name means every property.
	/// </summary>
	public class INotifyBase : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
