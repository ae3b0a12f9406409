using Xunit;

public class PacketCodecTests
{
	[Fact]
	public void ByteBufferWritesAndReadsBackInOrder()
	{
		var buf = new ByteBuffer();
		buf.putInt(0x12345678);
		buf.putShort(-2);
		buf.put((byte)7);
		Assert.Equal(7, buf.GetDataSize());
		Assert.Equal(0x12345678, buf.getInt());
		Assert.Equal(-2, buf.getShort());
		Assert.Equal(7, buf.getByte());
		// Reading past the written end gives zero and does not move.
		Assert.Equal(0, buf.getInt());
		Assert.Equal(7, buf.GetCurrentPos());
	}

	[Fact]
	public void CryptAESRoundTripsAPacketBody()
	{
		CryptAES.initialize();
		byte[] plain = System.Text.Encoding.UTF8.GetBytes("login packet body");
		byte[] sealedBytes = CryptAES.encrypt(plain);
		Assert.Equal(0, sealedBytes.Length % 16);
		Assert.NotEqual(plain, sealedBytes);
		Assert.Equal(plain, CryptAES.decrypt(sealedBytes));
	}
}
