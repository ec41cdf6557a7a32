/*
 * Stand-in for ScriptWizHlp3.dll, the product's native Windows helper, which can't be had here.
 * Built with gcc into a shared object of that name that Mono loads beside the program. Only the
 * entry points the wizard calls are here, each working from its inputs:
 *   EncryptPassword      a reversible XOR of the password with the key, as hex (not strong).
 *   GetFileHash          an FNV-1a 64-bit hash of the file's bytes keyed with the password.
 *   CheckForProfwizExe   looks for Profwiz.exe in either edition's Deployment Files folder.
 *   ShowBrowseForContainer2  no directory can be browsed here: gives the domain's Computers
 *                        container as a distinguished name.
 *   OpenLink, OpenCommandLine  print what the Windows shell would open.
 * Strings marked LPWStr arrive as UTF-16; OpenCommandLine's arrives as UTF-8. Returned strings
 * are malloc'ed UTF-8, freed by the caller with Marshal.FreeHGlobal (free).
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

/* Mono's Environment.SpecialFolder.CommonApplicationData on Linux. */
#define COMMON_APP_DATA "/usr/share"

static size_t utf16_length(const uint16_t *s)
{
    size_t n = 0;
    while (s && s[n])
        n++;
    return n;
}

/* UTF-16 to malloc'ed UTF-8; with as_path set, Windows separators become '/'. */
static char *to_utf8(const uint16_t *s, int as_path)
{
    size_t n = utf16_length(s), o = 0;
    char *out = malloc(n * 3 + 1);
    for (size_t i = 0; i < n; i++)
    {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (as_path && c == '\\')
            c = '/';
        if (c < 0x80)
            out[o++] = (char)c;
        else if (c < 0x800)
        {
            out[o++] = (char)(0xC0 | (c >> 6));
            out[o++] = (char)(0x80 | (c & 0x3F));
        }
        else if (c < 0x10000)
        {
            out[o++] = (char)(0xE0 | (c >> 12));
            out[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[o++] = (char)(0x80 | (c & 0x3F));
        }
        else
        {
            out[o++] = (char)(0xF0 | (c >> 18));
            out[o++] = (char)(0x80 | ((c >> 12) & 0x3F));
            out[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[o++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[o] = 0;
    return out;
}

/*
 * Each UTF-16 unit of the password, then a terminating zero, padded with zeros to at least two
 * units, is XOR-ed with a key stream and written as four hex digits: at least 8 characters.
 */
void EncryptPassword(const uint16_t *password, const uint16_t *key, char **encrypted)
{
    size_t n = utf16_length(password), keylen = utf16_length(key);
    size_t units = n + 1 < 2 ? 2 : n + 1;
    char *out = malloc(units * 4 + 1);
    for (size_t i = 0; i < units; i++)
    {
        uint16_t k = (uint16_t)((keylen ? key[i % keylen] : 0) * 0x9E37u + i * 0x3Bu + 0x5A5Au);
        sprintf(out + i * 4, "%04X", (unsigned)((i < n ? password[i] : 0) ^ k));
    }
    *encrypted = out;
}

static uint64_t fnv1a(uint64_t h, const unsigned char *data, size_t n)
{
    for (size_t i = 0; i < n; i++)
    {
        h ^= data[i];
        h *= 0x100000001B3ull;
    }
    return h;
}

uint32_t GetFileHash(const uint16_t *file, const uint16_t *password, char **hash)
{
    char *path = to_utf8(file, 1);
    FILE *f = fopen(path, "rb");
    free(path);
    *hash = NULL;
    if (!f)
        return 2; /* ERROR_FILE_NOT_FOUND */

    unsigned char buffer[8192];
    size_t read;
    uint64_t h = fnv1a(0xCBF29CE484222325ull, (const unsigned char *)password, utf16_length(password) * 2);
    while ((read = fread(buffer, 1, sizeof buffer, f)) > 0)
        h = fnv1a(h, buffer, read);
    fclose(f);
    h = fnv1a(h, (const unsigned char *)password, utf16_length(password) * 2);

    *hash = malloc(17);
    sprintf(*hash, "%016llX", (unsigned long long)h);
    return 0;
}

int CheckForProfwizExe(void *hWnd, char **path)
{
    static const char *editions[] = { "User Profile Wizard Corporate", "User Profile Wizard Professional" };
    char candidate[1024];
    (void)hWnd;
    *path = NULL;
    for (int i = 0; i < 2; i++)
    {
        snprintf(candidate, sizeof candidate, "%s/RendaTor/%s/Deployment Files/Profwiz.exe", COMMON_APP_DATA, editions[i]);
        if (access(candidate, F_OK) == 0)
        {
            *path = strdup(candidate);
            return 1;
        }
    }
    fprintf(stderr, "Profwiz.exe was not found in a Deployment Files folder under %s/RendaTor.\n", COMMON_APP_DATA);
    return 0;
}

/* corp.example.com gives CN=Computers,DC=corp,DC=example,DC=com */
int ShowBrowseForContainer2(void *hWnd, const uint16_t *domain, const uint16_t *username,
                            const uint16_t *password, char **path)
{
    (void)hWnd;
    (void)username;
    (void)password;
    *path = NULL;
    if (utf16_length(domain) == 0)
        return 1;

    char *name = to_utf8(domain, 0);
    char *out = malloc(strlen(name) * 4 + 16);
    strcpy(out, "CN=Computers");
    for (char *label = strtok(name, "."); label; label = strtok(NULL, "."))
    {
        strcat(out, ",DC=");
        strcat(out, label);
    }
    free(name);
    *path = out;
    return 0;
}

void OpenLink(const uint16_t *link)
{
    char *target = to_utf8(link, 1);
    printf("OpenLink: %s\n", target);
    fflush(stdout);
    free(target);
}

uint32_t OpenCommandLine(const char *workingDirectory)
{
    char *folder = strdup(workingDirectory ? workingDirectory : "");
    struct stat st;
    uint32_t result = 3; /* ERROR_PATH_NOT_FOUND */
    for (char *c = folder; *c; c++)
        if (*c == '\\')
            *c = '/';
    if (stat(folder, &st) == 0 && S_ISDIR(st.st_mode))
    {
        printf("OpenCommandLine: %s\n", folder);
        fflush(stdout);
        result = 0;
    }
    free(folder);
    return result;
}
