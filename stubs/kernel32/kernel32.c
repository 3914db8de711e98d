/* Stand-in for the Windows kernel32 library, which Mono does not have: the INI file reading and
 * writing that the programs call through [DllImport("kernel32")]. Built with gcc as libkernel32.so by
 * kernel32.targets and mapped to "kernel32" by a <dllmap> in the program's .config. */
#include <ctype.h>
#include <stdlib.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

static char *trim(char *text)
{
    char *end;
    while (isspace((unsigned char)*text))
        text++;
    end = text + strlen(text);
    while (end > text && isspace((unsigned char)end[-1]))
        *--end = '\0';
    return text;
}

/* Copies a Windows path into path, its backslashes read as slashes. */
static void unix_path(char *path, size_t size, const char *filePath)
{
    snprintf(path, size, "%s", filePath);
    for (; *path; path++)
        if (*path == '\\')
            *path = '/';
}

/* For a trimmed line: 1 when it is the header of section, 0 when it is another header, -1 when it
 * is no header. Section names ignore case. */
static int section_header(char *text, const char *section)
{
    char *end;
    if (*text != '[')
        return -1;
    end = strchr(text, ']');
    if (end)
        *end = '\0';
    return strcasecmp(trim(text + 1), section) == 0;
}

/* For a trimmed line: the trimmed value when it sets key (ignoring case), else NULL. */
static char *key_value(char *text, const char *key)
{
    char *equals = strchr(text, '=');
    if (!equals)
        return NULL;
    *equals = '\0';
    return strcasecmp(trim(text), key) == 0 ? trim(equals + 1) : NULL;
}

/* Copies the value of key in [section] of the file, or def when there is none, into retVal (at
 * most size - 1 characters and a terminator) and returns the number of characters copied. Section
 * and key names ignore case; a Windows path's backslashes are read as slashes. */
int GetPrivateProfileString(const char *section, const char *key, const char *def,
    char *retVal, int size, const char *filePath)
{
    char path[4096], line[4096], *text, *found;
    const char *value = def ? def : "";
    int inSection = 0, header, length;
    FILE *file;

    unix_path(path, sizeof path, filePath);
    file = fopen(path, "r");
    while (file && fgets(line, sizeof line, file))
    {
        text = trim(line);
        header = section_header(text, section);
        if (header >= 0)
            inSection = header;
        else if (inSection && (found = key_value(text, key)) != NULL)
        {
            value = found;
            break;
        }
    }
    if (size <= 0)
        length = 0;
    else
    {
        length = (int)strlen(value);
        if (length > size - 1)
            length = size - 1;
        memcpy(retVal, value, length);
        retVal[length] = '\0';
    }
    if (file)
        fclose(file);
    return length;
}

/* Sets key in [section] of the file to value: the key's line is replaced, else the key is added at
 * the end of the section, else the section is added at the end of the file (which is created when
 * missing). Returns 1, or 0 when the file cannot be written. */
int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *filePath)
{
    char path[4096], line[4096], copy[4096], *text, *end, *trimmed, *old = NULL;
    int inSection = 0, done = 0, header;
    size_t size = 0;
    FILE *file;

    unix_path(path, sizeof path, filePath);
    file = fopen(path, "r");
    if (file)
    {
        FILE *memory = open_memstream(&old, &size);
        while (fgets(line, sizeof line, file))
            fputs(line, memory);
        fclose(memory);
        fclose(file);
    }
    file = fopen(path, "w");
    if (!file)
    {
        free(old);
        return 0;
    }
    for (text = old; text && *text; text = end)
    {
        end = strchr(text, '\n');
        end = end ? end + 1 : text + strlen(text);
        snprintf(copy, sizeof copy, "%.*s", (int)(end - text), text);
        trimmed = trim(copy);
        header = section_header(trimmed, section);
        if (header >= 0)
        {
            if (inSection && !done)
                fprintf(file, "%s=%s\n", key, value), done = 1;
            inSection = header;
        }
        else if (inSection && !done && key_value(trimmed, key))
        {
            fprintf(file, "%s=%s\n", key, value);
            done = 1;
            continue;
        }
        fprintf(file, "%.*s%s", (int)(end - text), text, end[-1] == '\n' ? "" : "\n");
    }
    if (!done && !inSection)
        fprintf(file, "[%s]\n", section);
    if (!done)
        fprintf(file, "%s=%s\n", key, value);
    fclose(file);
    free(old);
    return 1;
}
