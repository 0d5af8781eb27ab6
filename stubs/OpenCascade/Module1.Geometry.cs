// Stand-in for the OpenCASCADE geometry routines (point distance, direction and vector angles, default gp_Ax2) the native part calls.

using System;

internal partial class Module1
{
	// gp_Pnt, gp_Dir, gp_Vec and gp_XYZ are three doubles X, Y, Z from byte 0. gp_Ax2 is a gp_Ax1
	// (location gp_Pnt, main direction gp_Dir) followed by the Y direction and the X direction.

	/// <summary>
	/// The Euclidean distance between two points.
	/// </summary>
	internal static unsafe double PointDistance(gp_Pnt* p1, gp_Pnt* p2)
	{
		double* a = (double*)p1;
		double* b = (double*)p2;
		double dx = a[0] - b[0];
		double dy = a[1] - b[1];
		double dz = a[2] - b[2];
		return Math.Sqrt(dx * dx + dy * dy + dz * dz);
	}

	/// <summary>
	/// The distance between two points (same routine as PointDistance).
	/// </summary>
	internal static unsafe double aehh(gp_Pnt* p1, gp_Pnt* p2)
	{
		return PointDistance(p1, p2);
	}

	/// <summary>
	/// The angle between two unit directions, 0 to pi. As in OCCT, acos is used while |cos| is
	/// below sqrt(2)/2, and asin of the cross product's length otherwise, for precision near 0
	/// and pi.
	/// </summary>
	internal static unsafe double AngleBetween(gp_Dir* direction, gp_Dir* Other)
	{
		double* a = (double*)direction;
		double* b = (double*)Other;
		double cosinus = a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
		if (cosinus > -0.70710678118655 && cosinus < 0.70710678118655)
		{
			return Math.Acos(cosinus);
		}
		double cx = a[1] * b[2] - a[2] * b[1];
		double cy = a[2] * b[0] - a[0] * b[2];
		double cz = a[0] * b[1] - a[1] * b[0];
		double sinus = Math.Sqrt(cx * cx + cy * cy + cz * cz);
		if (cosinus < 0.0)
		{
			return Math.PI - Math.Asin(sinus);
		}
		return Math.Asin(sinus);
	}

	/// <summary>
	/// The angle between two unit directions (same routine as AngleBetween).
	/// </summary>
	internal static unsafe double ayll(gp_Dir* direction, gp_Dir* Other)
	{
		return AngleBetween(direction, Other);
	}

	/// <summary>
	/// The angle between two vectors: both are normalised and the angle between the two directions
	/// (AngleBetween) returned. A vector whose length is at most the smallest normal double raises
	/// gp_VectorWithNullMagnitude in OCCT; here it throws InvalidOperationException.
	/// </summary>
	internal static unsafe double avyz(gp_Vec* theVector, gp_Vec* Other)
	{
		double* a = (double*)theVector;
		double* b = (double*)Other;
		double lengthA = Math.Sqrt(a[0] * a[0] + a[1] * a[1] + a[2] * a[2]);
		double lengthB = Math.Sqrt(b[0] * b[0] + b[1] * b[1] + b[2] * b[2]);
		if (lengthA <= 2.2250738585072014E-308 || lengthB <= 2.2250738585072014E-308)
		{
			throw new InvalidOperationException("gp_VectorWithNullMagnitude");
		}
		double* dirA = stackalloc double[3];
		double* dirB = stackalloc double[3];
		for (int i = 0; i < 3; i++)
		{
			dirA[i] = a[i] / lengthA;
			dirB[i] = b[i] / lengthB;
		}
		return AngleBetween((gp_Dir*)dirA, (gp_Dir*)dirB);
	}

	/// <summary>
	/// Sets a gp_Ax2 to the standard axes: location (0, 0, 0), main direction (0, 0, 1), Y direction
	/// (0, 1, 0), X direction (1, 0, 0); twelve doubles.
	/// </summary>
	internal static unsafe void aeue(gp_Ax2* axis)
	{
		double* d = (double*)axis;
		d[0] = 0.0; d[1] = 0.0; d[2] = 0.0;
		d[3] = 0.0; d[4] = 0.0; d[5] = 1.0;
		d[6] = 0.0; d[7] = 1.0; d[8] = 0.0;
		d[9] = 1.0; d[10] = 0.0; d[11] = 0.0;
	}

	/// <summary>
	/// Writes a gp_XYZ to a native output stream (the stream is native and the format is not
	/// visible from the caller).
	/// </summary>
	internal static unsafe void avwv(gp_XYZ* xyz, NativeInterop.NativeStream* os, ulong precision)
	{
		throw new NotSupportedException("avwv");
	}
}
