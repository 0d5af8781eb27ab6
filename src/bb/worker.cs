/*
 * Holds native pointers for classifying one face. Disposal frees the Result allocation through
 * Module1.delete and clears the pointer, so a second Dispose finds it null and does nothing.
 */
using System;

namespace bb
{
	internal class worker : IDisposable
	{
		public unsafe Core.SDS2.SDS2FaceType* Result;

		public unsafe TopoDS_Face* Face;

		private unsafe Core.SDS2.SDS2FacetedMaterialAnalysis* _analysis;

		private unsafe Core.SDS2.SDS2FaceType* _type;

		private unsafe TopoDS_Wire* _centerline;

		/// <summary>
		/// Classifies Face into Result.
		/// </summary>
		public void Perform()
		{
			throw new NotImplementedException("Perform");
		}

		private void _destroy()
		{
			_deleteResult();
		}

		private unsafe void _deleteResult()
		{
			Core.SDS2.SDS2FaceType* result = this.Result;
			if (result != null)
			{
				Module1.delete((void*)result, 4u);
				this.Result = null;
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			_deleteResult();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
