internal unsafe partial class Module1
{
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

    internal static unsafe void AssignNativeHandle(NativeInterop.NativeAllocator* allocator, NativeInterop.NativeHandle* _Ptr, NativeInterop.NativeHandle* value)
    {
        bdtm(_Ptr, value);
    }

    internal static unsafe NativeInterop.NativeAllocator* IdentityNativeAllocator(NativeInterop.NativeAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the new pointer in the slot and returns the pointer the slot held before. Only the
    /// raw 64-bit pointer is copied.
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
    /// Chooses a reference direction on an end face according to the profile family. A null face,
    /// or any profile type not listed here, gives null. Every helper also returns null when the
    /// face's corner count does not match the shape expected for that family.
    /// </summary>
    internal static Tekla.Structures.Geometry3d.Vector FaceNormalByProfile(Core.PelroRix.ProfileType profileType, Tekla.Structures.Solid.Face face)
    {
        Tekla.Structures.Geometry3d.Vector vector = null;

        if (face != null)
        {
            switch (profileType)
            {
                case Core.PelroRix.ProfileType.PIPE:
                case Core.PelroRix.ProfileType.ROUND_BAR:
                    vector = FirstEdgeVector(face);

                    break;

                case Core.PelroRix.ProfileType.TUBE:
                case Core.PelroRix.ProfileType.FLAT_BAR:
                    vector = QuadFaceShortestEdge(face);

                    break;

                case Core.PelroRix.ProfileType.L:
                    vector = HexFaceAxis(face);

                    break;

                case Core.PelroRix.ProfileType.U:
                    vector = OctFaceAxis(face);

                    break;
            }
        }
        return vector;
    }

    internal static Tekla.Structures.Geometry3d.Vector FirstEdgeVector(Tekla.Structures.Solid.Face face)
    {
        System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> points = Core.FenneVan.SolidToolsCLI.Points(face, true);

        if (points != null && points.Count > 2)
        {
            Tekla.Structures.Geometry3d.Vector vector = new Tekla.Structures.Geometry3d.Vector((points[0] - points[1]));

            return vector;
        }
        return null;
    }

    /// <summary>
    /// Returns the vector from corner 0 to whichever of its two neighbouring corners is closer. Of
    /// the three distances measured from corner 0, the largest is treated as the diagonal, and the
    /// smaller of the other two is kept. Example: for a 100 x 10 face with p1 at 10, p2 at about
    /// 100.5 and p3 at 100, p2 is the diagonal and p1 (length 10) is returned.
    /// </summary>
    internal static Tekla.Structures.Geometry3d.Vector QuadFaceShortestEdge(Tekla.Structures.Solid.Face face)
    {
        System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> points = Core.FenneVan.SolidToolsCLI.Points(face, true);
        Tekla.Structures.Geometry3d.Vector vector = null;

        // A tube or flat bar end face is expected to have exactly four corners in loop order. Any
        // other count gives null.
        if (points.Count == 4)
        {
            Tekla.Structures.Geometry3d.Vector vector2 = new Tekla.Structures.Geometry3d.Vector((points[0] - points[1]));
            System.Double num = vector2.GetLength();

            Tekla.Structures.Geometry3d.Vector vector3 = new Tekla.Structures.Geometry3d.Vector((points[0] - points[2]));
            System.Double num2 = vector3.GetLength();

            Tekla.Structures.Geometry3d.Vector vector4 = new Tekla.Structures.Geometry3d.Vector((points[0] - points[3]));
            System.Double num3 = vector4.GetLength();

            // If any corner coincides with corner 0, a distance is zero and no direction can be
            // taken, so the result stays null.
            if (num > 0 && num2 > 0 && num3 > 0)
            {
                if (num >= num2 && num >= num3)
                {
                    vector = ((num2 >= num3) ? vector4 : vector3);
                }
                else if (num2 >= num && num2 >= num3)
                {
                    vector = ((num >= num3) ? vector4 : vector2);
                }
                else
                {
                    vector = ((num >= num2) ? vector3 : vector2);
                }
            }
        }
        return vector;
    }

    /// <summary>
    /// For a six-corner angle outline, this finds two perpendicular edges that share a corner. It
    /// returns the unit leg whose partner lies a quarter turn clockwise about the face normal. The
    /// result is null if the edges do not meet or if neither rotation matches.
    /// </summary>
    internal static Tekla.Structures.Geometry3d.Vector HexFaceAxis(Tekla.Structures.Solid.Face face)
    {
        Core.FenneVan.EdgeCLI edgeCLI;
        Core.FenneVan.EdgeCLI edgeCLI2;
        Core.FenneVan.EdgeCLI edgeCLI3;
        Core.FenneVan.EdgeCLI edgeCLI4;
        System.Collections.Generic.List<Core.FenneVan.EdgeCLI> edges;
        Tekla.Structures.Geometry3d.Point point;
        Tekla.Structures.Geometry3d.Vector vector;
        Tekla.Structures.Geometry3d.Vector vector3 = null;
        Tekla.Structures.Geometry3d.Vector vector4;
        Tekla.Structures.Geometry3d.Vector vector5;
        Tekla.Structures.Geometry3d.Vector vector6;
        Tekla.Structures.Geometry3d.Vector vector7;
        Tekla.Structures.Geometry3d.Vector vector8;

        System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> points = Core.FenneVan.SolidToolsCLI.Points(face, false);

        if (points.Count == 6)
        {
            // The edges come back in the order that List.Sort gives EdgeCLI, so edges[0] is the
            // first edge in that order.
            edges = BuildSortedEdges(points);

            if (edges.Count == 6)
            {
                edgeCLI = edges[0];

                vector8 = new Tekla.Structures.Geometry3d.Vector((edgeCLI.Start - edgeCLI.End));

                vector = new Tekla.Structures.Geometry3d.Vector((edges[1].Start - edges[1].End));

                vector8.Normalize();

                vector.Normalize();

                System.Double num = vector8.Dot(vector);

                // If edges[1] is not perpendicular to edges[0], edges[2] is used as the partner
                // without checking it. A tolerance of 1E-08 applies to the dot product of the two
                // unit vectors.
                if (Core.BTPrecision.Equal(num, 0, 1E-08))
                {
                    edgeCLI2 = edges[1];
                }
                else
                {
                    edgeCLI2 = edges[2];
                }
                // Both edges are re-oriented so that each starts at their shared corner. The point
                // comparison requires an exact shared corner; edges that do not share one give
                // null.
                if (edgeCLI.End == edgeCLI2.Start)
                {
                    edgeCLI3 = new Core.FenneVan.EdgeCLI(edgeCLI.End, edgeCLI.Start);
                    edgeCLI4 = new Core.FenneVan.EdgeCLI(edgeCLI2.Start, edgeCLI2.End);
                }
                else if (edgeCLI.Start == edgeCLI2.End)
                {
                    edgeCLI3 = new Core.FenneVan.EdgeCLI(edgeCLI.Start, edgeCLI.End);
                    edgeCLI4 = new Core.FenneVan.EdgeCLI(edgeCLI2.End, edgeCLI2.Start);
                }
                else if (edgeCLI.Start == edgeCLI2.Start)
                {
                    edgeCLI3 = new Core.FenneVan.EdgeCLI(edgeCLI.Start, edgeCLI.End);
                    edgeCLI4 = new Core.FenneVan.EdgeCLI(edgeCLI2.Start, edgeCLI2.End);
                }
                else if (edgeCLI.End == edgeCLI2.End)
                {
                    edgeCLI3 = new Core.FenneVan.EdgeCLI(edgeCLI.End, edgeCLI.Start);
                    edgeCLI4 = new Core.FenneVan.EdgeCLI(edgeCLI2.End, edgeCLI2.Start);
                }
                else
                {
                    edgeCLI3 = null;
                    edgeCLI4 = null;
                }
                if (edgeCLI3 != null && edgeCLI4 != null && edgeCLI3.Start == edgeCLI4.Start)
                {
                    point = edgeCLI3.Start;

                    vector7 = new Tekla.Structures.Geometry3d.Vector((edgeCLI3.End - point));

                    vector6 = new Tekla.Structures.Geometry3d.Vector((edgeCLI4.End - point));

                    vector7.Normalize();

                    vector6.Normalize();

                    Tekla.Structures.Geometry3d.Vector normal = face.Normal;

                    // Each leg end is rotated by -90 degrees (-pi/2) about the face normal through
                    // the shared corner. When a rotated unit leg equals the other unit leg, the
                    // two legs are a quarter turn apart in that sense, which fixes which leg is
                    // returned.
                    vector5 = new Tekla.Structures.Geometry3d.Vector(Core.FenneVan.GeomtryToolsCLI.RotateAtOrigin(edgeCLI3.End, point, normal, -1.5707963267948966));

                    vector4 = new Tekla.Structures.Geometry3d.Vector(Core.FenneVan.GeomtryToolsCLI.RotateAtOrigin(edgeCLI4.End, point, normal, -1.5707963267948966));

                    vector5.Normalize();

                    vector4.Normalize();
                    if ((Tekla.Structures.Geometry3d.Point)vector5 == (Tekla.Structures.Geometry3d.Point)vector6)
                    {
                        vector3 = vector7;
                    }
                    else if ((Tekla.Structures.Geometry3d.Point)vector4 == (Tekla.Structures.Geometry3d.Point)vector7)
                    {
                        vector3 = vector6;
                    }
                }
            }
        }
        return vector3;
    }

    /// <summary>
    /// For an eight-corner channel outline, this returns a unit vector along the first edge found
    /// perpendicular to edges[0]. The vector points away from the end it shares with edges[0].
    /// </summary>
    internal static Tekla.Structures.Geometry3d.Vector OctFaceAxis(Tekla.Structures.Solid.Face face)
    {
        Core.FenneVan.EdgeCLI edgeCLI;
        int i;
        System.Collections.Generic.List<Core.FenneVan.EdgeCLI> edges;
        Core.FenneVan.EdgeCLI edgeCLI3;
        Tekla.Structures.Geometry3d.Vector vector;
        Tekla.Structures.Geometry3d.Vector vector2;
        Tekla.Structures.Geometry3d.Vector vector3;
        System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> points;

        Tekla.Structures.Geometry3d.Vector vector4 = null;

        points = Core.FenneVan.SolidToolsCLI.Points(face, false);

        if (points.Count == 8)
        {
            edges = BuildSortedEdges(points);

            edgeCLI3 = edges[0];

            edgeCLI = null;

            vector3 = new Tekla.Structures.Geometry3d.Vector((edgeCLI3.Start - edgeCLI3.End));

            vector3.Normalize();

            // Only the first perpendicular edge in sort order is used. If none is within the 1E-08
            // dot tolerance, the result is null.
            for (i = 1; i < edges.Count; i++)
            {
                vector2 = new Tekla.Structures.Geometry3d.Vector((edges[i].Start - edges[i].End));

                vector2.Normalize();

                System.Double num = vector2.Dot(vector3);

                if (Core.BTPrecision.Equal(System.Math.Abs(num), 0, 1E-08))
                {
                    edgeCLI = edges[i];

                    break;
                }
            }
            if (edgeCLI != null)
            {
                // If the two edges touch at the found edge's start, the vector runs start to end;
                // otherwise it runs end to start. Edges that do not touch at all also fall into
                // the second branch.
                if (edgeCLI3.Start == edgeCLI.Start || edgeCLI3.End == edgeCLI.Start)
                {
                    vector = new Tekla.Structures.Geometry3d.Vector((edgeCLI.End - edgeCLI.Start));
                }
                else
                {
                    vector = new Tekla.Structures.Geometry3d.Vector((edgeCLI.Start - edgeCLI.End));
                }
                // vector4 refers to the same object as vector, so the Normalize call on the next
                // line also normalizes the returned value.
                vector4 = vector;

                vector.Normalize();
            }
        }
        return vector4;
    }

    /// <summary>
    /// Builds one closing edge per point, including the edge from the last point back to the first,
    /// and stores each edge's length. With n points it returns n edges, and with 0 points an empty
    /// list. Sorting uses EdgeCLI's own comparison.
    /// </summary>
    internal static System.Collections.Generic.List<Core.FenneVan.EdgeCLI> BuildSortedEdges(System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> points)
    {
        System.Int32 num;
        Core.FenneVan.EdgeCLI edgeCLI;
        System.Collections.Generic.List<Core.FenneVan.EdgeCLI> list = new System.Collections.Generic.List<Core.FenneVan.EdgeCLI>();
        System.Int32 end;
        System.Int32 count = points.Count - 1;

        num = 0;

        if (num < points.Count)
        {
            do
            {
                // The last index wraps round to 0 so that the outline is closed. Example: with 4
                // points the edges are 0-1, 1-2, 2-3 and 3-0.
                if (num != count)
                {
                    end = num + 1;
                }
                else
                {
                    end = 0;
                }
                edgeCLI = new Core.FenneVan.EdgeCLI(points[num], points[end]);

                edgeCLI.Length = Tekla.Structures.Geometry3d.Distance.PointToPoint(edgeCLI.Start, edgeCLI.End);

                list.Add(edgeCLI);
                num++;
            }
            while (num < points.Count);
        }
        list.Sort();

        return list;
    }

    internal static unsafe void SetExtremaTolerances(Extrema_ExtCC* extrema)
    {
        // Both tolerances given to the curve extrema are set to 1E-10.
        ayth(extrema, 1E-10, 1E-10);
    }

    internal static unsafe NativeInterop.NativeCallable* ConstructNativeCallable(NativeInterop.NativeCallable* callable, bool* _This_arg, bool* flag, double* value)
    {
        NativeInterop._Exact_args_t exactArgs = default(NativeInterop._Exact_args_t);
        avtm(callable, exactArgs, _This_arg, flag, value);
        return callable;
    }

    /// <summary>
    /// The slot is zeroed after the memory is freed, so a second call passes null rather than a
    /// pointer that has already been freed.
    /// </summary>
    internal static unsafe void ReleaseDoublePointer(double** thePtr)
    {
        FreeUnmanaged(*thePtr);
        *(long*)thePtr = 0L;
    }

    internal static unsafe NativeInterop.NativeBoolValue* AssignNativeBool(NativeInterop.NativeBoolValue* target, bool* _Arg)
    {
        *(byte*)target = *(byte*)_Arg;
        return target;
    }

    internal static unsafe NativeInterop.NativeDoubleHolder* AssignNativeDoubleHolder(NativeInterop.NativeDoubleHolder* target, NativeInterop._Exact_args_t exactArgs, double* _This_arg)
    {
        *(double*)target = *_This_arg;
        return target;
    }

    internal static unsafe NativeInterop.NativeBlob8Slot22* AssignNativeDouble(NativeInterop.NativeBlob8Slot22* target, double* _Arg)
    {
        *(double*)target = *_Arg;
        return target;
    }

    /// <summary>
    /// Status codes 0 and 2 both count as success; every other code counts as failure.
    /// </summary>
    internal static unsafe bool IsSuccessStatus(Core.StatusResult* status)
    {
        bool flag;
        switch (*(int*)status)
        {
            case 0:
            case 2:
                flag = true;

                break;

            default:
                flag = false;

                break;
        }
        return flag;
    }

    internal static unsafe bool IsOkStatus(Core.StatusResult* status)
    {
        bool flag;
        switch (*(int*)status)
        {
            case 0:
            case 2:
                flag = true;

                break;

            default:
                flag = false;

                break;
        }
        return flag;
    }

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
        alwy((NativeInterop.NativeBlock8Layout115*)buffer);
        return buffer;
    }

