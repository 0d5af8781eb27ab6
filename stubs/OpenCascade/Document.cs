// Stand-in for the OpenCASCADE XCAF document (TDocStd_Document with its shape, name and colour
// tools) and its two writers: STEP (STEPCAFControl_Writer) and the document's XML form. It keeps
// the shapes it is given and writes them; it models nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

/// <summary>
/// Holds only a flat list of named, coloured polygon shapes, whereas an OCAF document keeps a label
/// tree with attributes, assemblies and undoable transactions, none of which exist here.
/// </summary>
public class XCAFDocument
{
	/// <summary>
	/// A named, coloured shape: its faces, each a list of loops (outer loop first) of points.
	/// </summary>
	public class Shape
	{
		public string Name;

		public int Color;

		public List<List<List<gp_Pnt>>> Faces;
	}

	private readonly List<Shape> _shapes = new List<Shape>();

	public IList<Shape> Shapes
	{
		get { return _shapes; }
	}

	public void AddShape(string name, int argb, List<List<List<gp_Pnt>>> faces)
	{
		_shapes.Add(new Shape { Name = name, Color = argb, Faces = faces });
	}
}

/// <summary>
/// Writes a document as an ISO 10303-21 (STEP, AP214) file: one product a shape, named, its faces
/// a faceted B-rep, its colour a surface style.
/// </summary>
public static class STEPCAFControl_Writer
{
	/// <summary>
	/// Takes the document and a stream in one call, returns false and writes nothing when there are
	/// no shapes, and true otherwise; the OCCT writer first transfers the document with Transfer,
	/// then writes to a file and reports an IFSelect_ReturnStatus.
	/// </summary>
	public static bool Write(XCAFDocument document, Stream stream)
	{
		if (document.Shapes.Count == 0)
			return false;
		StepText step = new StepText();
		int app = step.Add("APPLICATION_CONTEXT('automotive design')");
		step.Add("APPLICATION_PROTOCOL_DEFINITION('international standard','automotive_design',2000,{0})", app);
		int productContext = step.Add("PRODUCT_CONTEXT('',{0},'mechanical')", app);
		int definitionContext = step.Add("PRODUCT_DEFINITION_CONTEXT('part definition',{0},'design')", app);
		int mm = step.Add("( LENGTH_UNIT() NAMED_UNIT(*) SI_UNIT(.MILLI.,.METRE.) )");
		int rad = step.Add("( NAMED_UNIT(*) PLANE_ANGLE_UNIT() SI_UNIT($,.RADIAN.) )");
		int sr = step.Add("( NAMED_UNIT(*) SI_UNIT($,.STERADIAN.) SOLID_ANGLE_UNIT() )");
		int uncertainty = step.Add("UNCERTAINTY_MEASURE_WITH_UNIT(LENGTH_MEASURE(1.E-07),{0},'distance_accuracy_value','confusion accuracy')", mm);
		int context = step.Add("( GEOMETRIC_REPRESENTATION_CONTEXT(3) GLOBAL_UNCERTAINTY_ASSIGNED_CONTEXT(({0})) GLOBAL_UNIT_ASSIGNED_CONTEXT(({1},{2},{3})) REPRESENTATION_CONTEXT('','') )", uncertainty, mm, rad, sr);
		int origin = step.Add("CARTESIAN_POINT('',(0.,0.,0.))");
		int axis = step.Add("AXIS2_PLACEMENT_3D('',{0},$,$)", origin);
		List<int> styles = new List<int>();
		foreach (XCAFDocument.Shape shape in document.Shapes)
		{
			string name = StepText.String(shape.Name);
			int product = step.Add("PRODUCT(" + name + "," + name + ",'',({0}))", productContext);
			step.Add("PRODUCT_RELATED_PRODUCT_CATEGORY('part',$,({0}))", product);
			int formation = step.Add("PRODUCT_DEFINITION_FORMATION('','',{0})", product);
			int definition = step.Add("PRODUCT_DEFINITION('design','',{0},{1})", formation, definitionContext);
			int definitionShape = step.Add("PRODUCT_DEFINITION_SHAPE('','',{0})", definition);
			List<int> faces = new List<int>();
			// Each face goes out as polygon loops inside a FACETED_BREP, where the OCCT writer
			// translates the exact TopoDS geometry with its real surfaces and curves.
			foreach (List<List<gp_Pnt>> face in shape.Faces)
			{
				List<int> bounds = new List<int>();
				for (int l = 0; l < face.Count; l++)
				{
					List<int> points = face[l].ConvertAll(p => step.Add(string.Format(CultureInfo.InvariantCulture, "CARTESIAN_POINT('',({0},{1},{2}))", StepText.Real(p.X), StepText.Real(p.Y), StepText.Real(p.Z))));
					int loop = step.Add("POLY_LOOP(''," + StepText.List(points) + ")");
					bounds.Add(step.Add((l == 0 ? "FACE_OUTER_BOUND" : "FACE_BOUND") + "('',{0},.T.)", loop));
				}
				faces.Add(step.Add("FACE(''," + StepText.List(bounds) + ")"));
			}
			int shell = step.Add("CLOSED_SHELL(''," + StepText.List(faces) + ")");
			int brep = step.Add("FACETED_BREP(" + name + ",{0})", shell);
			int representation = step.Add("FACETED_BREP_SHAPE_REPRESENTATION(" + name + ",({0},{1}),{2})", brep, axis, context);
			step.Add("SHAPE_DEFINITION_REPRESENTATION({0},{1})", definitionShape, representation);
			int color = step.Add(string.Format(CultureInfo.InvariantCulture, "COLOUR_RGB('',{0},{1},{2})",
				StepText.Real(((shape.Color >> 16) & 0xFF) / 255.0), StepText.Real(((shape.Color >> 8) & 0xFF) / 255.0), StepText.Real((shape.Color & 0xFF) / 255.0)));
			int fillColor = step.Add("FILL_AREA_STYLE_COLOUR('',{0})", color);
			int fill = step.Add("FILL_AREA_STYLE('',({0}))", fillColor);
			int area = step.Add("SURFACE_STYLE_FILL_AREA({0})", fill);
			int side = step.Add("SURFACE_SIDE_STYLE('',({0}))", area);
			int usage = step.Add("SURFACE_STYLE_USAGE(.BOTH.,{0})", side);
			int assignment = step.Add("PRESENTATION_STYLE_ASSIGNMENT(({0}))", usage);
			styles.Add(step.Add("STYLED_ITEM('color',({0}),{1})", assignment, brep));
		}
		step.Add("MECHANICAL_DESIGN_GEOMETRIC_PRESENTATION_REPRESENTATION(''," + StepText.List(styles) + ",{0})", context);
		StringBuilder text = new StringBuilder();
		text.Append("ISO-10303-21;\nHEADER;\nFILE_DESCRIPTION(('Parts'),'2;1');\n");
		text.Append("FILE_NAME('','" + DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "',(''),(''),'','','');\n");
		text.Append("FILE_SCHEMA(('AUTOMOTIVE_DESIGN { 1 0 10303 214 1 1 1 1 }'));\nENDSEC;\nDATA;\n");
		text.Append(step.Data);
		text.Append("ENDSEC;\nEND-ISO-10303-21;\n");
		byte[] bytes = Encoding.ASCII.GetBytes(text.ToString());
		stream.Write(bytes, 0, bytes.Length);
		return true;
	}

