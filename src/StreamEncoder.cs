/*
 * Owns a native stream encoder on the unmanaged heap: the constructor builds it in place in a
 * 40-byte block, and Dispose frees it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using Microsoft.VisualC;

namespace Xceed.Compression.PPMd
{
	public partial class PPMdEncoder : IDisposable
	{
		private unsafe PPMdStreamEncoder* m_streamEncoder;

		public unsafe PPMdEncoder()
		{
			PPMdStreamEncoder* memory = (PPMdStreamEncoder*)NativeMethods.@new(40u);
			bool constructed = false;
			try
			{
				m_streamEncoder = (memory != null) ? NativeMethods.ConstructStreamEncoder(memory) : null;
				constructed = true;
			}
			finally
			{
				// Frees the raw block when in-place construction threw, before the exception
				// leaves the constructor.
				if (!constructed)
				{
					NativeMethods.delete(memory);
				}
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		protected virtual unsafe void Dispose(bool disposing)
		{
			NativeMethods.delete(m_streamEncoder);
			m_streamEncoder = null;
		}
	}
}