    internal static unsafe NativeInterop.NativeIterator* GetNativeBufferEnd(NativeInterop.NativeBlock8Layout123* buffer)
    {
        // The end position is read as 32 bytes past the node pointer that is stored in the
        // buffer's first field.
        return (NativeInterop.NativeIterator*)(*(long*)buffer + 32L);
    }

    /// <summary>
    /// Only the node pointer is stored; the allocator argument is not used.
    /// </summary>
    internal static unsafe NativeInterop.NativeBlock8Layout123* InitNativeBuffer(NativeInterop.NativeBlock8Layout123* buffer, NativeInterop.NativeBlock88Layout52* node, NativeInterop.NativeBlob16Slot09* allocator)
    {
        *(long*)buffer = (long)node;

        return buffer;
    }

    internal static unsafe void SetNativeIteratorBase(NativeInterop.NativeIteratorBase* iterator)
    {
        *(long*)iterator = (long)avlh((NativeInterop.NativeIteratorMarker*)iterator);
    }

    internal static unsafe NativeInterop.NativeBlock8Layout31* InitNativeOffset(NativeInterop.NativeBlock8Layout31* block, NativeInterop.NativeBlock88Layout52* node, NativeInterop.NativeBlob16Slot09* allocator)
    {
        *(long*)block = (long)node;

        return block;
    }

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

