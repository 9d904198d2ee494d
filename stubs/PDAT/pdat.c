/*
 * Stand-in for the CNC maker's native PDAT library (PDAT.dll), which can't be had.
 *
 * It exports only what the program calls, get_cnc_information, with the layout and calling
 * convention that PDATLib.cs declares. The three files it is given are INI text
 * (see sample/). It checks that each can be opened and that each is INI text, then merges
 * them into pdat.dat in the folder that holds this library: each section once, in the order
 * first met, with all its key=value lines from sysconf, cncid and para in that order, so
 * that GetPrivateProfileString finds every key.
 *
 * Windows: cl /LD pdat.c /Fe:PDAT.dll   or   gcc -shared -o PDAT.dll pdat.c (same bitness as the exe)
 * Linux:   gcc -Wall -shared -fPIC -o libpdat.so pdat.c
 */
#ifndef _WIN32
#define _GNU_SOURCE
#endif
#define _CRT_SECURE_NO_WARNINGS

#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>

#ifdef _WIN32
#include <windows.h>
#define PDAT_EXPORT __declspec(dllexport)
#define PDAT_CALL __cdecl
#else
#include <dlfcn.h>
#define PDAT_EXPORT __attribute__((visibility("default")))
#define PDAT_CALL
#endif

#define PDAT_OK                 0
#define PDAT_FILE_NOT_FOUND     -1
#define PDAT_FILE_FORMAT_ERROR  -2
#define PDAT_PATH_ERROR         -3

#define PDAT_SYS_FILE           1
#define PDAT_CNCID_FILE         2
#define PDAT_PARA_FILE          4

#define FILE_COUNT              3
#define OUTPUT_NAME             "pdat.dat"

#pragma pack(push, 4)
typedef struct
{
    char *sys_file;
    char *cncid_file;
    char *para_file;
} FILE_PATHS;
#pragma pack(pop)

typedef struct
{
    int Error_File;
    int Reserve;
} ERR_DETAIL;

/* One key=value line of an input file and the section it stands in. */
typedef struct
{
    const char *section;
    const char *line;
} CFG_LINE;

/* One input file: its whole text, cut into lines in place, and its key=value lines. */
typedef struct
{
    char *text;
    CFG_LINE *entries;
    size_t count;
} CFG_FILE;

static char *read_all(FILE *fp)
{
    size_t size = 0;
    size_t capacity = 4096;
    size_t got;
    char *text = malloc(capacity + 1);

    while (text != NULL && (got = fread(text + size, 1, capacity - size, fp)) > 0)
    {
        size += got;
        if (size == capacity)
        {
            char *larger = realloc(text, capacity * 2 + 1);
            if (larger == NULL)
            {
                free(text);
                return NULL;
            }
            text = larger;
            capacity *= 2;
        }
    }
    if (text != NULL)
    {
        text[size] = '\0';
    }
    return text;
}

static char *trim(char *s)
{
    char *end;

    while (isspace((unsigned char)*s))
    {
        s++;
    }
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
    {
        *--end = '\0';
    }
    return s;
}

/* Cuts the text into lines and keeps the key=value lines; returns 0 if it is not INI text. */
static int parse(CFG_FILE *input)
{
    const char *section = NULL;
    char *next = input->text;
    size_t lines = 1;
    char *p;

    for (p = input->text; *p != '\0'; p++)
    {
        lines += (*p == '\n');
    }
    input->entries = malloc(lines * sizeof(CFG_LINE));
    if (input->entries == NULL)
    {
        return 0;
    }

    while (next != NULL)
    {
        char *line = next;
        char *newline = strchr(line, '\n');
        size_t length;

        if (newline != NULL)
        {
            *newline = '\0';
            next = newline + 1;
        }
        else
        {
            next = NULL;
        }
        line = trim(line);
        length = strlen(line);

        if (length == 0 || line[0] == ';')
        {
            continue;
        }
        if (line[0] == '[' && line[length - 1] == ']' && length > 2)
        {
            line[length - 1] = '\0';
            section = trim(line + 1);
            continue;
        }
        if (section == NULL || strchr(line, '=') == NULL || line[0] == '=')
        {
            return 0;
        }
        input->entries[input->count].section = section;
        input->entries[input->count].line = line;
        input->count++;
    }
    return section != NULL;
}

