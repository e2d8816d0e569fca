/*
 * Stand-in for the two profile (INI file) functions of Windows' kernel32 that the program
 * imports with [DllImport("kernel32")]: GetPrivateProfileString and WritePrivateProfileString.
 * Under Mono the program runs on Linux, where no kernel32 exists; built as libkernel32.so beside
 * the program, this library reads and writes the INI file for real. Strings arrive as UTF-8.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define LINE_MAX_LEN 1024

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s))
        s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
        *--end = '\0';
    return s;
}

/* Returns 1 and the section name in name when line is "[name]". */
static int section_of(char *line, char **name)
{
    char *s = trim(line), *close;
    if (*s != '[' || (close = strchr(s, ']')) == NULL)
        return 0;
    *close = '\0';
    *name = trim(s + 1);
    return 1;
}

/* Returns 1 and the key and value when line is "key=value". */
static int entry_of(char *line, char **key, char **value)
{
    char *eq = strchr(line, '=');
    if (eq == NULL)
        return 0;
    *eq = '\0';
    *key = trim(line);
    *value = trim(eq + 1);
    return 1;
}

long GetPrivateProfileString(const char *section, const char *key, const char *def,
                             char *retVal, int size, const char *filePath)
{
    char line[LINE_MAX_LEN], *name, *k, *v;
    const char *found = def != NULL ? def : "";
    int in_section = 0;
    FILE *f = fopen(filePath, "r");

    if (f != NULL)
    {
        while (fgets(line, sizeof line, f) != NULL)
        {
            if (section_of(line, &name))
                in_section = strcasecmp(name, section) == 0;
            else if (in_section && entry_of(line, &k, &v) && strcasecmp(k, key) == 0)
            {
                found = v;
                break;
            }
        }
    }
    if (size > 0)
    {
        strncpy(retVal, found, (size_t)size - 1);
        retVal[size - 1] = '\0';
    }
    if (f != NULL)
        fclose(f);
    return size > 0 ? (long)strlen(retVal) : 0;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val,
                               const char *filePath)
{
    char line[LINE_MAX_LEN], copy[LINE_MAX_LEN], *name, *k, *v;
    char *out = NULL;
    size_t len = 0;
    int in_section = 0, done = 0;
    FILE *f = fopen(filePath, "r"), *mem = open_memstream(&out, &len);

    if (mem == NULL)
        return 0;
    while (f != NULL && fgets(line, sizeof line, f) != NULL)
    {
        strcpy(copy, line);
        if (section_of(copy, &name))
        {
            if (in_section && !done)
            {
                fprintf(mem, "%s=%s\n", key, val);
                done = 1;
            }
            in_section = strcasecmp(name, section) == 0;
        }
        else if (in_section && !done && entry_of(copy, &k, &v) && strcasecmp(k, key) == 0)
        {
            fprintf(mem, "%s=%s\n", key, val);
            done = 1;
            continue;
        }
        fputs(line, mem);
        if (line[strlen(line) - 1] != '\n')
            fputc('\n', mem);
    }
    if (f != NULL)
        fclose(f);
    if (!done)
    {
        if (!in_section)
            fprintf(mem, "[%s]\n", section);
        fprintf(mem, "%s=%s\n", key, val);
    }
    fclose(mem);
    f = fopen(filePath, "w");
    if (f != NULL)
    {
        fwrite(out, 1, len, f);
        fclose(f);
    }
    free(out);
    return f != NULL;
}
