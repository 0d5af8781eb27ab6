using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Core
{
    public partial class SDS2ExportCLI
    {
        /// <summary>
        /// Holds the export data imported for the current analysis.
        /// </summary>
        private unsafe SDS2Importer* _importer;

        /// <summary>
        /// Imports Data, runs the analysis and leaves the parts in _analysis.Parts.
        /// </summary>
        private void _visualizationWork(object sender, DoWorkEventArgs e)
        {
            _importAndAnalyze();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// As _visualizationWork, and hands the parts on to _addParts.
        /// </summary>
        private void _automatedTestWork(object sender, DoWorkEventArgs e)
        {
            _importAndAnalyze();
            _addParts(new List<PartVM>(_analysis.Parts));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The importer of each analysis is new, so the parts of an earlier one keep their data.
        /// Before any data has arrived there is nothing to analyse.
        /// </summary>
        private unsafe void _importAndAnalyze()
        {
            if (Data == null)
            {
                return;
            }
            raise_ProgressChanged(0, "Importing...");
            // Each run has its own analysis, so a cancelled one cannot reach the next.
            _analysis = new SDS2.SDS2AnalysisCLI();
            _importer = (SDS2Importer*)Module1.@new(8ul);
            Module1.ResetImporter(_importer);
            Module1.ImportSDS2Data(_importer, Data);
            if (!Module1.ImporterIsEmpty(_importer))
            {
                _analysis.InitData(Module1.ImporterExportData(_importer));
                using (ProgressReporterCLI reporter = new ProgressReporterCLI())
                {
                    reporter.OnReport = raise_ProgressChanged;
                    _analysis.Run(reporter, SDS2SettingsManagerCLI.Instance.Settings());
                }
                _dataAnalyzed = true;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Writes the writable parts into the datum's stream and encrypts it; the datum is the
        /// result.
        /// </summary>
        private void _saveWork(object sender, DoWorkEventArgs e)
        {
            Saving.saveDatum data = (Saving.saveDatum)e.Argument;
            raise_ProgressChanged(0, "Saving Parts");
            using (SDS2.SDS2XCAFWriter writer = new SDS2.SDS2XCAFWriter(Parts, Data))
            {
                if (writer.Write(data.Stream))
                {
                    EncryptionCLI.Encrypt(data.Stream);
                }
            }
            e.Result = data;
            GC.KeepAlive(this);
        }
    }
}
