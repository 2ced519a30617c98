/*
 * Checks that calling Dispose a second time on an encoder or decoder does not throw, and that a
 * disposed decoder's InitializeDecoder throws NullReferenceException.
 */
using System;
using Xunit;

namespace Xceed.Compression.PPMd.Tests
{
	public class CoderTests
	{
		[Fact]
		public void EncoderIsReleasedOnce()
		{
			PPMdEncoder encoder = new PPMdEncoder();
			encoder.Dispose();
			encoder.Dispose();
		}

		[Fact]
		public unsafe void DecoderTakesStreamUntilDisposed()
		{
			XceedStream stream;
			XceedStream* pStream = &stream;
			PPMdDecoder decoder = new PPMdDecoder();
			decoder.InitializeDecoder(pStream);
			decoder.Dispose();
			decoder.Dispose();
			Assert.Throws<NullReferenceException>(() => decoder.InitializeDecoder(pStream));
		}
	}
}
