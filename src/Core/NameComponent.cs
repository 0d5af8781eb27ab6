namespace Core
{
	/// <summary>
	/// One component of a Tekla part's name, and whether it is used.
	/// </summary>
	public class NameComponent
	{
		public NameComponentType Type { get; set; }

		public bool IsEnabled { get; set; }

		public NameComponent()
		{
		}

		public NameComponent(NameComponentType type, bool isEnabled)
		{
			Type = type;
			IsEnabled = isEnabled;
		}

		public bool IsDifferentFrom(NameComponent toCompare)
		{
			return Type != toCompare.Type || IsEnabled != toCompare.IsEnabled;
		}
	}
}
