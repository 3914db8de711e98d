/* Stand-in for the Windows kernel32 library, which Mono does not have: the INI file reading that
 * the programs call through [DllImport("kernel32")]. Built with gcc as libkernel32.so by
 * kernel32.targets and mapped to "kernel32" by a <dllmap> in the program's .config. */
#include <ctype.h>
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

/* Copies the value of key in [section] of the file, or def when there is none, into retVal (at
 * most size - 1 characters and a terminator) and returns the number of characters copied. Section
 * and key names ignore case; a Windows path's backslashes are read as slashes. */
int GetPrivateProfileString(const char *section, const char *key, const char *def,
    char *retVal, int size, const char *filePath)
{
    char path[4096], line[4096];
    const char *value = def ? def : "";
    int inSection = 0, length;
    FILE *file;
    char *text, *equals;

    snprintf(path, sizeof path, "%s", filePath);
    for (text = path; *text; text++)
        if (*text == '\\')
            *text = '/';
    file = fopen(path, "r");
    while (file && fgets(line, sizeof line, file))
    {
        text = trim(line);
        if (*text == '[')
        {
            equals = strchr(text, ']');
            if (equals)
                *equals = '\0';
            inSection = strcasecmp(trim(text + 1), section) == 0;
        }
        else if (inSection && (equals = strchr(text, '=')) != NULL)
        {
            *equals = '\0';
            if (strcasecmp(trim(text), key) == 0)
            {
                value = trim(equals + 1);
                break;
            }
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
