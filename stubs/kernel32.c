/*
 * Stand-in for the three kernel32.dll profile calls that inifile makes, for Mono on Linux.
 * The INI file is read and written through GLib's key files; Mono passes the strings as UTF-8.
 */
#include <glib.h>
#include <stdlib.h>
#include <string.h>

/* Loads the file (backslashes taken as path separators, as Windows does) into kf. */
static gboolean yukle(GKeyFile *kf, const char *file, char **yol, GError **err)
{
    *yol = g_strdelimit(g_strdup(file), "\\", '/');
    return g_key_file_load_from_file(kf, *yol, G_KEY_FILE_KEEP_COMMENTS, err);
}

/* The raw value of key in [section], or NULL when the file, the section or the key is missing. */
static char *deger(const char *section, const char *key, const char *file)
{
    GKeyFile *kf = g_key_file_new();
    char *yol, *sonuc = NULL;
    if (yukle(kf, file, &yol, NULL))
        sonuc = g_key_file_get_value(kf, section, key, NULL);
    g_free(yol);
    g_key_file_free(kf);
    return sonuc;
}

int GetPrivateProfileStringA(const char *section, const char *key, const char *def, char *buf, int size, const char *file)
{
    char *sonuc = deger(section, key, file);
    const char *kaynak = sonuc ? sonuc : (def ? def : "");
    int n = strlen(kaynak), sayi = 0, i;
    if (n > size - 1)
    {
        n = size - 1;
        /* Whole characters only: never stop inside a UTF-8 sequence. */
        while (n > 0 && (kaynak[n] & 0xC0) == 0x80)
            n--;
    }
    memcpy(buf, kaynak, n);
    buf[n] = '\0';
    /* Counts UTF-16 characters, as the managed string that Mono builds from buf holds them. */
    for (i = 0; i < n; i++)
    {
        unsigned char c = kaynak[i];
        if ((c & 0xC0) != 0x80)
            sayi++;
        if (c >= 0xF0)
            sayi++;
    }
    g_free(sonuc);
    return sayi;
}

int GetPrivateProfileIntA(const char *section, const char *key, int def, const char *file)
{
    char *sonuc = deger(section, key, file);
    int i = sonuc ? (int)strtol(sonuc, NULL, 10) : def;
    g_free(sonuc);
    return i;
}

int WritePrivateProfileStringA(const char *section, const char *key, const char *value, const char *file)
{
    GKeyFile *kf;
    GError *err = NULL;
    char *yol;
    int sonuc = 0;
    if (section == NULL && key == NULL && value == NULL)
        return 0;
    kf = g_key_file_new();
    /* A missing file starts empty; one that exists but can't be parsed is left untouched. */
    if (yukle(kf, file, &yol, &err) || g_error_matches(err, G_FILE_ERROR, G_FILE_ERROR_NOENT))
    {
        g_key_file_set_value(kf, section, key, value);
        sonuc = g_key_file_save_to_file(kf, yol, NULL);
    }
    g_clear_error(&err);
    g_free(yol);
    g_key_file_free(kf);
    return sonuc;
}
