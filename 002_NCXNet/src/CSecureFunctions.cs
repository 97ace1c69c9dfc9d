/*
 * Encrypts and decrypts strings with Rijndael in CBC mode, producing and taking Base64 text. Both
 * methods derive the key the same way, with PasswordDeriveBytes from the pass phrase, the ASCII
 * salt, the hash name and the iteration count. Both use the ASCII bytes of initVector as the IV.
 * Decryption therefore succeeds only when every parameter matches the encrypting call.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

class CSecureFunctions
{
    public static string encrypt(string plainText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
    {
        // The IV must be as long as one block, which is 16 bytes at the default block size, so
        // initVector needs 16 ASCII characters.
        byte[] InitVectorBytes = Encoding.ASCII.GetBytes(initVector);
        byte[] saltValueBytes = Encoding.ASCII.GetBytes(saltValue);
        byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
        PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
        // keySize is given in bits: 256 yields 32 key bytes and 128 yields 16. Rijndael accepts
        // only 16, 24 or 32 bytes.
        byte[] KeyBytes = password.GetBytes(keySize / 8);
        RijndaelManaged symmetricKey = new RijndaelManaged();
        symmetricKey.Mode = CipherMode.CBC;
        ICryptoTransform c = symmetricKey.CreateEncryptor(KeyBytes, InitVectorBytes);
        MemoryStream ms = new MemoryStream();
        CryptoStream cs = new CryptoStream(ms, c, CryptoStreamMode.Write);
        cs.Write(plainTextBytes, 0, plainTextBytes.Length);
        // This writes the padded last block; without it the output would lack its final block.
        cs.FlushFinalBlock();
        byte[] cipherTextBytes = ms.ToArray();
        ms.Close();
        cs.Close();
        return Convert.ToBase64String(cipherTextBytes);
    }

    public static string decrypt(string cipherText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
    {
        byte[] InitVectorBytes = Encoding.ASCII.GetBytes(initVector);
        byte[] saltValueBytes = Encoding.ASCII.GetBytes(saltValue);
        byte[] cipherTextBytes = Convert.FromBase64String(cipherText);
        PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
        byte[] keyBytes = password.GetBytes(keySize / 8);
        RijndaelManaged symmetricKey = new RijndaelManaged();
        symmetricKey.Mode = CipherMode.CBC;
        ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, InitVectorBytes);
        MemoryStream ms = new MemoryStream(cipherTextBytes);
        CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read);
        // Padding makes the ciphertext at least as long as the plaintext, so a buffer of
        // ciphertext length is large enough.
        byte[] plainTextBytes = new byte[cipherTextBytes.Length];
        int decryptedByteCount = cs.Read(plainTextBytes, 0, plainTextBytes.Length);
        ms.Close();
        cs.Close();
        return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
    }
}
