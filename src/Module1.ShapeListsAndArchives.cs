/*
 * Helpers that work on native objects through pointer casts, mostly by reading or writing the
 * first 8-byte word as a handle, iterator or base address. Handle helpers copy that word and call
 * AcquireTransient or ReleaseTransient only when it is non-zero, so cleared handles never reach
 * those calls. Vector helpers find elements from the stored base address and a fixed stride, and
 * the array allocators check the count, multiply by the element size and choose AllocateAligned or
 * @new by byte count. Archive helpers pair StartOutputNode or StartInputNode with a finish call
 * and forward member, location, int and bool values to field-level save and load routines.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// A handle counts as set when its first 8-byte word, the stored object address, is non-zero. A
    /// handle cleared by ClearHandle therefore reads as false.
    /// </summary>
    internal static unsafe bool IsHandleSet(opencascade.CurveHandleRef* self)
    {
        bool result;
        if (*((long*)self) == 0L)
        {
            result = false;
        }
        else
        {
            result = true;
        }

        return result;
    }

    internal static unsafe opencascade.NullHandlePd* AssignCurveHandle(
        opencascade.NullHandlePd* self,
        Geom_Curve* thePtr)
    {
        // The curve pointer is upcast to its transient base and handed to AssignTransientHandle,
        // which does the actual storing. Returning self lets calls chain like an assignment.
        AssignTransientHandle(self, ((Standard_Transient*)thePtr));
        return self;
    }

    /// <summary>
    /// Only the stored address word is zeroed. Unlike ReleaseHandleBxl and its siblings, no release
    /// call is made. Afterwards IsHandleSet reports false and GetCurvePointer returns null.
    /// </summary>
    internal static unsafe opencascade.NullHandlePd* ClearHandle(opencascade.NullHandlePd* self)
    {
        *((long*)self) = 0L;
        return self;
    }

    internal static unsafe opencascade.NullHandlePd* CastToHandle(opencascade.CurveHandleRef* self)
    {
        // Only the pointer is reinterpreted. No data is copied and no reference call is made.
        return ((opencascade.NullHandlePd*)self);
    }

    internal static double PowerOf(
        double _Left,
        int _Right)
    {
        // The integer exponent is widened to double before Math.Pow is called. For example,
        // PowerOf(2.0, -3) gives 0.125.
        return System.Math.Pow(_Left, ((double)_Right));
    }

    /// <summary>
    /// The result is -1, 0 or 1, got by subtracting two 0/1 flags. For val = -2.5, positive is 0
    /// and negative is 1, giving -1. Both 0.0 and -0.0 give 0. NaN fails both comparisons and also
    /// gives 0.
    /// </summary>
    internal static int SignOf(double val)
    {
        int positive;
        if (0 < val)
        {
            positive = 1;
        }
        else
        {
            positive = 0;
        }

        int negative;
        if (val < 0)
        {
            negative = 1;
        }
        else
        {
            negative = 0;
        }

        return (positive - negative);
    }

    internal static unsafe Geom_Curve* GetCurvePointer(opencascade.NullHandlePd* self)
    {
        // The address word is read back as a curve pointer, so a cleared handle yields null.
        return (Geom_Curve*)(*((long*)self));
    }

    internal static unsafe gp_Vec* PassThroughVec(gp_Vec* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* AllocateMemory(ulong theSize)
    {
        // AllocateMemory, AllocateBuffer and AllocateRawBlock all forward to AllocateUnmanaged.
        // FreeMemory2, FreeBuffer and FreeRawBlock all forward to FreeUnmanaged.
        return AllocateUnmanaged(theSize);
    }

    internal static unsafe void FreeMemory2(void* theAddress)
    {
        FreeUnmanaged(theAddress);
    }

    internal static unsafe void* AllocateBuffer(ulong theSize)
    {
        return AllocateUnmanaged(theSize);
    }

    internal static unsafe void FreeBuffer(void* theAddress)
    {
        FreeUnmanaged(theAddress);
    }

    internal static unsafe void ReleaseFunctionSet(math_FunctionSetWithDerivatives* self)
    {
        // The pointer is upcast and released through the base-type routine. No other cleanup is
        // done here.
        ReleaseFunctionSetBase(((math_FunctionSet*)self));
    }

    internal static unsafe void ReleaseWedge(BRepPrim_Wedge* self)
    {
        // As with ReleaseFunctionSet, release goes through the base-type routine after an upcast.
        ReleaseGWedge(((BRepPrim_GWedge*)self));
    }

    internal static unsafe bool IsNearPoint(
        Core.SDS2.ho.__l12.NearPointCheck* self,
        gp_Pnt* p2)
    {
        bool result;
        // The check's first word holds a pointer to the reference point, set by AssignNearPoint.
        // The test is inclusive: a distance of exactly 0.001 counts as near, while 0.0011 does
        // not.
        if ((PointDistance(*((gp_Pnt**)self), p2) <= .001))
        {
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Only the address of point is stored, not its coordinates. The point must therefore stay
    /// alive for as long as IsNearPoint is called on this check, and later changes to it affect the
    /// result.
    /// </summary>
    internal static unsafe Core.SDS2.ho.__l12.NearPointCheck* AssignNearPoint(
        Core.SDS2.ho.__l12.NearPointCheck* self,
        gp_Pnt* point)
    {
        *((long*)self) = (long)point;
        return self;
    }

    internal static unsafe void VisitCutShape(
        Core.SDS2.SDS2CutProfileAnalysis* self,
        TopoDS_Shape* shape)
    {
    }

    internal static unsafe bool IsSameIterator(
        NativeInterop.NativeBlob8Slot112* self,
        NativeInterop.NativeBlob8Slot112* _Right)
    {
        bool result;
        // Iterators are compared by their stored element address alone. Two iterators match only
        // when they hold the same address.
        if ((*((long*)self) == *((long*)_Right)))
        {
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// The first word of self is copied into target, so the new iterator holds the same address
    /// that self stores at offset zero.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlob8Slot120* CopyPointIterator(
        NativeInterop.NativeHandle* self,
        NativeInterop.NativeBlob8Slot120* target)
    {
        *((long*)target) = *((long*)self);
        return target;
    }

    internal static unsafe void PushPoint(
        NativeInterop.NativeHandle* self,
        gp_Pnt* _Val)
    {
        // The point is added through EmplacePoint; this wrapper makes no checks of its own.
        EmplacePoint(self, _Val);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe opencascade.TransientHandleA* CopyHandleFromBxl(
        opencascade.TransientHandleA* self,
        opencascade.TransientHandleA* theHandle)
    {
        // The raw handle value is copied first and only then acquired when non-zero, so a null
        // handle is copied without any acquire call.
        long handle = *((long*)theHandle);
        *((long*)self) = handle;
        if ((handle != 0L))
        {
            AcquireTransient((Standard_Transient*)handle);
        }

        return self;
    }

    /// <summary>
    /// This does the same copy-then-acquire steps as CopyHandleFromBxl for another handle type.
    /// Afterwards both handles hold the same address, and AcquireTransient has been called once on
    /// that object if it is non-null.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe opencascade.TransientHandleB* CopyHandleFromBxn(
        opencascade.TransientHandleB* self,
        opencascade.TransientHandleB* theHandle)
    {
        long handle = *((long*)theHandle);
        *((long*)self) = handle;
        if ((handle != 0L))
        {
            AcquireTransient((Standard_Transient*)handle);
        }

        return self;
    }

    /// <summary>
    /// Same copy-then-acquire order as the two methods above. A zero value is copied without any
    /// acquire call.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe opencascade.NativeRecord43* CopyHandleFromBxr(
        opencascade.NativeRecord43* self,
        opencascade.NativeRecord43* theHandle)
    {
        long handle = *((long*)theHandle);
        *((long*)self) = handle;
        if ((handle != 0L))
        {
            AcquireTransient((Standard_Transient*)handle);
        }

        return self;
    }

    internal static unsafe bool IsQcSet(opencascade.NativeHandle004* self)
    {
        bool result;
        // This is the same non-zero test as IsHandleSet, applied to this handle type.
        if (*((long*)self) == 0L)
        {
            result = false;
        }
        else
        {
            result = true;
        }

        return result;
    }

    internal static unsafe opencascade.NativeHandle004* AssignQcHandle(
        opencascade.NativeHandle004* self,
        opencascade.NativeHandle004* theHandle)
    {
        // Only the raw address word of theHandle is passed on, so any acquire and release work is
        // left to AssignHandleValue.
        AssignHandleValue(self, *((long*)theHandle));
        return self;
    }

    /// <summary>
    /// The address in self is overwritten before the acquire call. No release is made for the
    /// address self held before.
    /// </summary>
    internal static unsafe opencascade.NativeHandle004* AssignPlaneHandle(
        opencascade.NativeHandle004* self,
        Geom_Plane* thePtr)
    {
        *((long*)self) = (long)thePtr;
        // A null plane pointer is stored as a cleared handle and skips the acquire call.
        if ((thePtr != null))
        {
            AcquireTransient(((Standard_Transient*)thePtr));
        }

        return self;
    }

    internal static unsafe TopoDS_Shape* ElementAtShape(
        NativeInterop.ShapeVector* self,
        ulong _Pos)
    {
        // The element address is the base pointer plus _Pos times 24 bytes; for _Pos = 3 it is
        // base + 72. There is no bounds check, so _Pos has to be below the current element count.
        return (TopoDS_Shape*)(((long)((_Pos * 24UL))) + *((long*)self));
    }

    internal static unsafe TopoDS_Shape* GetFirstShape(NativeInterop.ShapeVector* self)
    {
        // The stored base pointer is the address of element 0, so this matches
        // ElementAtShape(self, 0).
        return (TopoDS_Shape*)(*((long*)self));
    }

    internal static unsafe void AddShape(
        NativeInterop.ShapeVector* self,
        TopoDS_Shape* _Val)
    {
        // This forwards to PushShapeCopy. AppendShape below is the same kind of wrapper over
        // PushShapeMove.
        PushShapeCopy(self, _Val);
    }

    internal static unsafe void AppendShape(
        NativeInterop.ShapeVector* self,
        TopoDS_Shape* _Val)
    {
        PushShapeMove(self, _Val);
    }

    internal static unsafe void ReleaseShapes(NativeInterop.ShapeVector* self)
    {
        // All element handling is left to ClearShapes.
        ClearShapes(self);
    }

    /// <summary>
    /// The iterator value is just the address of point. The container argument is not used, so the
    /// iterator keeps no link back to its vector.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlob8Slot120* InitPointIterator(
        NativeInterop.NativeBlob8Slot120* self,
        gp_Pnt* point,
        NativeInterop._Container_base0* container)
    {
        *((long*)self) = (long)point;
        return self;
    }

    internal static unsafe void AssignIterator(
        NativeInterop.NativeBlob8Slot112* self,
        NativeInterop.NativeBlob8Slot112* _Right)
    {
    }

    /// <summary>
    /// Like InitPointIterator, this keeps only _Parg's address and ignores _Pvector. IsSameIterator
    /// later compares exactly these addresses.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlob8Slot112* InitIteratorAt(
        NativeInterop.NativeBlob8Slot112* self,
        gp_Pnt* _Parg,
        NativeInterop._Container_base0* _Pvector)
    {
        *((long*)self) = (long)_Parg;
        return self;
    }

    internal static unsafe void ReleaseHandleBxl(opencascade.TransientHandleA* self)
    {
        // Release happens only when the stored address is non-zero. The word itself is not
        // cleared, so self still holds the old address after the call.
        ulong handle = ((ulong)(*((long*)self)));
        if ((handle != 0UL))
        {
            ReleaseTransient((Standard_Transient*)handle);
        }
    }

    internal static unsafe int ReadInt(IntHolder* self)
    {
        // The first 4 bytes of the holder are read as an int.
        return *((int*)self);
    }

    internal static unsafe void ReleaseHandleBxn(opencascade.TransientHandleB* self)
    {
        ulong handle = ((ulong)(*((long*)self)));
        if ((handle != 0UL))
        {
            ReleaseTransient((Standard_Transient*)handle);
        }
    }

    internal static unsafe IndexValue* AssignBxo(
        IndexValue* self,
        IndexValue* theOther)
    {
        // Returns whatever AssignIndexValue returns, rather than self.
        return AssignIndexValue(self, theOther);
    }

    internal static unsafe int ReadBxoValue(IndexValue* self)
    {
        return *((int*)self);
    }

    internal static unsafe void ReleaseHandleBxr(opencascade.NativeRecord43* self)
    {
        // Same zero-guarded release as ReleaseHandleBxl, applied to the NativeRecord43 handle.
        ulong handle = ((ulong)(*((long*)self)));
        if ((handle != 0UL))
        {
            ReleaseTransient((Standard_Transient*)handle);
        }
    }

    internal static unsafe CountValue* AssignBxs(
        CountValue* self,
        CountValue* theOther)
    {
        // Returns whatever AssignCountValue returns, rather than self.
        return AssignCountValue(self, theOther);
    }

    internal static unsafe int ReadBxsValue(CountValue* self)
    {
        return *((int*)self);
    }

    internal static unsafe NativeInterop.ShapeAllocator* CastShapeListToBxt(NativeInterop.ShapeVector* self)
    {
        // These casts view a container pointer as an allocator pointer at the same address,
        // without any offset or copy.
        return ((NativeInterop.ShapeAllocator*)self);
    }

    internal static unsafe NativeInterop.ShapeAllocator* CastBxvToBxt(NativeInterop.Blob24Slot24* self)
    {
        return ((NativeInterop.ShapeAllocator*)self);
    }

    internal static unsafe gp_Pnt* DereferencePoint(NativeInterop.NativeBlob8Slot120* _It)
    {
        // DereferencePoint, DereferenceIterator and GetPointFromIterator all read the iterator's
        // stored address as a point pointer.
        return (gp_Pnt*)(*((long*)_It));
    }

    internal static unsafe gp_Pnt* DereferenceIterator(NativeInterop.NativeBlob8Slot120* _It)
    {
        return (gp_Pnt*)(*((long*)_It));
    }

    internal static unsafe opencascade.NullHandlePd* CastBrjToPd(opencascade.CurveHandleRef* self)
    {
        return ((opencascade.NullHandlePd*)self);
    }

    internal static unsafe NativeInterop.ValueHolder* PassThroughUf(NativeInterop.ValueHolder* _Val)
    {
        return _Val;
    }

    internal static unsafe TopoDS_Shape* PassThroughShapePtr(TopoDS_Shape* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe TopoDS_Shape* PassThroughShapeArg(TopoDS_Shape* _Arg)
    {
        return _Arg;
    }

    internal static unsafe gp_Pnt* GetPointFromIterator(NativeInterop.NativeBlob8Slot120* self)
    {
        return (gp_Pnt*)(*((long*)self));
    }

    internal static unsafe NativeInterop.ShapeAllocator* PassThroughBxt(NativeInterop.ShapeAllocator* self)
    {
        return self;
    }

    internal static unsafe void EraseRange(
        NativeInterop.NativeBlob8Slot120* _First,
        NativeInterop.NativeBlob8Slot120* _Last)
    {
    }

    /// <summary>
    /// The raw point address is copied from _UIt into the iterator, so both then refer to the same
    /// element.
    /// </summary>
    internal static unsafe void AssignIteratorFrom(
        NativeInterop.NativeBlob8Slot120* _It,
        gp_Pnt** _UIt)
    {
        *((long*)_It) = *((long*)_UIt);
    }

    internal static unsafe TopoDS_Shape* PassThroughShapeT(TopoDS_Shape* _Arg)
    {
        return _Arg;
    }

    internal static unsafe TopoDS_Shape* PassThroughShapeW(TopoDS_Shape* _Arg)
    {
        return _Arg;
    }

    internal static unsafe TopoDS_Shape* PassThroughShapeZ(TopoDS_Shape* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void DestroyShape(
        NativeInterop.ShapeAllocator* allocator,
        TopoDS_Shape* _Ptr)
    {
        // The allocator argument is not used; destruction depends only on the shape pointer.
        DestroyTopoShape(_Ptr);
    }

    /// <summary>
    /// The iterator's address is overwritten with _It; nothing is acquired or released.
    /// </summary>
    internal static unsafe void AssignPointIterator(
        NativeInterop.NativeBlob8Slot112* self,
        gp_Pnt* _It)
    {
        *((long*)self) = (long)_It;
    }

    internal static unsafe void NoOpShapes(
        NativeInterop.ShapeVector* self,
        TopoDS_Shape* first,
        TopoDS_Shape* second)
    {
    }

    internal static unsafe ulong MaxShapeCount(NativeInterop.ShapeVector* self)
    {
        // The limit times 24 is 18446744073709551600, which still fits in a ulong.
        // AllocateShapeArray rejects counts above the same limit, so its byte count cannot wrap.
        return ((ulong)(768614336404564650UL));
    }

    internal static unsafe NativeInterop.ShapeAllocator* CastToBxt(NativeInterop.ShapeVector* self)
    {
        return ((NativeInterop.ShapeAllocator*)self);
    }

    internal static unsafe ulong MaxElementCount(NativeInterop.ShapeAllocator* allocator)
    {
        // Gives the same value as MaxShapeCount, but reached from the allocator instead of the
        // vector.
        return ((ulong)(768614336404564650UL));
    }

    internal static unsafe NativeInterop.ShapeAllocator* CastBxvAllocator(NativeInterop.Blob24Slot24* self)
    {
        return ((NativeInterop.ShapeAllocator*)self);
    }

    internal static unsafe gp_Pnt** PassThroughPointPtr(gp_Pnt** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructShape(
        NativeInterop.ShapeAllocator* allocator,
        TopoDS_Shape* _Ptr,
        TopoDS_Shape* source)
    {
        // The shape at _Ptr is built from source through ConstructTopoShape. The allocator
        // argument is ignored.
        ConstructTopoShape(_Ptr, source);
    }

    internal static unsafe TopoDS_Shape* AllocateShapes(
        NativeInterop.ShapeAllocator* _Al,
        ulong* _Count)
    {
        // The count is dereferenced and passed on, so the limit check and sizing happen in
        // AllocateShapeArray.
        return AllocateShapeArray(_Al, (ulong)(*((long*)_Count)));
    }

    internal static unsafe TopoDS_Shape* DereferenceShapeIt(TopoDS_Shape** _It)
    {
        return (TopoDS_Shape*)(*((long*)_It));
    }

    internal static unsafe TopoDS_Shape* DereferenceShapeIter(TopoDS_Shape** _It)
    {
        return (TopoDS_Shape*)(*((long*)_It));
    }

    internal static unsafe void CopyShapeInto(
        NativeInterop.ShapeAllocator* allocator,
        TopoDS_Shape* _Ptr,
        TopoDS_Shape* source)
    {
        CopyTopoShape(_Ptr, source);
    }

    internal static unsafe gp_Pnt* PassThroughPoint(gp_Pnt* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Allocates raw storage for _Count shapes of 24 bytes each. The shapes themselves are not
    /// constructed.
    /// </summary>
    internal static unsafe TopoDS_Shape* AllocateShapeArray(
        NativeInterop.ShapeAllocator* self,
        ulong _Count)
    {
        // Counts above 768614336404564650 are rejected before the multiply, because any larger
        // count times 24 would go beyond the ulong range.
        if ((_Count > 768614336404564650UL))
        {
            ThrowBadArrayLength();
        }

        ulong byteCount = (_Count * 24UL);
        void* memory;
        // A zero count returns null instead of allocating, so an empty request yields no writable
        // memory.
        if ((byteCount == 0UL))
        {
            memory = null;
        }
        else
        {
            // Requests of 4096 bytes or more go through AllocateAligned and smaller ones through
            // @new. For example, 200 shapes need 4800 bytes and take the aligned path, while 100
            // shapes need 2400 bytes and use @new.
            if ((byteCount >= 4096UL))
            {
                memory = AllocateAligned(byteCount);
            }
            else
            {
                memory = Module1.@new(byteCount);
            }
        }

        return ((TopoDS_Shape*)memory);
    }

    internal static unsafe TopoDS_Shape** PassThroughShapePtrPtr(TopoDS_Shape** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void MoveShapeInto(
        NativeInterop.ShapeAllocator* allocator,
        TopoDS_Shape* _Ptr,
        TopoDS_Shape* source)
    {
        // This makes the same CopyTopoShape call as CopyShapeInto, so source is copied into _Ptr.
        CopyTopoShape(_Ptr, source);
    }

    internal static unsafe void* AllocateRawBlock(ulong theSize)
    {
        return AllocateUnmanaged(theSize);
    }

    internal static unsafe void FreeRawBlock(void* theAddress)
    {
        FreeUnmanaged(theAddress);
    }

    /// <summary>
    /// X is written into the first double of the point; the other coordinates are left unchanged.
    /// </summary>
    internal static unsafe void SetPointX(
        gp_Pnt* self,
        double X)
    {
        *((double*)self) = X;
    }

    internal static unsafe bool IsAngularlyEqual(
        gp_Dir* self,
        gp_Dir* Other,
        double AngularTolerance)
    {
        bool result;
        // The angle from AngleBetween is compared with the tolerance inclusively. With a tolerance
        // of 0.01, an angle of exactly 0.01 passes.
        if ((AngleBetween(self, Other) <= AngularTolerance))
        {
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }

    internal static unsafe gp_Pnt* CastPlaneToPoint(gp_Pln* self)
    {
        // The plane pointer is reinterpreted as a point pointer at the same address, so the point
        // read is the one stored at the start of the plane object.
        return ((gp_Pnt*)self);
    }

    internal static double InfiniteValue()
    {
        return 2E+100;
    }

    internal static unsafe NativeInterop.filesystem.path* AppendPath(
        NativeInterop.filesystem.path* self,
        NativeInterop.filesystem.path* other)
    {
        // Both paths are viewed as raw native blocks and passed to AppendNativeBlock. ConcatPath
        // does the same through ConcatNativeBlock. Each returns self for chaining.
        AppendNativeBlock(((NativeInterop.NativeBlock*)self), ((NativeInterop.NativeBlock*)other));
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeInterop.filesystem.path* ConcatPath(
        NativeInterop.filesystem.path* self,
        NativeInterop.filesystem.path* other)
    {
        ConcatNativeBlock(((NativeInterop.NativeBlock*)self), ((NativeInterop.NativeBlock*)other));
        return self;
    }

    internal static unsafe void ClearImporter(Core.SDS2Importer* self)
    {
        // The importer is viewed as its export-data owner at the same address and handed to
        // DestroyExportList.
        DestroyExportList(((NativeInterop.ExportDataOwner*)self));
    }

    internal static unsafe void DestroyExportList(NativeInterop.ExportDataOwner* self)
    {
        Core.SDS2.SDS2ExportData* exportData;
        // The owner's first word holds the export-data address. When it is non-zero, the member
        // vector is released first and the 24-byte block is freed afterwards. This order is needed
        // because the vector sits at the start of the block being deleted. The owner word is not
        // reset.
        ulong address = ((ulong)(*((long*)self)));
        if ((address != 0UL))
        {
            exportData = ((Core.SDS2.SDS2ExportData*)address);
            ReleaseMemberVector(((NativeInterop.MemberVector*)exportData));
            @delete(((void*)exportData), 24UL);
        }
    }

    internal static unsafe NativeInterop.ExportDataDeleter* CastBzxToBzy(NativeInterop.ExportDataCompressedPair* self)
    {
        return ((NativeInterop.ExportDataDeleter*)self);
    }

    internal static unsafe void DestroyExportData(
        NativeInterop.ExportDataDeleter* self,
        Core.SDS2.SDS2ExportData* _Ptr)
    {
        // Same release-then-delete order as DestroyExportList, but the pointer is taken directly
        // and null is skipped.
        if ((_Ptr != null))
        {
            ReleaseMemberVector(((NativeInterop.MemberVector*)_Ptr));
            @delete(((void*)_Ptr), 24UL);
        }
    }

    internal static unsafe void* DeleteExportData(
        Core.SDS2.SDS2ExportData* self,
        uint flags)
    {
        ReleaseMemberVector(((NativeInterop.MemberVector*)self));
        // The member vector is always released, but the 24-byte block is freed only when bit 0 of
        // flags is set. So flags 1 frees the block, while flags 0 or 2 leave the memory in place.
        // The same pointer is returned either way.
        if (((flags & 1U) != 0U))
        {
            @delete(((void*)self), 24UL);
        }

        return ((void*)self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeInterop.AllocatorProxy* AssignCai(
        NativeInterop.AllocatorProxy* self,
        NativeInterop.AllocatorProxy* other)
    {
        // AssignCai, AssignCah and AssignAllocator return self without copying anything from the
        // other argument.
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeInterop.ContainerProxy* AssignCah(
        NativeInterop.ContainerProxy* self,
        NativeInterop.ContainerProxy* other)
    {
        return self;
    }

    internal static unsafe void* PlacementNew(
        ulong size,
        void* _Where,
        gv.__clr_placement_new_t tag)
    {
        // Returns _Where unchanged. size and tag are ignored, so no memory is allocated here.
        return _Where;
    }

    internal static unsafe NativeInterop.CharAllocator* AssignAllocator(
        NativeInterop.CharAllocator* self,
        NativeInterop.CharAllocator* _Al)
    {
        return self;
    }

    internal static unsafe NativeInterop.CharAllocator* PassThroughAllocator(NativeInterop.CharAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeInterop.CharAllocator* PassThroughAllocatorRef(NativeInterop.CharAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeInterop.StringStorage* PassThroughCaf(NativeInterop.StringStorage* _Val)
    {
        return _Val;
    }

    internal static unsafe void AssignTraits(
        NativeInterop.NativeBlock* self,
        NativeInterop.NativeBlock* _Right)
    {
    }

    internal static unsafe char** PassThroughCharPtr(char** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Only one pointer-sized word is copied, so both slots point at the same characters; the
    /// characters themselves are not duplicated.
    /// </summary>
    internal static unsafe void AssignCharPtr(
        char** _Obj,
        char** source)
    {
        *((long*)_Obj) = *((long*)source);
    }

    internal static unsafe ulong MaxStringSize(NativeInterop.CharAllocator* allocator)
    {
        // This limit is half the ulong range, so ComputeByteCount and AllocateCharBuffer can
        // double a count at the limit without wrapping.
        return ((ulong)(9223372036854775807UL));
    }

    internal static unsafe NativeInterop.CharAllocator* CastCbbToCaj(NativeInterop.StringCompressedPair* self)
    {
        return ((NativeInterop.CharAllocator*)self);
    }

    internal static unsafe NativeInterop.CharAllocator* CastBytToCaj(NativeInterop.NativeBlock* self)
    {
        return ((NativeInterop.CharAllocator*)self);
    }

    internal static unsafe ulong MaxStringLength(NativeInterop.NativeBlock* self)
    {
        // This is one less than the value returned by MaxStringSize.
        return ((ulong)(9223372036854775806UL));
    }

    internal static ulong ComputeByteCount(ulong _Count)
    {
        // Each element takes 2 bytes: 10 elements give 20 bytes. Counts above the limit reach
        // ThrowBadArrayLength before the multiply.
        if ((_Count > 9223372036854775807UL))
        {
            ThrowBadArrayLength();
        }

        return (_Count * 2UL);
    }

    internal static unsafe char* AllocateCharBuffer(
        NativeInterop.CharAllocator* self,
        ulong _Count)
    {
        if ((_Count > 9223372036854775807UL))
        {
            ThrowBadArrayLength();
        }

        ulong byteCount = (_Count * 2UL);
        void* memory;
        if ((byteCount == 0UL))
        {
            memory = null;
        }
        else
        {
            if ((byteCount >= 4096UL))
            {
                memory = AllocateAligned(byteCount);
            }
            else
            {
                memory = Module1.@new(byteCount);
            }
        }

        return ((char*)memory);
    }

    internal static unsafe char* AllocateCharBufferFromPtr(
        NativeInterop.CharAllocator* _Al,
        ulong* _Count)
    {
        // The count is dereferenced and passed on, so all checks happen in AllocateCharBuffer.
        return AllocateCharBuffer(_Al, (ulong)(*((long*)_Count)));
    }

    /// <summary>
    /// The capacity is raised by one only for the allocation and then lowered again. The buffer
    /// holds capacity + 1 characters, while *_Capacity is unchanged on normal return. For example,
    /// a capacity of 15 allocates 16 characters, or 32 bytes.
    /// </summary>
    internal static unsafe char* AllocateCharBufferGuarded(
        NativeInterop.CharAllocator* _Al,
        ulong* _Capacity)
    {
        *((long*)_Capacity) = (*((long*)_Capacity) + 1L);
        ulong capacity = ((ulong)(*((long*)_Capacity)));
        char* buffer = AllocateCharBuffer(_Al, capacity);
        *((long*)_Capacity) = (*((long*)_Capacity) + -1L);
        return buffer;
    }

    internal static unsafe char* PassThroughCharAt(char* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe char** PassThroughCharPtrVal(char** _Val)
    {
        return _Val;
    }

    internal static unsafe char** PassThroughCharPtrArg(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void CopyCharPtr(
        char** _Obj,
        char** source)
    {
        *((long*)_Obj) = *((long*)source);
    }

    internal static unsafe NativeInterop.CharAllocator* CastCbbToStringAlloc(NativeInterop.StringCompressedPair* self)
    {
        return ((NativeInterop.CharAllocator*)self);
    }

    internal static unsafe NativeInterop.CharAllocator* CastBytToStringAlloc(NativeInterop.NativeBlock* self)
    {
        return ((NativeInterop.CharAllocator*)self);
    }

    internal static unsafe void ReleaseCharPtr(char** _Obj)
    {
    }

    internal static unsafe void ReleaseBxty(NativeInterop.StringStorage._Bxty* self)
    {
    }

    internal static unsafe void DisposeBxty(NativeInterop.StringStorage._Bxty* self)
    {
    }

    internal static unsafe void ReleaseCaf(NativeInterop.StringStorage* self)
    {
    }

    internal static unsafe void ReleaseCbb(NativeInterop.StringCompressedPair* self)
    {
    }

    internal static unsafe void DisposeCaf(NativeInterop.StringStorage* self)
    {
    }

    /// <summary>
    /// Exactly one 2-byte character unit is copied.
    /// </summary>
    internal static unsafe void CopyChar(
        char* _Left,
        char* _Right)
    {
        *((ushort*)_Left) = *((ushort*)_Right);
    }

    internal static unsafe NativeInterop.MemberVector* PassThroughBtv(NativeInterop.MemberVector* _Arg)
    {
        return _Arg;
    }

    internal static unsafe cereal.VersionTag* PassThroughCbo(cereal.VersionTag* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void SaveCboPrimary(
        cereal.XMLOutputArchive* archive,
        cereal.VersionTag* value)
    {
    }

    internal static unsafe void SaveCboSecondary(
        cereal.XMLOutputArchive* archive,
        cereal.VersionTag* value)
    {
    }

    internal static unsafe void LoadCboPrimary(
        cereal.XMLInputArchive* archive,
        cereal.VersionTag* value)
    {
    }

    internal static unsafe void LoadCboSecondary(
        cereal.XMLInputArchive* archive,
        cereal.VersionTag* value)
    {
    }

    internal static unsafe void SaveBtv(
        cereal.XMLOutputArchive* ar,
        NativeInterop.MemberVector* value)
    {
        // Calls StartOutputNode and then FinishMemberVectorNode. Loading splits the same pair:
        // LoadBtv calls StartInputNode and LoadBtvOther calls FinishInputNode.
        StartOutputNode(ar);
        FinishMemberVectorNode(ar);
    }

    internal static unsafe void LoadBtv(
        cereal.XMLInputArchive* ar,
        NativeInterop.MemberVector* value)
    {
        StartInputNode(ar);
    }

    internal static unsafe void LoadBtvOther(
        cereal.XMLInputArchive* ar,
        NativeInterop.MemberVector* value)
    {
        FinishInputNode(ar);
    }

    /// <summary>
    /// AssignSizeCbp copies the size value itself. AssignCbq below stores the address of sz
    /// instead, so a SizeTagRef sees later changes to sz and depends on sz staying alive.
    /// </summary>
    internal static unsafe cereal.SizeTag* AssignSizeCbp(
        cereal.SizeTag* self,
        ulong* sz)
    {
        *((long*)self) = *((long*)sz);
        return self;
    }

    internal static unsafe cereal.SizeTagRef* AssignCbq(
        cereal.SizeTagRef* self,
        ulong* sz)
    {
        *((long*)self) = (long)sz;
        return self;
    }

    internal static unsafe cereal.SizeTagRef* AssignCbqAlt(
        cereal.SizeTagRef* self,
        ulong* sz)
    {
        *((long*)self) = (long)sz;
        return self;
    }

    internal static unsafe cereal.SizeTag* AssignCbpAlt(
        cereal.SizeTag* self,
        ulong* sz)
    {
        *((long*)self) = *((long*)sz);
        return self;
    }

    internal static unsafe void NoOpMember(
        NativeInterop.MemberVector* self,
        Core.SDS2.SDS2Member* first,
        Core.SDS2.SDS2Member* second)
    {
    }

    internal static unsafe cereal.SizeTag* PassThroughCbp(cereal.SizeTag* _Arg)
    {
        return _Arg;
    }

    internal static unsafe cereal.SizeTagRef* PassThroughCbq(cereal.SizeTagRef* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void SaveCbp(
        cereal.XMLOutputArchive* archive,
        cereal.SizeTag* value)
    {
    }

    internal static unsafe void SaveMember(
        cereal.XMLOutputArchive* ar,
        Core.SDS2.SDS2Member* value)
    {
        // Same bracket as SaveBtv, with FinishMemberNode as the closing call. LoadMember and
        // LoadMemberAlt split the start and finish calls for loading.
        StartOutputNode(ar);
        FinishMemberNode(ar);
    }

    internal static unsafe void LoadCbq(
        cereal.XMLInputArchive* archive,
        cereal.SizeTagRef* value)
    {
    }

    internal static unsafe void LoadCbqAlt(
        cereal.XMLInputArchive* archive,
        cereal.SizeTagRef* value)
    {
    }

    internal static unsafe void LoadMember(
        cereal.XMLInputArchive* ar,
        Core.SDS2.SDS2Member* value)
    {
        StartInputNode(ar);
    }

    internal static unsafe void LoadMemberAlt(
        cereal.XMLInputArchive* ar,
        Core.SDS2.SDS2Member* value)
    {
        FinishInputNode(ar);
    }

    internal static unsafe Core.SDS2.SDS2Member* DereferenceMemberIt(Core.SDS2.SDS2Member** _It)
    {
        return (Core.SDS2.SDS2Member*)(*((long*)_It));
    }

    internal static unsafe void SaveCbpAlt(
        cereal.XMLOutputArchive* archive,
        cereal.SizeTag* value)
    {
    }

    internal static unsafe void LoadMemberDirect(
        cereal.XMLInputArchive* ar,
        Core.SDS2.SDS2Member* t)
    {
        // The argument order is swapped: the member comes first in LoadMemberFields, and the same
        // holds for SaveMemberFields below.
        LoadMemberFields(t, ar);
    }

    internal static unsafe void SaveMemberDirect(
        cereal.XMLOutputArchive* ar,
        Core.SDS2.SDS2Member* t)
    {
        SaveMemberFields(t, ar);
    }

    internal static unsafe void LoadCbqItems(
        cereal.XMLInputArchive* ar,
        cereal.SizeTagRef* st)
    {
        // The address held in the tag's first word is passed to LoadMemberItems as a raw value.
        LoadMemberItems(ar, *((long*)st));
    }

    internal static unsafe Core.SDS2.SDS2Member* PassThroughMember(Core.SDS2.SDS2Member* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Core.SDS2.SDS2Member* PassThroughMemberAlt(Core.SDS2.SDS2Member* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeInterop.OpaqueValue* PassThroughBvt(NativeInterop.OpaqueValue* self)
    {
        return self;
    }

    internal static unsafe NativeInterop.OpaqueValue* PassThroughBvtAlt(NativeInterop.OpaqueValue* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Core.SDS2.SDS2Material* ExchangeMaterial(
        Core.SDS2.SDS2Material** _Val,
        void** _New_val)
    {
        // Works like an exchange. If *_Val held A and *_New_val held B, then afterwards *_Val
        // holds B and A is returned. Nothing is freed here.
        long previous = *((long*)_Val);
        *((long*)_Val) = *((long*)_New_val);
        return (Core.SDS2.SDS2Material*)previous;
    }

    internal static unsafe Core.SDS2.SDS2Material** PassThroughMaterialPtr(Core.SDS2.SDS2Material** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void PushLocation(
        NativeInterop.LocationVector* self,
        Core.SDS2.SDS2Location* _Val)
    {
        // The location is added through EmplaceLocation; this wrapper makes no checks of its own.
        EmplaceLocation(self, _Val);
    }

    internal static unsafe ulong MaxLocationCount(NativeInterop.LocationVector* self)
    {
        // Uses the same 24-byte element limit as MaxShapeCount, so AllocateLocationArray's byte
        // count cannot wrap.
        return ((ulong)(768614336404564650UL));
    }

    internal static unsafe NativeInterop.LocationAllocator* CastToBwn(NativeInterop.LocationVector* self)
    {
        return ((NativeInterop.LocationAllocator*)self);
    }

    internal static unsafe ulong MaxLocationCountAlt(NativeInterop.LocationAllocator* allocator)
    {
        return ((ulong)(768614336404564650UL));
    }

    internal static unsafe NativeInterop.NxPointer* PassThroughNx(
        NativeInterop.KeyValue* self,
        NativeInterop.NxPointer* value)
    {
        return value;
    }

    internal static unsafe NativeInterop.LocationAllocator* CastBwoToBwn(NativeInterop.Blob24Slot13* self)
    {
        return ((NativeInterop.LocationAllocator*)self);
    }

    internal static unsafe NativeInterop.LocationAllocator* PassThroughBwn(NativeInterop.LocationAllocator* self)
    {
        return self;
    }

    internal static unsafe Core.SDS2.SDS2Location* AllocateLocations(
        NativeInterop.LocationAllocator* _Al,
        ulong* _Count)
    {
        // The count is dereferenced and passed on, so the limit check and sizing happen in
        // AllocateLocationArray.
        return AllocateLocationArray(_Al, (ulong)(*((long*)_Count)));
    }

    internal static unsafe Core.SDS2.SDS2Location* DereferenceLocationIt(Core.SDS2.SDS2Location** _It)
    {
        return (Core.SDS2.SDS2Location*)(*((long*)_It));
    }

    internal static unsafe Core.SDS2.SDS2Location* PassThroughLocation2(Core.SDS2.SDS2Location* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ReleaseCbw(NativeInterop.NativeBlob24Slot63* self)
    {
    }

    internal static unsafe void NoOpLocations(
        NativeInterop.LocationVector* self,
        Core.SDS2.SDS2Location* first,
        Core.SDS2.SDS2Location* second)
    {
    }

    internal static unsafe Core.SDS2.SDS2Location* AllocateLocationArray(
        NativeInterop.LocationAllocator* self,
        ulong _Count)
    {
        if ((_Count > 768614336404564650UL))
        {
            ThrowBadArrayLength();
        }

        ulong byteCount = (_Count * 24UL);
        void* memory;
        if ((byteCount == 0UL))
        {
            memory = null;
        }
        else
        {
            if ((byteCount >= 4096UL))
            {
                memory = AllocateAligned(byteCount);
            }
            else
            {
                memory = Module1.@new(byteCount);
            }
        }

        return ((Core.SDS2.SDS2Location*)memory);
    }

    internal static unsafe int* PassThroughIntPtr(int* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeInterop.LocationVector* PassThroughAhw(NativeInterop.LocationVector* _Arg)
    {
        return _Arg;
    }

    internal static unsafe cereal.LinkHead* PassThroughCbt(cereal.LinkHead* _Arg)
    {
        return _Arg;
    }

    internal static unsafe cereal.LinkChild* PassThroughCbu(cereal.LinkChild* _Arg)
    {
        return _Arg;
    }

    internal static unsafe cereal.LinkItem* PassThroughCbv(cereal.LinkItem* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void SerializeLinks(
        cereal.ArchiveBase* self,
        cereal.LinkHead* head,
        cereal.LinkChild* child,
        cereal.LinkItem* first,
        cereal.LinkItem* second)
    {
        // Serialization follows a fixed order. The head goes first, then SerializeChildLinks
        // handles the child head, then first, then second.
        SerializeHead(self, head);
        SerializeChildLinks(self, child, first, second);
    }

    internal static unsafe Core.SDS2.SDS2Location* PassThroughLocationAlt(Core.SDS2.SDS2Location* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Core.SDS2.SDS2Location* PassThroughLocationPtr(Core.SDS2.SDS2Location* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe Core.SDS2.SDS2Location* DereferenceLocationPtr(Core.SDS2.SDS2Location** _Val)
    {
        return (Core.SDS2.SDS2Location*)(*((long*)_Val));
    }

    internal static unsafe void SerializeChildLinks(
        cereal.ArchiveBase* self,
        cereal.LinkChild* head,
        cereal.LinkItem* first,
        cereal.LinkItem* second)
    {
        // The child head is serialized before the two items, and first before second.
        SerializeChildHead(self, head);
        SerializeLinkItem(self, first);
        SerializeLinkItem(self, second);
    }

    internal static unsafe Core.SDS2.SDS2Location* PassThroughLocationArg(Core.SDS2.SDS2Location* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Core.SDS2.SDS2Location* PassThroughLocationVal(Core.SDS2.SDS2Location* _Val)
    {
        return _Val;
    }

    internal static unsafe void SaveCbt(
        cereal.XMLOutputArchive* archive,
        cereal.LinkHead* value)
    {
    }

    internal static unsafe void SaveCbtAlt(
        cereal.XMLOutputArchive* archive,
        cereal.LinkHead* value)
    {
    }

    internal static unsafe void LoadCbt(
        cereal.XMLInputArchive* archive,
        cereal.LinkHead* value)
    {
    }

    internal static unsafe void LoadCbtAlt(
        cereal.XMLInputArchive* archive,
        cereal.LinkHead* value)
    {
    }

    internal static unsafe void SerializeCbvPair(
        cereal.ArchiveBase* self,
        cereal.LinkItem* head,
        cereal.LinkItem* second)
    {
        // head is serialized before second, each through SerializeLinkItem.
        SerializeLinkItem(self, head);
        SerializeLinkItem(self, second);
    }

    internal static unsafe void SaveCbu(
        cereal.XMLOutputArchive* archive,
        cereal.LinkChild* value)
    {
    }

    internal static unsafe void SaveCbuAlt(
        cereal.XMLOutputArchive* archive,
        cereal.LinkChild* value)
    {
    }

    internal static unsafe void LoadCbu(
        cereal.XMLInputArchive* archive,
        cereal.LinkChild* value)
    {
    }

    internal static unsafe void LoadCbuAlt(
        cereal.XMLInputArchive* archive,
        cereal.LinkChild* value)
    {
    }

    internal static unsafe void SaveCbv(
        cereal.XMLOutputArchive* archive,
        cereal.LinkItem* value)
    {
    }

    internal static unsafe void SaveCbvAlt(
        cereal.XMLOutputArchive* archive,
        cereal.LinkItem* value)
    {
    }

    internal static unsafe void LoadCbv(
        cereal.XMLInputArchive* archive,
        cereal.LinkItem* value)
    {
    }

    internal static unsafe void LoadCbvAlt(
        cereal.XMLInputArchive* archive,
        cereal.LinkItem* value)
    {
    }

    internal static unsafe void SaveInt(
        cereal.XMLOutputArchive* ar,
        int* value)
    {
        // Int, bool, location and location-vector nodes all follow this pattern. Saving calls
        // StartOutputNode and then a type-specific finish call. Loading is split between a method
        // calling StartInputNode and an Alt method calling FinishInputNode.
        StartOutputNode(ar);
        FinishIntNode(ar);
    }

    internal static unsafe void LoadInt(
        cereal.XMLInputArchive* ar,
        int* value)
    {
        StartInputNode(ar);
    }

    internal static unsafe void LoadIntAlt(
        cereal.XMLInputArchive* ar,
        int* value)
    {
        FinishInputNode(ar);
    }

    internal static unsafe void SaveIntDirect(
        cereal.XMLOutputArchive* ar,
        int* t)
    {
        // The Direct variants skip the node calls and hand the value straight to SaveIntValue or
        // LoadIntValue.
        SaveIntValue(ar, t);
    }

    internal static unsafe void LoadIntDirect(
        cereal.XMLInputArchive* ar,
        int* t)
    {
        LoadIntValue(ar, t);
    }

    internal static unsafe void SaveLocations(
        cereal.XMLOutputArchive* ar,
        NativeInterop.LocationVector* value)
    {
        StartOutputNode(ar);
        FinishLocationsNode(ar);
    }

    internal static unsafe void LoadLocations(
        cereal.XMLInputArchive* ar,
        NativeInterop.LocationVector* value)
    {
        StartInputNode(ar);
    }

    internal static unsafe void LoadLocationsAlt(
        cereal.XMLInputArchive* ar,
        NativeInterop.LocationVector* value)
    {
        FinishInputNode(ar);
    }

    internal static unsafe void SaveBool(
        cereal.XMLOutputArchive* ar,
        bool* value)
    {
        StartOutputNode(ar);
        FinishBoolNode(ar);
    }

    internal static unsafe void LoadBool(
        cereal.XMLInputArchive* ar,
        bool* value)
    {
        StartInputNode(ar);
    }

    internal static unsafe void LoadBoolAlt(
        cereal.XMLInputArchive* ar,
        bool* value)
    {
        FinishInputNode(ar);
    }

    internal static unsafe Core.SDS2.SDS2Location* CastToLocation(NativeInterop.LocationVector* self)
    {
        // The vector's first word is read as a location pointer; this is the same base address
        // that element access starts from.
        return (Core.SDS2.SDS2Location*)(*((long*)self));
    }

    internal static unsafe void SaveBoolDirect(
        cereal.XMLOutputArchive* ar,
        bool* t)
    {
        SaveBoolValue(ar, t);
    }

    internal static unsafe void LoadBoolDirect(
        cereal.XMLInputArchive* ar,
        bool* t)
    {
        LoadBoolValue(ar, t);
    }

    internal static unsafe Core.SDS2.SDS2Location* PassThroughLocationRef(Core.SDS2.SDS2Location* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void SaveLocation(
        cereal.XMLOutputArchive* ar,
        Core.SDS2.SDS2Location* value)
    {
        StartOutputNode(ar);
        FinishLocationNode(ar);
    }

    internal static unsafe void LoadLocation(
        cereal.XMLInputArchive* ar,
        Core.SDS2.SDS2Location* value)
    {
        StartInputNode(ar);
    }

    internal static unsafe void LoadLocationAlt(
        cereal.XMLInputArchive* ar,
        Core.SDS2.SDS2Location* value)
    {
        FinishInputNode(ar);
    }

    internal static unsafe void LoadLocationDirect(
        cereal.XMLInputArchive* ar,
        Core.SDS2.SDS2Location* t)
    {
        // The location comes first in LoadLocationFields and SaveLocationFields, while the archive
        // comes first in these wrappers.
        LoadLocationFields(t, ar);
    }

    internal static unsafe void SaveLocationDirect(
        cereal.XMLOutputArchive* ar,
        Core.SDS2.SDS2Location* t)
    {
        SaveLocationFields(t, ar);
    }

    internal static unsafe bool IsIteratorEqual(
        Core.WireTraversal.iterator* self,
        Core.WireTraversal.iterator* rhs)
    {
        int differs;
        // differs is 0 when both iterators hold the same address word, so the result is true only
        // on an exact address match.
        if ((*((long*)self) == *((long*)rhs)))
        {
            differs = 0;
        }
        else
        {
            differs = 1;
        }

        return differs == 0;
    }

    internal static unsafe bool IsIteratorNotEqual(
        Core.WireTraversal.iterator* self,
        Core.WireTraversal.iterator* rhs)
    {
        // Uses the same comparison as IsIteratorEqual, so for any pair this gives the opposite
        // result.
        int differs;
        if ((*((long*)self) == *((long*)rhs)))
        {
            differs = 0;
        }
        else
        {
            differs = 1;
        }

        return ((byte)differs) != 0;
    }

    internal static unsafe void ReleaseAcw(NativeInterop.FacetVectorOwner* self)
    {
        // The owner is viewed at the same address and handed to ReleaseFacetVector.
        ReleaseFacetVector(((NativeInterop.ComparatorPointer*)self));
    }

    internal static unsafe Core.SDS2.SDS2Material* GetFacetedMaterial(Core.SDS2.SDS2FacetedMaterialAnalysis* self)
    {
        // The analysis object's first word is read as its material pointer; no reference call is
        // made.
        return (Core.SDS2.SDS2Material*)(*((long*)self));
    }

    internal static unsafe TopoDS_Vertex* AssignVertex(
        TopoDS_Vertex* self,
        TopoDS_Vertex* other)
    {
        // The vertex is viewed as a shape at the same address and assigned through
        // AssignTopoShape. self is returned for chaining.
        AssignTopoShape(((TopoDS_Shape*)self), ((TopoDS_Shape*)other));
        return self;
    }

    internal static unsafe void ReleaseCce(NativeInterop.ItemListOwner* self)
    {
        ItemListRelease(((NativeInterop.ItemList*)self));
    }

    internal static unsafe void ReleaseCcf(NativeInterop.ItemVectorOwner* self)
    {
        ItemVectorRelease(((NativeInterop.ItemVector*)self));
    }

    /// <summary>
    /// As with AssignNearPoint, only the address of point is stored, so the point must outlive this
    /// check object.
    /// </summary>
    internal static unsafe bb.bc.__l8.EdgeNearCheck* AssignCcaPoint(
        bb.bc.__l8.EdgeNearCheck* self,
        gp_Pnt* point)
    {
        *((long*)self) = (long)point;
        return self;
    }

    internal static void OnWorkerDoWork(
        object sender,
        System.ComponentModel.DoWorkEventArgs args)
    {
        // The work runs only when the event argument is a bb.worker. Any other argument, including
        // null, is ignored without an error.
        bb.worker worker = args.Argument as bb.worker;
        if ((worker != null))
        {
            worker.Perform();
        }
    }

    internal static unsafe NativeInterop.PairVector* ElementAtCch(
        NativeInterop.EntryListBase* self,
        ulong _Pos)
    {
        // The entry address is the base plus _Pos times 24, so _Pos = 2 gives base + 48. There is
        // no bounds check.
        return (NativeInterop.PairVector*)(((long)((_Pos * 24UL))) + *((long*)self));
    }

    internal static unsafe void AddCcg(
        NativeInterop.EntryListBase* self,
        NativeInterop.PairVector* _Val)
    {
        // The value is added through PushPair; this wrapper makes no checks of its own.
        PushPair(self, _Val);
    }

    internal static unsafe void ClearCch(NativeInterop.EntryListBase* self)
    {
        ClearEntries(self);
    }

    internal static unsafe bb.edgeCenterlinePair* ElementAtCcg(
        NativeInterop.PairVector* self,
        ulong _Pos)
    {
        // Elements here are 40 bytes apart, so _Pos = 2 gives base + 80. There is no bounds check.
        return (bb.edgeCenterlinePair*)(((long)((_Pos * 40UL))) + *((long*)self));
    }
}
