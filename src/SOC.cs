/*
 * Provides static helpers for random values, SHA-256 and SHA-512 hashing, AES encryption and
 * decryption, and random file names. The Encrypt and Decrypt overloads that take strings convert
 * them to UTF-8 bytes and delegate to the byte-array overloads. Those derive a 32-byte AES key
 * from the SHA-256 of the key bytes and a 16-byte IV from the first half of the SHA-256 of the iv
 * bytes, then run CBC. Because both directions derive key and IV the same way, data encrypted with
 * a given key and iv decrypts only with the same two values. GetRandomFileName builds names from
 * GetRandomString and, when given a folder, keeps drawing until no file of that name exists there.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Welvevia
{
    internal class SOC
    {

        /// <summary>
        /// Shared by every call, so values come from one continuing sequence seeded once rather
        /// than from a fresh seed on each call.
        /// </summary>
        private static Random random = new Random();
        /// <summary>
        /// Returns a value in [min, max); an empty or inverted range such as (5,5) or (7,3) returns
        /// 0 instead of reaching Random.Next.
        /// </summary>
        public static int GetRandomInt(int minVal_Inclusive, int maxVal_Exclusive)
        {
            if (minVal_Inclusive >= maxVal_Exclusive)
            {
                return 0;
            }
            return random.Next(minVal_Inclusive, maxVal_Exclusive);
        }
        /// <summary>
        /// Returns uppercase hex, two characters per byte ("X2"), so the result is always 64
        /// characters; a null input gives null.
        /// </summary>
        public static string GetSHA256Hash(string input)
        {
            if (input == null)
            {
                return null;
            }

            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] inputBytes = Encoding.UTF8.GetBytes(input);
                byte[] hashBytes = sha256.ComputeHash(inputBytes);

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    sb.Append(hashBytes[i].ToString("X2"));
                }

                return sb.ToString();
            }
        }
        /// <summary>
        /// Returns the raw 32-byte digest, which the AES methods use to derive both the key and the
        /// IV.
        /// </summary>
        public static byte[] GetSHA256Hash(byte[] inputBytes)
        {
            if (inputBytes == null)
            {
                return null;
            }

            using (SHA256 sha256 = SHA256.Create())
            {
                return sha256.ComputeHash(inputBytes);
            }
        }

        /// <summary>
        /// Same scheme as the SHA-256 string version, but the 64-byte digest gives 128 hex
        /// characters.
        /// </summary>
        public static string GetSHA512Hash(string input)
        {
            if (input == null)
            {
                return null;
            }

            using (SHA512 sha512 = SHA512.Create())
            {
                byte[] inputBytes = Encoding.UTF8.GetBytes(input);
                byte[] hashBytes = sha512.ComputeHash(inputBytes);

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    sb.Append(hashBytes[i].ToString("X2"));
                }

                return sb.ToString();
            }
        }
        public static byte[] GetSHA512Hash(byte[] inputBytes)
        {
            if (inputBytes == null)
            {
                return null;
            }
            using (SHA512 sha512 = SHA512.Create())
            {
                return sha512.ComputeHash(inputBytes);
            }
        }
        /// <summary>
        /// Always appends 1 to blockSize bytes, each holding the pad count: 20 bytes with block 16
        /// gives 20 % 16 = 4, so 12 bytes of value 12 and a 32-byte result, while exactly 32 bytes
        /// gains a full block of sixteen 16s. Empty data throws ArgumentNullException even though
        /// it is not null, and a blockSize above 255 wraps when cast to byte.
        /// </summary>
        public static byte[] PKCS7Pad(byte[] data, int blockSize)
        {
            if (data == null || data.Length == 0)
            {
                throw new ArgumentNullException(nameof(data));
            }

            if (blockSize <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(blockSize), "Block size must be positive.");
            }
            int paddingSize = blockSize - (data.Length % blockSize);

            byte[] paddedData = new byte[data.Length + paddingSize];

            Array.Copy(data, 0, paddedData, 0, data.Length);

            for (int i = data.Length; i < paddedData.Length; i++)
            {
                paddedData[i] = (byte)paddingSize;
            }

            return paddedData;
        }

        /// <summary>
        /// Returns the ciphertext as Base64; an empty plaintext, key or iv yields null.
        /// </summary>
        public static string Encrypt(string plainTxt, string haslo, string iv)
        {
            // check 4 nulls
            if (string.IsNullOrEmpty(plainTxt) || string.IsNullOrEmpty(haslo) || string.IsNullOrEmpty(iv))
            {
                return null;
            }
            byte[] key_bytes = Encoding.UTF8.GetBytes(haslo);
            byte[] iv_bytes = Encoding.UTF8.GetBytes(iv);
            return Convert.ToBase64String(Encrypt(Encoding.UTF8.GetBytes(plainTxt), key_bytes, iv_bytes));
        }
        /// <summary>
        /// An empty plaintext array, or an empty key or iv string, returns null; otherwise the
        /// strings go on as UTF-8 bytes.
        /// </summary>
        public static byte[] Encrypt(byte[] plainBytes, string haslo, string iv)
        {
            // check 4 nulls
            if ((plainBytes != null && plainBytes.Length == 0) || string.IsNullOrEmpty(haslo) || string.IsNullOrEmpty(iv))
            {
                return null;
            }
            byte[] key_bytes = Encoding.UTF8.GetBytes(haslo);
            byte[] iv_bytes = Encoding.UTF8.GetBytes(iv);
            return Encrypt(plainBytes, key_bytes, iv_bytes);
        }
        /// <summary>
        /// Accepts a key of any length, because hashing always yields 32 bytes and therefore
        /// AES-256. With PKCS7 the output is the next multiple of 16 strictly above the input
        /// length: 20 bytes become 32, and 16 bytes become 32.
        /// </summary>
        public static byte[] Encrypt(byte[] plainBytes, byte[] key, byte[] iv)
        {
            // check 4 null
            if ((plainBytes != null && plainBytes.Length == 0) || key == null || iv == null)
            {
                return null;
            }
            byte[] encrypted = null;
            using (Aes aesAlg = Aes.Create())
            {

                // AES needs a 16-byte IV, but the SHA-256 digest is 32 bytes, so only its first 16
                // are copied.
                byte[] iv_single_block_length = new byte[16];
                Buffer.BlockCopy(GetSHA256Hash(iv), 0, iv_single_block_length, 0, 16);
                aesAlg.Key = GetSHA256Hash(key);
                aesAlg.IV = iv_single_block_length;
                aesAlg.Mode = CipherMode.CBC;
                aesAlg.Padding = PaddingMode.PKCS7;

                using (ICryptoTransform encryptor = aesAlg.CreateEncryptor())
                {
                    encrypted = encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
                }

            }
            return encrypted;
        }
        /// <summary>
        /// Pads with PKCS7Pad and then turns off built-in padding, so the bytes that reach AES
        /// match what Encrypt produces for the same input, and Decrypt can reverse the result.
        /// </summary>
        public static byte[] EncryptPadded(byte[] plainBytes, byte[] key, byte[] iv)
        {
            // check 4 null
            if ((plainBytes != null && plainBytes.Length == 0) || key == null || iv == null)
            {
                return null;
            }
            byte[] encrypted = null;
            using (Aes aesAlg = Aes.Create())
            {
                byte[] padded = PKCS7Pad(plainBytes, 16);

                byte[] iv_single_block_length = new byte[16];
                Buffer.BlockCopy(GetSHA256Hash(iv), 0, iv_single_block_length, 0, 16);
                aesAlg.Key = GetSHA256Hash(key);
                aesAlg.IV = iv_single_block_length;
                aesAlg.Mode = CipherMode.CBC;
                // Padding must stay off here: with PKCS7 enabled, an already padded 32-byte input
                // would gain a further block and come out as 48 bytes.
                aesAlg.Padding = PaddingMode.None;

                using (ICryptoTransform encryptor = aesAlg.CreateEncryptor())
                {
                    encrypted = encryptor.TransformFinalBlock(padded, 0, padded.Length);
                }

            }
            return encrypted;
        }
        /// <summary>
        /// Mirrors the string-key Encrypt overload and returns the plaintext bytes.
        /// </summary>
        public static byte[] Decrypt(byte[] cipherBytes, string haslo, string iv)
        {
            // check 4 null
            if ((cipherBytes != null && cipherBytes.Length == 0) || string.IsNullOrEmpty(haslo) || string.IsNullOrEmpty(iv))
            {
                return null;
            }
            byte[] key_bytes = Encoding.UTF8.GetBytes(haslo);
            byte[] iv_bytes = Encoding.UTF8.GetBytes(iv);
            return Decrypt(cipherBytes, key_bytes, iv_bytes);
        }
        /// <summary>
        /// Expects the Base64 output of the string Encrypt; Convert.FromBase64String throws
        /// FormatException on malformed text, and the decrypted bytes are read back as UTF-8.
        /// </summary>
        public static string Decrypt(string base64txt, string haslo, string iv)
        {
            // check 4 nulls
            if (string.IsNullOrEmpty(base64txt) || string.IsNullOrEmpty(haslo) || string.IsNullOrEmpty(iv))
            {
                return null;
            }
            byte[] key_bytes = Encoding.UTF8.GetBytes(haslo);
            byte[] iv_bytes = Encoding.UTF8.GetBytes(iv);
            byte[] decrypted_bytes = Decrypt(Convert.FromBase64String(base64txt), key_bytes, iv_bytes);
            return Encoding.UTF8.GetString(decrypted_bytes);
        }
        /// <summary>
        /// Derives the key and IV exactly as Encrypt does. A wrong key or iv, or altered
        /// ciphertext, normally fails the PKCS7 check and throws CryptographicException instead of
        /// returning null, and a length that is not a multiple of 16 also throws.
        /// </summary>
        public static byte[] Decrypt(byte[] cipherBytes, byte[] key, byte[] iv)
        {
            // check 4 null
            if ((cipherBytes != null && cipherBytes.Length == 0) || key == null || iv == null)
            {
                return null;
            }
            byte[] decrypted = null;
            using (Aes aesAlg = Aes.Create())
            {

                byte[] iv_single_block_length = new byte[16];
                Buffer.BlockCopy(GetSHA256Hash(iv), 0, iv_single_block_length, 0, 16);
                aesAlg.Key = GetSHA256Hash(key);
                aesAlg.IV = iv_single_block_length;
                aesAlg.Mode = CipherMode.CBC;
                aesAlg.Padding = PaddingMode.PKCS7;

                using (ICryptoTransform encryptor = aesAlg.CreateDecryptor())
                {
                    decrypted = encryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length);
                }

            }
            return decrypted;
        }
        /// <summary>
        /// Fills the array from the cryptographic RandomNumberGenerator rather than the shared
        /// Random.
        /// </summary>
        private static byte[] GetRandomBytes(int length)
        {
            byte[] randomBytes = new byte[length];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(randomBytes);
            }

            return randomBytes;
        }
        /// <summary>
        /// Base64 of n bytes is 4·ceil(n/3) characters, which is never shorter than n, so the
        /// result has exactly n characters: 28 bytes give 40 characters, cut to 28. The alphabet
        /// includes '+' and '/', which matters for file names.
        /// </summary>
        public static string GetRandomString(int length)
        {
            var randomBytes = new byte[length];
            string s = "";
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(randomBytes);
                s = Convert.ToBase64String(randomBytes);
            }
            if (s.Length <= length) return s;
            return s.Substring(0, length);
        }
        /// <summary>
        /// The result holds first's bytes followed by second's, so 3 and 5 bytes give 8.
        /// </summary>
        private static byte[] CombineByte(byte[] first, byte[] second)
        {
            byte[] comb = new byte[first.Length + second.Length];
            Buffer.BlockCopy(first, 0, comb, 0, first.Length);
            Buffer.BlockCopy(second, 0, comb, first.Length, second.Length);
            return comb;
        }
        /// <summary>
        /// Returns null for a null or invalid extension, for an invalid folder path, or when
        /// checking the path throws. Without a folder, the name is returned unchecked against the
        /// disk.
        /// </summary>
        public static string GetRandomFileName(int lettersCount = 28, string ext = "jpg", string folder2verify = null)
        {
            string fname = GetRandomString(lettersCount) + "." + ext;
            if (ext == null || ext.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
            {
                return null;
            }
            // Path.GetInvalidFileNameChars contains '/' on Windows and Unix, so a Base64 '/'
            // forces a fresh draw. With 28 characters that happens about 1 − (63/64)^28 ≈ 36% of
            // the time.
            if (fname.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
            {
                return GetRandomFileName(lettersCount, ext, folder2verify);
            }

            if (string.IsNullOrEmpty(fname) || string.IsNullOrEmpty(folder2verify))
            {
                return fname;
            }
            if (folder2verify.IndexOfAny(Path.GetInvalidPathChars()) != -1)
            {
                return null;
            }
            // When a file with the name already exists in the folder, a new name is drawn and
            // checked recursively until a free one turns up.
            string newPath = Path.Combine(folder2verify, fname);
            try
            {
                if (!File.Exists(newPath))
                {
                    return fname;
                }
                return GetRandomFileName(lettersCount, ext, folder2verify);
            }
            catch
            {
                return null;
            }
        }
    }
}
