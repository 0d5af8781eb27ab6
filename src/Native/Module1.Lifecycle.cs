// The native part's own functions: constructors and destructors of the program's own types.
using System;

internal partial class Module1
{
	/// <summary>
	/// NameFormatter constructor: "use piece mark", the bool at offset 0 that SetNameFormatterUse
	/// writes, starts true (the default of the SDS2 setting WritePieceMark).
	/// </summary>
	internal static unsafe Core.NameFormatter* aeuk(Core.NameFormatter* formatter)
	{
		*(bool*)formatter = true;
		return formatter;
	}

	/// <summary>
	/// Fitting copy constructor: copies the 144 bytes of source into target. A Fitting owns
	/// nothing (its range destructor DestroyFittingRange is empty), so the member-wise copy is a
	/// byte copy of the element stride AllocateFittings uses.
	/// </summary>
	internal static unsafe Core.FenneVan.Fitting* alay(Core.FenneVan.Fitting* target, Core.FenneVan.Fitting* source)
	{
		Buffer.MemoryCopy(source, target, 144, 144);
		return target;
	}

	/// <summary>
	/// Same as alay: the Fitting copy constructor used by AssignFitting.
	/// </summary>
	internal static unsafe Core.FenneVan.Fitting* bdxc(Core.FenneVan.Fitting* target, Core.FenneVan.Fitting* source)
	{
		return alay(target, source);
	}

	/// <summary>
	/// ~StandardCenterline: destroys the contents of the 120-byte centerline; the callers free the
	/// block.
	/// </summary>
	internal static unsafe void afbv(NativeInterop.AebVectorAdx* centerline)
	{
		throw new NotImplementedException("afbv");
	}

	/// <summary>
	/// Destructor of the 8-byte owning holder of a StandardCenterlineItem: an empty holder does
	/// nothing; a held item would be deleted through its own destructor.
	/// </summary>
	internal static unsafe void affv(NativeInterop.AebValueAeb* holder)
	{
		if (*(long*)holder == 0L)
		{
			return;
		}
		throw new NotImplementedException("affv");
	}

	/// <summary>
	/// Member destructor of SDS2FacetedCutAnalysis; ResetFacetedCutAnalysis runs afna, afnb, afne,
	/// afng, afnk in that order.
	/// </summary>
	internal static unsafe void afna(Core.SDS2.SDS2FacetedCutAnalysis* analysis)
	{
		throw new NotImplementedException("afna");
	}

	/// <summary>
	/// Member destructor of SDS2FacetedCutAnalysis (second of five).
	/// </summary>
	internal static unsafe void afnb(Core.SDS2.SDS2FacetedCutAnalysis* analysis)
	{
		throw new NotImplementedException("afnb");
	}

	/// <summary>
	/// Member destructor of SDS2FacetedCutAnalysis (third of five).
	/// </summary>
	internal static unsafe void afne(Core.SDS2.SDS2FacetedCutAnalysis* analysis)
	{
		throw new NotImplementedException("afne");
	}

	/// <summary>
	/// Member destructor of SDS2FacetedCutAnalysis (fourth of five).
	/// </summary>
	internal static unsafe void afng(Core.SDS2.SDS2FacetedCutAnalysis* analysis)
	{
		throw new NotImplementedException("afng");
	}

	/// <summary>
	/// Member destructor of SDS2FacetedCutAnalysis (last of five).
	/// </summary>
	internal static unsafe void afnk(Core.SDS2.SDS2FacetedCutAnalysis* analysis)
	{
		throw new NotImplementedException("afnk");
	}

	/// <summary>
	/// Final destructor step of SDS2FacetedCutAnalysis, run on the whole object after its members
	/// (ClearFacetedCutAnalysis).
	/// </summary>
	internal static unsafe void afnn(Core.SDS2.SDS2FacetedCutAnalysis* analysis)
	{
		throw new NotImplementedException("afnn");
	}

