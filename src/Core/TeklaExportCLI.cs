using System;
using System.Collections;
using System.Collections.Generic;
using Core.Delegates;
using Core.FenneVan;

namespace Core
{
	/// <summary>
	/// The exporter of the Tekla Structures front end.
	/// </summary>
	public class TeklaExportCLI : ExportCLI
	{
		private PartCountCLI _partCount;

		private CatalogCLI _catalog;

		private ModelConcurrentCLI _modeler;

		private VisualizerCLI _visualizer;

		/// <summary>
		/// Where the last save went: a file or a folder.
		/// </summary>
		private string _lastDestination;

		public TeklaExportCLI() : base()
		{
			_partCount = new PartCountCLI();
			_catalog = new CatalogCLI();
			_catalog.ProgressChanged += new ProgressChangedDelegate(raise_ProgressChanged);
			_catalog.ProgressComplete += new NotifyBoolDelegate(_onCatalogComplete);
			_visualizer = new VisualizerCLI();
			_visualizer.ProgressComplete += new NotifyBoolDelegate(_onVisualizeComplete);
			_visualizer.MessageUser += new MessageDelegate(_onMessageUser);
		}

		public event NotifyDelegate FixComplete;

		public PartCountCLI PartCount
		{
			get { return _partCount; }
		}

		/// <summary>
		/// Loads the profile catalog on background workers; ProgressComplete follows.
		/// </summary>
		public void LoadCatalog()
		{
			_catalog.PopulateProfiles();
		}

		/// <summary>
		/// Collects the selected parts, then models and shows them (_onFilterComplete).
		/// </summary>
		public override void Visualize()
		{
			FilterCLI filter = new FilterCLI();
			filter.FilterProgressChanged += new ProgressChangedDelegate(raise_ProgressChanged);
			filter.FilterComplete += new FilterCLI.FilterCompleteDelegate(_onFilterComplete);
			filter.Run();
		}

		/// <summary>
		/// Accepts the warnings of the given parts, then recounts.
		/// </summary>
		public unsafe void Ignore(IList parts)
		{
			foreach (TeklaPartVM part in parts)
			{
				if (part.Status.Type == ExportStatusTypeCLI.Warning)
				{
					Module1.AcceptTeklaPartWarning(part.TeklaPart());
					part.Update();
				}
			}
			CountParts();
		}

		/// <summary>
		/// Removes and disposes the given parts, then recounts; false when none was removed.
		/// </summary>
		public bool Remove(IList parts)
		{
			bool removed = false;
			foreach (PartVM part in parts)
			{
				if (_parts.Remove(part))
				{
					part.Dispose();
					removed = true;
				}
			}
			if (removed)
			{
				_display();
			}
			CountParts();
			return removed;
		}

		/// <summary>
		/// Counts the parts by status: Export parts are ready (Success), and a failure is also
		/// counted as Fix when a fix applies (Profile, Contours) or Remove when none does.
		/// </summary>
		public void CountParts()
		{
			PartCountCLI count = new PartCountCLI();
			foreach (PartVM part in _parts)
			{
				switch (part.Status.Type)
				{
					case ExportStatusTypeCLI.Export:
						count._success++;
						break;
					case ExportStatusTypeCLI.Warning:
						count._warning++;
						break;
					case ExportStatusTypeCLI.Invalid:
						count._invalid++;
						break;
					case ExportStatusTypeCLI.Failure:
						count._failure++;
						if (part.Status.Fix == FixTypeCLI.None)
						{
							count._remove++;
						}
						else if (part.Status.Fix == FixTypeCLI.Profile || part.Status.Fix == FixTypeCLI.Contours)
						{
							count._fix++;
						}
						break;
				}
			}
			_partCount = count;
		}

		/// <summary>
		/// Models the fixed parts again with their fixes (PartFixVM's sandbox), then raises
		/// FixComplete and shows the exporter's parts.
		/// </summary>
		public void ModelFixes(IList parts)
		{
			ModelConcurrentCLI modeler = new ModelConcurrentCLI(false, _catalog);
			modeler.ProgressChanged += new ProgressChangedDelegate(raise_ProgressChanged);
			modeler.ProgressComplete += new NotifyDelegate(_onFixModelingComplete);
			modeler.UnexpectedError += new NotifyDelegate(raise_UnexpectedError);
			modeler.Run(parts);
		}

		/// <summary>
		/// Writes the parts ready for export as encrypted STEP: to a file, or, when the parts are
		/// grouped by name, to a folder that takes a file for each name.
		/// </summary>
		public override void Save()
		{
			List<PartVM> toWrite = _exportableParts();
			if (toWrite.Count == 0)
			{
				raise_MessageUser("There are no valid parts to save.");
				return;
			}
			string destination;
			string initialDirectory = SettingsManagerCLI.BaseInstance.BaseSettings().ExportDirectory;
			if (SettingsManagerCLI.BaseInstance.BaseSettings().PartGroupingMethod == PartGroupingMethodType.Name)
			{
				System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
				fbd.SelectedPath = initialDirectory;
				destination = fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK ? fbd.SelectedPath : null;
			}
			else
			{
				System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
				sfd.Filter = "Encrypted Files (*.enc)|*.enc";
				sfd.DefaultExt = ".enc";
				sfd.InitialDirectory = initialDirectory;
				destination = sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK ? sfd.FileName : null;
			}
			if (string.IsNullOrEmpty(destination))
			{
				raise_MessageUser("No output file selected, canceling Save.");
				return;
			}
			_writeParts(toWrite, destination);
		}

