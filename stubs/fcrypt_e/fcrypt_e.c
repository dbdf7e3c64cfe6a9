/* Stand-in for the vendor's native fcrypt_e.dll (e-filing file encryption), built as libfcrypt_e.so.
 * Not the real cipher: DSFC_EncryptData writes the given bytes to the output path as they are and
 * DSFC_EncryptFile copies the plain file; each returns 0, or a nonzero code when a file can't be
 * read or written. Windows '\' separators in the paths are read as '/'. */
#include <stdio.h>
#include <string.h>

static void unix_path(char *dst, const char *src, size_t size)
{
    size_t i;
    for (i = 0; i + 1 < size && src[i]; i++)
        dst[i] = src[i] == '\\' ? '/' : src[i];
    dst[i] = '\0';
}

int DSFC_EncryptData(void *hWnd, const unsigned char *inputData, int dataLen, const char *outputPath, const char *password, unsigned short option)
{
    char path[4096];
    FILE *out;
    unix_path(path, outputPath, sizeof path);
    if ((out = fopen(path, "wb")) == NULL)
        return 1;
    if (dataLen > 0 && fwrite(inputData, 1, (size_t)dataLen, out) != (size_t)dataLen) {
        fclose(out);
        return 2;
    }
    return fclose(out) == 0 ? 0 : 2;
}

int DSFC_EncryptFile(void *hWnd, const char *plainPath, const char *encPath, const char *password, unsigned short option)
{
    char path[4096], buffer[8192];
    FILE *in, *out;
    size_t n;
    unix_path(path, plainPath, sizeof path);
    if ((in = fopen(path, "rb")) == NULL)
        return 1;
    unix_path(path, encPath, sizeof path);
    if ((out = fopen(path, "wb")) == NULL) {
        fclose(in);
        return 1;
    }
    while ((n = fread(buffer, 1, sizeof buffer, in)) > 0)
        fwrite(buffer, 1, n, out);
    fclose(in);
    return fclose(out) == 0 ? 0 : 2;
}
