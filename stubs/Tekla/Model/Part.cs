// Part of the stand-in for the Tekla Structures Open API.
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class Profile
    {
        /// <summary>A catalog name ("RHS100*50*4") or a parametric string ("PL10*200").</summary>
        public string ProfileString { get; set; } = "";
    }

    public class Material
    {
        public string MaterialString { get; set; } = "";
    }

    /// <summary>A part. Its solid is its profile section swept along its axis.</summary>
    public abstract class Part : ModelObject
    {
        public string Name { get; set; } = "";
        public Profile Profile { get; set; } = new Profile();
        public Material Material { get; set; } = new Material();
        public string Class { get; set; } = "";

        internal Part() { }

        /// <summary>The start and end of the part's axis, or false when it has none.</summary>
        internal abstract bool GetAxis(out Point start, out Point end);

        /// <summary>The points the section is swept along, from start to end: the axis itself here.</summary>
        internal virtual List<Point> GetPath(Point start, Point end)
        {
            return new List<Point> { start, end };
        }

        /// <summary>
        /// The part mark numbering gave the part, "" until the part is numbered. Stand-in: the
        /// mark is the part's ID.
        /// </summary>
        public string GetPartMark()
        {
            lock (Model.Sync)
            {
                return IsNumbered && Model.Objects.Contains(this) ? Identifier.ID.ToString() : "";
            }
        }

        /// <summary>
        /// The profile section (see profiles.txt) swept along each segment of the path (the axis
        /// from start to end), the section centred on the segment and oriented by
        /// GetCoordinateSystem (section height along AxisY). A profile that is not in the catalog,
        /// invalid dimensions or a zero-length axis give a solid without faces whose bounds are
        /// those of the path points.
        /// </summary>
        public Solid GetSolid()
        {
            Point start, end;
            if (!GetAxis(out start, out end))
            {
                return new Solid(new List<Tekla.Structures.Solid.Face>(), new[] { new Point() });
            }
            Catalogs.ProfileSection section = Catalogs.ProfileCatalog.Default.Section(Profile == null ? null : Profile.ProfileString);
            List<Tekla.Structures.Solid.Face> faces = new List<Tekla.Structures.Solid.Face>();
            List<Point> path = GetPath(start, end);
            for (int i = 1; section != null && i < path.Count; i++)
            {
                if (path[i - 1] != path[i])
                {
                    faces.AddRange(SolidGeometry.Prism(path[i - 1], path[i], GetCoordinateSystem().AxisY, section.Loops));
                }
            }
            return new Solid(faces, path);
        }

        /// <summary>
        /// The inserted bolt groups whose PartToBoltTo or PartToBeBolted is this part, in ID
        /// order; empty when this part is not in the model.
        /// </summary>
        public ModelObjectEnumerator GetBolts()
        {
            return Related(modelObject =>
            {
                BoltGroup bolt = modelObject as BoltGroup;
                return bolt != null && (IsThis(bolt.PartToBoltTo) || IsThis(bolt.PartToBeBolted));
            });
        }

        /// <summary>
        /// The inserted fittings, cut planes and boolean parts whose Father is this part, in ID
        /// order; empty when this part is not in the model.
        /// </summary>
        public ModelObjectEnumerator GetBooleans()
        {
            return Related(modelObject => modelObject is Boolean && IsThis(((Boolean)modelObject).Father as Part));
        }

        /// <summary>The inserted objects that belong to this part, in ID order; none when this part is not in the model.</summary>
        ModelObjectEnumerator Related(System.Predicate<ModelObject> belongs)
        {
            List<ModelObject> related = new List<ModelObject>();
            lock (Model.Sync)
            {
                if (Model.Objects.Contains(this))
                {
                    related.AddRange(Model.Objects.FindAll(belongs));
                }
            }
            return new ModelObjectEnumerator(related);
        }

        bool IsThis(Part part)
        {
            return part != null && (ReferenceEquals(part, this) ||
                   (Identifier.ID > 0 && part.Identifier != null && part.Identifier.ID == Identifier.ID));
        }
    }

    /// <summary>A straight part from StartPoint to EndPoint.</summary>
    public class Beam : Part
    {
        public Point StartPoint { get; set; } = new Point();
        public Point EndPoint { get; set; } = new Point();

        public Beam() { }

        public Beam(Point startPoint, Point endPoint)
        {
            StartPoint = new Point(startPoint);
            EndPoint = new Point(endPoint);
        }

        internal override bool GetAxis(out Point start, out Point end)
        {
            start = StartPoint;
            end = EndPoint;
            return start != null && end != null;
        }

        /// <summary>
        /// Origin at StartPoint; unit AxisX towards EndPoint; unit AxisY perpendicular to it,
        /// pointing as far up (global +Z) as it can, or along global +X when the beam is vertical.
        /// A zero-length beam gets the global axes.
        /// </summary>
        public override CoordinateSystem GetCoordinateSystem()
        {
            Vector x = EndPoint - StartPoint;
            if (x.Normalize() == 0.0)
            {
                return new CoordinateSystem(new Point(StartPoint), new Vector(1, 0, 0), new Vector(0, 1, 0));
            }
            return new CoordinateSystem(new Point(StartPoint), x, SolidGeometry.PerpendicularUp(x));
        }
    }
}