		/// <summary>
		/// True when a part is ready for export.
		/// </summary>
		public override bool SaveReady()
		{
			return _exportableParts().Count > 0;
		}

		public override void Close()
		{
		}

		protected void raise_FixComplete()
		{
			NotifyDelegate handler = FixComplete;
			if (handler != null)
			{
				handler();
			}
		}

		private List<PartVM> _exportableParts()
		{
			List<PartVM> exportable = new List<PartVM>();
			foreach (PartVM part in _parts)
			{
				if (part.Status.Type == ExportStatusTypeCLI.Export || part.Status.Type == ExportStatusTypeCLI.Success)
				{
					exportable.Add(part);
				}
			}
			return exportable;
		}

		/// <summary>
		/// Writes the parts to the destination on the writer's worker; ProgressComplete follows.
		/// </summary>
		private unsafe void _writeParts(List<PartVM> parts, string destination)
		{
			WriterFileType fileType = WriterFileType.Step;
			WriterCLI writer = new WriterCLI(&fileType, true);
			writer.Destination = destination;
			writer.MessageUser += new MessageDelegate(raise_MessageUser);
			writer.ProgressComplete += new NotifyBoolDelegate(_onWriteComplete);
			_lastDestination = destination;
			raise_ProgressChanged(0, "Saving Parts");
			writer.Write(parts);
		}

		private void _onWriteComplete(bool success)
		{
			raise_ProgressComplete();
			if (success)
			{
				raise_MessageUser("Save successful.");
				string directory = System.IO.Directory.Exists(_lastDestination) ? _lastDestination : System.IO.Path.GetDirectoryName(_lastDestination);
				if (SettingsManagerCLI.BaseInstance.BaseSettings().OpenDirectoryOnSuccessfulExport && System.IO.Directory.Exists(directory))
				{
					System.Diagnostics.Process.Start(directory);
				}
			}
		}

		private void _onCatalogComplete(bool success)
		{
			if (!success)
			{
				raise_MessageUser("The profile catalog could not be loaded.");
			}
			raise_ProgressComplete();
		}

		/// <summary>
		/// Runs the numbering check, drops the parts of the last run and models the selected parts
		/// on their workers; with none selected, the grid is emptied at once. Either way, a run not
		/// yet modelled is superseded.
		/// </summary>
		private void _onFilterComplete(IList parts)
		{
			NumberingCLI.Perform(parts);
			TeklaVisualizationCLI.Instance.RemoveAll();
			foreach (PartVM part in _parts)
			{
				part.Dispose();
			}
			_parts.Clear();
			if (parts.Count > 0)
			{
				_modeler = new ModelConcurrentCLI(true, _catalog);
				_modeler.ProgressChanged += new ProgressChangedDelegate(raise_ProgressChanged);
				ModelConcurrentCLI modeler = _modeler;
				_modeler.ProgressComplete += () => _onModelConcurrentComplete(modeler);
				_modeler.UnexpectedError += new NotifyDelegate(raise_UnexpectedError);
				_modeler.Run(parts);
			}
			else
			{
				_modeler = null;
				CountParts();
				_onVisualizeComplete(true);
			}
		}

		/// <summary>
		/// Takes the parts of the last Visualize; those of a run it superseded are dropped.
		/// </summary>
		private void _onModelConcurrentComplete(ModelConcurrentCLI modeler)
		{
			if (modeler != _modeler)
			{
				foreach (PartVM part in modeler.Parts)
				{
					part.Dispose();
				}
				return;
			}
			foreach (PartVM part in _modeler.Parts)
			{
				_parts.Add(part);
			}
			CountParts();
			_visualizer.Visualize(_parts);
		}

		private void _onVisualizeComplete(bool success)
		{
			TeklaVisualizationCLI.Instance.FitAll();
			TeklaVisualizationCLI.Instance.Redraw();
			_onModelingComplete();
			raise_ProgressComplete();
		}

		private void _onFixModelingComplete()
		{
			raise_FixComplete();
			_display();
			raise_ProgressComplete();
		}

		/// <summary>
		/// Shows the exporter's parts, and only them, in the viewer.
		/// </summary>
		private void _display()
		{
			TeklaVisualizationCLI visualization = TeklaVisualizationCLI.Instance;
			visualization.RemoveAll();
			visualization.Display(_parts);
			visualization.Redraw();
		}
	}
}
