// Part of the stand-in for the Tekla Structures Open API.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ProfileType = Tekla.Structures.Catalogs.ProfileItem.ProfileItemTypeEnum;

namespace Tekla.Structures.Catalogs
{
    /// <summary>
    /// The profile catalog read from profiles.txt (format in that file). Any error in the file
    /// leaves the catalog empty and not loaded, with the reason in Error.
    /// </summary>
    internal sealed class ProfileCatalog
    {
        /// <summary>
        /// Used to find the file beside the assembly and in Error when no path was given; if
        /// building that path fails, path is still null, so Error starts with this name.
        /// </summary>
        internal const string FileName = "profiles.txt";

        /// <summary>
        /// Lazy runs Load once, on the first read of Default, and every later read gets that same
        /// catalog, even a failed, empty one; a file changed afterwards is not read again in this
        /// process.
        /// </summary>
        static readonly Lazy<ProfileCatalog> _default = new Lazy<ProfileCatalog>(() => Load(null));

        internal static ProfileCatalog Default
        {
            get { return _default.Value; }
        }

        /// <summary>
        /// Digits with an optional fraction that has digits on both sides: "12" and "12.5" match,
        /// "-3", ".5", "12." and "1e3" do not, so no value read through it is negative.
        /// </summary>
        static readonly Regex _number = new Regex(@"^\d+(?:\.\d+)?$");
        static readonly Regex _letters = new Regex(@"^[A-Za-z]+$");

        /// <summary>
        /// For a library record Text is the number as written and Value its parse; for a parametric
        /// record Text is empty and Value stays 0, since the numbers come later from the profile
        /// string.
        /// </summary>
        sealed class Parameter
        {
            public string Symbol, Property, Text;
            public double Value;
        }

        sealed class Record
        {
            /// <summary>
            /// Chooses between a LIBRARY name, which Section matches whole, and a PARAMETRIC prefix
            /// followed by values.
            /// </summary>
            public bool IsLibrary;
            public string Name;              // profile name or prefix
            public ProfileType Type;
            /// <summary>
            /// Library records keep the PARAMETERS order; parametric ones keep their own line's
            /// order, which Section uses when it splits a profile string.
            /// </summary>
            public List<Parameter> Parameters = new List<Parameter>();
        }

        /// <summary>
        /// One record per LIBRARY or PARAMETRIC line, in file order; PARAMETERS lines add none, so
        /// Count and the enumerator's indices cover only these.
        /// </summary>
        readonly List<Record> _records = new List<Record>();

        internal bool Loaded { get; private set; }
        internal string Error { get; private set; }

        internal int Count
        {
            get { return _records.Count; }
        }

        /// <summary>Reads the file at path, or profiles.txt beside this assembly when path is null.</summary>
        internal static ProfileCatalog Load(string path)
        {
            ProfileCatalog catalog = new ProfileCatalog();
            // Only the listed exception types are caught; any other leaves Load and, since Lazy
            // keeps a factory's exception, every read of Default.
            try
            {
                if (path == null)
                {
                    // CodeBase, not Location: a test runner's shadow copy leaves the file behind.
                    path = Path.Combine(Path.GetDirectoryName(new Uri(typeof(ProfileCatalog).Assembly.CodeBase).LocalPath), FileName);
                }
                // Read throws FormatException at the first bad line, so the file is taken whole or
                // not at all.
                catalog.Read(File.ReadAllLines(path));
                catalog.Loaded = true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is FormatException ||
                                       e is ArgumentException || e is NotSupportedException)
            {
                // Read may already have added records for the lines before the bad one; clearing
                // them keeps Count at 0 whenever Loaded is false.
                catalog._records.Clear();
                catalog.Error = (path ?? FileName) + ": " + e.Message;
            }
            return catalog;
        }

