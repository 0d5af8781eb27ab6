/*
 * Holds a bolted part's wall count and whether it is exported.
 */
namespace Core.FenneVan
{
	internal class BoltedPartData {
		public int WallCount;
		
		public bool IsExportedPart; }
}