	/// <summary>
	/// The numbered entity instances of the DATA section.
	/// </summary>
	private class StepText
	{
		private readonly StringBuilder _data = new StringBuilder();

		private int _count;

		public string Data
		{
			get { return _data.ToString(); }
		}

		public int Add(string entity, params int[] references)
		{
			object[] names = Array.ConvertAll(references, r => (object)("#" + r));
			_data.Append('#').Append(++_count).Append('=').Append(string.Format(CultureInfo.InvariantCulture, entity, names)).Append(";\n");
			return _count;
		}

		public static string List(List<int> references)
		{
			return "(" + string.Join(",", references.ConvertAll(r => "#" + r)) + ")";
		}

		/// <summary>
		/// A STEP string: quotes doubled, and characters outside printable ASCII as \X2\ hex.
		/// </summary>
		public static string String(string text)
		{
			StringBuilder result = new StringBuilder("'");
			foreach (char c in text ?? string.Empty)
			{
				if (c == '\'')
					result.Append("''");
				else if (c == '\\')
					result.Append("\\\\");
				else if (c < ' ' || c > '~')
					result.Append("\\X2\\").Append(((int)c).ToString("X4")).Append("\\X0\\");
				else
					result.Append(c);
			}
			return result.Append('\'').ToString();
		}

		public static string Real(double value)
		{
			string text = value.ToString("R", CultureInfo.InvariantCulture);
			int exponent = text.IndexOf('E');
			string mantissa = exponent < 0 ? text : text.Substring(0, exponent);
			return (mantissa.Contains(".") ? mantissa : mantissa + ".") + (exponent < 0 ? "" : text.Substring(exponent));
		}
	}
}

/// <summary>
/// Writes a document in its XML form: each shape with its name, colour and faces.
/// </summary>
public static class XmlXCAFDrivers_Writer
{
	/// <summary>
	/// Writes its own Document, Shape, Face, Loop and Point elements, with the colour as eight hex
	/// digits of the packed int; OCCT's XmlXCAFDrivers instead saves the OCAF label tree and its
	/// attributes.
	/// </summary>
	public static bool Write(XCAFDocument document, Stream stream)
	{
		if (document.Shapes.Count == 0)
			return false;
		XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false), CloseOutput = false };
		using (XmlWriter xml = XmlWriter.Create(stream, settings))
		{
			xml.WriteStartElement("Document");
			foreach (XCAFDocument.Shape shape in document.Shapes)
			{
				xml.WriteStartElement("Shape");
				xml.WriteAttributeString("Name", shape.Name);
				xml.WriteAttributeString("Color", shape.Color.ToString("X8", CultureInfo.InvariantCulture));
				foreach (List<List<gp_Pnt>> face in shape.Faces)
				{
					xml.WriteStartElement("Face");
					foreach (List<gp_Pnt> loop in face)
					{
						xml.WriteStartElement("Loop");
						foreach (gp_Pnt p in loop)
						{
							xml.WriteStartElement("Point");
							xml.WriteAttributeString("X", p.X.ToString("R", CultureInfo.InvariantCulture));
							xml.WriteAttributeString("Y", p.Y.ToString("R", CultureInfo.InvariantCulture));
							xml.WriteAttributeString("Z", p.Z.ToString("R", CultureInfo.InvariantCulture));
							xml.WriteEndElement();
						}
						xml.WriteEndElement();
					}
					xml.WriteEndElement();
				}
				xml.WriteEndElement();
			}
			xml.WriteEndElement();
		}
		return true;
	}
}
