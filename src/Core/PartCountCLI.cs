/*
 * Tallies parts by result category and answers the count for a filter state.
 */
namespace Core
{
	public class PartCountCLI
	{
		public int _failure;
		
		public int _invalid;
		
		public int _warning;
		
		public int _success;
		
		public int _remove;
		
		public int _fix;
		
		public PartCountCLI() {
			this._failure = 0;
			this._invalid = 0;
			this._warning = 0;
			this._success = 0;
			this._remove = 0;
			this._fix = 0;
		}
		
		/// <summary>
		/// Maps a filter to its tally: Review reads the warning count, All reads Total, and any
		/// filter without a case returns 0.
		/// </summary>
		public int Count(Core.FenneVan.FilterStateType filter) {
			switch (filter) {
				case Core.FenneVan.FilterStateType.Fix:
				{
					return this._fix;
				}
				case Core.FenneVan.FilterStateType.Review:
				{
					return this._warning;
				}
				case Core.FenneVan.FilterStateType.Remove:
				{
					return this._remove;
				}
				case Core.FenneVan.FilterStateType.Success:
				{
					return this._success;
				}
				case Core.FenneVan.FilterStateType.Invalid:
				{
					return this._invalid;
				}
				case Core.FenneVan.FilterStateType.All:
				{
					return this.Total;
				}
				default:
				{
					return 0;
				}
			}
		}
		
		public int Failure {
			get {
				return this._failure;
			}
		}
		
		public int Warning {
			get {
				return this._warning;
			}
		}
		
		public int Invalid {
			get {
				return this._invalid;
			}
		}
		
		public int Success {
			get {
				return this._success;
			}
		}
		
		/// <summary>
		/// Sums success, warning, invalid and failure only; fix and remove are left out. With 3
		/// successes, 2 warnings, 1 invalid, 4 failures and 5 fixes, Total is 10.
		/// </summary>
		public int Total {
			get {
				return ((((this._success + this._warning) 
							+ this._invalid) 
							+ this._failure));
			}
		}
		
		public int Fix {
			get {
				return this._fix;
			}
		}
		
		public int Remove {
			get {
				return this._remove;
			}
		}
	}
}
