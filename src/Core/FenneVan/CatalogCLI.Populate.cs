/*
 * A BackgroundWorker handler that reads one index range of the Tekla profile catalog into its own
 * result, sorting each item into fixed or parametric profiles.
 */
using System;
using System.ComponentModel;
using Tekla.Structures.Catalogs;

namespace Core.FenneVan
{
	public partial class CatalogCLI
	{
		/// <summary>
		/// Reads the catalog items of the range in the argument into a CatalogBackgroundThreadResult.
		/// </summary>
		private void _profileCatalogPopulate(object sender, DoWorkEventArgs e)
		{
			// Item1 is the first index kept and Item2 the index to stop before: for (100, 200),
			// items 0 to 99 are skipped and 100 to 199 are read.
			Tuple<int, int> range = (Tuple<int, int>)e.Argument;
			CatalogBackgroundThreadResult result = new CatalogBackgroundThreadResult();
			ProfileItemEnumerator profileItemEnumerator = _catalogHandler.GetProfileItems();
			// The enumerator cannot jump ahead, so it is walked from the start; the loop also ends
			// early when the catalog runs out.
			for (int i = 0; i < range.Item2 && profileItemEnumerator.MoveNext(); i++)
			{
				if (i < range.Item1) continue;
				LibraryProfileItem libraryProfile = profileItemEnumerator.Current as LibraryProfileItem;
				if (libraryProfile != null)
				{
					result.FixedProfiles.Add(libraryProfile.ProfileName, libraryProfile);
				}
				else
				{
					// An item that is neither a library nor a parametric profile is skipped.
					ParametricProfileItem paramaterProfile = profileItemEnumerator.Current as ParametricProfileItem;
					if (paramaterProfile != null)
					{
						result.ParametricProfiles.Add(paramaterProfile.ProfilePrefix, paramaterProfile);
					}
				}
			}
			e.Result = result;
		}
	}
}