/* Writes pdat.dat into the folder that holds this library; returns 0 if it can't. */
static int write_merged(CFG_FILE *inputs)
{
    char path[4096];
    const char *library = NULL;
    const char **sections;
    size_t section_count = 0;
    size_t folder_length = 0;
    size_t i;
    size_t f;
    size_t e;
    int ok;
    FILE *out;

#ifdef _WIN32
    HMODULE module = NULL;
    char module_path[MAX_PATH];

    if (GetModuleHandleExA(GET_MODULE_HANDLE_EX_FLAG_FROM_ADDRESS | GET_MODULE_HANDLE_EX_FLAG_UNCHANGED_REFCOUNT,
                           (LPCSTR)&write_merged, &module)
        && GetModuleFileNameA(module, module_path, MAX_PATH) < MAX_PATH)
    {
        library = module_path;
    }
#else
    Dl_info info;

    if (dladdr((void *)&write_merged, &info) != 0)
    {
        library = info.dli_fname;
    }
#endif
    if (library != NULL)
    {
        for (i = 0; library[i] != '\0'; i++)
        {
            if (library[i] == '/' || library[i] == '\\')
            {
                folder_length = i + 1;
            }
        }
    }
    if (library == NULL || folder_length + sizeof(OUTPUT_NAME) > sizeof(path))
    {
        return 0;
    }
    memcpy(path, library, folder_length);
    memcpy(path + folder_length, OUTPUT_NAME, sizeof(OUTPUT_NAME));

    sections = malloc((inputs[0].count + inputs[1].count + inputs[2].count + 1) * sizeof(const char *));
    out = sections != NULL ? fopen(path, "w") : NULL;
    if (out == NULL)
    {
        free((void *)sections);
        return 0;
    }
    /* Each section is written where it is first met, with its lines from all three files. */
    for (f = 0; f < FILE_COUNT; f++)
    {
        for (e = 0; e < inputs[f].count; e++)
        {
            const char *section = inputs[f].entries[e].section;

            for (i = 0; i < section_count && strcmp(sections[i], section) != 0; i++)
            {
            }
            if (i == section_count)
            {
                sections[section_count++] = section;
            }
        }
    }
    for (i = 0; i < section_count; i++)
    {
        fprintf(out, "[%s]\n", sections[i]);
        for (f = 0; f < FILE_COUNT; f++)
        {
            for (e = 0; e < inputs[f].count; e++)
            {
                if (strcmp(inputs[f].entries[e].section, sections[i]) == 0)
                {
                    fprintf(out, "%s\n", inputs[f].entries[e].line);
                }
            }
        }
    }
    free((void *)sections);
    ok = !ferror(out);
    return (fclose(out) == 0) && ok;
}

PDAT_EXPORT int PDAT_CALL get_cnc_information(FILE_PATHS *pFps, ERR_DETAIL *eRR)
{
    const char *paths[FILE_COUNT];
    const int bits[FILE_COUNT] = { PDAT_SYS_FILE, PDAT_CNCID_FILE, PDAT_PARA_FILE };
    CFG_FILE inputs[FILE_COUNT];
    int result = PDAT_OK;
    int f;

    paths[0] = pFps->sys_file;
    paths[1] = pFps->cncid_file;
    paths[2] = pFps->para_file;
    memset(inputs, 0, sizeof(inputs));
    eRR->Error_File = 0;

    for (f = 0; f < FILE_COUNT; f++)
    {
        FILE *fp = paths[f] != NULL ? fopen(paths[f], "rb") : NULL;

        if (fp == NULL)
        {
            eRR->Error_File |= bits[f];
            continue;
        }
        inputs[f].text = read_all(fp);
        fclose(fp);
        if (inputs[f].text == NULL)
        {
            eRR->Error_File |= bits[f];
        }
    }
    if (eRR->Error_File != 0)
    {
        result = PDAT_FILE_NOT_FOUND;
    }
    else
    {
        for (f = 0; f < FILE_COUNT; f++)
        {
            if (!parse(&inputs[f]))
            {
                eRR->Error_File |= bits[f];
            }
        }
        if (eRR->Error_File != 0)
        {
            result = PDAT_FILE_FORMAT_ERROR;
        }
        else if (!write_merged(inputs))
        {
            result = PDAT_PATH_ERROR;
        }
    }

    for (f = 0; f < FILE_COUNT; f++)
    {
        free(inputs[f].entries);
        free(inputs[f].text);
    }
    return result;
}