    internal static unsafe NativeInterop.chrono.NativeTimePoint* CastToNativeTimePoint(NativeInterop.NativeIterator* _Val)
    {
        return (NativeInterop.chrono.NativeTimePoint*)_Val;
    }

    internal static unsafe NativeInterop.NativeIteratorMarker* IdentityNativeMarker(NativeInterop.NativeIteratorMarker* marker)
    {
        return marker;
    }

    internal static unsafe void ReleaseNativeProxy(NativeInterop.NativeBlock16Layout96* proxy)
    {
        avly((NativeInterop.NativeRecord124*)proxy);
    }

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

    internal static unsafe bool CompareNativeTimePoints(NativeInterop.NativeComparer* comparer, NativeInterop.chrono.NativeTimePoint* _Left, NativeInterop.chrono.NativeTimePoint* _Right)
    {
        return avwi(_Left, _Right);
    }

    internal static unsafe NativeInterop.chrono.NativeTimePoint* ReinterpretNativeIterator(NativeInterop.NativeIterator* _Val)
    {
        return (NativeInterop.chrono.NativeTimePoint*)_Val;
    }

    internal static unsafe void AssignNativeIterator(NativeInterop.NativeIteratorMarker* marker, NativeInterop.NativeIterator* _Ptr, NativeInterop.NativeIterator* value)
    {
        avmg(_Ptr, value);
    }

