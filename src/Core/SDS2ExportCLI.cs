/*
 * Loads SDS2 data as text, from standard input on first load or from a user-chosen file on reload,
 * and stores it in the static Data. Once the visualization reports it is initialized, analysis
 * runs on a background worker, watched by a one-minute timer that asks OnKeepWorking subscribers
 * whether to continue. A successful run copies the analysed parts into _parts, draws them and
 * marks the export ready to save. Saving writes either one encrypted file chosen in a save dialog
 * or one encrypted .enc file per part into a chosen folder. Settings events re-run analysis or
 * refresh part names until Dispose detaches them.
 */
#define SDS2
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using Core.SDS2;
using System.Timers;
using Core.Delegates;
using System.Runtime.ExceptionServices;
using System.CodeDom.Compiler;
using System.Windows.Interop;
using System.Windows.Controls;
using System.ComponentModel.Design;
using System.Windows.Threading;
namespace Core
{
    public partial class SDS2ExportCLI : ExportCLI, IDisposable
    {
        public SDS2ExportCLI() : base()
        {
            _visInitialized = false;
            _saveReady = false;
            _dataAnalyzed = false;
            _analysis = new SDS2.SDS2AnalysisCLI();
            // The instance subscribes to singleton events, and these references keep it reachable
            // until Dispose removes them.
            SDS2VisualizationCLI.Instance.OnInitialized += _onVisInitialized;
            // The returned settings object is discarded here.
            SettingsManagerCLI.BaseInstance.BaseSettings();
            SDS2SettingsManagerCLI.Instance.RedoAnalysisSavedChanges += _redoAnalysis;
            SDS2SettingsManagerCLI.Instance.NameFormatChanged += _nameFormatChanged;
            GC.KeepAlive(this);
        }

        #region Dispose Pattern Code
        /// <summary>
        /// Takes the disposing branch, which detaches the visualization and settings handlers;
        /// _releaseUnmanaged is not reached from this call.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(
            [MarshalAsAttribute(UnmanagedType.U1)]
            bool disposing)
        {
            // The two branches exclude each other, so each call runs exactly one of the two
            // release methods.
            if (disposing == false)
            {
                _releaseUnmanaged();
            }
            else
            {
                _releaseManaged();
            }
        }

        private void _releaseUnmanaged()
        {
        }

        /// <summary>
        /// Detaches the same three handlers the constructor attached, so later settings changes no
        /// longer re-run analysis or refresh names on this instance.
        /// </summary>
        private void _releaseManaged()
        {
            SDS2VisualizationCLI.Instance.OnInitialized -= _onVisInitialized;
            SDS2SettingsManagerCLI.Instance.RedoAnalysisSavedChanges -= _redoAnalysis;
            SDS2SettingsManagerCLI.Instance.NameFormatChanged -= _nameFormatChanged;
        }
        #endregion

        /// <summary>
        /// Starts waiting on standard input on a pool thread and returns at once; the text reaches
        /// _setData on the UI thread when it arrives.
        /// </summary>
        public void Loaded()
        {
            _sds2GetDataInput();
        }
        /// <summary>
        /// Drops every part, the analysis and all drawn shapes, and clears _visWorker so Visualize
        /// can start again, then asks for a file and analyses its contents; SignalReset runs after
        /// the parts list is emptied.
        /// </summary>
        public void Reload()
        {
            _parts.Clear();
            _signalReset();
            _analysis = new SDS2.SDS2AnalysisCLI();
            _saveReady = false;
            _dataAnalyzed = false;
            _visWorker = null;
            SDS2VisualizationCLI.Instance.RemoveAll();
            VisualizationCLI.BaseInstance.RemoveAll();
            _readInputFromFile();
        }

        /// <summary>
        /// Nothing is saved unless at least one part has Normal status; the WritePartsIndividually
        /// setting then chooses between one combined file and one file per part.
        /// </summary>
        public override void Save()
        {
            if (_checkForWritablePart() == false)
            {
                raise_MessageUser("There are no valid parts to save.");
            }
            else
            {
                raise_MessageUser("Preparing parts for writing...");
                if (SDS2SettingsManagerCLI.Instance.Settings().WritePartsIndividually)
                {
                    _saveIndividual();
                }
                else
                {
                    _save();
                }
            }
        }

