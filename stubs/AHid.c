/* Stand-in for the AHid USB HID library and the power controller unit behind it, for
 * running on Linux/Mono. One unit, always attached, found for any VID/PID. Each request
 * written to an out pipe is answered at once; the next read on an in pipe returns the
 * reply. Written blocks are kept in memory for the life of the process, and the unit's
 * readings come from the environment variables AHID_FAMILY, AHID_ONBOARD, AHID_DIP,
 * AHID_INPUTS and AHID_LOAD, read at every status request. */
#include <stdbool.h>
#include <stdlib.h>
#include <string.h>

enum { OK = 0, IO_ERROR = 4, NOT_INITIALIZED = 5, OTHER_ERROR = 7, WRONG_PARAMETER = 8 };
enum { REP_IN = 0, REP_OUT = 1, REP_FEATURE = 2 };

#define MAX_PIPES 8
#define REPORT 64
#define BLOCKS 16
#define BT_BLOCK 13
#define ONBOARD_BT 1
#define OK_BYTE 0xF0

static bool initialised;
static int pipes[MAX_PIPES];            /* rep_type + 1 of pipe i + 1, 0 when free */
static unsigned char reply[REPORT];
static bool pending;

/* Unit state: 62 data bytes per block; block 13 holds name (8), PIN (4) and MAC (17). */
static unsigned char blocks[BLOCKS][REPORT - 2] = {
    [BT_BLOCK - 1] = "SCR-BT\0\0" "1234" "00:1A:7D:DA:71:13"
};
static bool stored[BLOCKS];             /* block i + 1 has been written */
static unsigned char outputs_on, outputs_tripped;

/* Reads an environment variable as a number; unset or empty gives def. */
static long env(const char *name, long def)
{
    const char *s = getenv(name);
    return s && *s ? strtol(s, NULL, 0) : def;
}

/* Fills reply for the 64-byte request req. */
static void process(const unsigned char *req)
{
    int n = req[1];
    bool valid_block = n >= 1 && n <= BLOCKS;
    bool has_bt = env("AHID_ONBOARD", 7) & ONBOARD_BT;

    memset(reply, 0, REPORT);
    reply[0] = req[0];
    switch (req[0]) {
    case 0x01: {    /* status */
        long load = env("AHID_LOAD", 20);
        reply[1] = OK_BYTE;
        reply[2] = (unsigned char)env("AHID_FAMILY", 90);
        reply[3] = (unsigned char)env("AHID_ONBOARD", 7);
        reply[4] = 0;                   /* licence level: view only */
        reply[5] = (unsigned char)env("AHID_DIP", 0);
        reply[6] = (unsigned char)env("AHID_INPUTS", 0);
        reply[7] = outputs_on;
        reply[8] = outputs_tripped;
        reply[9] = 100;                 /* supply voltage counts, low and high byte */
        reply[10] = 0;
        reply[11] = 30;                 /* temperature raw */
        for (int i = 0; i < 8; i++)
            reply[12 + i] = outputs_on >> i & 1 ? (unsigned char)load : 0;
        strcpy((char *)reply + 20, "1.00 (stand-in)");
        break;
    }
    case 0x02:      /* read block */
        if (n == BT_BLOCK ? has_bt : valid_block && stored[n - 1]) {
            reply[1] = OK_BYTE;
            memcpy(reply + 2, blocks[n - 1], REPORT - 2);
        }
        break;
    case 0x03:      /* write block; of block 13 only name and PIN, the MAC stays */
        if (n == BT_BLOCK ? has_bt : valid_block) {
            memcpy(blocks[n - 1], req + 2, n == BT_BLOCK ? 12 : REPORT - 2);
            stored[n - 1] = true;
            reply[1] = OK_BYTE;
        }
        break;
    case 0x04:      /* switch output n; outputs 1..8 keep their fuse index in block byte 0 */
        if (n <= 7) {
            unsigned char bit = (unsigned char)(1 << n);
            long amps = 5L * (blocks[n][0] + 1);
            outputs_on &= (unsigned char)~bit;
            outputs_tripped &= (unsigned char)~bit;
            if (req[2] && stored[n] && env("AHID_LOAD", 20) * 499 > amps * 1000)
                outputs_tripped |= bit;
            else if (req[2])
                outputs_on |= bit;
            reply[1] = OK_BYTE;
        }
        break;
    case 0x05:      /* register licence key: never taken, level stays 0 */
        reply[2] = 0;
        break;
    }
}

int AHid_Init(int hwnd, unsigned char *parm1)
{
    (void)hwnd;
    (void)parm1;                        /* the library's licence key is not modelled */
    initialised = true;
    return OK;
}

int AHid_Register(int *pipe, unsigned int vid, unsigned int pid, int mi,
                  unsigned char rep_id, unsigned char rep_size, unsigned char rep_type)
{
    (void)vid, (void)pid, (void)mi, (void)rep_id, (void)rep_size;
    if (!initialised)
        return NOT_INITIALIZED;
    if (!pipe || rep_type > REP_FEATURE)
        return WRONG_PARAMETER;
    for (int i = 0; i < MAX_PIPES; i++)
        if (!pipes[i]) {
            pipes[i] = rep_type + 1;
            *pipe = i + 1;
            return OK;
        }
    return OTHER_ERROR;                 /* all pipes in use */
}

/* OK when pipe is registered (with rep_type type, or any type when type < 0). */
static int check(int pipe, int type)
{
    if (!initialised)
        return NOT_INITIALIZED;
    if (pipe < 1 || pipe > MAX_PIPES || !pipes[pipe - 1] ||
        (type >= 0 && pipes[pipe - 1] != type + 1))
        return WRONG_PARAMETER;
    return OK;
}

int AHid_Deregister(int pipe)
{
    int r = check(pipe, -1);
    if (r == OK)
        pipes[pipe - 1] = 0;
    return r;
}

int AHid_Find(int pipe)
{
    return check(pipe, -1);
}

int AHid_Write(int pipe, unsigned char *buffer, unsigned int to_write, unsigned int *written)
{
    unsigned char req[REPORT] = { 0 };
    int r = check(pipe, REP_OUT);
    if (r != OK)
        return r;
    if (!buffer || !written)
        return WRONG_PARAMETER;
    if (to_write > REPORT)
        to_write = REPORT;
    memcpy(req, buffer, to_write);
    process(req);
    pending = true;
    *written = to_write;
    return OK;
}

int AHid_Read(int pipe, unsigned char *buffer, unsigned int to_read, unsigned int *read)
{
    int r = check(pipe, REP_IN);
    if (r != OK)
        return r;
    if (!buffer || !read)
        return WRONG_PARAMETER;
    if (!pending) {
        *read = 0;
        return IO_ERROR;
    }
    if (to_read > REPORT)
        to_read = REPORT;
    memcpy(buffer, reply, to_read);
    *read = to_read;
    pending = false;
    return OK;
}