        void Read(string[] lines)
        {
            // Symbol and property pairs per type, in declared order; a type's LIBRARY and
            // PARAMETRIC lines use this list, so its PARAMETERS line must come earlier in the
            // file.
            var parameters = new Dictionary<ProfileType, List<KeyValuePair<string, string>>>();
            // Names and prefixes are kept in separate sets, so a library name may equal a prefix;
            // Section then tries the library name first.
            var names = new HashSet<string>(StringComparer.Ordinal);
            var prefixes = new HashSet<string>(StringComparer.Ordinal);
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].Trim();
                if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal)) continue;
                string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                // n counts every line, blank and comment lines included, so n + 1 is the line
                // number an editor shows.
                Func<string, FormatException> fail = message =>
                    new FormatException("line " + (n + 1) + ": " + message);
                // A PARAMETERS line therefore needs at least one pair, and the other lines a name
                // and a type.
                if (f.Length < 3) throw fail("expected a keyword, a name and a type");

                ProfileType type;
                // The type is checked before the keyword, so a line with both an unknown keyword
                // and a bad type reports the type.
                string typeField = f[0] == "PARAMETERS" ? f[1] : f[2];
                // TryParse alone would also accept a number such as "3" or a comma list such as
                // "PROFILE_L,PROFILE_U"; the prefix check refuses numbers and IsDefined refuses a
                // combination that is not itself a member.
                if (!typeField.StartsWith("PROFILE_", StringComparison.Ordinal) ||
                    !Enum.TryParse(typeField, false, out type) || !Enum.IsDefined(typeof(ProfileType), type))
                {
                    throw fail("unknown profile type '" + typeField + "'");
                }

                switch (f[0])
                {
                    case "PARAMETERS":
                        if (parameters.ContainsKey(type)) throw fail("parameters of " + type + " given twice");
                        var list = new List<KeyValuePair<string, string>>();
                        foreach (string pair in f.Skip(2))
                        {
                            string[] sp = pair.Split('=');
                            // Exactly one '=' with text on both sides, and symbols distinct within
                            // the line (properties may repeat): "h=HEIGHT" passes, "h=" and
                            // "a=b=c" fail.
                            if (sp.Length != 2 || sp[0].Length == 0 || sp[1].Length == 0 || list.Any(p => p.Key == sp[0]))
                            {
                                throw fail("expected distinct symbol=PROPERTY pairs, found '" + pair + "'");
                            }
                            list.Add(new KeyValuePair<string, string>(sp[0], sp[1]));
                        }
                        parameters.Add(type, list);
                        break;

                    case "LIBRARY":
                    {
                        if (!parameters.ContainsKey(type)) throw fail("no PARAMETERS line for " + type + " before this line");
                        // Names are unique across all types, not per type.
                        if (!names.Add(f[1])) throw fail("profile name '" + f[1] + "' given twice");
                        var defs = parameters[type];
                        // Values follow the pairs by position: after "PARAMETERS PROFILE_PL
                        // h=HEIGHT b=WIDTH", "LIBRARY PL200 PROFILE_PL 200 10" gives h = 200 and b
                        // = 10, while a third value fails here.
                        if (f.Length - 3 != defs.Count) throw fail(type + " takes " + defs.Count + " values");
                        var record = new Record { IsLibrary = true, Name = f[1], Type = type };
                        for (int i = 0; i < defs.Count; i++)
                        {
                            string text = f[3 + i];
                            if (!_number.IsMatch(text)) throw fail("'" + text + "' is not a number");
                            record.Parameters.Add(new Parameter
                            {
                                Symbol = defs[i].Key,
                                Property = defs[i].Value,
                                Text = text,
                                Value = double.Parse(text, CultureInfo.InvariantCulture)
                            });
                        }
                        _records.Add(record);
                        break;
                    }

                    case "PARAMETRIC":
                    {
                        if (!parameters.ContainsKey(type)) throw fail("no PARAMETERS line for " + type + " before this line");
                        if (!_letters.IsMatch(f[1])) throw fail("a prefix is letters only: '" + f[1] + "'");
                        if (!prefixes.Add(f[1])) throw fail("prefix '" + f[1] + "' given twice");
                        var defs = parameters[type];
                        if (f.Length < 4) throw fail("a parametric profile gives at least one parameter");
                        var record = new Record { IsLibrary = false, Name = f[1], Type = type };
                        // Symbols are taken in this line's order, which may differ from the
                        // PARAMETERS order and may name only some of them.
                        foreach (string symbol in f.Skip(3))
                        {
                            int i = defs.FindIndex(p => p.Key == symbol);
                            if (i < 0 || record.Parameters.Any(p => p.Symbol == symbol))
                            {
                                throw fail("'" + symbol + "' is not a distinct parameter of " + type);
                            }
                            record.Parameters.Add(new Parameter { Symbol = symbol, Property = defs[i].Value, Text = "" });
                        }
                        _records.Add(record);
                        break;
                    }

                    // Keywords are compared case-sensitively, so "library" ends here.
                    default:
                        throw fail("unknown keyword '" + f[0] + "'");
                }
            }
        }

        /// <summary>A new item for record index, with new parameter objects.</summary>
        internal ProfileItem CreateItem(int index)
        {
            // index is not checked here; ProfileItemEnumerator only passes 0 to Count − 1.
            Record record = _records[index];
            // New objects on every call, so changes a caller makes to an item or its parameters do
            // not reach the records.
            ProfileItem item = record.IsLibrary
                ? (ProfileItem)new LibraryProfileItem { ProfileName = record.Name }
                : new ParametricProfileItem { ProfilePrefix = record.Name };
            item.ProfileItemType = record.Type;
            foreach (Parameter p in record.Parameters)
            {
                item.aProfileItemParameters.Add(new ProfileItemParameter
                {
                    Property = p.Property,
                    Symbol = p.Symbol,
                    Value = p.Value,
                    StringValue = p.Text
                });
            }
            return item;
        }

        /// <summary>
        /// The section of a profile string: a library name first, else the longest parametric
        /// prefix whose remainder is exactly its parameters' values joined by '*'. Null when
        /// nothing matches or the dimensions do not make a section.
        /// </summary>
        internal ProfileSection Section(string profileString)
        {
            if (string.IsNullOrEmpty(profileString)) return null;
            // Exact, case-sensitive match of the whole string; names are unique, so at most one
            // record fits.
            Record library = _records.FirstOrDefault(r => r.IsLibrary && r.Name == profileString);
            if (library != null)
            {
                return ProfileSection.Build(library.Type, library.Parameters.ToDictionary(p => p.Symbol, p => p.Value));
            }
            // Longest prefix first, so with prefixes "P" and "PL" the string "PL200*10" is tried
            // as "PL" before "P"; distinct prefixes of equal length cannot both match.
            foreach (Record record in _records.Where(r => !r.IsLibrary).OrderByDescending(r => r.Name.Length))
            {
                if (!profileString.StartsWith(record.Name, StringComparison.Ordinal)) continue;
                // An empty remainder splits into one empty value, which then fails the number
                // check.
                string[] values = profileString.Substring(record.Name.Length).Split('*');
                // A mismatch moves on to the next shorter prefix: if "PL" took three values,
                // "PL200*10" fails here and "P" is tried with "L200*10", whose first value is no
                // number, so the result is null.
                if (values.Length != record.Parameters.Count || !values.All(v => _number.IsMatch(v))) continue;
                var bySymbol = new Dictionary<string, double>();
                for (int i = 0; i < values.Length; i++)
                {
                    // Values go to symbols in the PARAMETRIC line's order: with "PARAMETRIC PL
                    // PROFILE_PL b h", "PL10*200" gives b = 10 and h = 200.
                    bySymbol[record.Parameters[i].Symbol] = double.Parse(values[i], CultureInfo.InvariantCulture);
                }
                // The first prefix whose values fit decides; if Build gives null for its
                // dimensions, shorter prefixes are not tried.
                return ProfileSection.Build(record.Type, bySymbol);
            }
            return null;
        }
    }

    /// <summary>
    /// A profile section in the local (y, z) plane of a part, y along the height, centred on the
    /// middle of its bounding rectangle. Loops[0] is the outline, further loops are holes.
    /// </summary>
    internal sealed class ProfileSection
    {
        /// <summary>Sides of the polygon that stands for a circle.</summary>
        internal const int CircleSides = 24;

        /// <summary>
        /// Each point is a two-element {y, z} array; every loop is centred on the origin, so holes
        /// sit inside the outline.
        /// </summary>
        internal List<double[][]> Loops { get; private set; }

        ProfileSection(params double[][][] loops)
        {
            Loops = loops.ToList();
        }

        /// <summary>The section of a profile family, or null for dimensions that make none.</summary>
        internal static ProfileSection Build(ProfileType type, Dictionary<string, double> values)
        {
            // Only h, b, t, d and s are read; one a family needs but lacks reads as 0 and fails
            // its check, giving null.
            Func<string, double> v = symbol => values.ContainsKey(symbol) ? values[symbol] : 0.0;
            double h = v("h"), b = v("b"), t = v("t"), d = v("d"), s = v("s");
            switch (type)
            {
                case ProfileType.PROFILE_PL:
                    return h > 0 && b > 0 ? new ProfileSection(Rectangle(h, b)) : null;
                case ProfileType.PROFILE_P:
                    // Wall t all round: h = 100, b = 50, t = 5 gives a 100 × 50 outline and a 90 ×
                    // 40 hole; 2t < min(h, b) keeps the hole's sides positive.
                    return h > 0 && b > 0 && t > 0 && 2 * t < Math.Min(h, b)
                        ? new ProfileSection(Rectangle(h, b), Rectangle(h - 2 * t, b - 2 * t)) : null;
                case ProfileType.PROFILE_D:
                    return d > 0 ? new ProfileSection(Circle(d / 2)) : null;
                case ProfileType.PROFILE_PD:
                    // 2t < d keeps the inner radius d/2 − t above 0.
                    return d > 0 && t > 0 && 2 * t < d ? new ProfileSection(Circle(d / 2), Circle(d / 2 - t)) : null;
                // With h = 100, b = 80, t = 10 the six corners become (y, z) = (−50, −40), (−50,
                // 40), (−40, 40), (−40, −30), (50, −30), (50, −40); the centre is that of the
                // bounding rectangle, not the centroid.
                case ProfileType.PROFILE_L:
                    // Legs along the bottom (y = −h/2) and the −z side.
                    return h > 0 && b > 0 && t > 0 && t < h && t < b
                        ? new ProfileSection(Corners(h, b, new[] { 0, 0, b, 0, b, t, t, t, t, h, 0, h })) : null;
                // t is the flange thickness along y and s the web thickness along z; s < b keeps
                // the web narrower than the flanges and 2t < h leaves room between them.
                case ProfileType.PROFILE_U:
                case ProfileType.PROFILE_C:
                    // Web on the −z side, flanges towards +z; a C has one thickness throughout.
                    if (type == ProfileType.PROFILE_C) s = t;
                    return h > 0 && b > 0 && t > 0 && s > 0 && s < b && 2 * t < h
                        ? new ProfileSection(Corners(h, b, new[] { 0, 0, b, 0, b, t, s, t, s, h - t, b, h - t, b, h, 0, h }))
                        : null;
                // A type with a PARAMETERS line but no case here still yields no section.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Corners run from (−h/2, −b/2) along +z, so an outline and a hole built here wind the
        /// same way.
        /// </summary>
        static double[][] Rectangle(double h, double b)
        {
            return Corners(h, b, new[] { 0, 0, b, 0, b, h, 0, h });
        }

        /// <summary>Corners given as (z, y) pairs from the bottom −z corner, moved to centre the h × b rectangle.</summary>
        static double[][] Corners(double h, double b, double[] zy)
        {
            double[][] loop = new double[zy.Length / 2][];
            for (int i = 0; i < loop.Length; i++)
            {
                // Each (z, y) pair becomes {y, z} shifted by half the rectangle: with h = 100, b =
                // 80, the pair (80, 10) gives {−40, 40}.
                loop[i] = new[] { zy[2 * i + 1] - h / 2, zy[2 * i] - b / 2 };
            }
            return loop;
        }

        /// <summary>A regular polygon with vertices on the circle, the first on +y.</summary>
        internal static double[][] Circle(double radius)
        {
            // Vertices at 15° steps from angle 0 put vertex 0 at {r, 0} and vertex 6 at about {0,
            // r}, so the bounding box is d × d, while edge midpoints fall inside the circle at
            // r·cos 7.5° ≈ 0.991 r.
            double[][] loop = new double[CircleSides][];
            for (int i = 0; i < CircleSides; i++)
            {
                double angle = 2 * Math.PI * i / CircleSides;
                loop[i] = new[] { radius * Math.Cos(angle), radius * Math.Sin(angle) };
            }
            return loop;
        }
    }
}
