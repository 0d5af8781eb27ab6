using System;
using System.IO;
using Core;
using Xunit;

namespace Export.Tests
{
    public class EncryptionTests
    {
        [Fact]
        public void EncryptReplacesTheStreamWithKeyLengthIvLengthKeyIvAndCiphertext()
        {
            byte[] plain = new byte[100];
            new Random(1).NextBytes(plain);
            MemoryStream stream = new MemoryStream();
            stream.Write(plain, 0, plain.Length);

            EncryptionCLI.Encrypt(stream);

            byte[] result = stream.ToArray();
            int keyLength = BitConverter.ToInt32(result, 0);
            int ivLength = BitConverter.ToInt32(result, 4);
            // The AES key encrypted with the 1024-bit RSA key, and the 16-byte IV of a 128-bit block.
            Assert.Equal(128, keyLength);
            Assert.Equal(16, ivLength);
            // 100 bytes of plaintext pad to 7 blocks of 16.
            Assert.Equal(8 + keyLength + ivLength + 112, result.Length);
            Assert.Equal(stream.Length, stream.Position);
        }
    }
}
