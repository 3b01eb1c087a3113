/*
 * Stand-in for the reader on USB (a USB CDC serial device) for the bootloader wizard.
 * It opens a pseudo-terminal, announces itself to the WMI stand-in (stubs/Wmi) as a
 * Win32_SerialPort with a VID/PID and the terminal as its port, answers the bootloader protocol
 * from its own settings and state, and removes its announcement when it stops (SIGTERM/SIGINT).
 *
 *   cdcdevice folder=<WMI_DEVICES folder> [vid=04D8] [pid=FF97] [version=L575V410R12]
 *             [code=1A2B3C4D] [summary=211] [refuse=<record number>] [log=<file>]
 *             [split=<n>] [lf=1]
 *
 * Protocol (every message ends in '\r', each answer is written in one piece; with split=<n> in
 * two, its first n bytes and 20 ms later the rest; with lf=1 a line feed goes before it):
 *   V -> V<version>OK   G -> G<code>OK   I0, I1, I2 -> I0OK, I1OK, I2OK
 *   I<record> -> IOK for a record of hex digits (but NO for record number <refuse>), else NO
 *   U<code> -> NO (no upgrade code is ever accepted)   v -> vCS<summary>OK
 *   d<ssmmhhDDMMYY> -> OK for 12 digits, else NO      anything else -> NO
 * Every command received is appended to the log file, one a line.
 * Mono's SerialPort needs ptymodem.c (LD_PRELOAD) to open the terminal.
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <pty.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

static char announcement[4096];

static void stop(int signal_number)
{
    (void)signal_number;
    unlink(announcement);
    _exit(0);
}

static const char *setting(int argc, char **argv, const char *key, const char *fallback)
{
    size_t n = strlen(key);
    int i;
    for (i = 1; i < argc; i++)
        if (strncmp(argv[i], key, n) == 0 && argv[i][n] == '=')
            return argv[i] + n + 1;
    return fallback;
}

static int all_hex(const char *text, size_t min_length)
{
    size_t n = strlen(text), i;
    if (n < min_length)
        return 0;
    for (i = 0; i < n; i++)
        if (!isxdigit((unsigned char)text[i]))
            return 0;
    return 1;
}

static int all_digits(const char *text)
{
    size_t i;
    for (i = 0; text[i]; i++)
        if (!isdigit((unsigned char)text[i]))
            return 0;
    return i == 12;
}

int main(int argc, char **argv)
{
    const char *folder = setting(argc, argv, "folder", getenv("WMI_DEVICES"));
    const char *version = setting(argc, argv, "version", "L575V410R12");
    const char *code = setting(argc, argv, "code", "1A2B3C4D");
    const char *summary = setting(argc, argv, "summary", "211");
    const char *log_name = setting(argc, argv, "log", NULL);
    long refuse = atol(setting(argc, argv, "refuse", "0"));
    size_t split = (size_t)atol(setting(argc, argv, "split", "0"));
    int lf = atoi(setting(argc, argv, "lf", "0"));
    char command[8192], answer[256], temporary[4096];
    size_t length = 0;
    long records = 0;
    int master, slave;
    struct termios raw;
    FILE *f;

    if (folder == NULL) {
        fprintf(stderr, "cdcdevice: no folder= and no WMI_DEVICES\n");
        return 2;
    }
    if (openpty(&master, &slave, NULL, NULL, NULL) != 0) {
        perror("openpty");
        return 1;
    }
    tcgetattr(slave, &raw);
    cfmakeraw(&raw);
    tcsetattr(slave, TCSANOW, &raw);

    snprintf(announcement, sizeof announcement, "%s/cdcdevice-%d.device", folder, (int)getpid());
    snprintf(temporary, sizeof temporary, "%s.tmp", announcement);
    signal(SIGTERM, stop);
    signal(SIGINT, stop);
    f = fopen(temporary, "w");
    if (f == NULL) {
        perror(temporary);
        return 1;
    }
    fprintf(f, "Class=Win32_SerialPort\nDeviceID=%s\nPNPDeviceID=USB\\VID_%s&PID_%s\\%d\nName=USB CDC reader (%s)\n",
            ttyname(slave), setting(argc, argv, "vid", "04D8"), setting(argc, argv, "pid", "FF97"), (int)getpid(), ttyname(slave));
    fclose(f);
    rename(temporary, announcement);
    printf("%s\n", ttyname(slave));
    fflush(stdout);

    for (;;) {
        char c;
        if (read(master, &c, 1) != 1) {
            usleep(10000);
            continue;
        }
        if (c != '\r') {
            if (length < sizeof command - 1)
                command[length++] = c;
            continue;
        }
        command[length] = '\0';
        length = 0;
        if (log_name != NULL && (f = fopen(log_name, "a")) != NULL) {
            fprintf(f, "%s\n", command);
            fclose(f);
        }
        if (strcmp(command, "V") == 0)
            snprintf(answer, sizeof answer, "V%sOK\r", version);
        else if (strcmp(command, "G") == 0)
            snprintf(answer, sizeof answer, "G%sOK\r", code);
        else if (strcmp(command, "I0") == 0 || strcmp(command, "I1") == 0 || strcmp(command, "I2") == 0)
            snprintf(answer, sizeof answer, "%sOK\r", command);
        else if (command[0] == 'I')
            snprintf(answer, sizeof answer, all_hex(command + 1, 1) && ++records != refuse ? "IOK\r" : "NO\r");
        else if (strcmp(command, "v") == 0)
            snprintf(answer, sizeof answer, "vCS%sOK\r", summary);
        else if (command[0] == 'd')
            snprintf(answer, sizeof answer, all_digits(command + 1) ? "OK\r" : "NO\r");
        else
            snprintf(answer, sizeof answer, "NO\r");
        if (lf && write(master, "\n", 1) < 0)
            perror("write");
        if (split > 0 && split < strlen(answer)) {
            if (write(master, answer, split) < 0)
                perror("write");
            usleep(20000);
            memmove(answer, answer + split, strlen(answer + split) + 1);
        }
        if (write(master, answer, strlen(answer)) < 0)
            perror("write");
    }
}
