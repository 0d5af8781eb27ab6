using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Core;
using Xunit;

namespace Export.Tests
{
    /// <summary>
    /// The SDS2 job: model data set as standard input would set it, Visualize, then the parts.
    /// </summary>
    public class SDS2AnalysisTests : IDisposable
    {
        internal static readonly string Sample = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sample.xml"));

        public SDS2AnalysisTests()
        {
            StartSDS2();
        }

        /// <summary>
        /// Starts the SDS2 front end as the program does, with its viewer and no settings file.
        /// </summary>
        internal static void StartSDS2()
        {
            ConstantsCLI.FrontEnd = FrontEndTypeCLI.SDS2;
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConstantsCLI.SettingsFileName));
            typeof(SettingsManagerCLI).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(VisualizationCLI).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            SDS2VisualizationCLI.Instance.Initialize(IntPtr.Zero);
        }

        public unsafe void Dispose()
        {
            Module1.SetNameFormatterUse(Module1.GetNameFormatter(), true);
        }

        /// <summary>
        /// Runs the analysis of data through a new exporter and waits for ProgressComplete, and for
        /// alsoDone when given.
        /// </summary>
        internal static SDS2ExportCLI Analyze(string data, Action<SDS2ExportCLI> whileRunning = null, Func<bool> alsoDone = null)
        {
            SDS2ExportCLI exporter = new SDS2ExportCLI();
            int completed = 0;
            exporter.ProgressComplete += () => Interlocked.Increment(ref completed);
            if (whileRunning != null)
            {
                bool started = false;
                exporter.ProgressChanged += (percent, message) =>
                {
                    if (!started)
                    {
                        started = true;
                        whileRunning(exporter);
                    }
                };
            }
            SDS2ExportCLI.Data = data;
            UIThread.Run(exporter.Visualize, () => Volatile.Read(ref completed) >= 1 && (alsoDone == null || alsoDone()));
            return exporter;
        }

        /// <summary>
        /// Stands for the UI thread: what the workers post runs on the test's thread, in order,
        /// once the call that started them has returned.
        /// </summary>
        internal class UIThread : SynchronizationContext
        {
            private readonly System.Collections.Concurrent.BlockingCollection<Action> _queue = new System.Collections.Concurrent.BlockingCollection<Action>();

            public override void Post(SendOrPostCallback d, object state)
            {
                _queue.Add(() => d(state));
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }

            /// <summary>
            /// Calls start with the test's thread as the UI thread and runs what the workers post
            /// until done.
            /// </summary>
            public static void Run(Action start, Func<bool> done)
            {
                UIThread ui = new UIThread();
                SynchronizationContext previous = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(ui);
                try
                {
                    start();
                    ui.RunUntil(done);
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(previous);
                }
            }

            private void RunUntil(Func<bool> done)
            {
                Action next;
                while (!done())
                {
                    Assert.True(_queue.TryTake(out next, 30000));
                    next();
                }
            }
        }

        private static string _status(PartVM part)
        {
            return part.Status.Type + (part.Status.Description.Length > 0 ? ": " + part.Status.Description : "");
        }

        [Fact]
        public void TheSampleGivesItsPartsWithNamesQuantitiesAndStatusesAndShowsThem()
        {
            SDS2ExportCLI exporter = Analyze(Sample);

            Assert.Equal(new[] { "p1", "t1", "a1", "x1", "p2", "b1" }, exporter.Parts.Select(p => p.Name));
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, exporter.Parts.Select(p => p.ID));
            Assert.Equal(new[] { 2, 1, 1, 1, 1, 1 }, exporter.Parts.Select(p => p.Quantity));
            Assert.Equal(new[]
            {
                "Export", "Export",
                "Failure: The section dimensions are not valid.",
                "Invalid: The section type is not supported.",
                "Warning: A hole of diameter 0 was left out.",
                "Export"
            }, exporter.Parts.Select(_status));
            Assert.Equal("rectangle", Path.GetFileNameWithoutExtension(exporter.Parts[0].Profile.ImageSource));
            Assert.True(exporter.SaveReady());
            AIS_InteractiveContext view = SDS2VisualizationCLI.Instance.Context;
            Assert.Equal(6, view.Displayed.Count);
            Assert.Equal(6, view.Displayed.Values.First().Faces.Count);
            Assert.NotNull(view.FittedBox);
        }

        [Fact]
        public void StraightPartsOnlyFailsTheBentPart()
        {
            SDS2SettingsManagerCLI.Instance.Settings().StraightPartsOnly = true;

            SDS2ExportCLI exporter = Analyze(Sample);

            Assert.Equal("Failure: The part is not straight, and only straight parts are exported.", _status(exporter.Parts.Single(p => p.Name == "b1")));
            Assert.Equal("Export", _status(exporter.Parts.Single(p => p.Name == "p1")));
        }

        [Fact]
        public void TheCustomToleranceMultipliesTheToleranceOfTheStraightnessCheck()
        {
            // A bar whose second half bends off by 0.0015 in (0.038 mm): outside 0.001 in, inside
            // twice that.
            string kinked = Sample.Substring(0, Sample.IndexOf("<Member>")) + "<Member>" + SampleBuilder.KinkedBar("k1", 0.0015) + "</Member></SDS2ExportData>";
            SDS2SettingsCLI settings = SDS2SettingsManagerCLI.Instance.Settings();
            settings.StraightPartsOnly = true;

            Assert.Equal(ExportStatusTypeCLI.Failure, Analyze(kinked).Parts[0].Status.Type);
            settings.UseCustomTolerance = true;
            Assert.Equal(ExportStatusTypeCLI.Export, Analyze(kinked).Parts[0].Status.Type);
        }

        [Fact]
        public void ChangingWritePieceMarkRenamesTheParts()
        {
            SDS2ExportCLI exporter = Analyze(Sample);
            List<string> changed = new List<string>();
            exporter.Parts[0].PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            SDS2SettingsVM settings = new SDS2SettingsVM();

            settings.WritePieceMark = false;
            settings.Save.Execute(null);

            Assert.Equal(new[] { "Part 1", "Part 2" }, exporter.Parts.Take(2).Select(p => p.Name));
            Assert.Contains(string.Empty, changed);
        }

        [Fact]
        public void ACancelledAnalysisLeavesNoPartsAndSaveNotReady()
        {
            MethodInfo elapsed = typeof(SDS2ExportCLI).GetMethod("_visualizationWorkCancellationOnElapsed", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo timer = typeof(SDS2ExportCLI).GetField("_cancellationTimer", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo visWorker = typeof(SDS2ExportCLI).GetField("_visWorker", BindingFlags.NonPublic | BindingFlags.Instance);
            System.ComponentModel.BackgroundWorker worker = null;
            int asked = 0;

            // The minute's check comes while the analysis runs, and the user says stop; the run
            // then ends on its own.
            SDS2ExportCLI exporter = Analyze(Sample, running =>
            {
                running.OnKeepWorking += () => { asked++; return false; };
                SpinWait.SpinUntil(() => timer.GetValue(running) != null);
                worker = (System.ComponentModel.BackgroundWorker)visWorker.GetValue(running);
                elapsed.Invoke(running, new object[] { null, null });
            }, () => !worker.IsBusy);

            Assert.Equal(1, asked);
            Assert.Empty(exporter.Parts);
            Assert.False(exporter.SaveReady());

            // A new run after the cancel analyses again.
            SDS2ExportCLI.Data = Sample;
            bool complete = false;
            exporter.ProgressComplete += () => complete = true;
            UIThread.Run(exporter.Visualize, () => complete);
            Assert.Equal(6, exporter.Parts.Count);
            Assert.True(exporter.SaveReady());
        }

        [Fact]
        public void EachSectionFamilyHasItsCheck()
        {
            string[] sections =
            {
                "Type=\"ROUND_BAR\" Width=\"0\"",
                "Type=\"PIPE\" Width=\"2\" Thickness1=\"1\"",
                "Type=\"FLAT_BAR\" Width=\"1\" Thickness1=\"0.5\"",
                "Type=\"TUBE\" Width=\"4\" Height=\"2\" Thickness1=\"0.25\" Thickness2=\"0.25\" Radius1=\"1.25\"",
                "Type=\"U\" Width=\"2\" Height=\"6\" Thickness1=\"0.25\" Thickness2=\"0.25\" Radius1=\"0.25\" Radius2=\"0.125\"",
                "Type=\"PIPE\" Width=\"2\" Thickness1=\"0.25\"",
                "Type=\"3\" Width=\"1\" Thickness1=\"0.25\""
            };
            string data = "<SDS2ExportData><Member>" + string.Concat(sections.Select((s, i) => "<Material PieceMark=\"m" + i + "\"><Section " + s + " /></Material>")) + "</Member></SDS2ExportData>";

            SDS2ExportCLI exporter = Analyze(data);

            // A round bar without a diameter, a pipe and a flat bar not over twice their
            // thickness, a tube whose corner radius is over half its height fail; the channel and
            // the thinner pipe pass; a type given by number is not one of the names.
            Assert.Equal(new[] { "Failure", "Failure", "Failure", "Failure", "Export", "Export", "Invalid" }, exporter.Parts.Select(p => p.Status.Type.ToString()));
        }
    }
}