        /// <summary>
        /// True only after a run completes without error or cancellation; every reset sets it back
        /// to false.
        /// </summary>
        public override bool SaveReady()
        {
            return _saveReady;
        }
        /// <summary>
        /// Does nothing while _visWorker is set, which holds from the start of a run until a reset,
        /// an error or a cancellation clears it; a successful run leaves it set, so calling again
        /// has no effect until Reload or a settings-driven redo.
        /// </summary>
        public override void Visualize()
        {
            if (_visWorker == null)
            {
                // Cleared before the new run so a flag left by an earlier cancellation does not
                // discard this run's result.
                _cancel = false;
                _onMessageUser("");
                _visWorker = new BackgroundWorker();
                _visWorker.DoWork += _visualizationWork;
                _visWorker.RunWorkerCompleted += _visualizationWorkCompleted;
                _visWorker.RunWorkerAsync();
                // This is an interval of 60000 ms. AutoReset lets the handler fire again every
                // minute until the work completes or is cancelled. A timer left by an earlier run
                // is released first.
                _cancellationTimer?.Dispose();
                _cancellationTimer = new Timer(60000);
                _cancellationTimer.Elapsed += _visualizationWorkCancellationOnElapsed;
                _cancellationTimer.AutoReset = true;
                _cancellationTimer.Start();
                GC.KeepAlive(this);
            }
        }
        public override void Close()
        {

        }

        /// <summary>
        /// Callback invoked during every reset, after the parts list is emptied and before the
        /// analysis is replaced.
        /// </summary>
        public NotifyDelegate SignalReset { get { return _signalResetHandler; } set { _signalResetHandler = value; } }
        public event BoolCheck OnKeepWorking;

