/* Stand-in for the INI file functions of Windows' kernel32.dll that IniAccess calls through
   DllImport("kernel32"): WritePrivateProfileString and GetPrivateProfileString, with Windows'
   rules for what IniAccess does. Sections and keys match without regard to case; a write replaces
   the key's value or adds the key, adding the section and the file where missing; a read copies at
   most size-1 characters and gives the default where the file, section or key is missing. Built
   with gcc into libkernel32.so beside the program, where Mono finds it. */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

/* Trims s in place and returns its first character that is no white space. */
static char *trim(char *s)
{
    char *end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
        *--end = '\0';
    while (isspace((unsigned char)*s))
        s++;
    return s;
}

/* Gives the section name if line is a section header, else NULL; line is changed. */
static char *section_of(char *line)
{
    char *s = trim(line), *end;
    if (*s != '[' || (end = strchr(s, ']')) == NULL)
        return NULL;
    *end = '\0';
    return trim(s + 1);
}

/* Gives the key if line is key=value and sets *value, else NULL; line is changed. */
static char *key_of(char *line, char **value)
{
    char *equals = strchr(line, '=');
    if (equals == NULL)
        return NULL;
    *equals = '\0';
    *value = trim(equals + 1);
    return trim(line);
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *result, int size, const char *file)
{
    const char *found = def;
    char *line = NULL, *copy = NULL, *name, *value;
    size_t capacity = 0;
    int in_section = 0, length;
    FILE *in = fopen(file, "r");

    while (in != NULL && getline(&line, &capacity, in) != -1) {
        free(copy);
        copy = strdup(line);
        if ((name = section_of(copy)) != NULL) {
            in_section = strcasecmp(name, section) == 0;
        } else if (in_section && (name = key_of(strcpy(copy, line), &value)) != NULL && strcasecmp(name, key) == 0) {
            found = value;
            break;
        }
    }
    length = (int)strlen(found) < size - 1 ? (int)strlen(found) : size - 1;
    memcpy(result, found, length);
    result[length] = '\0';
    free(copy);
    free(line);
    if (in != NULL)
        fclose(in);
    return length;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    char *line = NULL, *copy, *name, *dummy, *text = NULL;
    size_t capacity = 0, text_size = 0;
    int in_section = 0, done = 0;
    FILE *in = fopen(file, "r"), *out = open_memstream(&text, &text_size);

    while (in != NULL && getline(&line, &capacity, in) != -1) {
        copy = strdup(line);
        if (!done && (name = section_of(copy)) != NULL) {
            /* the section ends without the key: it goes at the section's end */
            if (in_section) {
                fprintf(out, "%s=%s\n", key, value);
                done = 1;
            }
            in_section = strcasecmp(name, section) == 0;
        } else if (!done && in_section && (name = key_of(strcpy(copy, line), &dummy)) != NULL && strcasecmp(name, key) == 0) {
            fprintf(out, "%s=%s\n", key, value);
            done = 1;
            free(copy);
            continue;
        }
        free(copy);
        fputs(line, out);
        if (line[strlen(line) - 1] != '\n')
            fputc('\n', out);
    }
    if (!done) {
        if (!in_section)
            fprintf(out, "[%s]\n", section);
        fprintf(out, "%s=%s\n", key, value);
    }
    fclose(out);
    free(line);
    if (in != NULL)
        fclose(in);

    out = fopen(file, "w");
    if (out != NULL)
        fwrite(text, 1, text_size, out);
    free(text);
    return out != NULL && fclose(out) == 0;
}
