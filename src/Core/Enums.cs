namespace Core
{
	public enum FrontEndTypeCLI
	{
		FenneVan,
		SDS2
	}

	/// <summary>
	/// The values of the native Status type; 0, the native Normal, is the status of a part ready
	/// for export.
	/// </summary>
	public enum ExportStatusTypeCLI
	{
		Export = 0,
		Failure = 1,
		Success = 2,
		Warning = 3,
		Invalid = 4
	}

	public enum FixTypeCLI
	{
		None,
		Inspect,
		Profile,
		Contours
	}

	public enum UIStateType
	{
		Grid,
		FixProfile,
		FixContours
	}

	public enum WriterFileType
	{
		Step,
		OCC_XML
	}

	public enum NameComponentType
	{
		PartMark,
		Name,
		Profile,
		Material,
		Class,
		ID,
		GUID
	}

	public enum UnitType
	{
		Metric,
		Imperial
	}

	public enum PartGroupingMethodType
	{
		None,
		Name
	}
}

namespace Core.FenneVan
{
	public enum FilterStateType
	{
		All,
		Fix,
		Review,
		Remove,
		Success,
		Invalid
	}

	/// <summary>
	/// The chamfer of a contour corner, as the native contour holds it.
	/// </summary>
	public enum ChamferType
	{
		CHAMFER_NONE,
		CHAMFER_LINE,
		CHAMFER_ROUNDING
	}
}

namespace Core.PelroRix
{
	/// <summary>
	/// The values of the native Profile type.
	/// </summary>
	public enum ProfileTypeCLI
	{
		None,
		Round,
		Tube,
		Rectangle,
		CHS,
		L_Channel,
		U_Channel
	}
}
