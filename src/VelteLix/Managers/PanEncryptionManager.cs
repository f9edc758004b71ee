/*
 * Wraps a native library's exported key-generation, PAN encryption and PAN decryption functions.
 * Each call passes the terminal ID and the configured certificates path, and any negative return
 * code becomes a PanEncryptionException. Key and ciphertext output use fixed 256-byte buffers.
 * Decryption reads its text up to the first zero byte.
 */
#region Using Directives

using System;
using System.Text;
using System.Runtime.InteropServices;
using ProcessAppConfiguration;
using ProcessLogTargets;

#endregion

namespace VelteLix.Managers
{
    public class PanEncryptionManager
    {
        private string _certificatesPath;

        private ProcessLogToLog4Net _log;

        public PanEncryptionManager(ProcessLogToLog4Net log, IConfiguration config)
        {
            _log = log;
            // The path is read once here and passed to every native call.
            _certificatesPath = config.EncryptionCertificatesPath;
        }

        /// <summary>
        /// Sets the capacity of the buffers for the public key and the encrypted PAN.
        /// </summary>
        private const int BUFFER_LENGTH = 256;

        /// <summary>
        /// Disabling best-fit mapping stops the ANSI marshaller from swapping unmappable Unicode
        /// characters in string arguments for look-alike characters.
        /// </summary>
        [BestFitMapping(false)]
        private class NativeMethods
        {
            /// <summary>
            /// This relative path is resolved by the DLL loader on the first native call, not at
            /// construction.
            /// </summary>
            private const string DllPath = "Encryption\\GLRSACrypto.dll";

            [DllImport(DllPath, EntryPoint = "ModuleVersion", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
            public static extern int ModuleVersion([Out] byte[] moduleVersion, [In] int moduleVersionSize);

            [DllImport(DllPath, EntryPoint = "GenerateKeys", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
            public static extern int GenerateKeys([In] string TID, [Out] byte[] publicKey, [In][Out] ref int publicKeyLen, [In] string certPath);

            [DllImport(DllPath, EntryPoint = "EncryptPAN", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
            public static extern int EncryptPAN([In] string TID, [In] string PAN, [In] int PANLen, [Out] byte[] EncryptedPAN, [In] int EncryptedPANLen, [In] string certPath);

            [DllImport(DllPath, EntryPoint = "DecryptPAN", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
            public static extern int DecryptPAN([In] string TID, [In] byte[] EncryptedPAN, [In] int EncryptedPANLen, [Out] byte[] PAN, [In] int PANLen, [In] string certPath);
           
        }
        public byte[] GenerateEncryptionKey(string clientCode, string terminalID, out int exponent)
        {
            byte[] result = new byte[BUFFER_LENGTH];

            // Starts at the full capacity (256) and is passed by ref, so the native call can
            // overwrite it with the key's real length. Array.Resize then trims to that length, so
            // a 128-byte key comes back as a 128-byte array.
            int publicKeyLength = result.GetLength(0);

            int rc = NativeMethods.GenerateKeys(terminalID, result, ref publicKeyLength, _certificatesPath);

            if (rc < 0)
            {
                throw new PanEncryptionException(rc);
            }

            // A non-negative return code is treated as the exponent.
            exponent = rc;
            Array.Resize(ref result, publicKeyLength);
            return result;
        }

        public byte[] EncryptPAN(string clientCode, string terminalID, string pan)
        {
            byte[] result = new byte[BUFFER_LENGTH];

            // The whole 256-byte buffer is returned, whatever the ciphertext length.
            int rc = NativeMethods.EncryptPAN(terminalID, pan, pan.Length, result, result.Length, _certificatesPath);

            if (rc < 0)
            {
                throw new PanEncryptionException(rc);
            }

            return result;
        }

        public string DecryptPAN(string clientCode, string terminalID, byte[] encryptedPAN)
        {
            // The output buffer is as long as the ciphertext. If it holds no zero byte, FindIndex
            // returns -1 and GetString throws.
            byte[] result = new byte[encryptedPAN.Length];

            int rc = NativeMethods.DecryptPAN(terminalID, encryptedPAN, encryptedPAN.Length, result, result.Length, _certificatesPath);

            if (rc < 0)
            {
                throw new PanEncryptionException(rc);
            }

            //get the index of the null terminator
            int nullTerminatorIndex = Array.FindIndex(result, delegate (byte m) {return m == 0;});
            //Strip the response to the value only
            return Encoding.UTF8.GetString(result, 0, nullTerminatorIndex);
        }
    }
}
