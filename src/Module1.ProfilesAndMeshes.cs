internal unsafe partial class Module1
{
    /// <summary>
    /// Returns the pointer it is given without reading or changing it; the other Identity and
    /// Forward helpers below work the same way for their own pointer types.
    /// </summary>
    internal static unsafe NativeInterop.NativeHandle* IdentityNativeHandle(NativeInterop.NativeHandle* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Core.FenneVan.CuttingPlane* IdentityCuttingPlane(Core.FenneVan.CuttingPlane* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Core.FenneVan.Fitting* IdentityFitting(Core.FenneVan.Fitting* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The allocator argument is not read; the target slot and the new value go straight to bdxc.
    /// </summary>
    internal static unsafe void AssignFitting(NativeInterop.FittingAllocator* allocator, Core.FenneVan.Fitting* _Ptr, Core.FenneVan.Fitting* value)
    {
        bdxc(_Ptr, value);
    }

    internal static unsafe Core.FenneVan.PolygonCut* IdentityPolygonCut(Core.FenneVan.PolygonCut* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeInterop.NativeHandle* ForwardNativeHandle(NativeInterop.NativeHandle* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The allocator is not read, so the result depends only on what bdtm does with the two handle
    /// pointers.
    /// </summary>
    internal static unsafe void AssignNativeHandle(NativeInterop.NativeAllocator* allocator, NativeInterop.NativeHandle* _Ptr, NativeInterop.NativeHandle* value)
    {
        bdtm(_Ptr, value);
    }

    internal static unsafe NativeInterop.NativeAllocator* IdentityNativeAllocator(NativeInterop.NativeAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Swaps by raw 64-bit words: the old pointer stored in *_Val is kept, *_Val is overwritten
    /// with the word at *_New_val, and the old pointer is returned. Both slots must therefore be
    /// pointer-sized (8 bytes) for this to read and write the right memory.
    /// </summary>
    internal static unsafe NativeInterop.NativeHandle* ExchangeNativeHandle(NativeInterop.NativeHandle** _Val, void** _New_val)
    {
        long _First2 = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (NativeInterop.NativeHandle*)_First2;
    }

    internal static unsafe NativeInterop.NativeHandle** IdentityNativeHandleSlot(NativeInterop.NativeHandle** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Picks an edge-based helper by profile family: PIPE and ROUND_BAR use FirstEdgeVector, TUBE
    /// and FLAT_BAR use QuadFaceShortestEdge, L uses HexFaceAxis and U uses OctFaceAxis. Every
    /// branch builds its vector from the face's vertices rather than from face.Normal. A null face,
    /// any other profile type, or a helper that cannot match its expected vertex count all give
    /// null.
    /// </summary>
    internal static Tekla.Structures.Geometry3d.Vector FaceNormalByProfile(Core.PelroRix.ProfileType profileType, Tekla.Structures.Solid.Face face)
    {
        Tekla.Structures.Geometry3d.Vector referenceDirection = null;

        if (face != null)
        {
            switch (profileType)
            {
                case Core.PelroRix.ProfileType.PIPE:
                case Core.PelroRix.ProfileType.ROUND_BAR:
                    referenceDirection = FirstEdgeVector(face);

                    break;

                case Core.PelroRix.ProfileType.TUBE:
                case Core.PelroRix.ProfileType.FLAT_BAR:
                    referenceDirection = QuadFaceShortestEdge(face);

                    break;

                case Core.PelroRix.ProfileType.L:
                    referenceDirection = HexFaceAxis(face);

                    break;

                case Core.PelroRix.ProfileType.U:
                    referenceDirection = OctFaceAxis(face);

                    break;
            }
        }
        return referenceDirection;
    }

    /// <summary>
    /// Needs at least three vertices, so a degenerate face with two points or fewer returns null.
    /// The vector runs from points[1] to points[0] and is not normalized, so its length is the
    /// length of that first edge.
    /// </summary>
    internal static Tekla.Structures.Geometry3d.Vector FirstEdgeVector(Tekla.Structures.Solid.Face face)
    {
        System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> points = Core.FenneVan.SolidToolsCLI.Points(face, true);

        if (points != null && points.Count > 2)
        {
            Tekla.Structures.Geometry3d.Vector firstEdge = new Tekla.Structures.Geometry3d.Vector((points[0] - points[1]));

            return firstEdge;
        }
        return null;
    }

    /// <summary>
    /// Measures from points[0] to each of the other three corners of a four-point face. On a
    /// rectangle the longest of the three distances is the diagonal, and the shorter of the
    /// remaining two is the short side. Example: in a 100 by 10 rectangle the distances are 100,
    /// about 100.5 and 10. distance2 is the largest, so the second branch runs, and because 100
    /// &gt;= 10 it returns toCorner3. The result is not normalized. Any count other than four gives
    /// null.
    /// </summary>
    internal static Tekla.Structures.Geometry3d.Vector QuadFaceShortestEdge(Tekla.Structures.Solid.Face face)
    {
        System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> points = Core.FenneVan.SolidToolsCLI.Points(face, true);
        Tekla.Structures.Geometry3d.Vector shorterEdge = null;

        if (points.Count == 4)
        {
            Tekla.Structures.Geometry3d.Vector toCorner1 = new Tekla.Structures.Geometry3d.Vector((points[0] - points[1]));
            System.Double distance1 = toCorner1.GetLength();

            Tekla.Structures.Geometry3d.Vector toCorner2 = new Tekla.Structures.Geometry3d.Vector((points[0] - points[2]));
            System.Double distance2 = toCorner2.GetLength();

            Tekla.Structures.Geometry3d.Vector toCorner3 = new Tekla.Structures.Geometry3d.Vector((points[0] - points[3]));
            System.Double distance3 = toCorner3.GetLength();

            // A zero distance means two corners coincide; the method then leaves shorterEdge null
            // instead of picking a zero-length vector.
            if (distance1 > 0 && distance2 > 0 && distance3 > 0)
            {
                // Each branch finds the largest distance and returns the smaller of the other two.
                // On ties the earlier branch wins, and within a branch the later corner is chosen
                // when the two are equal.
                if (distance1 >= distance2 && distance1 >= distance3)
                {
                    shorterEdge = ((distance2 >= distance3) ? toCorner3 : toCorner2);
                }
                else if (distance2 >= distance1 && distance2 >= distance3)
                {
                    shorterEdge = ((distance1 >= distance3) ? toCorner3 : toCorner1);
                }
                else
                {
                    shorterEdge = ((distance1 >= distance2) ? toCorner2 : toCorner1);
                }
            }
        }
        return shorterEdge;
    }

    /// <summary>
    /// Handles a six-corner face, the outline of an L section. It takes the first sorted edge and a
    /// partner edge that meets it, then reorients both so they start at their shared corner. Each
    /// leg is then turned a quarter turn about the face normal to see which leg the other one
    /// follows. The result is the unit direction of that leg, pointing away from the corner. It is
    /// null when the vertex count is wrong, the two edges share no corner, or neither rotation
    /// lines up.
    /// </summary>
    internal static Tekla.Structures.Geometry3d.Vector HexFaceAxis(Tekla.Structures.Solid.Face face)
    {
        Core.FenneVan.EdgeCLI firstEdge;
        Core.FenneVan.EdgeCLI partnerEdge;
        Core.FenneVan.EdgeCLI firstLeg;
        Core.FenneVan.EdgeCLI partnerLeg;
        System.Collections.Generic.List<Core.FenneVan.EdgeCLI> edges;
        Tekla.Structures.Geometry3d.Point sharedCorner;
        Tekla.Structures.Geometry3d.Vector secondEdgeDirection;
        Tekla.Structures.Geometry3d.Vector axis = null;
        Tekla.Structures.Geometry3d.Vector rotatedPartnerLeg;
        Tekla.Structures.Geometry3d.Vector rotatedFirstLeg;
        Tekla.Structures.Geometry3d.Vector partnerLegDirection;
        Tekla.Structures.Geometry3d.Vector firstLegDirection;
        Tekla.Structures.Geometry3d.Vector firstEdgeDirection;

        // false is passed here, whereas FirstEdgeVector and QuadFaceShortestEdge pass true; the
        // point order must suit the edge building that follows.
        System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> points = Core.FenneVan.SolidToolsCLI.Points(face, false);

        if (points.Count == 6)
        {
            edges = BuildSortedEdges(points);

            if (edges.Count == 6)
            {
                // edges come from BuildSortedEdges, so their order is whatever EdgeCLI's
                // comparison gives; the method relies on edges[0] and one of the next two edges
                // meeting at a corner.
                firstEdge = edges[0];

                firstEdgeDirection = new Tekla.Structures.Geometry3d.Vector((firstEdge.Start - firstEdge.End));

                secondEdgeDirection = new Tekla.Structures.Geometry3d.Vector((edges[1].Start - edges[1].End));

                firstEdgeDirection.Normalize();

                secondEdgeDirection.Normalize();

                System.Double dotProduct = firstEdgeDirection.Dot(secondEdgeDirection);

                // If the second edge is perpendicular to the first within 1E-08 it becomes the
                // partner; otherwise edges[2] is used without any perpendicularity test.
                if (Core.BTPrecision.Equal(dotProduct, 0, 1E-08))
                {
                    partnerEdge = edges[1];
                }
                else
                {
                    partnerEdge = edges[2];
                }
                // The four cases cover every way the two edges can touch. Each one flips edges as
                // needed so that firstLeg and partnerLeg both start at the common vertex.
                if (firstEdge.End == partnerEdge.Start)
                {
                    firstLeg = new Core.FenneVan.EdgeCLI(firstEdge.End, firstEdge.Start);
                    partnerLeg = new Core.FenneVan.EdgeCLI(partnerEdge.Start, partnerEdge.End);
                }
                else if (firstEdge.Start == partnerEdge.End)
                {
                    firstLeg = new Core.FenneVan.EdgeCLI(firstEdge.Start, firstEdge.End);
                    partnerLeg = new Core.FenneVan.EdgeCLI(partnerEdge.End, partnerEdge.Start);
                }
                else if (firstEdge.Start == partnerEdge.Start)
                {
                    firstLeg = new Core.FenneVan.EdgeCLI(firstEdge.Start, firstEdge.End);
                    partnerLeg = new Core.FenneVan.EdgeCLI(partnerEdge.Start, partnerEdge.End);
                }
                else if (firstEdge.End == partnerEdge.End)
                {
                    firstLeg = new Core.FenneVan.EdgeCLI(firstEdge.End, firstEdge.Start);
                    partnerLeg = new Core.FenneVan.EdgeCLI(partnerEdge.End, partnerEdge.Start);
                }
                else
                {
                    firstLeg = null;
                    partnerLeg = null;
                }
                // Null legs mean the two edges share no vertex, so axis stays null.
                if (firstLeg != null && partnerLeg != null && firstLeg.Start == partnerLeg.Start)
                {
                    sharedCorner = firstLeg.Start;

                    firstLegDirection = new Tekla.Structures.Geometry3d.Vector((firstLeg.End - sharedCorner));

                    partnerLegDirection = new Tekla.Structures.Geometry3d.Vector((partnerLeg.End - sharedCorner));

                    firstLegDirection.Normalize();

                    partnerLegDirection.Normalize();

                    Tekla.Structures.Geometry3d.Vector normal = face.Normal;

                    // Both leg ends are rotated by -π/2 about the face normal around the shared
                    // corner, and the results are normalized before they are compared with the
                    // other leg's unit direction.
                    rotatedFirstLeg = new Tekla.Structures.Geometry3d.Vector(Core.FenneVan.GeomtryToolsCLI.RotateAtOrigin(firstLeg.End, sharedCorner, normal, -1.5707963267948966));

                    rotatedPartnerLeg = new Tekla.Structures.Geometry3d.Vector(Core.FenneVan.GeomtryToolsCLI.RotateAtOrigin(partnerLeg.End, sharedCorner, normal, -1.5707963267948966));

                    rotatedFirstLeg.Normalize();

                    rotatedPartnerLeg.Normalize();
                    // The casts make this a Point comparison, so Point equality decides the match.
                    // The first leg wins if both rotations would match.
                    if ((Tekla.Structures.Geometry3d.Point)rotatedFirstLeg == (Tekla.Structures.Geometry3d.Point)partnerLegDirection)
                    {
                        axis = firstLegDirection;
                    }
                    else if ((Tekla.Structures.Geometry3d.Point)rotatedPartnerLeg == (Tekla.Structures.Geometry3d.Point)firstLegDirection)
                    {
                        axis = partnerLegDirection;
                    }
                }
            }
        }
        return axis;
    }

    /// <summary>
    /// Handles an eight-corner face, the outline of a U section. It scans the sorted edges after
    /// edges[0] for the first one perpendicular to it, with |dot| zero within 1E-08. It returns
    /// that edge's unit direction, oriented away from the vertex it shares with edges[0]. The
    /// result is null if the face does not have eight points or no perpendicular edge exists.
    /// </summary>
    internal static Tekla.Structures.Geometry3d.Vector OctFaceAxis(Tekla.Structures.Solid.Face face)
    {
        Core.FenneVan.EdgeCLI perpendicularEdge;
        int i;
        System.Collections.Generic.List<Core.FenneVan.EdgeCLI> edges;
        Core.FenneVan.EdgeCLI firstEdge;
        Tekla.Structures.Geometry3d.Vector perpendicularDirection;
        Tekla.Structures.Geometry3d.Vector edgeDirection;
        Tekla.Structures.Geometry3d.Vector firstEdgeDirection;
        System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> points;

        Tekla.Structures.Geometry3d.Vector axis = null;

        // Unlike HexFaceAxis, there is no check on the edge count, but BuildSortedEdges yields one
        // edge per point, so eight points always give eight edges.
        points = Core.FenneVan.SolidToolsCLI.Points(face, false);

        if (points.Count == 8)
        {
            edges = BuildSortedEdges(points);

            firstEdge = edges[0];

            perpendicularEdge = null;

            firstEdgeDirection = new Tekla.Structures.Geometry3d.Vector((firstEdge.Start - firstEdge.End));

            firstEdgeDirection.Normalize();

            for (i = 1; i < edges.Count; i++)
            {
                edgeDirection = new Tekla.Structures.Geometry3d.Vector((edges[i].Start - edges[i].End));

                edgeDirection.Normalize();

                System.Double dotProduct = edgeDirection.Dot(firstEdgeDirection);

                if (Core.BTPrecision.Equal(System.Math.Abs(dotProduct), 0, 1E-08))
                {
                    perpendicularEdge = edges[i];

                    break;
                }
            }
            if (perpendicularEdge != null)
            {
                // If the perpendicular edge starts on either end of edges[0], it already points
                // away from that shared vertex. Otherwise it is reversed. The reversal also
                // happens when the two edges share no vertex at all.
                if (firstEdge.Start == perpendicularEdge.Start || firstEdge.End == perpendicularEdge.Start)
                {
                    perpendicularDirection = new Tekla.Structures.Geometry3d.Vector((perpendicularEdge.End - perpendicularEdge.Start));
                }
                else
                {
                    perpendicularDirection = new Tekla.Structures.Geometry3d.Vector((perpendicularEdge.Start - perpendicularEdge.End));
                }
                // axis refers to the same object as perpendicularDirection, so the Normalize call on the next
                // line also normalizes the returned value.
                axis = perpendicularDirection;

                perpendicularDirection.Normalize();
            }
        }
        return axis;
    }

    /// <summary>
    /// Builds one closed-loop edge per point: edge i runs from points[i] to points[i + 1], and the
    /// last edge wraps back to points[0]. For three points that gives (0,1), (1,2) and (2,0).
    /// Length is filled in before sorting so that EdgeCLI's comparison can use it. An empty list
    /// yields no edges. A single point yields one zero-length edge from the point to itself.
    /// </summary>
    internal static System.Collections.Generic.List<Core.FenneVan.EdgeCLI> BuildSortedEdges(System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> points)
    {
        System.Int32 start;
        Core.FenneVan.EdgeCLI edge;
        System.Collections.Generic.List<Core.FenneVan.EdgeCLI> edges = new System.Collections.Generic.List<Core.FenneVan.EdgeCLI>();
        System.Int32 end;
        System.Int32 count = points.Count - 1;

        start = 0;

        // This guard is what stops the do-while from indexing points[0] when the list is empty.
        if (start < points.Count)
        {
            do
            {
                if (start != count)
                {
                    end = start + 1;
                }
                else
                {
                    end = 0;
                }
                edge = new Core.FenneVan.EdgeCLI(points[start], points[end]);

                edge.Length = Tekla.Structures.Geometry3d.Distance.PointToPoint(edge.Start, edge.End);

                edges.Add(edge);
                start++;
            }
            while (start < points.Count);
        }
        edges.Sort();

        return edges;
    }

    internal static unsafe void SetExtremaTolerances(Extrema_ExtCC* extrema)
    {
        // Both values passed to ayth are 1E-10.
        ayth(extrema, 1E-10, 1E-10);
    }

    /// <summary>
    /// A default-constructed _Exact_args_t is passed as the first argument after callable, and the
    /// same callable pointer is returned, so the call can be chained.
    /// </summary>
    internal static unsafe NativeInterop.NativeCallable* ConstructNativeCallable(NativeInterop.NativeCallable* callable, bool* _This_arg, bool* flag, double* value)
    {
        NativeInterop._Exact_args_t exactArgs = default(NativeInterop._Exact_args_t);
        avtm(callable, exactArgs, _This_arg, flag, value);
        return callable;
    }

    /// <summary>
    /// After the block is freed, the slot is set to zero, so anything that reads it later sees null
    /// rather than the freed address.
    /// </summary>
    internal static unsafe void ReleaseDoublePointer(double** thePtr)
    {
        FreeUnmanaged(*thePtr);
        *(long*)thePtr = 0L;
    }

    /// <summary>
    /// Copies exactly one byte, the bool, into the first byte of target and leaves the rest of
    /// target as it was.
    /// </summary>
    internal static unsafe NativeInterop.NativeBoolValue* AssignNativeBool(NativeInterop.NativeBoolValue* target, bool* _Arg)
    {
        *(byte*)target = *(byte*)_Arg;
        return target;
    }

    /// <summary>
    /// Copies the double at _This_arg into the first eight bytes of target; exactArgs does not
    /// affect the result.
    /// </summary>
    internal static unsafe NativeInterop.NativeDoubleHolder* AssignNativeDoubleHolder(NativeInterop.NativeDoubleHolder* target, NativeInterop._Exact_args_t exactArgs, double* _This_arg)
    {
        *(double*)target = *_This_arg;
        return target;
    }

    /// <summary>
    /// Writes *_Arg into the first eight bytes of target and returns target for chaining.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlob8Slot22* AssignNativeDouble(NativeInterop.NativeBlob8Slot22* target, double* _Arg)
    {
        *(double*)target = *_Arg;
        return target;
    }

    /// <summary>
    /// Reads the status as its first int. Codes 0 and 2 count as success, and every other code,
    /// negative ones included, is failure.
    /// </summary>
    internal static unsafe bool IsSuccessStatus(Core.StatusResult* status)
    {
        bool isSuccess;
        switch (*(int*)status)
        {
            case 0:
            case 2:
                isSuccess = true;

                break;

            default:
                isSuccess = false;

                break;
        }
        return isSuccess;
    }

    /// <summary>
    /// Same rule as IsSuccessStatus: codes 0 and 2 give true, so the two checks always agree.
    /// </summary>
    internal static unsafe bool IsOkStatus(Core.StatusResult* status)
    {
        bool isOk;
        switch (*(int*)status)
        {
            case 0:
            case 2:
                isOk = true;

                break;

            default:
                isOk = false;

                break;
        }
        return isOk;
    }

    /// <summary>
    /// Reinterprets the pointer only; no conversion of the status value takes place.
    /// </summary>
    internal static unsafe Core.Status* CastToStatus(Core.StatusResult* status)
    {
        return (Core.Status*)status;
    }

    internal static unsafe Core.Status* ReinterpretStatus(Core.StatusResult* status)
    {
        return (Core.Status*)status;
    }

    internal static unsafe NativeInterop.NativeBlock8Layout123* ClearNativeBuffer(NativeInterop.NativeBlock8Layout123* buffer)
    {
        // The buffer is passed to alwy under a different layout type, and the same buffer pointer
        // is returned.
        alwy((NativeInterop.NativeBlock8Layout115*)buffer);
        return buffer;
    }

    /// <summary>
    /// Reads the 64-bit pointer stored in the buffer's first word and returns the address 32 bytes
    /// past it. The first word must already hold a node pointer, as InitNativeBuffer writes it.
    /// </summary>
    internal static unsafe NativeInterop.NativeIterator* GetNativeBufferEnd(NativeInterop.NativeBlock8Layout123* buffer)
    {
        return (NativeInterop.NativeIterator*)(*(long*)buffer + 32L);
    }

    /// <summary>
    /// Stores the node pointer in the buffer's first word; the allocator argument is not read.
    /// GetNativeBufferEnd later reads this word back.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlock8Layout123* InitNativeBuffer(NativeInterop.NativeBlock8Layout123* buffer, NativeInterop.NativeBlock88Layout52* node, NativeInterop.NativeBlob16Slot09* allocator)
    {
        *(long*)buffer = (long)node;

        return buffer;
    }

    /// <summary>
    /// Overwrites the iterator's first word with the pointer avlh returns for that same iterator.
    /// </summary>
    internal static unsafe void SetNativeIteratorBase(NativeInterop.NativeIteratorBase* iterator)
    {
        *(long*)iterator = (long)avlh((NativeInterop.NativeIteratorMarker*)iterator);
    }

    /// <summary>
    /// Same pattern as InitNativeBuffer: the node pointer goes into the first word and the
    /// allocator is not read.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlock8Layout31* InitNativeOffset(NativeInterop.NativeBlock8Layout31* block, NativeInterop.NativeBlock88Layout52* node, NativeInterop.NativeBlob16Slot09* allocator)
    {
        *(long*)block = (long)node;

        return block;
    }

    /// <summary>
    /// Also stores only the node pointer into the first word and returns the block for chaining.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlock2* InitNativeBlock(NativeInterop.NativeBlock2* block, NativeInterop.NativeBlock88Layout52* node, NativeInterop.NativeBlob16Slot09* allocator)
    {
        *(long*)block = (long)node;

        return block;
    }

    internal static unsafe NativeInterop.chrono.NativeTimePoint* IdentityNativeTimePoint(NativeInterop.chrono.NativeTimePoint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Core.Status* IdentityStatus(Core.Status* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeInterop.NativeIterator* IdentityNativeIterator(NativeInterop.NativeIterator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeInterop.NativeComparer* IdentityNativeComparer(NativeInterop.NativeComparer* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reinterprets the iterator pointer as a time-point pointer without reading it;
    /// ReinterpretNativeIterator does the same.
    /// </summary>
    internal static unsafe NativeInterop.chrono.NativeTimePoint* CastToNativeTimePoint(NativeInterop.NativeIterator* _Val)
    {
        return (NativeInterop.chrono.NativeTimePoint*)_Val;
    }

    internal static unsafe NativeInterop.NativeIteratorMarker* IdentityNativeMarker(NativeInterop.NativeIteratorMarker* marker)
    {
        return marker;
    }

    /// <summary>
    /// The proxy is passed to avly under the NativeRecord124 type.
    /// </summary>
    internal static unsafe void ReleaseNativeProxy(NativeInterop.NativeBlock16Layout96* proxy)
    {
        avly((NativeInterop.NativeRecord124*)proxy);
    }

    /// <summary>
    /// Returns a fixed constant that does not depend on the iterator; MaxNativeNodeCountMarker
    /// returns the same value.
    /// </summary>
    internal static unsafe ulong MaxNativeNodeCount(NativeInterop.NativeIteratorBase* iterator)
    {
        return 209622091746699450UL;
    }

    internal static unsafe ulong MaxNativeNodeCountMarker(NativeInterop.NativeIteratorMarker* marker)
    {
        return 209622091746699450UL;
    }

    internal static unsafe NativeInterop.NativeIterator* ForwardNativeIterator(NativeInterop.NativeIterator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeInterop.NativeBlock8Layout31* IdentityNativeOffset(NativeInterop.NativeBlock8Layout31* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeInterop.NativeIterator* ForwardNativeIteratorPtr(NativeInterop.NativeIterator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The comparer is not read; the ordering comes entirely from avwi applied to the two time
    /// points.
    /// </summary>
    internal static unsafe bool CompareNativeTimePoints(NativeInterop.NativeComparer* comparer, NativeInterop.chrono.NativeTimePoint* _Left, NativeInterop.chrono.NativeTimePoint* _Right)
    {
        return avwi(_Left, _Right);
    }

    internal static unsafe NativeInterop.chrono.NativeTimePoint* ReinterpretNativeIterator(NativeInterop.NativeIterator* _Val)
    {
        return (NativeInterop.chrono.NativeTimePoint*)_Val;
    }

    /// <summary>
    /// The marker is not read; the target slot and value go straight to avmg.
    /// </summary>
    internal static unsafe void AssignNativeIterator(NativeInterop.NativeIteratorMarker* marker, NativeInterop.NativeIterator* _Ptr, NativeInterop.NativeIterator* value)
    {
        avmg(_Ptr, value);
    }

    internal static unsafe NativeInterop.NativeBlock88Layout52** IdentityNativeNodeSlot(NativeInterop.NativeBlock88Layout52** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Like AssignNativeIterator, but the call goes to becf instead of avmg.
    /// </summary>
    internal static unsafe void AssignNativeIteratorChecked(NativeInterop.NativeIteratorMarker* marker, NativeInterop.NativeIterator* _Ptr, NativeInterop.NativeIterator* value)
    {
        becf(_Ptr, value);
    }

    /// <summary>
    /// Compares the first 64-bit word of each key as a signed integer, so a negative stored value
    /// sorts before every non-negative one.
    /// </summary>
    internal static unsafe bool IsLessNativeKey(NativeInterop.chrono.NativeKey* _Left, NativeInterop.chrono.NativeKey* _Right)
    {
        return *(long*)_Left < *(long*)_Right;
    }

    /// <summary>
    /// Passes the point as a gp_XYZ, the coordinate triple a gp_Pnt holds, together with the stream
    /// and the precision.
    /// </summary>
    internal static unsafe void WritePointToStream(gp_Pnt* point, NativeInterop.NativeStream* os, ulong precision)
    {
        avwv((gp_XYZ*)point, os, precision);
    }

    /// <summary>
    /// fixedFlag is set inside the floatFieldMask bits, and both are passed to aypp along with the
    /// stream base; the same stream base is returned for chaining.
    /// </summary>
    internal static unsafe NativeInterop.ios_base* SetStreamFlags(NativeInterop.ios_base* _Iosbase)
    {
        const int fixedFlag = 0x2000;
        const int floatFieldMask = 0x3000;
        aypp(_Iosbase, fixedFlag, floatFieldMask);
        return _Iosbase;
    }

    /// <summary>
    /// Returns the first double stored in the gp_Vec, which is its X coordinate.
    /// </summary>
    internal static unsafe double GetVectorX(gp_Vec* vector)
    {
        return *(double*)vector;
    }

    /// <summary>
    /// Reads the profile's type as its first int. PIPE, TUBE, L and U give true; every other type,
    /// including ROUND_BAR and FLAT_BAR, gives false.
    /// </summary>
    internal static unsafe bool IsOpenProfileType(Core.PelroRix.Profile* profile)
    {
        bool isOpen;
        switch (*(int*)profile)
        {
            case (int)Core.PelroRix.ProfileType.PIPE:
            case (int)Core.PelroRix.ProfileType.TUBE:
            case (int)Core.PelroRix.ProfileType.L:
            case (int)Core.PelroRix.ProfileType.U:
                isOpen = true;

                break;

            default:
                isOpen = false;

                break;
        }
        return isOpen;
    }

    /// <summary>
    /// Only PIPE and TUBE give true, so every profile this accepts is also accepted by
    /// IsOpenProfileType.
    /// </summary>
    internal static unsafe bool IsClosedProfileType(Core.PelroRix.Profile* profile)
    {
        bool isClosed;
        switch (*(int*)profile)
        {
            case (int)Core.PelroRix.ProfileType.PIPE:
            case (int)Core.PelroRix.ProfileType.TUBE:
                isClosed = true;

                break;

            default:
                isClosed = false;

                break;
        }
        return isClosed;
    }

    internal static bool IsPositiveWidth(System.Double width)
    {
        return width > 0;
    }

    /// <summary>
    /// Width must be strictly more than twice the thickness. Example: width 10 with thickness 5
    /// fails, because 10 &gt; 10 is false, while width 10.1 passes.
    /// </summary>
    internal static bool IsSectionProportioned(System.Double width, System.Double thickness)
    {
        return width > 0 && thickness > 0 && width > thickness * 2;
    }

    /// <summary>
    /// Accepts a rectangle when width and height are positive, the radius is not negative, and the
    /// radius is at most half of each side. Example: width 100, height 40 and radius 20 give
    /// margins 30 and 0, so it is valid. Radius 21 makes the height margin -1, so it fails. A zero
    /// radius is allowed.
    /// </summary>
    internal static bool IsValidRoundedRectangle(System.Double width, System.Double height, System.Double cornerRadius)
    {
        System.Double halfWidthMargin;
        System.Double halfHeightMargin;
        System.Boolean dimensionsPositive;
        System.Boolean radiusFits;

        halfHeightMargin = (height * 0.5 - cornerRadius);

        halfWidthMargin = (width * 0.5 - cornerRadius);

        if (cornerRadius >= 0 && width > 0 && height > 0)
        {
            dimensionsPositive = true;
        }
        else
        {
            dimensionsPositive = false;
        }
        if (halfWidthMargin >= 0 && halfHeightMargin >= 0)
        {
            radiusFits = true;
        }
        else
        {
            radiusFits = false;
        }
        return dimensionsPositive && radiusFits;
    }

    /// <summary>
    /// With every dimension positive and both radii not negative, radius2 must be zero or at least
    /// both thicknesses. Height and width must also each exceed 2 × radius2 + radius1. Example:
    /// radius1 5 and radius2 10 give a minimum extent of 25, so a height of 25 fails and 25.1
    /// passes.
    /// </summary>
    internal static bool IsValidSectionDimensions(System.Double width, System.Double height, System.Double thickness1, System.Double thickness2, System.Double radius1, System.Double radius2)
    {
        System.Double minExtent;
        System.Boolean radius2Valid;
        System.Boolean heightValid;
        System.Boolean widthValid;
        System.Boolean isSds2 = Core.ConstantsCLI.FrontEnd == Core.FrontEndTypeCLI.SDS2;

        if (height > 0 && width > 0 && thickness1 > 0 && thickness2 > 0 && radius1 >= 0 && radius2 >= 0)
        {
            minExtent = (radius2 * 2 + radius1);

            if (radius2 == 0 || (radius2 >= thickness1 && radius2 >= thickness2))
            {
                radius2Valid = true;
            }
            else
            {
                radius2Valid = false;
            }
            if (height > minExtent)
            {
                heightValid = true;
            }
            else
            {
                heightValid = false;
            }
            if (width > minExtent)
            {
                widthValid = true;
            }
            else
            {
                widthValid = false;
            }
            return radius2Valid && heightValid && widthValid;
        }
        // When any dimension is out of range, the result is not simply false: it is true exactly
        // when the front end is SDS2.
        return isSds2;
    }

    internal static bool IsValidFlangeSection(System.Double width, System.Double height, System.Double thickness1, System.Double thickness2, System.Double radius1, System.Double radius2, System.Double flangeSlopeRatio)
    {
        System.Boolean isValid = false;
        System.Double effectiveThickness2;
        System.Double minWidth;
        System.Boolean heightValid;
        System.Boolean widthValid;

        // A thickness2 of zero or less falls back to thickness1, so a missing second thickness
        // never causes a failure by itself.
        effectiveThickness2 = ((!(thickness2 > 0)) ? thickness1 : thickness2);

        // Example: thickness1 6, radius1 8 and radius2 4 require a width above 18 and a height
        // above 2 × 8 + 2 × 4 = 24.
        minWidth = (thickness1 + radius1 + radius2);

        // flangeSlopeRatio only has to be non-negative; its size does not affect the height or
        // width limits.
        if (height > 0 && width > 0 && thickness1 > 0 && effectiveThickness2 > 0 && radius1 >= 0 && radius2 >= 0 && flangeSlopeRatio >= 0)
        {
            if (height > radius1 * 2 + radius2 * 2)
            {
                heightValid = true;
            }
            else
            {
                heightValid = false;
            }
            if (width > minWidth)
            {
                widthValid = true;
            }
            else
            {
                widthValid = false;
            }
            isValid = heightValid && widthValid;
        }
        return isValid;
    }

    internal static unsafe bool* CastToNativeBoolPointer(NativeInterop.NativeBoolPointer* _Pr)
    {
        return (bool*)_Pr;
    }

    /// <summary>
    /// avyj is called for the same part twice, first with true and then with false, in that order.
    /// </summary>
    internal static unsafe void RecalculatePartProfiles(Core.FenneVan.Part* part)
    {
        avyj(part, true);

        avyj(part, false);
    }

    /// <summary>
    /// Works out how wide a profile of the given diameter becomes when a plane cuts it at an angle.
    /// An angle above π/2 is folded back so that angles θ and π − θ give the same result. The
    /// diameter is then divided by the sine. Example: 30° or 150° gives a sine of 0.5, so a
    /// diameter of 20 becomes 40, while 90° leaves it at 20.
    /// </summary>
    internal static unsafe double ComputeCurvedProfileExtent(double profileMaxDiameter, gp_Vec* centerlineDir, gp_Vec* planeDir)
    {
        System.Double angle;
        System.Double scaledDiameter;
        System.Double factor;
        System.Double sine;
        System.Double foldedAngle;

        System.Double extent = 0;

        angle = avyz(centerlineDir, planeDir);

        if (angle > 1.5707963267948966)
        {
            foldedAngle = 3.141592653589793 - angle;
        }
        else
        {
            foldedAngle = angle;
        }
        sine = global::System.Math.Sin(foldedAngle);

        // A zero sine, meaning the directions are parallel, skips the scaling and leaves extent at
        // 0. The Max below then returns the plain diameter instead of dividing by zero.
        if (sine != 0)
        {
            factor = 1 / sine;

            // A factor within 1E-07 of 1 returns the diameter exactly, so near-perpendicular cuts
            // do not pick up rounding noise.
            if (Core.BTPrecision.Equal(factor, 1, 1E-07))
            {
                scaledDiameter = profileMaxDiameter;
            }
            else
            {
                scaledDiameter = factor * profileMaxDiameter;
            }

            extent = scaledDiameter;
        }
        // Max keeps the result from ever falling below profileMaxDiameter.
        return global::System.Math.Max(extent, profileMaxDiameter);
    }

    /// <summary>
    /// Returns the Fitting pointer stored in the handle's first word.
    /// </summary>
    internal static unsafe Core.FenneVan.Fitting* GetFittingFromHandle(NativeInterop.FittingAllocatorBase* handle)
    {
        return *(Core.FenneVan.Fitting**)handle;
    }

    /// <summary>
    /// The failure object is passed to ayiw as its Standard_Failure base.
    /// </summary>
    internal static unsafe void RaiseVectorFailure(gp_VectorWithNullMagnitude* failure)
    {
        ayiw((Standard_Failure*)failure);
    }

    /// <summary>
    /// All three failure-type accessors return avyu(), so the static and per-instance queries
    /// always give the same descriptor; the instance argument is not read.
    /// </summary>
    internal static unsafe opencascade.NativeHandle126* VectorFailureType()
    {
        return avyu();
    }

    internal static unsafe opencascade.NativeHandle126* VectorFailureTypeAlt()
    {
        return avyu();
    }

    internal static unsafe opencascade.NativeHandle126* VectorFailureDynamicType(gp_VectorWithNullMagnitude* failure)
    {
        return avyu();
    }

    /// <summary>
    /// Calls aytr on the proximity object with 0.0.
    /// </summary>
    internal static unsafe void ResetShapeProximity(BRepExtrema_ShapeProximity* proximity)
    {
        aytr(proximity, 0.0);
    }

    /// <summary>
    /// Each mesh type accessor and its Dynamic and Alt variants return the same function's result
    /// (awed through awei). The per-instance versions ignore their argument.
    /// </summary>
    internal static unsafe opencascade.NativeHandle126* MeshShapeType()
    {
        return awed();
    }

    internal static unsafe opencascade.NativeHandle126* MeshShapeDynamicType(IMeshData_Shape* shape)
    {
        return awed();
    }

    internal static unsafe opencascade.NativeHandle126* MeshBuilderType()
    {
        return awee();
    }

    internal static unsafe opencascade.NativeHandle126* MeshBuilderDynamicType(IMeshTools_ModelBuilder* builder)
    {
        return awee();
    }

    internal static unsafe opencascade.NativeHandle126* MeshParametersType()
    {
        return awef();
    }

    internal static unsafe opencascade.NativeHandle126* MeshParametersDynamicType(IMeshData_ParametersList* parameters)
    {
        return awef();
    }

    /// <summary>
    /// Calls aytn on the allocator with the fixed size 24600.
    /// </summary>
    internal static unsafe void ResetIncAllocator(NCollection_IncAllocator* allocator)
    {
        aytn(allocator, 24600UL);
    }

    internal static unsafe opencascade.NativeHandle126* MeshModelType()
    {
        return aweg();
    }

    internal static unsafe opencascade.NativeHandle126* MeshModelDynamicType(IMeshData_Model* model)
    {
        return aweg();
    }

    internal static unsafe opencascade.NativeHandle126* MeshAlgoType()
    {
        return aweh();
    }

    internal static unsafe opencascade.NativeHandle126* MeshAlgoDynamicType(IMeshTools_ModelAlgo* algo)
    {
        return aweh();
    }

    internal static unsafe opencascade.NativeHandle126* MeshContextType()
    {
        return awei();
    }

    internal static unsafe opencascade.NativeHandle126* MeshContextDynamicType(IMeshTools_Context* context)
    {
        return awei();
    }

    /// <summary>
    /// Handles keep the object pointer in their first word. This reads it without changing any
    /// reference count.
    /// </summary>
    internal static unsafe IMeshTools_ModelAlgo* GetMeshModelAlgoHandle(opencascade.NativeHandle049* handle)
    {
        return *(IMeshTools_ModelAlgo**)handle;
    }

    /// <summary>
    /// A handle counts as null when its first word is zero.
    /// </summary>
    internal static unsafe bool IsNullMeshModelHandle(opencascade.NativeHandle049* handle)
    {
        return *(long*)handle == 0;
    }

    /// <summary>
    /// Zeroes the stored pointer only; ReleaseTransient is not called here.
    /// </summary>
    internal static unsafe opencascade.NativeHandle049* ClearMeshModelHandle(opencascade.NativeHandle049* handle)
    {
        *(long*)handle = 0L;
        return handle;
    }

    internal static unsafe IMeshTools_ModelBuilder* GetMeshModelBuilderHandle(opencascade.NativeHandle050* handle)
    {
        return *(IMeshTools_ModelBuilder**)handle;
    }

    internal static unsafe bool IsNullMeshBuilderHandle(opencascade.NativeHandle050* handle)
    {
        return *(long*)handle == 0;
    }

    internal static unsafe opencascade.NativeHandle050* ClearMeshBuilderHandle(opencascade.NativeHandle050* handle)
    {
        *(long*)handle = 0L;
        return handle;
    }

    /// <summary>
    /// Copies the pointer from theHandle and, if it is non-null, calls AcquireTransient so both
    /// handles hold a counted reference. Whatever handle held before is overwritten without
    /// ReleaseTransient, so handle is treated as not yet holding anything.
    /// </summary>
    internal static unsafe opencascade.NativeHandle061* AssignTransientHandle(opencascade.NativeHandle061* handle, opencascade.NativeHandle061* theHandle)
    {
        Standard_Transient* myNode = *(Standard_Transient**)theHandle;

        *(Standard_Transient**)handle = myNode;

        if (myNode != null)
        {
            AcquireTransient(myNode);
        }
        return handle;
    }

    /// <summary>
    /// Exchanges the two stored pointers. Each object still has the same number of handles
    /// referring to it, so no acquire or release is needed.
    /// </summary>
    internal static unsafe opencascade.NativeHandle046* SwapMeshDataHandle(opencascade.NativeHandle046* handle, opencascade.NativeHandle046* theHandle)
    {
        Standard_Transient* temp = *(Standard_Transient**)handle;
        *(long*)handle = *(long*)theHandle;

        *(Standard_Transient**)theHandle = temp;

        return handle;
    }

    internal static unsafe bool IsNullMeshDataHandle(opencascade.NativeHandle046* handle)
    {
        return *(long*)handle == 0;
    }

    /// <summary>
    /// Takes a raw model pointer and acquires it when it is non-null. Any earlier content of handle
    /// is overwritten without being released.
    /// </summary>
    internal static unsafe opencascade.NativeHandle046* AssignMeshDataModel(opencascade.NativeHandle046* handle, IMeshData_Model* thePtr)
    {
        *(IMeshData_Model**)handle = thePtr;

        if (thePtr != null)
        {
            AcquireTransient((Standard_Transient*)thePtr);
        }
        return handle;
    }

    internal static unsafe opencascade.NativeHandle046* ClearMeshDataHandle(opencascade.NativeHandle046* handle)
    {
        *(long*)handle = 0L;
        return handle;
    }

    /// <summary>
    /// The same copy-and-acquire pattern as AssignTransientHandle, for another handle type; the
    /// Dew, Dey, Dfa, Dfd and Dfg variants below repeat it.
    /// </summary>
    internal static unsafe opencascade.NativeHandle054* AssignMeshHandleDev(opencascade.NativeHandle054* handle, opencascade.NativeHandle054* theHandle)
    {
        Standard_Transient* myNode = *(Standard_Transient**)theHandle;

        *(Standard_Transient**)handle = myNode;

        if (myNode != null)
        {
            AcquireTransient(myNode);
        }
        return handle;
    }

    internal static unsafe opencascade.NativeRecord18* AssignMeshHandleDew(opencascade.NativeRecord18* handle, opencascade.NativeRecord18* theHandle)
    {
        Standard_Transient* myNode = *(Standard_Transient**)theHandle;

        *(Standard_Transient**)handle = myNode;

        if (myNode != null)
        {
            AcquireTransient(myNode);
        }
        return handle;
    }

    internal static unsafe opencascade.NativeRecord23* ClearAaiPointer(opencascade.NativeRecord23* handle)
    {
        *(long*)handle = 0L;
        return handle;
    }

    internal static unsafe opencascade.NativeRecord16* AssignMeshHandleDey(opencascade.NativeRecord16* handle, opencascade.NativeRecord16* theHandle)
    {
        Standard_Transient* myNode = *(Standard_Transient**)theHandle;

        *(Standard_Transient**)handle = myNode;

        if (myNode != null)
        {
            AcquireTransient(myNode);
        }
        return handle;
    }

    internal static unsafe opencascade.MeshHandleDfa* AssignMeshHandleDfa(opencascade.MeshHandleDfa* handle, opencascade.MeshHandleDfa* theHandle)
    {
        Standard_Transient* myNode = *(Standard_Transient**)theHandle;

        *(Standard_Transient**)handle = myNode;

        if (myNode != null)
        {
            AcquireTransient(myNode);
        }
        return handle;
    }

    internal static unsafe opencascade.MeshHandleDfd* AssignMeshHandleDfd(opencascade.MeshHandleDfd* handle, opencascade.MeshHandleDfd* theHandle)
    {
        Standard_Transient* myNode = *(Standard_Transient**)theHandle;

        *(Standard_Transient**)handle = myNode;

        if (myNode != null)
        {
            AcquireTransient(myNode);
        }
        return handle;
    }

    internal static unsafe opencascade.MeshHandleDfg* AssignMeshHandleDfg(opencascade.MeshHandleDfg* handle, opencascade.MeshHandleDfg* theHandle)
    {
        Standard_Transient* myNode = *(Standard_Transient**)theHandle;

        *(Standard_Transient**)handle = myNode;

        if (myNode != null)
        {
            AcquireTransient(myNode);
        }
        return handle;
    }

    internal static unsafe Core.FenneVan.PolygonCut* GetPolygonCutFromRef(NativeInterop.PolygonCutAllocatorBase* reference)
    {
        return *(Core.FenneVan.PolygonCut**)reference;
    }

    internal static unsafe Core.FenneVan.CuttingPlane* GetCuttingPlaneFromRef(NativeInterop.CuttingPlaneAllocatorBase* reference)
    {
        return *(Core.FenneVan.CuttingPlane**)reference;
    }

    internal static unsafe Core.FenneVan.BoltGroup* GetBoltGroupFromRef(NativeInterop.BoltGroupRef* reference)
    {
        return *(Core.FenneVan.BoltGroup**)reference;
    }

    /// <summary>
    /// Releases the referenced object when the slot is non-null. The slot itself keeps the old
    /// pointer, so it must not be released again.
    /// </summary>
    internal static unsafe void ReleaseTransientHandle(opencascade.NativeHandle061* handle)
    {
        Standard_Transient* myNode = *(Standard_Transient**)handle;
        if (myNode != null)
        {
            ReleaseTransient(myNode);
        }
    }

    /// <summary>
    /// Same release pattern for mesh-data handles; the other Release methods below differ only in
    /// handle type.
    /// </summary>
    internal static unsafe void ReleaseMeshDataHandle(opencascade.NativeHandle046* handle)
    {
        Standard_Transient* myNode = *(Standard_Transient**)handle;
        if (myNode != null)
        {
            ReleaseTransient(myNode);
        }
    }

    internal static unsafe void ReleaseMeshHandleDev(opencascade.NativeHandle054* handle)
    {
        Standard_Transient* myNode = *(Standard_Transient**)handle;
        if (myNode != null)
        {
            ReleaseTransient(myNode);
        }
    }

    internal static unsafe opencascade.NativeHandle125* ClearAmqHandle(opencascade.NativeHandle125* handle)
    {
        *(long*)handle = 0L;
        return handle;
    }

    internal static unsafe void ReleaseMeshHandleDew(opencascade.NativeRecord18* handle)
    {
        Standard_Transient* myNode = *(Standard_Transient**)handle;
        if (myNode != null)
        {
            ReleaseTransient(myNode);
        }
    }

    internal static unsafe void ReleaseMeshHandleDey(opencascade.NativeRecord16* handle)
    {
        Standard_Transient* myNode = *(Standard_Transient**)handle;
        if (myNode != null)
        {
            ReleaseTransient(myNode);
        }
    }

    /// <summary>
    /// Returns the first int of the flags structure as-is.
    /// </summary>
    internal static unsafe int GetMeshFlags(MeshFlags* flags)
    {
        return *(int*)flags;
    }

    internal static unsafe void ReleaseMeshHandleDfa(opencascade.MeshHandleDfa* handle)
    {
        Standard_Transient* myNode = *(Standard_Transient**)handle;
        if (myNode != null)
        {
            ReleaseTransient(myNode);
        }
    }

    internal static unsafe void ReleaseMeshHandleDfd(opencascade.MeshHandleDfd* handle)
    {
        Standard_Transient* myNode = *(Standard_Transient**)handle;
        if (myNode != null)
        {
            ReleaseTransient(myNode);
        }
    }

    internal static unsafe void ReleaseMeshHandleDfg(opencascade.MeshHandleDfg* handle)
    {
        Standard_Transient* myNode = *(Standard_Transient**)handle;
        if (myNode != null)
        {
            ReleaseTransient(myNode);
        }
    }

    /// <summary>
    /// Instead of acquiring directly, this passes the other handle's raw 64-bit pointer word to
    /// awdw.
    /// </summary>
    internal static unsafe opencascade.NativeRecord23* AssignMeshHandleAai(opencascade.NativeRecord23* handle, opencascade.NativeRecord23* theHandle)
    {
        awdw(handle, *(long*)theHandle);
        return handle;
    }

    /// <summary>
    /// awdv always runs. Bit 0 of flags decides whether the 24-byte node is also freed: flags 1
    /// frees it, and flags 0 only runs awdv. The node pointer is returned either way.
    /// </summary>
    internal static unsafe void* DeleteMeshNode(dex.Node* node, uint flags)
    {
        awdv(node);
        if ((flags & 1) != 0)
        {
            delete(node, 24UL);
        }
        return node;
    }

    internal static unsafe opencascade.NativeHandle126* MeshShapeTypeAlt()
    {
        return awed();
    }

    internal static unsafe opencascade.NativeHandle126* MeshBuilderTypeAlt()
    {
        return awee();
    }

    internal static unsafe opencascade.NativeHandle126* MeshParametersTypeAlt()
    {
        return awef();
    }

    internal static unsafe opencascade.NativeHandle126* MeshModelTypeAlt()
    {
        return aweg();
    }

    internal static unsafe opencascade.NativeHandle126* MeshAlgoTypeAlt()
    {
        return aweh();
    }

    internal static unsafe opencascade.NativeHandle126* MeshContextTypeAlt()
    {
        return awei();
    }

    /// <summary>
    /// This delete overload, taking a placement location and tag, does nothing: it frees no memory.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, gf.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Returns the given location unchanged; size is not used, so the caller must supply enough
    /// space at _Where.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size, void* _Where, gf.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// PIPE and ROUND_BAR form the group that FaceNormalByProfile sends to FirstEdgeVector.
    /// </summary>
    internal static bool IsFirstProfileFamily(Core.PelroRix.ProfileType type)
    {
        switch (type)
        {
            case Core.PelroRix.ProfileType.PIPE:
            case Core.PelroRix.ProfileType.ROUND_BAR:
                return true;

            default:
                return false;
        }
    }

    /// <summary>
    /// TUBE and FLAT_BAR form the group that FaceNormalByProfile sends to QuadFaceShortestEdge.
    /// </summary>
    internal static bool IsSecondProfileFamily(Core.PelroRix.ProfileType type)
    {
        switch (type)
        {
            case Core.PelroRix.ProfileType.TUBE:
            case Core.PelroRix.ProfileType.FLAT_BAR:
                return true;

            default:
                return false;
        }
    }

    /// <summary>
    /// L and U are the profiles handled by HexFaceAxis and OctFaceAxis respectively.
    /// </summary>
    internal static bool IsThirdProfileFamily(Core.PelroRix.ProfileType type)
    {
        switch (type)
        {
            case Core.PelroRix.ProfileType.L:
            case Core.PelroRix.ProfileType.U:
                return true;

            default:
                return false;
        }
    }

    /// <summary>
    /// Neither this nor AssignAllocatorRef reads the source; target is returned unchanged.
    /// </summary>
    internal static unsafe NativeInterop.NativeAllocatorRef* CopyAllocatorRef(NativeInterop.NativeAllocatorRef* target, NativeInterop.NativeAllocatorRef* _Al)
    {
        return target;
    }

    internal static unsafe NativeInterop.NativeAllocatorRef* AssignAllocatorRef(NativeInterop.NativeAllocatorRef* target, NativeInterop.NativeAllocatorRef* source)
    {
        return target;
    }

    /// <summary>
    /// Passes the stored pointer to adlb only when it is non-null; the slot is not cleared
    /// afterwards.
    /// </summary>
    internal static unsafe void ReleaseNativeBuffer(NativeInterop.NativeBuffer* buffer)
    {
        void* myNode = *(void**)buffer;
        if (myNode != null)
        {
            adlb(myNode);
        }
    }

    /// <summary>
    /// Calls adsd first when the requested capacity exceeds the limit from GetSaMaxCount, then
    /// calls adse with the new capacity.
    /// </summary>
    internal static unsafe void ReserveNativeVector(NativeInterop.NativeVector* vector, ulong _Newcapacity)
    {
        if (_Newcapacity > GetSaMaxCount(vector))
        {
            adsd();
        }
        adse(vector, _Newcapacity);
    }

    internal static unsafe NativeInterop.NativeAllocatorRef* ForwardAllocatorRef(NativeInterop.NativeAllocatorRef* target)
    {
        return target;
    }
}
