/*
 * Stand-in for the native GLRSACrypto library that PanEncryptionManager calls. Built on OpenSSL: one RSA-2048
 * key pair per terminal, saved as PEM files under certPath (<TID>.pub, <TID>.key); GenerateKeys writes the public
 * modulus and its length, and returns the public exponent. PANs are encrypted with the terminal's public key
 * (PKCS#1 v1.5 padding) and decrypted with its private key.
 * Failures return the negative codes that PanEncryptionException spells out.
 */
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>
#include <openssl/core_names.h>
#include <openssl/evp.h>
#include <openssl/opensslv.h>
#include <openssl/pem.h>
#include <openssl/rsa.h>

#define ERR_GENERAL        -1
#define ERR_NULL_INPUT     -11
#define ERR_BUFFER_SMALL   -12
#define ERR_KEY_GENERATION -14
#define ERR_READ_PUBLIC    -16
#define ERR_READ_PRIVATE   -17
#define ERR_SAVE_PUBLIC    -18
#define ERR_SAVE_PRIVATE   -19

#define KEY_BITS 2048

static FILE *open_key(const char *certPath, const char *TID, const char *extension, const char *mode)
{
    char path[4096];
    snprintf(path, sizeof(path), "%s/%s.%s", certPath, TID, extension);
    return fopen(path, mode);
}

static int save_key(const char *certPath, const char *TID, EVP_PKEY *key, int private)
{
    FILE *file = open_key(certPath, TID, private ? "key" : "pub", "w");
    int saved = file != NULL && (private ? PEM_write_PrivateKey(file, key, NULL, NULL, 0, NULL, NULL) : PEM_write_PUBKEY(file, key));

    if (file != NULL)
        fclose(file);
    return saved;
}

int ModuleVersion(char *moduleVersion, int moduleVersionSize)
{
    if (moduleVersion == NULL)
        return ERR_NULL_INPUT;
    if (snprintf(moduleVersion, moduleVersionSize, "GLRSACrypto stand-in 1.0 (%s)", OPENSSL_VERSION_TEXT) >= moduleVersionSize)
        return ERR_BUFFER_SMALL;
    return 0;
}

int GenerateKeys(const char *TID, unsigned char *publicKey, int *publicKeyLen, const char *certPath)
{
    EVP_PKEY *key;
    BIGNUM *modulus = NULL, *exponent = NULL;
    int rc = 0;

    if (TID == NULL || publicKey == NULL || publicKeyLen == NULL || certPath == NULL)
        return ERR_NULL_INPUT;
    if (*publicKeyLen < KEY_BITS / 8)
        return ERR_BUFFER_SMALL;
    if ((key = EVP_RSA_gen(KEY_BITS)) == NULL)
        return ERR_KEY_GENERATION;

    mkdir(certPath, 0700);
    if (!save_key(certPath, TID, key, 0))
        rc = ERR_SAVE_PUBLIC;
    else if (!save_key(certPath, TID, key, 1))
        rc = ERR_SAVE_PRIVATE;
    else if (!EVP_PKEY_get_bn_param(key, OSSL_PKEY_PARAM_RSA_N, &modulus)
             || !EVP_PKEY_get_bn_param(key, OSSL_PKEY_PARAM_RSA_E, &exponent))
        rc = ERR_GENERAL;
    else
    {
        *publicKeyLen = BN_bn2bin(modulus, publicKey);
        rc = (int)BN_get_word(exponent);
    }

    BN_free(modulus);
    BN_free(exponent);
    EVP_PKEY_free(key);
    return rc;
}

/* Encrypts (encrypt != 0) with the terminal's public key or decrypts with its private key; returns the output's length. */
static int rsa_crypt(int encrypt, const char *TID, const unsigned char *in, int inLen, unsigned char *out, int outLen, const char *certPath)
{
    EVP_PKEY *key = NULL;
    EVP_PKEY_CTX *ctx = NULL;
    FILE *file;
    unsigned char buffer[KEY_BITS / 8];
    size_t written = sizeof(buffer);
    int rc;

    if ((file = open_key(certPath, TID, encrypt ? "pub" : "key", "r")) != NULL)
    {
        key = encrypt ? PEM_read_PUBKEY(file, NULL, NULL, NULL) : PEM_read_PrivateKey(file, NULL, NULL, NULL);
        fclose(file);
    }
    if (key == NULL)
        return encrypt ? ERR_READ_PUBLIC : ERR_READ_PRIVATE;

    if ((ctx = EVP_PKEY_CTX_new(key, NULL)) == NULL
        || (encrypt ? EVP_PKEY_encrypt_init(ctx) : EVP_PKEY_decrypt_init(ctx)) <= 0
        || EVP_PKEY_CTX_set_rsa_padding(ctx, RSA_PKCS1_PADDING) <= 0
        || (encrypt ? EVP_PKEY_encrypt(ctx, buffer, &written, in, inLen) : EVP_PKEY_decrypt(ctx, buffer, &written, in, inLen)) <= 0)
        rc = ERR_GENERAL;
    else if (written > (size_t)outLen)
        rc = ERR_BUFFER_SMALL;
    else
    {
        memcpy(out, buffer, written);
        rc = (int)written;
    }

    EVP_PKEY_CTX_free(ctx);
    EVP_PKEY_free(key);
    return rc;
}

int EncryptPAN(const char *TID, const char *PAN, int PANLen, unsigned char *EncryptedPAN, int EncryptedPANLen, const char *certPath)
{
    if (TID == NULL || PAN == NULL || EncryptedPAN == NULL || certPath == NULL)
        return ERR_NULL_INPUT;
    return rsa_crypt(1, TID, (const unsigned char *)PAN, PANLen, EncryptedPAN, EncryptedPANLen, certPath);
}

int DecryptPAN(const char *TID, const unsigned char *EncryptedPAN, int EncryptedPANLen, char *PAN, int PANLen, const char *certPath)
{
    int rc;

    if (TID == NULL || EncryptedPAN == NULL || PAN == NULL || certPath == NULL)
        return ERR_NULL_INPUT;
    /* one byte is kept for the NUL that ends the PAN */
    if ((rc = rsa_crypt(0, TID, EncryptedPAN, EncryptedPANLen, (unsigned char *)PAN, PANLen - 1, certPath)) >= 0)
        PAN[rc] = '\0';
    return rc;
}