    internal static unsafe NativeInterop.NativeBlock88Layout52** IdentityNativeNodeSlot(NativeInterop.NativeBlock88Layout52** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignNativeIteratorChecked(NativeInterop.NativeIteratorMarker* marker, NativeInterop.NativeIterator* _Ptr, NativeInterop.NativeIterator* value)
    {
        becf(_Ptr, value);
    }

    internal static unsafe bool IsLessNativeKey(NativeInterop.chrono.NativeKey* _Left, NativeInterop.chrono.NativeKey* _Right)
    {
        return *(long*)_Left < *(long*)_Right;
    }

    internal static unsafe void WritePointToStream(gp_Pnt* point, NativeInterop.NativeStream* os, ulong precision)
    {
        avwv((gp_XYZ*)point, os, precision);
    }

    /// <summary>
    /// Sets the fixed flag inside the float-field mask so that coordinates are written in fixed
    /// notation.
    /// </summary>
    internal static unsafe NativeInterop.ios_base* SetStreamFlags(NativeInterop.ios_base* _Iosbase)
    {
        const int fixedFlag = 0x2000;
        const int floatFieldMask = 0x3000;
        aypp(_Iosbase, fixedFlag, floatFieldMask);
        return _Iosbase;
    }

    internal static unsafe double GetVectorX(gp_Vec* vector)
    {
        return *(double*)vector;
    }

    /// <summary>
    /// Checks the profile type stored in the first int of the profile record.
    /// </summary>
    internal static unsafe bool IsOpenProfileType(Core.PelroRix.Profile* profile)
    {
        bool flag;
        switch (*(int*)profile)
        {
            case (int)Core.PelroRix.ProfileType.PIPE:
            case (int)Core.PelroRix.ProfileType.TUBE:
            case (int)Core.PelroRix.ProfileType.L:
            case (int)Core.PelroRix.ProfileType.U:
                flag = true;

                break;

            default:
                flag = false;

                break;
        }
        return flag;
    }

    internal static unsafe bool IsClosedProfileType(Core.PelroRix.Profile* profile)
    {
        bool flag;
        switch (*(int*)profile)
        {
            case (int)Core.PelroRix.ProfileType.PIPE:
            case (int)Core.PelroRix.ProfileType.TUBE:
                flag = true;

                break;

            default:
                flag = false;

                break;
        }
        return flag;
    }

    internal static bool IsPositiveWidth(System.Double width)
    {
        return width > 0;
    }

    /// <summary>
    /// The width must be more than twice the thickness. Example: a thickness of 5 needs a width
    /// greater than 10.
    /// </summary>
    internal static bool IsSectionProportioned(System.Double width, System.Double thickness)
    {
        return width > 0 && thickness > 0 && width > thickness * 2;
    }

    /// <summary>
    /// Both half-dimensions must be at least the corner radius. Example: a width of 20 allows a
    /// corner radius of up to 10.
    /// </summary>
    internal static bool IsValidRoundedRectangle(System.Double width, System.Double height, System.Double cornerRadius)
    {
        System.Double num;
        System.Double num2;
        System.Boolean flag;
        System.Boolean flag2;

        num2 = (height * 0.5 - cornerRadius);

        num = (width * 0.5 - cornerRadius);

        if (cornerRadius >= 0 && width > 0 && height > 0)
        {
            flag = true;
        }
        else
        {
            flag = false;
        }
        if (num >= 0 && num2 >= 0)
        {
            flag2 = true;
        }
        else
        {
            flag2 = false;
        }
        return flag && flag2;
    }

    /// <summary>
    /// Checks section dimensions. All sizes must be positive and both radii must be non-negative.
    /// radius2 must be 0 or at least both thicknesses. Width and height must each exceed 2 *
    /// radius2 + radius1. Example: with radius1 = 4 and radius2 = 6, both width and height must be
    /// greater than 16.
    /// </summary>
    internal static bool IsValidSectionDimensions(System.Double width, System.Double height, System.Double thickness1, System.Double thickness2, System.Double radius1, System.Double radius2)
    {
        System.Double num;
        System.Boolean flag;
        System.Boolean flag2;
        System.Boolean flag3;
        // When the basic sign checks fail, the result is the front-end flag: true only when the
        // front end is SDS2, otherwise false.
        System.Boolean flag4 = Core.ConstantsCLI.FrontEnd == Core.FrontEndTypeCLI.SDS2;

        if (height > 0 && width > 0 && thickness1 > 0 && thickness2 > 0 && radius1 >= 0 && radius2 >= 0)
        {
            num = (radius2 * 2 + radius1);

            if (radius2 == 0 || (radius2 >= thickness1 && radius2 >= thickness2))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            if (height > num)
            {
                flag2 = true;
            }
            else
            {
                flag2 = false;
            }
            if (width > num)
            {
                flag3 = true;
            }
            else
            {
                flag3 = false;
            }
            return flag && flag2 && flag3;
        }
        return flag4;
    }

    /// <summary>
    /// For a flange section, height must exceed 2 * (radius1 + radius2), and width must exceed
    /// thickness1 + radius1 + radius2. Example: with thickness1 = 8, radius1 = 10 and radius2 = 5,
    /// width must be greater than 23 and height greater than 30.
    /// </summary>
    internal static bool IsValidFlangeSection(System.Double width, System.Double height, System.Double thickness1, System.Double thickness2, System.Double radius1, System.Double radius2, System.Double flangeSlopeRatio)
    {
        System.Boolean flag = false;
        System.Double num;
        System.Double num2;
        System.Boolean flag2;
        System.Boolean flag3;

        // A thickness2 that is zero or negative falls back to thickness1, so a single-thickness
        // section still passes the positivity check.
        num = ((!(thickness2 > 0)) ? thickness1 : thickness2);

        num2 = (thickness1 + radius1 + radius2);

        if (height > 0 && width > 0 && thickness1 > 0 && num > 0 && radius1 >= 0 && radius2 >= 0 && flangeSlopeRatio >= 0)
        {
            if (height > radius1 * 2 + radius2 * 2)
            {
                flag2 = true;
            }
            else
            {
                flag2 = false;
            }
            if (width > num2)
            {
                flag3 = true;
            }
            else
            {
                flag3 = false;
            }
            flag = flag2 && flag3;
        }
        return flag;
    }

    internal static unsafe bool* CastToNativeBoolPointer(NativeInterop.NativeBoolPointer* _Pr)
    {
        return (bool*)_Pr;
    }

    /// <summary>
    /// Profiles are recalculated twice, first with true and then with false.
    /// </summary>
    internal static unsafe void RecalculatePartProfiles(Core.FenneVan.Part* part)
    {
        avyj(part, true);

        avyj(part, false);
    }

    /// <summary>
    /// Returns the extent of a profile cut at an angle: profileMaxDiameter divided by the sine of
    /// the angle between the two directions, never less than profileMaxDiameter. Example: at 30
    /// degrees the sine is 0.5, so a 100 diameter gives 200.
    /// </summary>
    internal static unsafe double ComputeCurvedProfileExtent(double profileMaxDiameter, gp_Vec* centerlineDir, gp_Vec* planeDir)
    {
        System.Double num;
        System.Double num2;
        System.Double num3;
        System.Double num4;
        System.Double num5;

        System.Double num6 = 0;

        num = avyz(centerlineDir, planeDir);

        // Angles above pi/2 are folded to pi minus the angle, so 150 degrees behaves like 30
        // degrees and the sine stays in the range 0 to 1.
        if (num > 1.5707963267948966)
        {
            num5 = 3.141592653589793 - num;
        }
        else
        {
            num5 = num;
        }
        num4 = global::System.Math.Sin(num5);

        // Parallel directions give a sine of 0. The division is skipped, and the Max call then
        // returns profileMaxDiameter.
        if (num4 != 0)
        {
            num3 = 1 / num4;

            // A factor within 1E-07 of 1 (nearly perpendicular directions) is snapped so that the
            // diameter is returned exactly.
            if (Core.BTPrecision.Equal(num3, 1, 1E-07))
            {
                num2 = profileMaxDiameter;
            }
            else
            {
                num2 = num3 * profileMaxDiameter;
            }

            num6 = num2;
        }
        return global::System.Math.Max(num6, profileMaxDiameter);
    }

    internal static unsafe Core.FenneVan.Fitting* GetFittingFromHandle(NativeInterop.FittingAllocatorBase* handle)
    {
        return *(Core.FenneVan.Fitting**)handle;
    }

    internal static unsafe void RaiseVectorFailure(gp_VectorWithNullMagnitude* failure)
    {
        ayiw((Standard_Failure*)failure);
    }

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

    internal static unsafe void ResetShapeProximity(BRepExtrema_ShapeProximity* proximity)
    {
        aytr(proximity, 0.0);
    }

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
    /// The allocator is reset with a block size of 24600 bytes.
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

    internal static unsafe IMeshTools_ModelAlgo* GetMeshModelAlgoHandle(opencascade.NativeHandle049* handle)
    {
        return *(IMeshTools_ModelAlgo**)handle;
    }

    internal static unsafe bool IsNullMeshModelHandle(opencascade.NativeHandle049* handle)
    {
        return *(long*)handle == 0;
    }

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
    /// Releases the referenced object only when the handle is not null. The slot itself is left
    /// unchanged.
    /// </summary>
    internal static unsafe void ReleaseTransientHandle(opencascade.NativeHandle061* handle)
    {
        Standard_Transient* myNode = *(Standard_Transient**)handle;
        if (myNode != null)
        {
            ReleaseTransient(myNode);
        }
    }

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

    internal static unsafe opencascade.NativeRecord23* AssignMeshHandleAai(opencascade.NativeRecord23* handle, opencascade.NativeRecord23* theHandle)
    {
        awdw(handle, *(long*)theHandle);
        return handle;
    }

    /// <summary>
    /// The node is always destroyed. Bit 1 of flags additionally frees its 24-byte allocation. The
    /// returned pointer must not be used once that bit is set.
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

    internal static unsafe void delete(void* pointer, void* where, gf.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement form: no memory is allocated and the given address is returned.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size, void* _Where, gf.__clr_placement_new_t tag)
    {
        return _Where;
    }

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

    internal static unsafe NativeInterop.NativeAllocatorRef* CopyAllocatorRef(NativeInterop.NativeAllocatorRef* target, NativeInterop.NativeAllocatorRef* _Al)
    {
        return target;
    }

    internal static unsafe NativeInterop.NativeAllocatorRef* AssignAllocatorRef(NativeInterop.NativeAllocatorRef* target, NativeInterop.NativeAllocatorRef* source)
    {
        return target;
    }

    internal static unsafe void ReleaseNativeBuffer(NativeInterop.NativeBuffer* buffer)
    {
        void* myNode = *(void**)buffer;
        if (myNode != null)
        {
            adlb(myNode);
        }
    }

    /// <summary>
    /// The requested capacity is checked against the maximum count before reserving, and adsd runs
    /// when that maximum is exceeded.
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