	/// <summary>
	/// ~SDS2FacetedCutAnalysis: destroys the contents of the 144-byte analysis; the callers free
	/// the block afterwards.
	/// </summary>
	internal static unsafe void aoma(Core.SDS2.SDS2FacetedCutAnalysis* analysis)
	{
		throw new NotImplementedException("aoma");
	}

	/// <summary>
	/// ~SDS2ModelClassifier: destroys the contents of the 80-byte classifier; the callers free the
	/// block afterwards.
	/// </summary>
	internal static unsafe void aomb(Core.SDS2.SDS2ModelClassifier* classifier)
	{
		throw new NotImplementedException("aomb");
	}

	/// <summary>
	/// ~SDS2CutProfile: destroys the contents of the 128-byte profile without freeing it.
	/// </summary>
	internal static unsafe void afni(Core.SDS2.SDS2CutProfile* profile)
	{
		throw new NotImplementedException("afni");
	}

	/// <summary>
	/// SDS2CutProfile copy constructor: builds target in place from source.
	/// </summary>
	internal static unsafe Core.SDS2.SDS2CutProfile* afnh(Core.SDS2.SDS2CutProfile* target, Core.SDS2.SDS2CutProfile* source)
	{
		throw new NotImplementedException("afnh");
	}

	/// <summary>
	/// SDS2Hole copy constructor: builds target in place from source.
	/// </summary>
	internal static unsafe Core.SDS2.SDS2Hole* ConstructSdsHole(Core.SDS2.SDS2Hole* target, Core.SDS2.SDS2Hole* source)
	{
		throw new NotImplementedException("ConstructSdsHole");
	}

	/// <summary>
	/// Destroys the members of the 336-byte SDS2Part without freeing it (DestroyPart frees).
	/// </summary>
	internal static unsafe void DestroyPartMembers(Core.SDS2.SDS2Part* part)
	{
		DestroyPartBase(&part->Base);
	}

	/// <summary>
	/// Destroys the contents of the 24-byte SDS2VisData without freeing it (DestroyVisData frees,
	/// ResetVisData does not).
	/// </summary>
	internal static unsafe void DestroyVisDataStorage(NativeInterop.VisDataStorage* storage)
	{
		throw new NotImplementedException("DestroyVisDataStorage");
	}

	/// <summary>
	/// Gives the part of the Tekla front end (856 bytes) in the form avki destroys
	/// (ReleasePartHandles): the part itself.
	/// </summary>
	internal static unsafe void* awuv(Core.FenneVan.Part* part)
	{
		return part;
	}

	/// <summary>
	/// Destroys what awuv gives for a Tekla part (ReleasePartHandles): frees its contours and what
	/// its common record owns, leaving its 856 bytes to the caller.
	/// </summary>
	internal static unsafe void avki(void* handles)
	{
		Core.FenneVan.Part* part = (Core.FenneVan.Part*)handles;
		delete(part->Contours, 0ul);
		part->Contours = null;
		part->ContourCount = 0;
		DestroyPartBase(&part->Base);
	}

	/// <summary>
	/// First member destructor of the 40-byte BooleanPartNode (ClearBooleanPartNode runs avkl,
	/// then avkm).
	/// </summary>
	internal static unsafe void avkl(Core.FenneVan.BooleanPartNode* node)
	{
		throw new NotImplementedException("avkl");
	}

	/// <summary>
	/// Second member destructor of the 40-byte BooleanPartNode.
	/// </summary>
	internal static unsafe void avkm(Core.FenneVan.BooleanPartNode* node)
	{
		throw new NotImplementedException("avkm");
	}

	/// <summary>
	/// Rest of the BoltGen constructor, run by InitBoltGen after the part pointer is stored at
	/// offset 0.
	/// </summary>
	internal static unsafe void avez(Core.FenneVan.BoltGen* boltGen)
	{
		throw new NotImplementedException("avez");
	}
}
