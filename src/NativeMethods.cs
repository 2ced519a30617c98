/*
 * Wraps unmanaged heap allocation through Marshal.AllocHGlobal and FreeHGlobal, and builds decoder
 * or encoder structs in place by zeroing the memory at a given address and returning that same
 * pointer. The decoder keeps only the input stream pointer it is handed.
 */
using System.Runtime.InteropServices;

namespace Xceed.Compression.PPMd
{
	internal static unsafe class NativeMethods
	{
		public static void* @new(uint size)
		{
			return (void*)Marshal.AllocHGlobal((int)size);
		}

		public static void delete(void* memory)
		{
			Marshal.FreeHGlobal((System.IntPtr)memory);
		}

		public static PPMdStreamDecoder* ConstructStreamDecoder(PPMdStreamDecoder* memory)
		{
			*memory = default(PPMdStreamDecoder);
			return memory;
		}

		public static PPMdStreamEncoder* ConstructStreamEncoder(PPMdStreamEncoder* memory)
		{
			*memory = default(PPMdStreamEncoder);
			return memory;
		}
	}

	internal unsafe struct PPMdStreamDecoder
	{
		private XceedStream* m_pInputStream;

		public void InitializeDecoder(XceedStream* pInputStream)
		{
			m_pInputStream = pInputStream;
		}
	}

	internal struct PPMdStreamEncoder
	{
	}

	public struct XceedStream
	{
	}
}
