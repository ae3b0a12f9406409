/*
 * Static AES helper: initialize builds one RijndaelManaged with a 256-bit key, the stored IV and
 * PKCS7 padding, and each encrypt or decrypt call makes a fresh transform from it for one
 * whole-buffer pass.
 */
using System.Security.Cryptography;

public class CryptAES {
	static RijndaelManaged rm;
	// placeholder: the real 32-byte key goes here
	static byte[] key = new byte[32];
	// placeholder: the real 16-byte IV goes here
	static byte[] IV = new byte[16];

	public static bool bInitialized = false;

	/// <summary>
	/// Must run before any encrypt or decrypt, since they use rm; later calls return at once.
	/// </summary>
	public static void initialize() {
		if(bInitialized) return;
		bInitialized = true;

		rm = new RijndaelManaged();
		rm.KeySize = 256;
		rm.Padding = PaddingMode.PKCS7;
		rm.Key = key;
		rm.IV = IV;
	}

	public static byte[] encrypt(byte[] plainTextBytes) {

		ICryptoTransform transform = rm.CreateEncryptor();
		byte[] encrypted = transform.TransformFinalBlock(plainTextBytes, 0, plainTextBytes.Length);

		return encrypted;
	}
	
	/// <summary>
	/// Encrypts bytes 0 to length-1 only; PKCS7 rounds the output up to the next full 16-byte
	/// block, so 20 bytes give 32.
	/// </summary>
	public static byte[] encrypt(byte[] plainTextBytes, int length) {

		ICryptoTransform transform = rm.CreateEncryptor();
		byte[] encrypted = transform.TransformFinalBlock(plainTextBytes, 0, length);

		return encrypted;
	}

	public static byte[] decrypt(byte[] sourceBytes) {

		ICryptoTransform transform = rm.CreateDecryptor();
		byte[] decrypted = transform.TransformFinalBlock(sourceBytes, 0, sourceBytes.Length);

		return decrypted;
	}
	
	public static byte[] decrypt(byte[] sourceBytes, int length) {

		ICryptoTransform transform = rm.CreateDecryptor();
		byte[] decrypted = transform.TransformFinalBlock(sourceBytes, 0, length);

		return decrypted;
	}
}
