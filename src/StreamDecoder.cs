/*
 * Owns a native stream decoder on the unmanaged heap: the constructor allocates and builds it,
 * InitializeDecoder binds an input stream, and Dispose frees it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using Microsoft.VisualC;

namespace Xceed.Compression.PPMd
{
	public partial class PPMdDecoder : IDisposable
	{
		private unsafe PPMdStreamDecoder* m_streamDecoder;

		public unsafe PPMdDecoder()
		{
			PPMdStreamDecoder* memory = (PPMdStreamDecoder*)NativeMethods.@new(40u);
			bool constructed = false;
			try
			{
				m_streamDecoder = (memory != null) ? NativeMethods.ConstructStreamDecoder(memory) : null;
				constructed = true;
			}
			finally
			{
				// True only when construction threw, so the raw block is freed before the
				// exception propagates.
				if (!constructed)
				{
					NativeMethods.delete(memory);
				}
			}
		}

		public unsafe void InitializeDecoder(XceedStream* pInputStream)
		{
			m_streamDecoder->InitializeDecoder(pInputStream);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		protected virtual unsafe void Dispose(bool disposing)
		{
			NativeMethods.delete(m_streamDecoder);
			// Nulling lets a repeated Dispose call pass null instead of a freed address.
			m_streamDecoder = null;
		}
	}
}