        /// <summary>
        /// With no subscriber this returns false, which the cancellation timer treats as a request
        /// to stop; with several subscribers, only the last handler's return value is used.
        /// </summary>
        protected bool raise_OnKeepWorking()
        {
            var handler = OnKeepWorking;
            if (handler != null)
            {
                bool result = handler();
                GC.KeepAlive(this);
                return result;
            }
            else
            {
                GC.KeepAlive(this);
                return false;
            }
        }
        private void _sds2GetDataInput()
        {
            raise_MessageUser("Waiting for SDS2 data...");
            Task.Run(new Action(_waitForInputFromConsole));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The dialog is shown through the dispatcher so it runs on the UI thread whichever thread
        /// calls this; an empty path from a dismissed dialog loads nothing.
        /// </summary>
        private void _readInputFromFile()
        {
            string path = (string)Application.Current.Dispatcher.Invoke(new ReturnStringDelegate(_fileNameDialog));

            if (!string.IsNullOrEmpty(path))
            {
                StreamReader sr = new StreamReader(new FileStream(path, FileMode.Open));

                string data = sr.ReadToEnd();
                Application.Current.Dispatcher.Invoke(new MessageDelegate(_setData), data);

                sr.Close();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Stores the text in the static Data, shared by every instance and later passed to the
        /// per-part writer, then blocks the calling thread, checking every 500 ms, until the
        /// OnInitialized handler sets _visInitialized; only then does analysis start.
        /// </summary>
        private void _setData(string data)
        {
            Data = data;
            if (!_visInitialized)
            {
                do
                {
                    System.Threading.Thread.Sleep(500);
                } while (!_visInitialized);
            }
            Visualize();
        }
        /// <summary>
        /// Returns the chosen file path, or an empty string when the dialog is dismissed, which
        /// _readInputFromFile treats as no input.
        /// </summary>
        private string _fileNameDialog()
        {
            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
            string path;
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                path = ofd.FileName;
            }
            else
            {
                path = string.Empty;
            }
            GC.KeepAlive(this);
            return path;
        }
        private void _waitForInputFromConsole()
        {
            // Peek waits for the first data and returns -1 only at the end of standard input, or
            // when there is none. Input that is not redirected is polled every 500 ms on this pool
            // thread; redirected input that has ended is read as it is.
            if (Console.In.Peek() == -1 && !Console.IsInputRedirected)
            {
                do
                {
                    System.Threading.Thread.Sleep(500);
                } while (Console.In.Peek() == -1);
            }

            // Reads up to the end of the stream, so this returns only once the sender closes
            // standard input.
            string data = Console.In.ReadToEnd();
            Application.Current.Dispatcher.Invoke(new MessageDelegate(_setData), data);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Runs _automatedTestWork on a background worker; its completion shows the parts through
        /// _displayFromTask, with no cancellation timer involved.
        /// </summary>
        private void _automatedTest()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += _automatedTestWork;
            worker.RunWorkerCompleted += _automatedTestCompleted;
            worker.RunWorkerAsync();
            GC.KeepAlive(this);
        }


        /// <summary>
        /// Invoke makes sure the drawing in _displayFromTask runs on the UI thread.
        /// </summary>
        private void _automatedTestCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(new Action(_displayFromTask));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Appends in list order with no duplicate check.
        /// </summary>
        private void _addParts(List<PartVM> data)
        {

            foreach (var part in data)
            {
                _parts.Add(part);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raises the Parts change first so bound views refresh, then casts each view model's
        /// Part() value to a native SDS2Part pointer for the visualization; progress is reported at
        /// 95 and then 100.
        /// </summary>
        private unsafe void _displayFromTask()
        {
            raise_ProgressChanged(95, "Visualizing...");
            OnPropertyChanged("Parts");
            foreach (SDS2PartVM part in Parts)
            {
                SDS2VisualizationCLI.Instance.Display((SDS2.SDS2Part*)part.Part());
            }
            _onModelingComplete();
            SDS2VisualizationCLI.Instance.Redraw();
            SDS2VisualizationCLI.Instance.FitAll();
            raise_ProgressChanged(100, "Done.");
            raise_ProgressComplete();
        }

        private void _onVisInitialized()
        {
            _visInitialized = true;
        }

        /// <summary>
        /// On success, copies the analysis parts into _parts, draws them and marks the export ready
        /// to save; _visWorker stays set afterwards, so Visualize stays idle until a reset.
        /// </summary>
        private void _visualizationWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A run that was cancelled, or left behind by a new one, has nothing to add.
            if (sender != _visWorker)
            {
                return;
            }
            if (e.Error == null && e.Cancelled == false && !_cancel)
            {
                _cancellationTimer.Stop();
                _cancellationTimer = null;
                foreach (var part in _analysis.Parts)
                {
                    _parts.Add(part);
                }

                _display();
                _saveReady = true;
                _onModelingComplete();
                SDS2VisualizationCLI.Instance.Redraw();
                SDS2VisualizationCLI.Instance.FitAll();
                raise_ProgressComplete();
            }
            else
            {
                // A cancelled run without an error only reports completion here.
                if (e.Error != null)
                {
                    // A failed run ends the timer and lets Visualize start again.
                    _cancellationTimer.Stop();
                    _cancellationTimer = null;
                    _visWorker = null;
                    raise_MessageUser(e.Error.Message);
                }
                raise_ProgressComplete();
            }
        }

        /// <summary>
        /// System.Timers.Timer raises this on a pool thread, not the UI thread, once a minute while
        /// a run is active.
        /// </summary>
        private void _visualizationWorkCancellationOnElapsed(object sender, ElapsedEventArgs e)
        {
            // Read once, because the worker's completion on the UI thread may clear both fields.
            Timer timer = _cancellationTimer;
            BackgroundWorker worker = _visWorker;
            if (timer != null && worker != null)
            {
                // Stopping first keeps a slow OnKeepWorking answer, such as a prompt, from
                // overlapping the next tick.
                timer.Stop();
                // A worker that is no longer busy is not cancelled; the timer is restarted through
                // the field instead, and stays stopped if the completion handler has already
                // cleared it.
                if (worker.IsBusy && raise_OnKeepWorking() == false)
                {
                    // Clearing _visWorker makes the completion handler ignore this worker's result
                    // and lets Visualize start a new run; _analysis.Cancel asks the running
                    // analysis to stop.
                    _cancel = true;
                    _analysis.Cancel = true;
                    _visWorker = null;
                    _visWorkerCanceller = null;
                    raise_ProgressComplete();
                    raise_MessageUser("Process cancelled.");
                }
                else
                {
                    _cancellationTimer?.Start();
                }
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Same per-part drawing as _displayFromTask, without progress reports or redraw, which the
        /// caller does.
        /// </summary>
        private unsafe void _display()
        {
            foreach (SDS2PartVM part in Parts)
            {
                SDS2VisualizationCLI.Instance.Display((SDS2.SDS2Part*)part.Part());
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same reset as Reload, but re-runs Visualize on the UI thread against the Data already
        /// held instead of asking for a file.
        /// </summary>
        private void _redoAnalysis()
        {
            _parts.Clear();
            _signalReset();
            _analysis = new SDS2.SDS2AnalysisCLI();
            _saveReady = false;
            _dataAnalyzed = false;
            _visWorker = null;
            SDS2VisualizationCLI.Instance.RemoveAll();
            VisualizationCLI.BaseInstance.RemoveAll();
            Application.Current.Dispatcher.Invoke(new NotifyDelegate(Visualize));
            GC.KeepAlive(this);
        }

        private void _signalReset()
        {
            var handler = SignalReset;
            if (handler != null)
            {
                handler();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Calls Update on each part so names follow the new format; the list itself is unchanged.
        /// </summary>
        private void _nameFormatChanged()
        {
            foreach (var part in Parts)
                part.Update();
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Stops at the first part with Normal status; an empty list gives false. The two enums are
        /// compared by their integer values.
        /// </summary>
        private bool _checkForWritablePart()
        {
            bool hasWritablePart = false;
            foreach (var part in Parts)
            {
                if ((int)part.Status.Type == (int)Status.StatusType.Normal)
                {
                    hasWritablePart = true;
                    break;
                }
            }
            GC.KeepAlive(this);
            return hasWritablePart;
        }

        /// <summary>
        /// Shows the dialog on the calling thread and, on OK, hands _saveWork a saveDatum holding
        /// only the file name; _saveWorkCompleted expects the result to come back with the
        /// encrypted Stream filled in.
        /// </summary>
        private void _save()
        {
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.Filter = "Encrypted Files (*.enc)|*.enc";
            sfd.DefaultExt = ".enc";
            sfd.InitialDirectory = SettingsManagerCLI.BaseInstance.BaseSettings().ExportDirectory;

            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Saving.saveDatum data = new Saving.saveDatum();
                data.FileName = sfd.FileName;
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += _saveWork;
                worker.RunWorkerCompleted += _saveWorkCompleted;
                worker.RunWorkerAsync(data);
                GC.KeepAlive(this);
            }
            else
            {
                raise_MessageUser("No output file selected, canceling Save.");
            }
        }

        /// <summary>
        /// Uses a file dialog as a folder picker: names are not validated and the file need not
        /// exist, so the user can accept the placeholder name in any folder, whose directory part
        /// is passed to the worker.
        /// </summary>
        private void _saveIndividual()
        {
            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
            ofd.ValidateNames = false;
            ofd.CheckFileExists = false;
            ofd.CheckPathExists = true;
            ofd.FileName = "Folder Selection";
            ofd.InitialDirectory = SettingsManagerCLI.BaseInstance.BaseSettings().ExportDirectory;

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += _saveIndividualWork;
                worker.RunWorkerCompleted += _saveIndividualWorkCompleted;
                worker.RunWorkerAsync(Path.GetDirectoryName(ofd.FileName));
                GC.KeepAlive(this);
            }
            else
            {
                raise_ProgressComplete();
                raise_MessageUser("No output file selected, canceling Save.");
            }
        }

        /// <summary>
        /// Progress completion is raised in every case. A failed worker, a result that is not a
        /// saveDatum, or an empty Stream writes nothing, and the last two show no message.
        /// </summary>
        private void _saveWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var data = e.Error == null ? e.Result as Saving.saveDatum : null;
            raise_ProgressComplete();
            if (e.Error != null)
            {
                raise_MessageUser(e.Error.Message);
            }
            if (data != null && data.Stream.Length != 0)
            {
                raise_MessageUser("Writing to disk.");
                string fileName = data.FileName;
                // An existing file is truncated and overwritten; otherwise CreateNew makes a new
                // one.
                using (FileStream output = new FileStream(fileName, File.Exists(fileName) ? FileMode.Truncate : FileMode.CreateNew))
                {
                    data.Stream.WriteTo(output);
                    output.Close();
                }
                raise_MessageUser("Save successful.");
                if (SettingsManagerCLI.BaseInstance.BaseSettings().OpenDirectoryOnSuccessfulExport)
                {
                    string directory = Path.GetDirectoryName(data.FileName);
                    if (Directory.Exists(directory))
                    {
                        Process.Start(directory);
                    }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Runs on the worker thread and reports progress from there; writes each part to its own
        /// encrypted file in the given directory.
        /// </summary>
        private void _saveIndividualWork(object sender, DoWorkEventArgs e)
        {
            var directory = e.Argument as string;
            if (directory == null)
            {
                GC.KeepAlive(this);
                return;
            }

            raise_ProgressChanged(0, "Saving Parts");
            // Each part is worth 100/Count percent, truncated when added: with 3 parts each step
            // adds 33 and the bar ends at 99. With no parts the share is infinity, but the loop
            // never runs.
            double progressearned = (double)100 / Parts.Count;
            int progress = 0;

            foreach (var part in Parts)
            {
                MemoryStream stream = new MemoryStream();
                // Each part is written alone, with the shared Data text, into its own memory
                // stream, then encrypted in place; a part whose write fails or whose stream ends
                // empty is skipped but still counts toward progress.
                if (new SDS2XCAFWriter(new PartVM[1] { part }, Data).Write(stream))
                {
                    EncryptionCLI.Encrypt(stream);
                    if (stream.Length != 0)
                    {
                        // Characters matched by InvalidFilenameCharacters are removed; if Name.enc
                        // exists the loop tries Name_1.enc, Name_2.enc and so on, so CreateNew
                        // never meets an existing file from this loop.
                        string name = ConstantsCLI.InvalidFilenameCharacters.Replace(part.Name, "");
                        string filePath = Path.Combine(directory, name + ".enc");
                        int index = 0;
                        while (File.Exists(filePath))
                        {
                            index++;
                            filePath = Path.Combine(directory, name + "_" + index.ToString() + ".enc");
                        }
                        using (FileStream output = new FileStream(filePath, 
                            FileMode.CreateNew))
                        {
                            stream.WriteTo(output);
                            output.Close();
                        }
                    }
                }
                progress += (int)progressearned;
                raise_ProgressChanged(progress, "Saving Parts");
            }

            // The directory becomes the result so the completion handler can report it and open
            // it.
            e.Result = directory;
            GC.KeepAlive(this);
        }

        private void _saveIndividualWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A null result means the worker got no directory, so completion is not signalled and
            // no message is shown; a failed worker says why.
            var directory = e.Error == null ? e.Result as string : null;
            if (e.Error != null)
            {
                raise_ProgressComplete();
                raise_MessageUser(e.Error.Message);
            }
            if (directory == null)
            {
                GC.KeepAlive(this);
                return;
            }
            raise_ProgressComplete();
            raise_MessageUser("Save successful.");
            if (SettingsManagerCLI.BaseInstance.BaseSettings().OpenDirectoryOnSuccessfulExport && Directory.Exists(directory))
            {
                Process.Start(directory);
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Static, so every instance shares the most recently loaded text.
        /// </summary>
        public static string Data = null;
        private NotifyDelegate _signalResetHandler;
        /// <summary>
        /// Set by the visualization's OnInitialized event; _setData waits on it before analysing.
        /// </summary>
        private bool _visInitialized;
        private bool _saveReady;
        private bool _dataAnalyzed;
        private SDS2.SDS2AnalysisCLI _analysis;
        /// <summary>
        /// Set by the cancellation timer; a completed run with it set adds no parts.
        /// </summary>
        private bool _cancel;
        /// <summary>
        /// Non-null while a run is active or after it succeeded; Visualize starts a run only when
        /// this is null.
        /// </summary>
        private BackgroundWorker _visWorker;
        /// <summary>
        /// Restarted after each tick that does not cancel, and cleared when a run succeeds or
        /// fails.
        /// </summary>
        private Timer _cancellationTimer;
        private BackgroundWorker _visWorkerCanceller;
    }
}
