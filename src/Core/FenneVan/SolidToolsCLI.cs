/*
 * Flattens Tekla solid geometry into lists: the faces of a solid, and the vertices of a face's
 * loops in enumeration order. A null solid or face gives an empty list, and null faces or loops
 * met during enumeration are skipped.
 */
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Solid;

namespace Core.FenneVan
{
	public class SolidToolsCLI
	{
		public static List<Face> Faces(Tekla.Structures.Model.Solid solid)
		{
			var faces = new List<Face>();
			if (solid != null)
			{
				FaceEnumerator faceEnumerator = solid.GetFaceEnumerator();
				if (faceEnumerator.MoveNext())
				{
					do
					{
						Face face = faceEnumerator.Current;
						if (face != null)
						{
							faces.Add(face);
						}
					}
					while (faceEnumerator.MoveNext());
				}
			}
			return faces;
		}

		public static List<Point> Points(Face face, bool firstLoopOnly)
		{
			var points = new List<Point>();
			if (face != null)
			{
				LoopEnumerator loopEnumerator = face.GetLoopEnumerator();
				if (loopEnumerator.MoveNext())
				{
					do
					{
						Loop loop = loopEnumerator.Current;
						if (loop != null)
						{
							VertexEnumerator vertexEnumerator = loop.GetVertexEnumerator();
							if (vertexEnumerator.MoveNext())
							{
								do
								{
									points.Add(vertexEnumerator.Current);
								}
								while (vertexEnumerator.MoveNext());
							}
							// Stops after the first non-null loop; a null loop before it is
							// skipped and does not count as first.
							if (firstLoopOnly)
							{
								break;
							}
						}
					}
					while (loopEnumerator.MoveNext());
				}
			}
			return points;
		}
	}
}
