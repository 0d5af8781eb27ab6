/*
 * Hybrid-encrypts data. Each call makes a fresh 256-bit AES key in CBC mode and encrypts that key
 * with the embedded RSA public key. It then writes a header of two 4-byte lengths (wrapped key,
 * then IV), followed by the wrapped key, the IV and the AES ciphertext. One overload rewrites a
 * seekable stream in place. The other reads a file and writes a new file, named after it with the
 * .enc extension, into a folder. Both load the public key into the shared static RSA object
 * through _initialize on first use.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Core
{
  public class EncryptionCLI
  {
    /// <summary>
    /// Set by _initialize and checked at the start of each Encrypt, so the key is loaded once.
    /// </summary>
    private static bool _initialized = false;
    /// <summary>
    /// Holds only a modulus and exponent, so this class can wrap AES keys but never unwrap them.
    /// </summary>
    private static string _publicKey = "<RSAKeyValue><Modulus>3wq4wvHVfq8qxf/QG6pQlzUMj6ABVJwpORMsjIlNd64siPpabzb9ayLP2kzNkIna8A0zsnq5uoN+dbp0cftiXTSYBW3vP1e30KyGAZ8/G3yWvpwIkqk+P/ouoCSAFejLDWSbECEcu/xgXoq0fQXO7XoLB88ozTW+oFmuxOMyaFE=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
    private static string _encodedExtension = ".enc";
    private static CspParameters _rsaParams = new CspParameters();
    /// <summary>
    /// Shared by every call, in both overloads.
    /// </summary>
    private static RSACryptoServiceProvider _rsa = new RSACryptoServiceProvider();

    public static void Encrypt(Stream stream) {
      if (_initialized == false)
      {
        _initialize();
      }
      MemoryStream encryptedStream;
      RijndaelManaged aesYekFek;
      byte[] fileAESKey;
      byte[] fileAESKeyLength;
      byte[] fileAESIVLength;
      int blockSizeBytes;
      byte[] buffer;
      int bytesRead;
      CryptoStream cs;
      int SIZE_OF_INT = 4;
      aesYekFek = new RijndaelManaged();
      aesYekFek.KeySize = 256;
      aesYekFek.Mode = CipherMode.CBC;
      ICryptoTransform encryptor = aesYekFek.CreateEncryptor();
      // The false argument selects PKCS#1 v1.5 padding. The wrapped key is as long as the RSA
      // modulus in bytes, and that length is written into the header below.
      fileAESKey = _rsa.Encrypt(aesYekFek.Key, false);
      fileAESKeyLength = new byte[SIZE_OF_INT];
      fileAESIVLength = new byte[SIZE_OF_INT];
      int fileAESKeyLengthValue = fileAESKey.Length;    
      // BitConverter uses the machine's byte order, which is little-endian on common platforms. A
      // reader must decode these four bytes the same way.
      fileAESKeyLength = BitConverter.GetBytes(fileAESKeyLengthValue);
      int fileAESIVLengthValue = aesYekFek.IV.Length;
      fileAESIVLength = BitConverter.GetBytes(fileAESIVLengthValue);
      encryptedStream = new MemoryStream();
      // The header order is key length, IV length, wrapped key, IV. A reader needs the two lengths
      // first to know how many bytes to take before the ciphertext.
      encryptedStream.Write(fileAESKeyLength, 0, SIZE_OF_INT);
      encryptedStream.Write(fileAESIVLength, 0, SIZE_OF_INT);
      encryptedStream.Write(fileAESKey, 0, fileAESKeyLengthValue);
      encryptedStream.Write(aesYekFek.IV, 0, fileAESIVLengthValue);
      cs = new CryptoStream(encryptedStream, encryptor, CryptoStreamMode.Write);
      // Rijndael's default block size is 128 bits, so the input is read 16 bytes at a time.
      blockSizeBytes = aesYekFek.BlockSize / 8;
      buffer = new byte[blockSizeBytes];
      // Reading starts from the beginning whatever the current position, so the stream must be
      // seekable, and later writable.
      stream.Seek(0, SeekOrigin.Begin);

      // The final Read returns 0 and writes nothing, which ends the loop.
      do
      {
        bytesRead = stream.Read(buffer, 0, blockSizeBytes);
        cs.Write(buffer, 0, bytesRead);
      } while (bytesRead > 0);
      // Adds the padding block. With the default PKCS7 padding, 20 input bytes become 32 bytes of
      // ciphertext.
      cs.FlushFinalBlock();
      encryptedStream.Seek(0, SeekOrigin.Begin);
      // The plain content is discarded and replaced by header plus ciphertext. The stream is left
      // positioned at its end, so callers must seek before reading it.
      stream.SetLength(0);
      encryptedStream.CopyTo(stream);
      cs.Close();
      cs?.Dispose();
      encryptedStream?.Dispose();
      aesYekFek?.Dispose();
    }

    public static void Encrypt(string @in, string @out)
    {
      if(_initialized == false)
      {
        _initialize();
      }
      RijndaelManaged aesYekFek;
      FileStream outStream;
      CryptoStream cs;
      FileStream inStream;
      byte[] fileAESKey;
      byte[] fileAESKeyLength;
      byte[] fileAESIVLength;
      int blockSizeBytes;
      byte[] buffer;
      int bytesRead;
      int SIZE_OF_INT = 4;
      // For example, in "C:\a\part.stp" and out "D:\x" give "D:\x\part.enc". Inputs with the same
      // base name overwrite each other because of FileMode.Create.
      string outFile = Path.Combine(@out, Path.GetFileNameWithoutExtension(@in) + _encodedExtension);
      aesYekFek = new RijndaelManaged();
      aesYekFek.KeySize = 256;
      aesYekFek.Mode = CipherMode.CBC;
      ICryptoTransform encryptor = aesYekFek.CreateEncryptor();
      fileAESKey = _rsa.Encrypt(aesYekFek.Key, false);
      fileAESKeyLength = new byte[SIZE_OF_INT];
      fileAESIVLength = new byte[SIZE_OF_INT];
      int fileAESKeyLengthValue = fileAESKey.Length;
      fileAESKeyLength = BitConverter.GetBytes(fileAESKeyLengthValue);
      int fileAESIVLengthValue = aesYekFek.IV.Length;
      fileAESIVLength = BitConverter.GetBytes(fileAESIVLengthValue);
      outStream = null;
      cs = null;
      inStream = null;
      // The streams and the AES object are closed even when reading or writing fails, so no
      // file stays locked.
      try
      {
        outStream = new FileStream(outFile, FileMode.Create);
        outStream.Write(fileAESKeyLength, 0, SIZE_OF_INT);
        outStream.Write(fileAESIVLength, 0, SIZE_OF_INT);
        outStream.Write(fileAESKey, 0, fileAESKeyLengthValue);
        outStream.Write(aesYekFek.IV, 0, fileAESIVLengthValue);
        cs = new CryptoStream(outStream, encryptor, CryptoStreamMode.Write);
        blockSizeBytes = aesYekFek.BlockSize / 8;
        buffer = new byte[blockSizeBytes];
        // The input is opened after the output file exists. If opening fails, the finally block
        // still disposes the partly written output.
        inStream = new FileStream(@in, FileMode.Open);

        do
        {
          bytesRead = inStream.Read(buffer, 0, blockSizeBytes);
          cs.Write(buffer, 0, bytesRead);
        } while (bytesRead > 0);
        inStream.Close();
        inStream?.Dispose();
        cs.FlushFinalBlock();
        cs.Close();
        cs?.Dispose();
        outStream.Close();
        outStream?.Dispose();
      }
      finally
      {
        inStream?.Dispose();
        cs?.Dispose();
        outStream?.Dispose();
        aesYekFek?.Dispose();
      }
    }

    /// <summary>
    /// Loads the public key into the shared RSA object and marks the class as ready.
    /// </summary>
    private static void _initialize()
    {
      _rsa.FromXmlString(_publicKey);
      _rsa.PersistKeyInCsp = true;
      _initialized = true;
    }
  }
}
