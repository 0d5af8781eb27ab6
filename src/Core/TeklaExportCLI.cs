using System;
using System.Collections;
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

		public TeklaExportCLI() : base()
		{
			_partCount = new PartCountCLI();
		}

		public event NotifyDelegate FixComplete;

		public PartCountCLI PartCount
		{
			get { return _partCount; }
		}

		public void LoadCatalog()
		{
			throw new NotImplementedException("LoadCatalog");
		}

		public override void Visualize()
		{
			throw new NotImplementedException("Visualize");
		}

		/// <summary>
		/// Accepts the warnings of the given parts, then recounts.
		/// </summary>
		public void Ignore(IList parts)
		{
			throw new NotImplementedException("Ignore");
		}

		/// <summary>
		/// Removes and disposes the given parts, then recounts; false when none was removed.
		/// </summary>
		public bool Remove(IList parts)
		{
			throw new NotImplementedException("Remove");
		}

		public void CountParts()
		{
			throw new NotImplementedException("CountParts");
		}

		public override void Save()
		{
			throw new NotImplementedException("Save");
		}

		public override bool SaveReady()
		{
			throw new NotImplementedException("SaveReady");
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
	}
}
