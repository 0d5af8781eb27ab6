/*
 * Runs the Tekla export jobs of TeklaExportCLI against model parts that each test inserts: loading
 * the catalog, visualizing a selection, fixing, ignoring, removing, zooming and writing files. The
 * constructor switches the front end to FenneVan and drops the cached settings and visualization
 * singletons, and Dispose switches back to SDS2. Asynchronous work goes through _run, which waits
 * on a flag that an event handler sets. Most tests start from _visualized, which loads the catalog
 * and then hands the parts to the private _onFilterComplete. Private members are reached by name
 * through reflection, so renaming them breaks these tests at run time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Core;
using Core.FenneVan;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Model.UI;
using Xunit;
using Part = Tekla.Structures.Model.Part;

namespace Export.Tests
{
    /// <summary>
    /// The Tekla jobs against the stand-in's model and catalog, with the viewer; workers complete
    /// on the test's thread as on the UI thread (SDS2AnalysisTests.UIThread).
    /// </summary>
    public class TeklaTests : IDisposable
    {
        public TeklaTests()
        {
            // The front end is switched before the viewer is initialized and before the settings
            // are read on the next lines.
            _restart(FrontEndTypeCLI.FenneVan);
            // A zero window handle is passed, and the viewer's context is read back through
            // _viewer.
            TeklaVisualizationCLI.Instance.Initialize(IntPtr.Zero);
            // Numbering runs without asking.
            TeklaSettingsManagerCLI.Instance.Settings().PromptBeforeNumbering = false;
        }

        public void Dispose()
        {
            // The viewer is disposed before the front end goes back to SDS2, so the SDS2 tests do
            // not find the Tekla viewer still alive.
            TeklaVisualizationCLI.Instance.Dispose();
            _restart(FrontEndTypeCLI.SDS2);
        }

        private static void _restart(FrontEndTypeCLI frontEnd)
        {
            ConstantsCLI.FrontEnd = frontEnd;
            // If the private field is missing, GetField returns null and SetValue throws, so a
            // renamed _instance field fails every test here at construction.
            typeof(SettingsManagerCLI).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(VisualizationCLI).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        private static AIS_InteractiveContext _viewer
        {
            // Every assertion on displayed shapes and fitted boxes reads this one shared context.
            get { return TeklaVisualizationCLI.Instance.Context; }
        }

        /// <summary>
        /// Calls start with the test's thread as the UI thread and runs what the workers post until done.
        /// </summary>
        private static void _run(Action start, Func<bool> done)
        {
            SDS2AnalysisTests.UIThread.Run(start, done);
        }

        /// <summary>
        /// A new exporter, its catalog loaded, given the parts as Visualize gives them once FilterCLI
        /// has collected the selection (FilterCLI reports through the WPF application, which Mono
        /// lacks); returns when the grid is told the parts are modelled.
        /// </summary>
        private static TeklaExportCLI _visualized(params Part[] parts)
        {
            TeklaExportCLI exporter = new TeklaExportCLI();
            // The lambdas capture these locals, and the handlers are attached before each run
            // starts so a completion raised early is not missed.
            bool loaded = false, modeled = false;
            exporter.ProgressComplete += () => loaded = true;
            exporter.ModelingComplete += () => modeled = true;
            // The catalog is loaded to completion before any parts are handed over.
            _run(exporter.LoadCatalog, () => loaded);
            // Invoke wraps anything the method throws in a TargetInvocationException.
            MethodInfo filterComplete = typeof(TeklaExportCLI).GetMethod("_onFilterComplete", BindingFlags.NonPublic | BindingFlags.Instance);
            // With no parts this passes an empty list, which
            // AnEmptySelectionSupersedesARunStillModelling relies on.
            _run(() => filterComplete.Invoke(exporter, new object[] { new List<Part>(parts) }), () => modeled);
            return exporter;
        }

        private static Beam _beam(string profile, double y = 0)
        {
            // Each beam runs 1000 along global X at the given Y, so different Y values keep beams
            // apart in the viewer.
            Beam beam = new Beam(new Point(0, y, 0), new Point(1000, y, 0));
            beam.Profile.ProfileString = profile;
            beam.Insert();
            return beam;
        }

        /// <summary>
        /// A pipe bent once; the chamfer is at the bend, the ends have none.
        /// </summary>
        private static PolyBeam _bent(Chamfer.ChamferTypeEnum type, double radius)
        {
            PolyBeam bent = new PolyBeam();
            bent.Profile.ProfileString = "CHS48.3*3.2";
            bent.Contour.ContourPoints.Add(new ContourPoint(new Point(0, 0, 0), null));
            // Only the middle point carries a chamfer, with X as its size, so the one bend is the
            // contour's second point.
            bent.Contour.ContourPoints.Add(new ContourPoint(new Point(1000, 0, 0), new Chamfer { Type = type, X = radius }));
            bent.Contour.ContourPoints.Add(new ContourPoint(new Point(1000, 1000, 0), null));
            bent.Insert();
            return bent;
        }

        private static Beam _bolted()
        {
            Beam beam = _beam("PL10*200");
            // The bolt group gives the beam something that the modelled shape leaves out.
            new Tekla.Structures.Model.BoltGroup { PartToBoltTo = beam }.Insert();
            return beam;
        }

        private static TeklaPartVM _part(TeklaExportCLI exporter, Part part)
        {
            // Single throws if the part is not in the grid or appears more than once.
            return exporter.Parts.Cast<TeklaPartVM>().Single(p => p.TSMPart == part);
        }

        private static unsafe AIS_InteractiveContext.DisplayedShape _shown(PartVM part)
        {
            // The native part pointer is the key of the displayed map, so a part that is not shown
            // throws KeyNotFoundException.
            return _viewer.Displayed[(IntPtr)part.Part()];
        }

        private static string _status(TeklaExportCLI exporter, Part part)
        {
            StatusVM status = _part(exporter, part).Status;
            // Joins type and fix, e.g. a bad corner radius gives "Failure Profile".
            return status.Type + " " + status.Fix;
        }

        [Fact]
        public void LoadCatalogReadsTheCatalogOnWorkersAndReportsProgress()
        {
            TeklaExportCLI exporter = new TeklaExportCLI();
            int progress = 0;
            bool complete = false;
            // This counts the events raised, not the percent values.
            exporter.ProgressChanged += (percent, message) => progress++;
            exporter.ProgressComplete += () => complete = true;

            _run(exporter.LoadCatalog, () => complete);

            // Reads the private _catalog so that lookups can be checked directly.
            CatalogCLI catalog = (CatalogCLI)typeof(TeklaExportCLI).GetField("_catalog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(exporter);
            Assert.True(progress > 0);
            Assert.Equal("RHS100*50*4", catalog.FixedProfile("RHS100*50*4").ProfileName);
            // A parametric profile string resolves to its prefix, here "PD" from "PD60*5".
            Assert.Equal("PD", catalog.ParametricProfile("PD60*5").ProfilePrefix);
        }

        [Fact]
        public void VisualizeNumbersModelsCountsAndShowsThePartsByTheStatusRules()
        {
            // The first beam has a catalog tube profile, the second an unknown profile, the third
            // a non-numeric dimension, and the fourth a tube whose corner radius fails.
            Beam tube = _beam("RHS100*50*4"), unknown = _beam("HEA300"), badValues = _beam("PL10*x"), badRadius = _beam("RHS60*40*3");
            // A line chamfer and a rounding of radius 0 both fail the contours rule, while the
            // rounding of 15 exports.
            PolyBeam lineBend = _bent(Chamfer.ChamferTypeEnum.CHAMFER_LINE, 20), sharpBend = _bent(Chamfer.ChamferTypeEnum.CHAMFER_ROUNDING, 0);
            PolyBeam roundBend = _bent(Chamfer.ChamferTypeEnum.CHAMFER_ROUNDING, 15);
            Beam bolted = _bolted();
            // A cut plane and a fitting join the bolt group, and all three are listed in the
            // warning below.
            new CutPlane { Father = bolted }.Insert();
            new Tekla.Structures.Model.Fitting { Father = bolted }.Insert();

            TeklaExportCLI exporter = _visualized(tube, unknown, badValues, badRadius, lineBend, sharpBend, roundBend, bolted);

            Assert.True(Operation.IsNumberingUpToDate(tube));
            Assert.Equal("Export None", _status(exporter, tube));
            Assert.Equal("Invalid None", _status(exporter, unknown));
            Assert.Equal("Invalid None", _status(exporter, badValues));
            Assert.Equal("Failure Profile", _status(exporter, badRadius));
            Assert.Equal("Failure Contours", _status(exporter, lineBend));
            Assert.Equal("Failure Contours", _status(exporter, sharpBend));
            Assert.Equal("Export None", _status(exporter, roundBend));
            Assert.Equal("Warning Inspect", _status(exporter, bolted));
            Assert.Equal("Warning: Not in the modelled shape: 1 Fitting, 1 Cut Plane, 1 Bolt Group.", _part(exporter, bolted).Status.ToString());
            PartCountCLI count = exporter.PartCount;
            // Traced from the statuses above: Success 2 (tube, roundBend), Warning 1 (bolted),
            // Invalid 2, Failure 3 (badRadius, lineBend, sharpBend), Fix 3, Remove 0.
            Assert.Equal(new[] { 2, 1, 2, 3, 3, 0 }, new[] { count.Success, count.Warning, count.Invalid, count.Failure, count.Fix, count.Remove });
            SettingsCLI settings = SettingsManagerCLI.BaseInstance.BaseSettings();
            // All eight parts are shown, the invalid ones too.
            Assert.Equal(8, _viewer.Displayed.Count);
            Assert.Equal(settings.SuccessPartColor, _shown(_part(exporter, tube)).Color);
            Assert.Equal(settings.WarningPartColor, _shown(_part(exporter, bolted)).Color);
            Assert.NotNull(_viewer.FittedBox);
        }

        [Fact]
        public void AnEmptySelectionSupersedesARunStillModelling()
        {
            // Starts with nothing visualized; the counter below is attached afterwards, so this
            // setup's completion is not counted.
            TeklaExportCLI exporter = _visualized();
            int modeled = 0;
            bool staleComplete = false;
            exporter.ModelingComplete += () => modeled++;
            MethodInfo filterComplete = typeof(TeklaExportCLI).GetMethod("_onFilterComplete", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo modeler = typeof(TeklaExportCLI).GetField("_modeler", BindingFlags.NonPublic | BindingFlags.Instance);

            _run(() =>
            {
                // Starts modelling one beam and, while that run is still going, replaces it with
                // an empty selection.
                filterComplete.Invoke(exporter, new object[] { new List<Part> { _beam("PL10*200") } });
                ((ModelConcurrentCLI)modeler.GetValue(exporter)).ProgressComplete += () => staleComplete = true;
                filterComplete.Invoke(exporter, new object[] { new List<Part>() });
            }, () => staleComplete);

            Assert.Empty(exporter.Parts);
            // Only one ModelingComplete is seen across both runs, and the empty selection leaves
            // the grid empty.
            Assert.Equal(1, modeled);
        }

        [Fact]
        public void TheProfileFixTakesAValidCornerRadiusAndMakesTheTubeExportable()
        {
            Beam badRadius = _beam("RHS60*40*3");
            TeklaExportCLI exporter = _visualized(badRadius);
            // The fix works on sandboxed copies of the parts, not on the grid's own parts.
            PartFixVM fix = new PartFixVM(exporter, FixTypeCLI.Profile, exporter.Parts.ToList());
            bool fixComplete = false;
            exporter.FixComplete += () => fixComplete = true;

            // At most half the smaller side, 20 mm.
            fix.SetAllValue = "21";
            fix.SetAll.Execute(null);
            // For RHS60*40*3, 21 is above half of the 40 side and is rejected before submitting.
            Assert.True(fix.SandboxedParts[0].Profile.HasErrors);
            fix.SetAllValue = "20";
            fix.SetAll.Execute(null);
            Assert.False(fix.SandboxedParts[0].Profile.HasErrors);
            _run(() => fix.Submit.Execute(null), () => fixComplete);

            Assert.Equal(ExportStatusTypeCLI.Export, fix.SandboxedParts[0].Status.Type);
            // The sandboxed copy keeps the ID of the model part it came from.
            Assert.Equal(badRadius.Identifier.ID, fix.SandboxedParts[0].ID);
            // Submitting updates the sandbox only; the grid's part still shows its old failure.
            Assert.Equal("Failure Profile", _status(exporter, badRadius));
        }

        [Fact]
        public void TheContoursFixRoundsEveryBendAndMakesThePartExportable()
        {
            PolyBeam lineBend = _bent(Chamfer.ChamferTypeEnum.CHAMFER_LINE, 20);
            TeklaExportCLI exporter = _visualized(lineBend);
            PartFixVM fix = new PartFixVM(exporter, FixTypeCLI.Contours, exporter.Parts.ToList());
            TeklaPartVM sandboxed = (TeklaPartVM)fix.SandboxedParts[0];
            bool fixComplete = false;
            exporter.FixComplete += () => fixComplete = true;

            fix.SetAllValue = "0";
            fix.SetAll.Execute(null);
            // Contours[1] is the bend point made by _bent, and a radius of 0 is rejected there.
            Assert.True(sandboxed.Contours[1].HasErrors);
            fix.SetAllValue = "12.5";
            fix.SetAll.Execute(null);
            _run(() => fix.Submit.Execute(null), () => fixComplete);

            Assert.Equal(ExportStatusTypeCLI.Export, sandboxed.Status.Type);
            Assert.Equal(12.5, sandboxed.Contours[1].Radius);
            // As with the profile fix, the grid's part keeps its failure status.
            Assert.Equal("Failure Contours", _status(exporter, lineBend));
        }

        [Fact]
        public void IgnoreAcceptsTheWarningsAsNotesAndRecounts()
        {
            Beam bolted = _bolted(), invalid = _beam("HEA300");
            TeklaExportCLI exporter = _visualized(bolted, invalid);

            // The invalid part is passed to Ignore too, yet it stays Invalid.
            exporter.Ignore(exporter.Parts);
            // Colors are refreshed explicitly, and the color assertion below depends on it.
            TeklaVisualizationCLI.Instance.SetColor(exporter.Parts);

            // The warning becomes a note, and only the bolt group is listed because this beam has
            // no cut plane or fitting.
            Assert.Equal("Note: Not in the modelled shape: 1 Bolt Group.", _part(exporter, bolted).Status.ToString());
            Assert.Equal("Export None", _status(exporter, bolted));
            Assert.Equal("Invalid None", _status(exporter, invalid));
            // The ignored warning now counts as a success: 1 success, 0 warnings and 1 invalid.
            Assert.Equal(new[] { 1, 0, 1 }, new[] { exporter.PartCount.Success, exporter.PartCount.Warning, exporter.PartCount.Invalid });
            Assert.Equal(SettingsManagerCLI.BaseInstance.BaseSettings().SuccessPartColor, _shown(_part(exporter, bolted)).Color);
        }

        [Fact]
        public void RemoveDropsThePartsFromTheGridAndTheViewerAndRecounts()
        {
            Beam invalid = _beam("HEA300"), tube = _beam("RHS100*50*4");
            TeklaExportCLI exporter = _visualized(invalid, tube);
            List<PartVM> trash = new List<PartVM> { _part(exporter, invalid) };

            Assert.True(exporter.Remove(trash));
            // A second Remove of parts already gone returns false.
            Assert.False(exporter.Remove(trash));

            Assert.Equal(tube, ((TeklaPartVM)exporter.Parts.Single()).TSMPart);
            Assert.Equal(new[] { 0, 1 }, new[] { exporter.PartCount.Invalid, exporter.PartCount.Success });
            // Only the tube's shape is left in the viewer.
            Assert.Same(_shown(exporter.Parts[0]), _viewer.Displayed.Values.Single());
        }

        [Fact]
        public void ViewZoomsTheViewerAndTheTeklaViewToTheSelectedParts()
        {
            Beam near = _beam("RHS100*50*4"), far = _beam("RHS100*50*4", 5000);
            TeklaExportCLI exporter = _visualized(near, far);
            IList selected = new List<PartVM> { _part(exporter, near) };

            // Only the near tube is selected, so the far one at Y 5000 plays no part in the box.
            TeklaVisualizationCLI.Instance.FitShapes(selected, 0.5);
            TeklaStructuresVisualizationCLI.ZoomToParts(selected);

            // The tube is 1000 long and 50 wide across global Y; the margin adds half of each.
            Assert.Equal(new[] { -500.0, -50.0, 1500.0, 50.0 }, new[] { _viewer.FittedBox[0].X, _viewer.FittedBox[0].Y, _viewer.FittedBox[1].X, _viewer.FittedBox[1].Y });
            // The Tekla view's box has no margin: the 50-wide tube centred on Y 0 ends at Y 25.
            Assert.Equal(25.0, ViewHandler.LastZoomBox.MaxPoint.Y);
        }

        /// <summary>
        /// A folder for the saved files, removed after the test.
        /// </summary>
        private static string _folder()
        {
            // The GUID in "N" format keeps the folder name unique between runs.
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "teklasave-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Writes the parts with a WriterCLI of the file type to the destination and returns what
        /// ProgressComplete said.
        /// </summary>
        private static unsafe bool _write(IEnumerable<PartVM> parts, WriterFileType fileType, bool encrypt, string destination, List<string> messages)
        {
            // The writer receives a pointer to the local fileType.
            WriterCLI writer = new WriterCLI(&fileType, encrypt);
            writer.Destination = destination;
            // A nullable flag lets the wait end on either outcome of ProgressComplete.
            bool? result = null;
            writer.ProgressComplete += success => result = success;
            writer.MessageUser += messages.Add;
            _run(() => writer.Write(parts), () => result.HasValue);
            return result.Value;
        }

        [Fact]
        public void SaveWritesAnEncryptedFileForEachGroupOfPartsWithTheSameName()
        {
            TeklaSettingsManagerCLI.Instance.Settings().PartNameConfig[0].IsEnabled = false;
            TeklaExportCLI exporter = _visualized(_beam("PL10*200"), _beam("PL10*200", 500), _beam("RD20", 1000), _bolted());
            string folder = _folder();
            bool saved = false;
            exporter.ProgressComplete += () => saved = true;
            // SaveReady is checked before the private _writeParts is invoked directly with the
            // folder.
            Assert.True(exporter.SaveReady());

            MethodInfo write = typeof(TeklaExportCLI).GetMethod("_writeParts", BindingFlags.NonPublic | BindingFlags.Instance);
            // The bolted plate has a warning, so only the three parts with Export status are
            // written.
            List<PartVM> exportable = exporter.Parts.Where(p => p.Status.Type == ExportStatusTypeCLI.Export).ToList();
            _run(() => write.Invoke(exporter, new object[] { exportable, folder }), () => saved);

            string[] files = System.IO.Directory.GetFiles(folder).Select(System.IO.Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
            Assert.Equal(3, exportable.Count);
            // One file is written per distinct name, with '*' removed and ".enc" added; the two
            // plates share a name, so three parts give two files.
            Assert.Equal(exportable.Select(p => p.Name.Replace("*", "") + ".enc").Distinct().OrderBy(n => n, StringComparer.Ordinal), files);
            Assert.Equal(2, files.Length);
            byte[] file = System.IO.File.ReadAllBytes(System.IO.Path.Combine(folder, files[0]));
            // Reads the first two 32-bit integers of the first file in the platform's byte order.
            Assert.Equal(128, BitConverter.ToInt32(file, 0));
            Assert.Equal(16, BitConverter.ToInt32(file, 4));
            System.IO.Directory.Delete(folder, true);
        }

        [Fact]
        public void AGroupThatCannotBeWrittenReportsFalse()
        {
            TeklaExportCLI exporter = _visualized(_beam("PL10*200"), _beam("RD20", 500));
            string folder = _folder();
            // A folder stands where the first group's file would go.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(folder, exporter.Parts[0].Name.Replace("*", "") + ".stp"));
            List<string> messages = new List<string>();

            // An unencrypted STEP write returns false when any group fails.
            Assert.False(_write(exporter.Parts, WriterFileType.Step, false, folder, messages));

            Assert.Single(messages);
            // The failure leaves one message, and the second group's file is still written.
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(folder, exporter.Parts[1].Name.Replace("*", "") + ".stp")));
            System.IO.Directory.Delete(folder, true);
        }

        [Fact]
        public void TheStepTextOfAGroupNamesEachOfItsParts()
        {
            TeklaExportCLI exporter = _visualized(_beam("PL10*200"), _beam("RD20", 500));
            string folder = _folder();
            // This destination is a file path rather than a folder, so both parts go into the one
            // file.
            string file = System.IO.Path.Combine(folder, "parts.stp");

            Assert.True(_write(exporter.Parts, WriterFileType.Step, false, file, new List<string>()));

            string step = System.IO.File.ReadAllText(file);
            Assert.StartsWith("ISO-10303-21;", step);
            // Each PRODUCT entity's first string is a part name, in grid order.
            Assert.Equal(exporter.Parts.Select(p => p.Name), System.Text.RegularExpressions.Regex.Matches(step, @"=PRODUCT\('([^']*)'").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value));
            System.IO.Directory.Delete(folder, true);
        }
    }
}
