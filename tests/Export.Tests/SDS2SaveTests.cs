/*
 * Drives the save paths of SDS2ExportCLI after a real analysis of the sample: the SDS2XCAFWriter
 * writing STEP text to a memory stream, and the one-file and per-part save workers called directly
 * instead of through a file dialog. Each test restarts the SDS2 front end with fresh singletons
 * and no settings file, and gets its own empty temporary directory, which the constructor creates
 * and Dispose deletes with all its contents. The encrypted-file checks rely on the layout that
 * EncryptionTests pins down: two 4-byte lengths, then the key, the IV and whole 16-byte cipher
 * blocks.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Core;
using Core.SDS2;
using Xunit;

namespace Export.Tests
{
    /// <summary>
    /// Saving the analysed sample: the writer, the one-file save and the save of a file a part.
    /// The file dialogs are left out: the save workers get the path the dialog would give.
    /// </summary>
    public class SDS2SaveTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each test instance keeps runs apart, so files left by another test cannot
        /// trip the name-taken case early.
        /// </summary>
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "sds2save-" + Guid.NewGuid().ToString("N"));

        public SDS2SaveTests()
        {
            SDS2AnalysisTests.StartSDS2();
            Directory.CreateDirectory(_directory);
        }

        public void Dispose()
        {
            Directory.Delete(_directory, true);
        }

        /// <summary>
        /// Invokes the private DoWork handler, then the private completion handler with that work's
        /// Result, all on the test's thread; a null sender with no error and no cancel stands for a
        /// normal BackgroundWorker finish. The handler names must match private members of
        /// SDS2ExportCLI, or GetMethod returns null and the Invoke call throws.
        /// </summary>
        private static void _run(SDS2ExportCLI exporter, string worker, string completed, object argument)
        {
            DoWorkEventArgs work = new DoWorkEventArgs(argument);
            typeof(SDS2ExportCLI).GetMethod(worker, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(exporter, new object[] { null, work });
            typeof(SDS2ExportCLI).GetMethod(completed, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(exporter, new object[] { null, new RunWorkerCompletedEventArgs(work.Result, null, false) });
        }

        [Fact]
        public void TheWriterNamesAProductForEachWritablePart()
        {
            SDS2ExportCLI exporter = SDS2AnalysisTests.Analyze(SDS2AnalysisTests.Sample);
            // Set after the analysis but before writing, so the writer leaves out the Failure part
            // a1 and the Invalid part x1, while the Warning part p2 is still written.
            SDS2SettingsManagerCLI.Instance.Settings().WriteErrorsAsGeometry = false;
            MemoryStream stream = new MemoryStream();

            using (SDS2XCAFWriter writer = new SDS2XCAFWriter(exporter.Parts, SDS2ExportCLI.Data))
            {
                Assert.True(writer.Write(stream));
            }

            string step = System.Text.Encoding.ASCII.GetString(stream.ToArray());
            Assert.StartsWith("ISO-10303-21;", step);
            Assert.EndsWith("END-ISO-10303-21;\n", step);
            // Each PRODUCT entity's first quoted argument is taken as a part name, in file order.
            Assert.Equal(new[] { "p1", "t1", "p2", "b1" }, Regex.Matches(step, @"=PRODUCT\('([^']*)'").Cast<Match>().Select(m => m.Groups[1].Value));
            // Six faces of each bar, ten of the bent one.
            Assert.Equal(6 + 6 + 6 + 10, Regex.Matches(step, @"=FACE\(").Count);
        }

        [Fact]
        public void SavingToOneFileLeavesTheEncryptedFile()
        {
            SDS2ExportCLI exporter = SDS2AnalysisTests.Analyze(SDS2AnalysisTests.Sample);
            Saving.saveDatum datum = new Saving.saveDatum();
            datum.FileName = Path.Combine(_directory, "parts.enc");
            string message = null;
            exporter.MessageUser += m => message = m;

            _run(exporter, "_saveWork", "_saveWorkCompleted", datum);

            byte[] file = File.ReadAllBytes(datum.FileName);
            int keyLength = BitConverter.ToInt32(file, 0);
            int ivLength = BitConverter.ToInt32(file, 4);
            Assert.Equal(128, keyLength);
            Assert.Equal(16, ivLength);
            // The bytes after the header must be whole AES blocks; the lower bound makes sure real
            // geometry was encrypted, not just padding.
            Assert.Equal(0, (file.Length - 8 - keyLength - ivLength) % 16);
            Assert.True(file.Length > 8 + keyLength + ivLength + 1000);
            Assert.Equal("Save successful.", message);
        }

        [Fact]
        public void SavingAFileAPartAddsANumberWhenTheNameIsTaken()
        {
            SDS2ExportCLI exporter = SDS2AnalysisTests.Analyze(SDS2AnalysisTests.Sample);
            SDS2SettingsManagerCLI.Instance.Settings().WriteErrorsAsGeometry = false;

            // The second save into the same directory finds every name taken and adds _1, so four
            // writable parts give eight files; with ordinal sorting, b1.enc comes before b1_1.enc
            // because '.' is below '_'.
            _run(exporter, "_saveIndividualWork", "_saveIndividualWorkCompleted", _directory);
            _run(exporter, "_saveIndividualWork", "_saveIndividualWorkCompleted", _directory);

            Assert.Equal(new[] { "b1.enc", "b1_1.enc", "p1.enc", "p1_1.enc", "p2.enc", "p2_1.enc", "t1.enc", "t1_1.enc" },
                Directory.GetFiles(_directory).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
        }
    }
}
