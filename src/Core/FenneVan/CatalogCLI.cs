/*
 * Loads the structural profile catalog into two sorted lookups, library profiles by name and
 * parametric families by prefix, and turns a profile string into a native profile's type and
 * dimensions. PopulateProfiles splits the catalog's item indices into one range per background
 * worker. Each completion merges that worker's dictionaries and reports progress. The last
 * completion builds the prefix regex and raises ProgressComplete(true). Before any load,
 * FixedProfile and ParametricProfile return null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using Tekla.Structures.Catalogs;

using ProfileItemType = Tekla.Structures.Catalogs.ProfileItem.ProfileItemTypeEnum;

namespace Core.FenneVan
{
	/// <summary>
	/// Carries one worker's share of the catalog back to the completion handler, with library
	/// profiles keyed by name and parametric families keyed by prefix.
	/// </summary>
	public class CatalogBackgroundThreadResult
	{
		public Dictionary<string, LibraryProfileItem> FixedProfiles = new Dictionary<string, LibraryProfileItem>();
		public Dictionary<string, ParametricProfileItem> ParametricProfiles = new Dictionary<string, ParametricProfileItem>();
	}

	public partial class CatalogCLI
	{
		public event Delegates.ProgressChangedDelegate ProgressChanged;

		/// <summary>
		/// Raised once the load ends. It carries true after the last worker merges or the
		/// sequential load finishes, and false when not connected, when the catalog is empty, or
		/// for a worker that is cancelled or fails.
		/// </summary>
		public event Delegates.NotifyBoolDelegate ProgressComplete;

		/// <summary>
		/// Builds an anchored alternation of every non-empty parametric prefix in reverse sort
		/// order, so a longer prefix comes before any shorter prefix it starts with. .NET tries
		/// alternatives left to right, so for PL and PLT the pattern ^(PLT|PL) matches PLT10*200 as
		/// PLT rather than PL. With no parametric profiles the regex is null and ParametricProfile
		/// finds nothing.
		/// </summary>
		private unsafe void _generateParametricPrefixRegex()
		{
			if (_parametricProfiles.Count > 0)
			{
				var prefixes = new SortedSet<string>();
				foreach (var profile in _parametricProfiles)
				{
					if (profile.Key.Length > 0) prefixes.Add(profile.Key);
				}

				string combined = "";
				foreach (var name in prefixes.Reverse())
				{
					if (name.Length > 0) combined += name + "|";
				}
				// A trailing bar would add an empty alternative that matches the start of any
				// string.
				if (combined.Length > 0) combined = combined.Remove(combined.Length - 1, 1);
				string prefix = @"^(";
				string postfix = @")";
				_isParmetricPrefix = new Regex(prefix + combined + postfix);
			}
			else
			{
				_isParmetricPrefix = null;
			}
		}

		/// <summary>
		/// Copies the item's parameter collection into a list so callers can count and index it.
		/// The order is kept, and Profile relies on it to pair each parameter with its value.
		/// </summary>
		private unsafe List<ProfileItemParameter> _getProfileParameters(ProfileItem profileItem)
		{
			var toReturn = new List<ProfileItemParameter>();
			foreach (ProfileItemParameter profileParameter in profileItem.aProfileItemParameters)
			{
				toReturn.Add(profileParameter);
			}
			return toReturn;
		}

		private unsafe void _onProgressChanged(int percent, string message)
		{
			// The handler is read into a local once, so a handler removed on another thread
			// between the null check and the call cannot cause a null invocation.
			Delegates.ProgressChangedDelegate _progressChanged = this.ProgressChanged;
			if (_progressChanged != null) _progressChanged(percent, message);
		}

		private unsafe void _onProgressComplete(bool success)
		{
			Delegates.NotifyBoolDelegate _progressComplete = this.ProgressComplete;
			if (_progressComplete != null) _progressComplete(success);
		}

		/// <summary>
		/// Runs once per finished worker. A cancelled or failed worker reports false at once. A
		/// successful one merges its results, and only the last to finish builds the prefix regex
		/// and reports success.
		/// </summary>
		private unsafe void _profileCatalogCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled == true)
			{
				Delegates.NotifyBoolDelegate _progressComplete = this.ProgressComplete;
				if (_progressComplete != null) _progressComplete(false);
			}
			else if (e.Error != null)
			{
				Delegates.NotifyBoolDelegate _progressComplete = this.ProgressComplete;
				if (_progressComplete != null) _progressComplete(false);
			}
			else if (e.Result != null)
			{
				CatalogBackgroundThreadResult result = (CatalogBackgroundThreadResult)e.Result;
				foreach (var profile in result.FixedProfiles)
				{
					// Add throws on a key already present, so a name may appear only once across
					// all workers' ranges.
					_fixedProfiles.Add(profile.Key, profile.Value);
				}
				foreach (var profile in result.ParametricProfiles)
				{
					_parametricProfiles.Add(profile.Key, profile.Value);
				}
				// Counts this worker down; PopulateProfiles raised the count once per worker it
				// started.
				int workers = --_profileWorkersCount;
				if (workers > 0)
				{
					Delegates.ProgressChangedDelegate _progressChanged = this.ProgressChanged;
					if (_progressChanged == null) return;
					int threads = _threadCount;
					// Gives the percentage of workers done: with 4 threads and 3 still running, (4
					// - 3) / 4.0 * 100 = 25. The division is in double so it is not truncated to 0
					// before scaling.
					_progressChanged((int)((threads - workers) / (double)threads * 100.0), "Loading Catalog...");
				}
				else
				{
					_generateParametricPrefixRegex();
					Delegates.NotifyBoolDelegate _progressComplete = this.ProgressComplete;
					if (_progressComplete == null) return;
					_progressComplete(true);
				}
			}
		}

		/// <summary>
		/// Maps catalog profile kinds onto native profile types. U and C share PT_C, and every kind
		/// not listed falls back to PT_RECTANGULAR.
		/// </summary>
		private unsafe Core.PelroRix.ProfileType _profileItemTypeToProfileType(ProfileItemType type)
		{
			var toReturn = Core.PelroRix.ProfileType.PT_RECTANGULAR;
			switch (type)
			{
			case ProfileItemType.PROFILE_L:
				toReturn = Core.PelroRix.ProfileType.PT_L;
				break;
			case ProfileItemType.PROFILE_U:
			case ProfileItemType.PROFILE_C:
				toReturn = Core.PelroRix.ProfileType.PT_C;
				break;
			case ProfileItemType.PROFILE_D:
				toReturn = Core.PelroRix.ProfileType.PT_ROUND;
				break;
			case ProfileItemType.PROFILE_PD:
				toReturn = Core.PelroRix.ProfileType.PT_ROUND_PIPE;
				break;
			case ProfileItemType.PROFILE_P:
				toReturn = Core.PelroRix.ProfileType.PT_RECTANGULAR_PIPE;
				break;
			}
			return toReturn;
		}

		/// <summary>
		/// Loads the whole catalog on the calling thread in one pass, then builds the prefix regex
		/// and reports success, without progress events.
		/// </summary>
		private unsafe void _populateCatalogFallback()
		{
			ProfileItemEnumerator profileItemEnumerator = this._catalogHandler.GetProfileItems();
			while (profileItemEnumerator.MoveNext())
			{
				LibraryProfileItem libraryProfile = profileItemEnumerator.Current as LibraryProfileItem;
				if (libraryProfile != null)
				{
					_fixedProfiles.Add(libraryProfile.ProfileName, libraryProfile);
				}
				else
				{
					ParametricProfileItem paramaterProfile = profileItemEnumerator.Current as ParametricProfileItem;
					if (paramaterProfile != null)
					{
						_parametricProfiles.Add(paramaterProfile.ProfilePrefix, paramaterProfile);
					}
				}
			}
			this._generateParametricPrefixRegex();
			Delegates.NotifyBoolDelegate _progressComplete = this.ProgressComplete;
			if (_progressComplete != null) _progressComplete(true);
		}

		private string _separator;
		private string _parameter;
		private string _optionalParameter;
		private Regex _oneParameter;
		private Regex _twoParameters;
		private Regex _threeParameters;
		private Regex _twoOrThreeParameters;
		private Regex _isParmetricPrefix;
		private CatalogHandler _catalogHandler;
		private bool _connected;
		/// <summary>
		/// Holds at least 2: the processor count, or 2 on machines with fewer processors.
		/// </summary>
		private int _threadCount;
		private int _catalogSize;
		/// <summary>
		/// Counts workers started but not yet completed; the completion handler counts it down to
		/// find the last one.
		/// </summary>
		private int _profileWorkersCount;
		private SortedDictionary<string, LibraryProfileItem> _fixedProfiles;
		/// <summary>
		/// Keyed by profile prefix, the same keys the prefix regex is built from.
		/// </summary>
		private SortedDictionary<string, ParametricProfileItem> _parametricProfiles;

		public CatalogCLI()
		{
			_separator = @"\*";
			_parameter = @"(\d+(?:\.\d+)?)";
			_optionalParameter = @"(?:" + _separator + _parameter + @")?";
			_oneParameter = new Regex(_parameter);
			_twoParameters = new Regex(_parameter + _separator + _parameter);
			_threeParameters = new Regex(_parameter + _separator + _parameter + _separator + _parameter);
			_twoOrThreeParameters = new Regex(_parameter + _separator + _parameter + _optionalParameter);
			_isParmetricPrefix = null;
			CatalogHandler catalogHandler = new CatalogHandler();
			_catalogHandler = catalogHandler;
			// Connection is checked only here; when it is false, PopulateProfiles reports failure
			// without loading.
			_connected = catalogHandler != null ? catalogHandler.GetConnectionStatus() : false;
			_threadCount = Environment.ProcessorCount > 2 ? Environment.ProcessorCount : 2;
			_catalogSize = 0;
			_profileWorkersCount = 0;
			_fixedProfiles = new SortedDictionary<string, LibraryProfileItem>();
			_parametricProfiles = new SortedDictionary<string, ParametricProfileItem>();
		}

		/// <summary>
		/// Clears both lookups and gives each worker a (start, to) pair of item indices. The last
		/// pair runs to the catalog size so the remainder of the division is not lost. With 10
		/// items and 4 threads, portionSize is 2, giving (0,2), (2,4), (4,6) and (6,10).
		/// </summary>
		public unsafe void PopulateProfiles()
		{
			if (_connected)
			{
				_fixedProfiles.Clear();
				_parametricProfiles.Clear();
				int size = _catalogHandler.GetProfileItems().GetSize();
				_catalogSize = size;
				if (size > 0)
				{
					int threadCount;
					if ((threadCount = _threadCount) > 0)
					{
						int portionSize = size / threadCount;
						int i = 0, start = 0;
						while (i < _threadCount)
						{
							int to = i == _threadCount - 1 ? _catalogSize : start + portionSize;
							BackgroundWorker bgw = new BackgroundWorker();
							bgw.DoWork += new DoWorkEventHandler(_profileCatalogPopulate);
							bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_profileCatalogCompleted);
							// The worker is counted before RunWorkerAsync, so it is included in
							// the total that its own completion decrements.
							_profileWorkersCount++;
							bgw.RunWorkerAsync(new Tuple<int, int>(start, to));

							i++;
							start += portionSize;
						}
					}
					else _populateCatalogFallback();
					return;
				}
			}
			// Reached when not connected or when the catalog reports no items.
			Delegates.NotifyBoolDelegate _progressComplete = this.ProgressComplete;
			if (_progressComplete == null) return;
			_progressComplete(false);
		}

		/// <summary>
		/// Looks up the exact name, returning null when the name is not a library profile.
		/// </summary>
		public unsafe LibraryProfileItem FixedProfile(string toFind)
		{
			return _fixedProfiles.ContainsKey(toFind) ? _fixedProfiles[toFind] : null;
		}

		/// <summary>
		/// Finds the parametric family whose prefix starts the string, with longer prefixes tried
		/// first. For PL10*200 it returns the PL family. It returns null before the regex exists or
		/// when no prefix matches; Groups.Count is 2 for the whole match plus the prefix group.
		/// </summary>
		public unsafe ParametricProfileItem ParametricProfile(string toFind)
		{
			ParametricProfileItem toReturn = null;
			Regex prefixRegex = this._isParmetricPrefix;
			if (prefixRegex != null)
			{
				Match match = prefixRegex.Match(toFind);
				if (match.Success && match.Groups.Count == 2)
				{
					string key = match.Groups[1].Value;
					if (_parametricProfiles.ContainsKey(key))
					{
						toReturn = _parametricProfiles[key];
					}
				}
			}
			return toReturn;
		}

		/// <summary>
		/// Fills the native profile with the catalog's section of a profile string, in millimetres:
		/// a library profile's values, or the values that follow a parametric prefix ("PL10*200"),
		/// one for each parameter of the family. False, leaving the profile as it was, when the
		/// catalog does not know the string.
		/// </summary>
		public unsafe bool Profile(string profileString, Core.PelroRix.Profile* profile)
		{
			ProfileItem item = FixedProfile(profileString);
			List<ProfileItemParameter> parameters;
			List<double> values = new List<double>();
			if (item != null)
			{
				parameters = _getProfileParameters(item);
				foreach (ProfileItemParameter parameter in parameters) values.Add(parameter.Value);
			}
			else
			{
				ParametricProfileItem parametricProfile = ParametricProfile(profileString);
				if (parametricProfile == null) return false;
				item = parametricProfile;
				parameters = _getProfileParameters(item);
				string dimensions = profileString.Substring(parametricProfile.ProfilePrefix.Length);
				// Picks the pattern by how many parameters the family has, so PL10*200 for a
				// two-parameter family uses _twoParameters. A family with no parameters or more
				// than three gets no pattern, and the string is rejected.
				Regex expression = parameters.Count == 1 ? _oneParameter : parameters.Count == 2 ? _twoParameters : parameters.Count == 3 ? _threeParameters : null;
				Match match = expression == null ? Match.Empty : expression.Match(dimensions);
				// The expressions are not anchored, so the match must be the whole remainder.
				if (!match.Success || match.Length != dimensions.Length) return false;
				// Group 0 is the whole match, so values start at group 1 and come out in written
				// order, 10 then 200. Invariant culture makes the dot the decimal separator, as
				// the pattern expects.
				for (int i = 1; i < match.Groups.Count; i++) values.Add(double.Parse(match.Groups[i].Value, CultureInfo.InvariantCulture));
			}
			// Values line up with parameters by index. Properties not listed below leave the
			// profile's fields untouched.
			profile->SetType((int)_profileItemTypeToProfileType(item.ProfileItemType));
			for (int i = 0; i < parameters.Count; i++)
			{
				switch (parameters[i].Property)
				{
				case "HEIGHT":
					profile->Height = values[i];
					break;
				case "WIDTH":
					profile->Width = values[i];
					break;
				case "DIAMETER":
					// A diameter sets both extents of the section.
					profile->Width = profile->Height = values[i];
					break;
				case "PLATE_THICKNESS":
					profile->Thickness1 = profile->Thickness2 = values[i];
					break;
				case "WEB_THICKNESS":
					profile->Thickness1 = values[i];
					break;
				case "FLANGE_THICKNESS":
					profile->Thickness2 = values[i];
					break;
				case "ROUNDING_RADIUS_1":
					profile->Radius1 = values[i];
					break;
				}
			}
			return true;
		}
	}
}
