/*
 * Extends the common settings with eight export options and gives them defaults. Comparison and
 * copying each run the base class step first and then handle these eight fields. The settings
 * manager relies on this to keep a saved and a pending instance in step.
 */
using Tracing;
using static Tracing.Tracer;

namespace Core
{
	public class SDS2SettingsCLI : SettingsCLI
	{
		
		public bool WriteErrorsAsGeometry;
		
		public bool StraightPartsOnly;
		
		public bool WritePieceMark;
		
		public bool WritePartsIndividually;
		
		public bool WritePieceMarksOnlyOnce;
		
		public bool WriteSolidBar;
		
		public bool UseCustomTolerance;
		
		/// <summary>
		/// Defaults to 2 and is stored as set, with no range check anywhere in these classes.
		/// </summary>
		public double CustomToleranceMultiplier;
		
		/// <summary>
		/// The manager falls back to these defaults when loading returns nothing.
		/// DiscardCutRemnants belongs to the base class but is also set here.
		/// </summary>
		public SDS2SettingsCLI() {
			this.WriteErrorsAsGeometry = true;
			this.StraightPartsOnly = false;
			this.WritePieceMark = true;
			this.WritePartsIndividually = false;
			this.WritePieceMarksOnlyOnce = false;
			this.WriteSolidBar = false;
			this.UseCustomTolerance = false;
			this.CustomToleranceMultiplier = 2;
			this.DiscardCutRemnants = true;
		}
		
		/// <summary>
		/// Defined through IsDifferentFrom so the two can never disagree.
		/// </summary>
		public bool IsEqualTo(SDS2SettingsCLI toCompare) {
			return !(this.IsDifferentFrom(toCompare));
		}
		
		public bool IsDifferentFrom(SDS2SettingsCLI toCompare) {
			// A field left out of this comparison or of CopyFrom goes unseen by Changes, Cancel
			// and Save. CustomToleranceMultiplier is compared exactly.
			return (base.IsDifferentFrom(toCompare) || ((this.WriteErrorsAsGeometry != toCompare.WriteErrorsAsGeometry) || ((this.StraightPartsOnly != toCompare.StraightPartsOnly) || ((this.WritePieceMark != toCompare.WritePieceMark) || ((this.WritePartsIndividually != toCompare.WritePartsIndividually) || ((this.WritePieceMarksOnlyOnce != toCompare.WritePieceMarksOnlyOnce) || ((this.WriteSolidBar != toCompare.WriteSolidBar) || ((this.UseCustomTolerance != toCompare.UseCustomTolerance) || (this.CustomToleranceMultiplier != toCompare.CustomToleranceMultiplier)))))))));
		}
		
		/// <summary>
		/// Copies the base fields first, then these eight; the source is left unchanged.
		/// </summary>
		public void CopyFrom(SDS2SettingsCLI toCopy) {
			base.CopyFrom(toCopy);
			this.WriteErrorsAsGeometry = toCopy.WriteErrorsAsGeometry;
			this.StraightPartsOnly = toCopy.StraightPartsOnly;
			this.WritePieceMark = toCopy.WritePieceMark;
			this.WritePartsIndividually = toCopy.WritePartsIndividually;
			this.WritePieceMarksOnlyOnce = toCopy.WritePieceMarksOnlyOnce;
			this.WriteSolidBar = toCopy.WriteSolidBar;
			this.UseCustomTolerance = toCopy.UseCustomTolerance;
			this.CustomToleranceMultiplier = toCopy.CustomToleranceMultiplier;
		}
	}
	
}
