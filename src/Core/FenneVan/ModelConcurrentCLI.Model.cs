using System.ComponentModel;
using Tekla.Structures.Model;

namespace Core.FenneVan
{
	public partial class ModelConcurrentCLI
	{
		/// <summary>
		/// Models the TeklaPartVM of the argument and gives it back as the result. Extracting reads
		/// the Tekla part: its profile from the catalog, the faces of its solid and its cut count
		/// (its fittings, cut planes, polygon cuts, part cuts, part fuses and bolt groups; a weld
		/// preparation is not counted). The status then
		/// follows the rules (README, "Tekla status rules"); a part modelled again without
		/// extracting keeps its fixes.
		/// </summary>
		private unsafe void _modelTeklaPart(object sender, DoWorkEventArgs e)
		{
			TeklaPartVM part = (TeklaPartVM)e.Argument;
			Part* target = part.TeklaPart();
			part.TimerStart();
			if (_toExtract)
			{
				Tekla.Structures.Model.Part source = part.TSMPart;
				_catalog.Profile(source.Profile.ProfileString, &target->Base.Profile);
				Module1.SetTeklaPartFaces(target, source.GetSolid());
				CutCountCLI counter = new CutCountCLI();
				for (ModelObjectEnumerator bolts = source.GetBolts(); bolts.MoveNext(); )
				{
					counter.BoltGroups++;
				}
				for (ModelObjectEnumerator booleans = source.GetBooleans(); booleans.MoveNext(); )
				{
					BooleanPart booleanPart = booleans.Current as BooleanPart;
					if (booleans.Current is Tekla.Structures.Model.Fitting)
					{
						counter.Fittings++;
					}
					else if (booleans.Current is CutPlane)
					{
						counter.Planes++;
					}
					else if (booleanPart != null && booleanPart.Type == BooleanPart.BooleanTypeEnum.BOOLEAN_ADD)
					{
						counter.PartFuses++;
					}
					else if (booleanPart != null && booleanPart.Type == BooleanPart.BooleanTypeEnum.BOOLEAN_CUT)
					{
						// A polygon cut's operative part is a contour plate.
						if (booleanPart.OperativePart is ContourPlate)
						{
							counter.Polygons++;
						}
						else
						{
							counter.PartCuts++;
						}
					}
				}
				part.CutCounter = counter;
				if (TeklaSettingsManagerCLI.Instance.Settings().LogCutCount)
				{
					part.Log = counter.ToString();
				}
			}
			Module1.SetTeklaPartStatus(target, PartFixer.ChamferFixValid(part), part.CutCounter.ToString());
			part.TimerStop();
			e.Result = part;
		}
	}
}
