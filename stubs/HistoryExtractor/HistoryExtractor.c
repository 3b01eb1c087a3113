/*
 * Stand-in for the reader's native DLL (HistoryExtractor.dll) and the reader behind it.
 * Built with gcc as libHistoryExtractor.so next to each program that calls it.
 *
 * The reader is a text file named by the environment variable HISTORY_READER; no variable or
 * no file means no reader is connected, and every call answers -7 (serial port does not exist).
 * One entry a line:
 *   version=<reader version>      answered by GetReaderVersion
 *   savemode=<0|1>                written by EnableSaveMode / DisableSaveMode
 *   datetime=<YYYY-MM-DD HH:MM:SS> written by SetDateTime with the PC's clock
 *   error=<code>                  when present, every call answers this code (-1 to -16)
 *   record=<identifier>|<type>|<code>|<custom name>|<date>|<time>|<menu flow>|<menu result>|<special function>
 * GetHistory hands each field of all records to the caller's buffer, separated by '\r';
 * ClearHistory removes the records. Other lines are kept as they are.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define BUFFER_SIZE 52282
#define MAX_LINES 4096
#define LINE_SIZE 1024
#define FIELDS 9

static char lines[MAX_LINES][LINE_SIZE];
static int line_count;

/* Reads the reader file; returns 1, -7 without a reader, or the code of an error= line. */
static int load_reader(void)
{
    const char *path = getenv("HISTORY_READER");
    FILE *f;
    int i;
    line_count = 0;
    if (path == NULL || (f = fopen(path, "r")) == NULL)
        return -7;
    while (line_count < MAX_LINES && fgets(lines[line_count], LINE_SIZE, f) != NULL) {
        lines[line_count][strcspn(lines[line_count], "\r\n")] = '\0';
        line_count++;
    }
    fclose(f);
    for (i = 0; i < line_count; i++)
        if (strncmp(lines[i], "error=", 6) == 0)
            return atoi(lines[i] + 6);
    return 1;
}

static int save_reader(void)
{
    FILE *f = fopen(getenv("HISTORY_READER"), "w");
    int i;
    if (f == NULL)
        return -2;
    for (i = 0; i < line_count; i++)
        fprintf(f, "%s\n", lines[i]);
    fclose(f);
    return 1;
}

/* Sets key=value, replacing the line of that key or adding one. */
static int set_value(const char *key, const char *value)
{
    int i, n = (int)strlen(key);
    int result = load_reader();
    if (result != 1)
        return result;
    for (i = 0; i < line_count; i++)
        if (strncmp(lines[i], key, n) == 0 && lines[i][n] == '=')
            break;
    if (i == line_count) {
        if (line_count == MAX_LINES)
            return -13;
        line_count++;
    }
    snprintf(lines[i], LINE_SIZE, "%s=%s", key, value);
    return save_reader();
}

int GetHistory(char *identifier, char *type, char *code, char *date, char *time_of_day,
               char *menu_flow, char *menu_result, char *special_function, char *custom_name,
               int *identifier_length, int *type_length, int *code_length, int *date_length,
               int *time_length, int *menu_length, int *result_length,
               int *special_function_length, int *custom_name_length)
{
    /* Record field order: identifier, type, code, custom name, date, time, flow, result, special. */
    char *buffers[FIELDS] = { identifier, type, code, custom_name, date, time_of_day,
                              menu_flow, menu_result, special_function };
    int *lengths[FIELDS] = { identifier_length, type_length, code_length, custom_name_length,
                             date_length, time_length, menu_length, result_length,
                             special_function_length };
    int i, k, records = 0;
    int result = load_reader();
    if (result != 1)
        return result;
    for (k = 0; k < FIELDS; k++)
        *lengths[k] = 0;
    for (i = 0; i < line_count; i++) {
        char *field;
        if (strncmp(lines[i], "record=", 7) != 0)
            continue;
        field = lines[i] + 7;
        for (k = 0; k < FIELDS; k++) {
            size_t n = strcspn(field, "|");
            if (*lengths[k] + (int)n + 1 >= BUFFER_SIZE)
                return -4;
            if (records > 0)
                buffers[k][(*lengths[k])++] = '\r';
            memcpy(buffers[k] + *lengths[k], field, n);
            *lengths[k] += (int)n;
            field += n;
            if (*field == '|')
                field++;
        }
        records++;
    }
    return 1;
}

int ClearHistory(void)
{
    int i, kept = 0;
    int result = load_reader();
    if (result != 1)
        return result;
    for (i = 0; i < line_count; i++)
        if (strncmp(lines[i], "record=", 7) != 0)
            memmove(lines[kept++], lines[i], LINE_SIZE);
    line_count = kept;
    return save_reader();
}

int EnableSaveMode(void)
{
    return set_value("savemode", "1");
}

int DisableSaveMode(void)
{
    return set_value("savemode", "0");
}

int SetDateTime(void)
{
    char now[32];
    time_t t = time(NULL);
    strftime(now, sizeof now, "%Y-%m-%d %H:%M:%S", localtime(&t));
    return set_value("datetime", now);
}

static int copy_text(const char *text, char *buffer, int *length)
{
    *length = (int)strlen(text);
    memcpy(buffer, text, (size_t)*length);
    return 1;
}

int GetDllVersion(char *version, int *length)
{
    return copy_text("1.0.0 (stand-in)", version, length);
}

int GetReaderVersion(char *version, int *length)
{
    int i;
    int result = load_reader();
    if (result != 1)
        return result;
    for (i = 0; i < line_count; i++)
        if (strncmp(lines[i], "version=", 8) == 0)
            return copy_text(lines[i] + 8, version, length);
    return -6;
}
