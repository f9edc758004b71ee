/*
 * Defines an exception that turns a negative numeric error code from the PAN encryption layer into
 * a readable message, choosing the text through a chain of conditional tests inside the base
 * constructor call.
 */
using System;


namespace VelteLix.Managers
{
    [Serializable()]
    public class PanEncryptionException : System.ApplicationException
    {
        /// <summary>
        /// Codes -1 through -9 all share one OpenSSL message, and -10 to -22 each have their own.
        /// Any other value, including zero or a positive number, gives "Unknown error". The code
        /// itself is not kept on the exception.
        /// </summary>
        public PanEncryptionException(int errorCode)
            : base((errorCode <= -1 && errorCode >= -9)  ? "OpenSSL general error" : 
                        errorCode == -10 ? "Crypto module initialisation error" :
                        errorCode == -11 ? "One of the input buffer is NULL" :
                        errorCode == -12 ? "One of the input buffer length is too small" :
                        errorCode == -13 ? "OpenSSL BIGNUM error (OpenSSL internal)" :
                        errorCode == -14 ? "Error during RSA key pair generation" :
                        errorCode == -15 ? "OpenSSL BIO error (OpenSSL internal)" :
                        errorCode == -16 ? "Unable to read the public key for the terminal" :
                        errorCode == -17 ? "Unable to read the private key for the terminal" :
                        errorCode == -18 ? "Unable to save the public key for the terminal" :
                        errorCode == -19 ? "Unable to save the private key for the terminal" :
                        errorCode == -20 ? "Unable to create the public key for the terminal" :
                        errorCode == -21 ? "Unable to create the private key for the terminal" :
                        errorCode == -22 ? "No RAM memory available for crypto buffer" : "Unknown error"
            )
        {
        }
    }
}
