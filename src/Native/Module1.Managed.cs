// The native part's own functions that take managed arguments: Tekla parts and WPF colours.
using System;

internal partial class Module1
{
	/// <summary>
	/// First step after ExtractBoltGroups in ExtractPartBoltGroups: copies data of the Tekla part
	/// into the native part.
	/// </summary>
	internal static unsafe void avpd(Tekla.Structures.Model.Part source, Core.FenneVan.Part* target)
	{
		throw new NotImplementedException("avpd");
	}

	/// <summary>
	/// Second step after ExtractBoltGroups in ExtractPartBoltGroups, on the same pair.
	/// </summary>
	internal static unsafe void avpf(Tekla.Structures.Model.Part source, Core.FenneVan.Part* target)
	{
		throw new NotImplementedException("avpf");
	}

	/// <summary>
	/// Packs a colour into an ARGB int, the inverse of ArgbToBrush: A in bits 24-31, R in 16-23,
	/// G in 8-15, B in 0-7. For example, A=255, R=16, G=32, B=48 gives 0xFF102030.
	/// </summary>
	internal static int avmr(System.Windows.Media.Color color)
	{
		return unchecked((int)(((uint)color.A << 24) | ((uint)color.R << 16) | ((uint)color.G << 8) | color.B));
	}
}
