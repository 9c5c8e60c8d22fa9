/*
 * Stand-in for the native LinX library (LinXApi.dll / LinXApi64.dll, private part LinxApi.Dll /
 * LinxApi64.Dll) and for the video servers it talks to. The real library and servers cannot be had;
 * this plain C library plays both ends in memory so that the bindings 002_LinxCsApi and
 * 004_LinxCsPrivateApi (and 005_TalraVio) run. Built as liblinxapi.so, found by Mono via <dllmap>.
 *
 * Servers: only addresses in 127.0.0.0/8 exist; each address has its own server state (console,
 * remote panels, clips...). Any other address fails with BOFERR_CONNECT. Server states outlive
 * connections and Shutdown (they are the "remote machines"); handles do not.
 * Initialize/Shutdown are counted: each Initialize needs its Shutdown; the last one closes all handles.
 * Handles are slots of a fixed table, so a null, stale or foreign handle gives an error code, never a crash.
 * Server errors are BOFERR_NACK_CODE_RANGE | NACK_x (e.g. unknown clip 0xC009FF01).
 *
 * CONSOLEDATA (payload 8192 bytes): size 0 = poll; size 2*k = k keys (byte 0 low byte of the key
 * code, byte 1 flags 0x01 special, 0x10 Alt, 0x20 Ctrl, 0x40 Shift). The answer is always the
 * screen: 4000 bytes = 80x25 (character, attribute) pairs, CP437. Row 0 is a title (attr 0x1F)
 * naming the server address, rows 2..22 the typed text with the cursor cell in attr 0x70, row 24 a
 * help line (attr 0x70). Keys: printable characters are typed at the cursor, Enter (0x0D) starts a
 * new line, Backspace (0x08) erases, F1 (special 0x00) opens a red error box (attr 0x4F, double
 * frame C9 CD BB BA C8 BC), F2 (special 0x01) a green info box (attr 0x2F, single frame
 * DA C4 BF B3 C0 D9), Esc (0x1B) closes the box. RESET clears the console; SERVERPARAM answers
 * LINX_SERVERPARAM; HEARTBEAT, SNMPDATA (empty answer), OPENDSPPORT/CLOSEDSPPORT (arg 0 = port) succeed.
 *
 * DSP remote panel (ports CTRL1..CTRL6 and up to MGT): the client writes [0x47] refresh, [0x40,button],
 * [0x41,dial], [0x42,lever]; buttons with 0x40 added are shifted. Shift+F1..F9 selects bank 0..8;
 * Shift+PAGE(0x06) then F0..F9 selects page 0..9; F0..F9 alone selects clip 0..9; Shift+MENU(0x1A),
 * F7, ENTER(0x1D) clears all clips (a further ENTER leaves); CLEAR(0x1C) leaves a menu;
 * RECORD(0x07) goes live, PLAY(0x03) plays. After each write the panel queues its state, read back
 * by ReadDspPort, in this stand-in's own byte format of records:
 *   'D' line colour text[40] | 'L' led[32] (0 off,1 red,2 green) | 'K' key shift | 'V' lever |
 *   'J' dial | 'R' n n*(line col len on type) | 'M' text[18]
 * LINX_DecodeRemoteProtocol turns those bytes into LINX_REMOTE_PROTOCOL_STATE (8x40 screen etc.);
 * with 0 bytes and a DSP handle it decodes the panel's current state. MakeSpipTransaction sends
 * [cmd1,cmd2,data...] like a write and answers with what the panel queued.
 *
 * Timecodes: frames per second 25 (PAL) or 30 (NTSC, drop-frame counting for NTSC_DROP unless a
 * NODROP operation). ADDFIELD/SUBFIELD/SUB add or subtract the argument's time as a duration;
 * comparisons copy the input to the output and set its UserArg_U64 to 1 (true) or 0 (false).
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <stdlib.h>
#include <time.h>
#include <pthread.h>

typedef uint32_t U32;
typedef uint8_t U8;

#define OK 0u
#define E_INVALID_HANDLE 0xC0090001u
#define E_INVALID_PARAM 0xC0090101u
#define E_BUFFER_TOO_SMALL 0xC0090103u
#define E_NOT_FOUND 0xC0090109u
#define E_FULL 0xC009010bu
#define E_NO_MORE_DATA 0xC0090110u
#define E_INVALID_STATE 0xC0090111u
#define E_NOT_SUPPORTED 0xC0090112u
#define E_INVALID_FORMAT 0xC0090114u
#define E_INVALID_COMMAND 0xC0090118u
#define E_NOTRANSACTION 0xC009011Du
#define E_INIT 0xC0090155u
#define E_NOMORE_CONNECTION 0xC0090156u
#define E_NOT_OPENED 0xC0090208u
#define E_CONNECT 0xC0090223u
#define NACK(x) (0xC009FF00u | (x))

#pragma pack(push, 1)
typedef struct { U8 ip[4]; uint16_t port; } LIP;
typedef struct { U32 std, type; U8 day, month; uint16_t year; U8 h, m, s, f, parity; uint64_t user; } LTC;
typedef struct { U32 type, size; U8 id[64]; U32 mach; } LID;
typedef struct { U8 line, col, len, on, type; } RRECT;
typedef struct {
    int32_t brakeChanged; U32 brake; int32_t screenChanged;
    U32 ledMode[32], ledState[32], ledChanged[32];
    U8 color[320], line[320];
    int32_t leverChanged; U32 lever; int32_t dialChanged; U32 dial;
    int32_t keyChanged, shift; U32 key, nbRect; RRECT rect[64];
    int32_t newMsg; U8 msg[18]; U8 dip;
} RSTATE;
typedef struct {
    U32 version; char name[32]; LIP ip[3];
    U32 multicamVersion, ucodeVersion, serial, numUser, numMachineLocal, typeMachine, typeSdti,
        videoStandard, audioMode, codecType, configType, nbRemote, channelsBmp, bmpEssences,
        intraBitRate, auxCodec, auxBitRate, lowResCodec, lowResBitRate, playersBmp, mixBmp, recordersBmp, spare[4];
} SINFO;
typedef struct { U32 protocol, portFlag, userPlay, userCtrlPlay, userRec, userCtrlRec, userRes, userCom, spare[8]; } PRRIGHT;
typedef struct { U32 version; SINFO info; PRRIGHT right[8]; U32 configType; U32 dummy[255]; } SPARAM;
#pragma pack(pop)

_Static_assert(sizeof(LIP) == 6 && sizeof(LTC) == 25 && sizeof(LID) == 76, "sizes");
_Static_assert(sizeof(RSTATE) == 1411 && sizeof(SINFO) == 158 && sizeof(SPARAM) == 1698, "sizes");

/* ---- servers, handles, lock ------------------------------------------------------------------ */
#define NPANEL 8
typedef struct {
    int bank, page, clip, mode, live, play; U32 lever, dial; U8 key, shift; char msg[19];
    U8 q[4096]; U32 qn;
} Panel;

typedef struct Server {
    int used; U8 ip[4];
    char text[21][81]; int cx, cy, popup;
    Panel panel[NPANEL];
} Server;

enum { H_FREE, H_CONN, H_DSP, H_CHAN, H_LOG, H_PLS };
typedef struct { int kind; Server *s; U32 port; } Handle;

#define NSERVER 32
#define NHANDLE 256
static Server S[NSERVER];
static Handle H[NHANDLE];
static int Inited;
static U8 InitParam[896];
static pthread_mutex_t M = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;

#define LK pthread_mutex_lock(&M)
static U32 ul(U32 r) { pthread_mutex_unlock(&M); return r; }
#define RET(x) return ul(x)

static Handle *hget(void *p, int kind)
{
    uintptr_t a = (uintptr_t)p, b = (uintptr_t)H;
    if (a < b || a >= b + sizeof H || (a - b) % sizeof(Handle)) return NULL;
    Handle *h = p;
    return h->kind == kind ? h : NULL;
}

static Handle *hnew(int kind, Server *s, U32 port)
{
    for (int i = 0; i < NHANDLE; i++)
        if (H[i].kind == H_FREE) { H[i].kind = kind; H[i].s = s; H[i].port = port; return &H[i]; }
    return NULL;
}

static void panel_reset(Panel *p) { memset(p, 0, sizeof *p); p->clip = -1; }

static Server *server_at(const U8 *ip)
{
    Server *fr = NULL;
    for (int i = 0; i < NSERVER; i++) {
        if (S[i].used && !memcmp(S[i].ip, ip, 4)) return &S[i];
        if (!S[i].used && !fr) fr = &S[i];
    }
    if (!fr) return NULL;
    memset(fr, 0, sizeof *fr);
    fr->used = 1; memcpy(fr->ip, ip, 4);
    for (int i = 0; i < NPANEL; i++) panel_reset(&fr->panel[i]);
    return fr;
}

static U32 outs(U32 *n, char *buf, const char *s)
{
    size_t l = strlen(s);
    if (!n || !buf) return E_INVALID_PARAM;
    if (*n <= l) { *n = (U32)l + 1; return E_BUFFER_TOO_SMALL; }
    memcpy(buf, s, l + 1); *n = (U32)l;
    return OK;
}

/* ---- library setup ------------------------------------------------------------------------------ */
U32 LINX_GetVersion(U32 *v) { if (!v) return E_INVALID_PARAM; *v = 0x01000000; return OK; }

U32 LINX_Initialize(const void *p)
{
    if (!p) return E_INVALID_PARAM;
    LK; memcpy(InitParam, p, sizeof InitParam); Inited++; RET(OK);
}

U32 LINX_GetInitializeParam(void *p)
{
    if (!p) return E_INVALID_PARAM;
    LK; if (!Inited) RET(E_INIT);
    memcpy(p, InitParam, sizeof InitParam); RET(OK);
}

static void events_stop(void);
U32 LINX_Shutdown(void)
{
    LK; if (!Inited) RET(E_INIT);
    if (--Inited == 0) { memset(H, 0, sizeof H); events_stop(); }
    RET(OK);
}

/* ---- ids ---------------------------------------------------------------------------------------- */
enum { ID_UMID, ID_LSM, ID_VAR, ID_MCH, ID_PLS, ID_PLE };

static U32 set_id(LID *id, U32 type, U32 size, const void *b, U32 mach)
{
    if (!id || size > 64 || (size && !b)) return E_INVALID_PARAM;
    memset(id, 0, sizeof *id);
    id->type = type; id->size = size; id->mach = mach;
    if (size) memcpy(id->id, b, size);
    return OK;
}

U32 LINX_SetIdUmID(const U8 *b, LID *id) { return set_id(id, ID_UMID, 32, b, 0); }
U32 LINX_SetUmid(U32 size, const U8 *b, LID *id) { return set_id(id, ID_UMID, size, b, 0); }
U32 LINX_SetIdVar(U32 size, const U8 *b, U32 mach, LID *id) { return set_id(id, ID_VAR, size, b, mach); }
U32 LINX_SetMchId(U32 mach, LID *id) { return set_id(id, ID_MCH, 0, NULL, mach); }
U32 LINX_SetIdLsm(U32 num, U8 cam, U32 mach, LID *id)
{
    U8 b[5] = { num, num >> 8, num >> 16, num >> 24, cam };
    return set_id(id, ID_LSM, 5, b, mach);
}
U32 LINX_SetPlaylistId(U32 num, U32 mach, LID *id) { return set_id(id, ID_PLS, 4, &num, mach); }
U32 LINX_SetPlaylistElementId(U32 pos, LID *id) { return set_id(id, ID_PLE, 4, &pos, 0); }

static U32 u32at(const U8 *b) { return b[0] | b[1] << 8 | b[2] << 16 | (U32)b[3] << 24; }

static void id_text(const LID *id, char *t, size_t n)
{
    int k;
    switch (id->type) {
    case ID_UMID:
        k = snprintf(t, n, "UMD");
        for (U32 i = 0; i < id->size && i < 64; i++) k += snprintf(t + k, n - k, "%02X", id->id[i]);
        break;
    case ID_LSM: snprintf(t, n, "LSM%03u%c/%02u", u32at(id->id), 'A' + id->id[4], id->mach); break;
    case ID_VAR: snprintf(t, n, "VAR%.*s", (int)(id->size > 64 ? 64 : id->size), (const char *)id->id); break;
    case ID_MCH: snprintf(t, n, "MCH%02u", id->mach); break;
    case ID_PLS: snprintf(t, n, "PLS%u/%02u", u32at(id->id), id->mach); break;
    case ID_PLE: snprintf(t, n, "PLE%u", u32at(id->id)); break;
    default: snprintf(t, n, "?ID%u?", id->type);
    }
}

U32 LINX_IdToString(const LID *id, U32 *n, char *buf)
{
    char t[160];
    if (!id) return E_INVALID_PARAM;
    id_text(id, t, sizeof t);
    return outs(n, buf, t);
}

static U32 IdCounter;
U32 LINX_GenerateId(U32 type, LID *id)
{
    static const U8 label[12] = { 0x06, 0x0A, 0x2B, 0x34, 0x01, 0x01, 0x01, 0x05, 0x01, 0x01, 0x0D, 0x20 };
    U8 b[32] = { 0 };
    uint64_t now = (uint64_t)time(NULL);
    char v[16];
    LK; U32 c = ++IdCounter; ul(0);
    switch (type) {
    case ID_UMID:
        memcpy(b, label, 12); b[12] = 0x13; b[13] = c >> 16; b[14] = c >> 8; b[15] = c;
        memcpy(b + 16, &now, 8); memcpy(b + 24, &c, 4);
        return set_id(id, ID_UMID, 32, b, 0);
    case ID_VAR: snprintf(v, sizeof v, "GEN%08X", c); return set_id(id, ID_VAR, (U32)strlen(v), v, 0);
    case ID_LSM: return LINX_SetIdLsm(c % 1000, 0, 0, id);
    case ID_PLS: return LINX_SetPlaylistId(c, 0, id);
    default: return E_INVALID_PARAM;
    }
}

U32 LINX_SetTimecode(U32 std, U32 type, U8 day, U8 month, uint16_t year, U8 h, U8 m, U8 s, U8 f, U8 parity, uint64_t user, LTC *t);
U32 LINX_GetIdTime(const LID *id, LTC *t)
{
    uint64_t sec;
    struct tm tm;
    if (!id || !t) return E_INVALID_PARAM;
    if (id->type != ID_UMID || id->size < 24 || id->id[0] != 0x06) return E_NOT_SUPPORTED;
    memcpy(&sec, id->id + 16, 8);
    time_t tt = (time_t)sec;
    gmtime_r(&tt, &tm);
    return LINX_SetTimecode(0, 2, tm.tm_mday, tm.tm_mon + 1, tm.tm_year + 1900, tm.tm_hour, tm.tm_min, tm.tm_sec, 0, 0, 0, t);
}

/* ---- timecodes ---------------------------------------------------------------------------------- */
enum { TC_PAL, TC_NTSC, TC_NTSC_DROP };
static int64_t days_from_civil(int y, unsigned m, unsigned d)
{
    y -= m <= 2;
    int era = (y >= 0 ? y : y - 399) / 400;
    unsigned yoe = (unsigned)(y - era * 400), doy = (153 * (m + (m > 2 ? -3 : 9)) + 2) / 5 + d - 1;
    return (int64_t)era * 146097 + (int64_t)(yoe * 365 + yoe / 4 - yoe / 100 + doy) - 719468;
}
static void civil_from_days(int64_t z, LTC *t)
{
    z += 719468;
    int64_t era = (z >= 0 ? z : z - 146096) / 146097;
    unsigned doe = (unsigned)(z - era * 146097), yoe = (doe - doe / 1460 + doe / 36524 - doe / 146096) / 365;
    unsigned doy = doe - (365 * yoe + yoe / 4 - yoe / 100), mp = (5 * doy + 2) / 153;
    t->day = (U8)(doy - (153 * mp + 2) / 5 + 1);
    t->month = (U8)(mp < 10 ? mp + 3 : mp - 9);
    t->year = (uint16_t)(yoe + era * 400 + (t->month <= 2));
}
static int fps(const LTC *t) { return t->std == TC_PAL ? 25 : 30; }
static int64_t per_day(const LTC *t, int drop) { return drop ? 2589408 : 86400LL * fps(t); }

static int64_t tod_frames(const LTC *t, int drop)
{
    int64_t fn = ((int64_t)t->h * 3600 + t->m * 60 + t->s) * fps(t) + t->f;
    if (drop) { int mins = t->h * 60 + t->m; fn -= 2 * (mins - mins / 10); }
    return fn;
}
static void set_tod(LTC *t, int64_t fn, int drop)
{
    if (drop) { int64_t d = fn / 17982, m = fn % 17982; fn += 18 * d + (m > 1 ? 2 * ((m - 2) / 1798) : 0); }
    int r = fps(t);
    t->f = fn % r; fn /= r; t->s = fn % 60; fn /= 60; t->m = fn % 60; t->h = (U8)(fn / 60);
}
static int64_t tc_total(const LTC *t, int drop)
{
    return days_from_civil(t->year, t->month, t->day) * per_day(t, drop) + tod_frames(t, drop);
}

U32 LINX_SetTimecode(U32 std, U32 type, U8 day, U8 month, uint16_t year, U8 h, U8 m, U8 s, U8 f, U8 parity, uint64_t user, LTC *t)
{
    if (!t || std > TC_NTSC_DROP || type > 2 || h > 23 || m > 59 || s > 59 || f >= (std == TC_PAL ? 25 : 30)
        || day < 1 || day > 31 || month < 1 || month > 12)
        return E_INVALID_PARAM;
    if (std == TC_NTSC_DROP && s == 0 && f < 2 && m % 10) return E_INVALID_PARAM;
    LTC v = { std, type, day, month, year, h, m, s, f, parity, user };
    *t = v;
    return OK;
}
U32 LINX_SetTimecodeUserArg(LTC *t, uint64_t u) { if (!t) return E_INVALID_PARAM; t->user = u; return OK; }
U32 LINX_GetTimecodeUserArg(const LTC *t, uint64_t *u) { if (!t || !u) return E_INVALID_PARAM; *u = t->user; return OK; }

static void tc_text(const LTC *t, int date, int std, int user, char *o, size_t n)
{
    static const char *names[] = { "PAL", "NTSC", "NTSC DF" };
    int k = 0;
    if (date) k += snprintf(o + k, n - k, "%02u/%02u/%04u ", t->day, t->month, t->year);
    k += snprintf(o + k, n - k, "%02u:%02u:%02u%c%02u", t->h, t->m, t->s, t->std == TC_NTSC_DROP ? ';' : ':', t->f);
    if (std) k += snprintf(o + k, n - k, " %s", t->std <= TC_NTSC_DROP ? names[t->std] : "?");
    if (user) snprintf(o + k, n - k, " U=%llu", (unsigned long long)t->user);
}

U32 LINX_TimecodeToString(const LTC *t, int32_t date, int32_t std, int32_t user, U32 *n, char *buf)
{
    char o[96];
    if (!t) return E_INVALID_PARAM;
    tc_text(t, date, std, user, o, sizeof o);
    return outs(n, buf, o);
}

U32 LINX_TimecodeOperation(const LTC *in, U32 op, const LTC *arg, LTC *out)
{
    if (!in || !arg || !out || op > 10 || in->std > TC_NTSC_DROP) return E_INVALID_PARAM;
    int drop = in->std == TC_NTSC_DROP && op < 8;
    int64_t a = tc_total(in, drop), b, pd = per_day(in, drop);
    LTC r = *in;
    switch (op) {
    case 0: case 8: case 1: case 2: case 9: case 10:
        b = tod_frames(arg, drop);
        a += (op == 0 || op == 8) ? b : -b;
        civil_from_days(a >= 0 ? a / pd : (a - pd + 1) / pd, &r);
        set_tod(&r, ((a % pd) + pd) % pd, drop);
        break;
    default:
        b = tc_total(arg, drop);
        r.user = op == 3 ? a < b : op == 4 ? a == b : op == 5 ? a > b : op == 6 ? a <= b : a >= b;
    }
    *out = r;
    return OK;
}

/* ---- IP addresses ------------------------------------------------------------------------------- */
U32 LINX_SetIpAddress(U8 a, U8 b, U8 c, U8 d, uint16_t port, LIP *ip)
{
    if (!ip) return E_INVALID_PARAM;
    ip->ip[0] = a; ip->ip[1] = b; ip->ip[2] = c; ip->ip[3] = d; ip->port = port ? port : 1030;
    return OK;
}
U32 LINX_IpAdressToString(const LIP *ip, U32 *n, char *buf)
{
    char t[32];
    if (!ip) return E_INVALID_PARAM;
    snprintf(t, sizeof t, "%u.%u.%u.%u:%u", ip->ip[0], ip->ip[1], ip->ip[2], ip->ip[3], ip->port);
    return outs(n, buf, t);
}

/* ---- connections -------------------------------------------------------------------------------- */
U32 LINX_IpConnect(const LIP *ip, void **h)
{
    if (!ip || !h) return E_INVALID_PARAM;
    LK; if (!Inited) RET(E_INIT);
    if (ip->ip[0] != 127) RET(E_CONNECT);
    Server *s = server_at(ip->ip);
    Handle *c = s ? hnew(H_CONN, s, 0) : NULL;
    if (!c) RET(E_NOMORE_CONNECTION);
    *h = c; RET(OK);
}

U32 LINX_IpDisconnect(void *h)
{
    LK; Handle *c = hget(h, H_CONN);
    if (!c) RET(h ? E_NOT_OPENED : E_INVALID_HANDLE);
    c->kind = H_FREE; RET(OK);
}

U32 LINX_KeepAlive(void *h)
{
    LK; Handle *c = hget(h, H_CONN);
    RET(c ? OK : h ? E_NOT_OPENED : E_INVALID_HANDLE);
}

static void server_info(Server *s, SINFO *i)
{
    memset(i, 0, sizeof *i);
    i->version = 0x01000000;
    snprintf(i->name, sizeof i->name, "XT %u.%u.%u.%u", s->ip[0], s->ip[1], s->ip[2], s->ip[3]);
    for (int k = 0; k < 3; k++) { memcpy(i->ip[k].ip, s->ip, 4); i->ip[k].port = 1030; }
    i->serial = 0x10000 + s->ip[3]; i->numMachineLocal = s->ip[3]; i->nbRemote = 6;
    i->channelsBmp = 0x3F; i->playersBmp = 0x0F; i->recordersBmp = 0x30; i->configType = 4;
}

U32 LINX_DiscoverServer(U32 *n, SINFO *list)
{
    static const U8 lo[4] = { 127, 0, 0, 1 };
    if (!n || (*n && !list)) return E_INVALID_PARAM;
    LK; if (!Inited) RET(E_INIT);
    server_at(lo);
    U32 k = 0;
    for (int i = 0; i < NSERVER && k < *n; i++) if (S[i].used) server_info(&S[i], &list[k++]);
    *n = k; RET(OK);
}

static void server_param(Server *s, SPARAM *p)
{
    memset(p, 0, sizeof *p);
    p->version = 0x01000000; server_info(s, &p->info); p->configType = 4;
    for (int k = 0; k < 8; k++) {
        p->right[k].protocol = k < 6 ? 3 : 0; /* EVSREMOTE on the six control ports */
        p->right[k].portFlag = k < 6; p->right[k].userPlay = k < 4; p->right[k].userRec = k >= 4 && k < 6;
    }
}

U32 LINX_GetServerParameters(void *h, SPARAM *p)
{
    if (!p) return E_INVALID_PARAM;
    LK; Handle *c = hget(h, H_CONN);
    if (!c) RET(E_INVALID_HANDLE);
    server_param(c->s, p); RET(OK);
}

/* ---- the server console (CONSOLEDATA) ----------------------------------------------------------- */
static void put(U8 *o, int row, int col, U8 at, const char *t, int w)
{
    for (int i = 0; i < w && col + i < 80; i++) {
        int c = *t ? (U8)*t++ : ' ';
        o[2 * (row * 80 + col + i)] = (U8)c; o[2 * (row * 80 + col + i) + 1] = at;
    }
}

static void box(U8 *o, int r0, int c0, int h, int w, U8 at, int dbl, const char **lines)
{
    const U8 *k = dbl ? (const U8 *)"\xC9\xCD\xBB\xBA\xC8\xBC" : (const U8 *)"\xDA\xC4\xBF\xB3\xC0\xD9";
    for (int r = 0; r < h; r++)
        for (int c = 0; c < w; c++) {
            int top = r == 0, bot = r == h - 1, l = c == 0, rt = c == w - 1;
            U8 ch = top ? (l ? k[0] : rt ? k[2] : k[1]) : bot ? (l ? k[4] : rt ? k[5] : k[1]) : (l || rt) ? k[3] : ' ';
            o[2 * ((r0 + r) * 80 + c0 + c)] = ch; o[2 * ((r0 + r) * 80 + c0 + c) + 1] = at;
        }
    for (int i = 0; lines[i]; i++) put(o, r0 + 1 + i, c0 + 2, at, lines[i], (int)strlen(lines[i]));
}

static void console_screen(Server *s, U8 *o)
{
    char t[81];
    for (int i = 0; i < 2000; i++) { o[2 * i] = ' '; o[2 * i + 1] = 0x07; }
    snprintf(t, sizeof t, " LinX server %u.%u.%u.%u - console", s->ip[0], s->ip[1], s->ip[2], s->ip[3]);
    put(o, 0, 0, 0x1F, t, 80);
    for (int r = 0; r < 21; r++) put(o, 2 + r, 0, 0x07, s->text[r], 80);
    o[2 * ((2 + s->cy) * 80 + s->cx) + 1] = 0x70;
    put(o, 24, 0, 0x70, " F1 error box   F2 info box   Esc close box   Enter new line", 80);
    if (s->popup == 1) {
        const char *l[] = { "ERROR", "", "Operator raised an error (F1)", "", "Press Esc to close", NULL };
        box(o, 4, 20, 8, 40, 0x4F, 1, l);
    } else if (s->popup == 2) {
        snprintf(t, sizeof t, "Server %u.%u.%u.%u ready", s->ip[0], s->ip[1], s->ip[2], s->ip[3]);
        const char *l[] = { "INFO", t, "Press Esc to close", NULL };
        box(o, 8, 22, 5, 36, 0x2F, 0, l);
    }
}

static void console_newline(Server *s)
{
    s->cx = 0;
    if (s->cy < 20) { s->cy++; return; }
    memmove(s->text[0], s->text[1], sizeof s->text - sizeof s->text[0]);
    memset(s->text[20], 0, sizeof s->text[20]);
}

static void console_key(Server *s, U8 k, U8 fl)
{
    if (fl & 0x01) { if (k <= 1) s->popup = k + 1; }
    else if (k == 0x1B) s->popup = 0;
    else if (fl & 0x30) ;
    else if (k == 0x0D) console_newline(s);
    else if (k == 0x08) { if (s->cx > 0) { s->cx--; memmove(&s->text[s->cy][s->cx], &s->text[s->cy][s->cx + 1], 80 - s->cx); } }
    else if (k >= 0x20 && k < 0x7F) {
        s->text[s->cy][s->cx++] = (char)k;
        if (s->cx == 80) console_newline(s);
    }
}

static U32 panel_write(Server *s, U32 port, const U8 *b, U32 n);

U32 LINX_MakeCommandTransaction(void *h, U32 timeout, U32 cmd, U32 nbArg, const U32 *arg, U32 *size, U8 *payload)
{
    (void)timeout;
    if (!size || (*size && !payload)) return E_INVALID_PARAM;
    LK; Handle *c = hget(h, H_CONN);
    if (!c) RET(E_INVALID_HANDLE);
    Server *s = c->s;
    switch (cmd) {
    case 1: /* CONSOLEDATA */
        if (!payload) RET(E_INVALID_PARAM);
        for (U32 i = 0; i + 1 < *size; i += 2) console_key(s, payload[i], payload[i + 1]);
        console_screen(s, payload); *size = 4000; RET(OK);
    case 0: /* SERVERPARAM */
        if (!payload) RET(E_INVALID_PARAM);
        server_param(s, (SPARAM *)payload); *size = sizeof(SPARAM); RET(OK);
    case 2: case 3: /* OPENDSPPORT, CLOSEDSPPORT */
        if (nbArg < 1 || !arg || arg[0] >= NPANEL) RET(E_INVALID_PARAM);
        panel_reset(&s->panel[arg[0]]); *size = 0; RET(OK);
    case 5: /* RESET */
        memset(s->text, 0, sizeof s->text); s->cx = s->cy = s->popup = 0;
        for (int i = 0; i < NPANEL; i++) panel_reset(&s->panel[i]);
        *size = 0; RET(OK);
    case 4: case 6: *size = 0; RET(OK); /* SNMPDATA, HEARTBEAT */
    }
    RET(E_INVALID_COMMAND);
}

/* ---- remote panel on the DSP ports -------------------------------------------------------------- */
static int fkey(U8 k) { return k >= 0x10 && k <= 0x18 ? k - 0x0F : k == 0x19 ? 0 : -1; }
static U8 fcode(int i) { return i == 0 ? 0x19 : (U8)(0x0F + i); }

static void clips_clear(Server *s);

static void panel_button(Server *s, Panel *p, U8 b)
{
    U8 k = b & 0x3F, sh = b >= 0x40;
    int f = fkey(k);
    p->key = k; p->shift = sh; p->msg[0] = 0;
    if (sh && f >= 1) { p->bank = f - 1; p->mode = 0; }
    else if (sh && k == 0x06) p->mode = 1;
    else if (sh && k == 0x1A) p->mode = 2;
    else if (f >= 0 && p->mode == 1) { p->page = f; p->mode = 0; }
    else if (f == 7 && p->mode == 2) p->mode = 3;
    else if (f >= 0 && p->mode == 0) { p->clip = f; p->live = 0; }
    else if (k == 0x1D && p->mode == 3) { p->mode = 4; p->clip = -1; clips_clear(s); strcpy(p->msg, "ALL CLIPS CLEARED"); }
    else if (k == 0x1D && p->mode == 4) p->mode = 0;
    else if (k == 0x1C) p->mode = 0;
    else if (k == 0x07) { p->live = 1; p->play = 0; }
    else if (k == 0x03) { p->play = 1; p->live = 0; }
}

static U32 panel_render(Server *s, U32 port, Panel *p, U8 *o, int withKey)
{
    static const char *modes[] = { "", "SELECT PAGE: F0-F9", "MENU: F7 CLEAR ALL CLIPS", "CLEAR ALL CLIPS? ENTER=YES", "ALL CLIPS CLEARED, ENTER" };
    char l[8][48];
    U32 n = 0;
    snprintf(l[0], 48, "LSM REMOTE %u  %u.%u.%u.%u", port + 1, s->ip[0], s->ip[1], s->ip[2], s->ip[3]);
    snprintf(l[1], 48, "BANK %d  PAGE %d", p->bank, p->page);
    if (p->clip >= 0) snprintf(l[2], 48, "CLIP %d", p->clip); else snprintf(l[2], 48, "CLIP NONE");
    snprintf(l[3], 48, "%s", modes[p->mode]);
    snprintf(l[4], 48, "STATE %s", p->live ? "LIVE" : p->play ? "PLAY" : "IDLE");
    snprintf(l[5], 48, "LEVER %3u  DIAL %3u", p->lever, p->dial);
    snprintf(l[6], 48, "LAST KEY %02X%s", p->key, p->shift ? " SHIFT" : "");
    snprintf(l[7], 48, "F0-F9 CLIP  SHIFT F1-F9 BANK");
    for (int i = 0; i < 8; i++) {
        o[n++] = 'D'; o[n++] = (U8)i; o[n++] = i == 0;
        memset(o + n, ' ', 40); memcpy(o + n, l[i], strlen(l[i]) > 40 ? 40 : strlen(l[i])); n += 40;
    }
    o[n++] = 'L'; memset(o + n, 0, 32);
    if (p->clip >= 0) o[n + fcode(p->clip)] = 2;
    if (p->live) o[n + 0x07] = 1;
    if (p->play) o[n + 0x03] = 2;
    n += 32;
    o[n++] = 'V'; o[n++] = (U8)p->lever;
    o[n++] = 'J'; o[n++] = (U8)p->dial;
    o[n++] = 'R'; o[n++] = p->clip >= 0;
    if (p->clip >= 0) { U8 r[5] = { 2, 0, 10, 1, 1 }; memcpy(o + n, r, 5); n += 5; }
    if (withKey) { o[n++] = 'K'; o[n++] = p->key; o[n++] = p->shift; }
    if (withKey && p->msg[0]) { o[n++] = 'M'; memset(o + n, ' ', 18); memcpy(o + n, p->msg, strlen(p->msg)); n += 18; }
    return n;
}

static U32 panel_write(Server *s, U32 port, const U8 *b, U32 n)
{
    Panel *p = &s->panel[port];
    int key = 0;
    for (U32 i = 0; i < n;) {
        if (b[i] == 0x47) { i++; continue; }
        if (i + 1 >= n) return E_INVALID_FORMAT;
        if (b[i] == 0x40) { panel_button(s, p, b[i + 1]); key = 1; }
        else if (b[i] == 0x41) p->dial = b[i + 1];
        else if (b[i] == 0x42) p->lever = b[i + 1];
        else return E_INVALID_FORMAT;
        i += 2;
    }
    U8 o[1024];
    U32 k = panel_render(s, port, p, o, key);
    if (p->qn + k > sizeof p->q) p->qn = 0;
    memcpy(p->q + p->qn, o, k); p->qn += k;
    return OK;
}

U32 LINX_ConnectDspPort(void *h, const LIP *ip, U32 port, U32 proto, void **out)
{
    (void)ip; (void)proto;
    if (!out || port >= NPANEL) return E_INVALID_PARAM;
    LK; Handle *c = hget(h, H_CONN);
    if (!c) RET(E_INVALID_HANDLE);
    Handle *d = hnew(H_DSP, c->s, port);
    if (!d) RET(E_NOMORE_CONNECTION);
    *out = d; RET(OK);
}

U32 LINX_WriteDspPort(void *h, U32 n, const U8 *b)
{
    if (n && !b) return E_INVALID_PARAM;
    LK; Handle *d = hget(h, H_DSP);
    if (!d) RET(E_INVALID_HANDLE);
    RET(panel_write(d->s, d->port, b, n));
}

static U32 panel_read(Panel *p, U32 *n, U8 *b)
{
    U32 k = p->qn < *n ? p->qn : *n;
    memcpy(b, p->q, k); memmove(p->q, p->q + k, p->qn - k); p->qn -= k; *n = k;
    return OK;
}

U32 LINX_ReadDspPort(void *h, U32 *n, U8 *b)
{
    if (!n || (*n && !b)) return E_INVALID_PARAM;
    LK; Handle *d = hget(h, H_DSP);
    if (!d) RET(E_INVALID_HANDLE);
    RET(panel_read(&d->s->panel[d->port], n, b));
}

U32 LINX_PurgeDspPort(void *h)
{
    LK; Handle *d = hget(h, H_DSP);
    if (!d) RET(E_INVALID_HANDLE);
    d->s->panel[d->port].qn = 0; RET(OK);
}

U32 LINX_DisconnectDspPort(void *h)
{
    LK; Handle *d = hget(h, H_DSP);
    if (!d) RET(E_INVALID_HANDLE);
    d->kind = H_FREE; RET(OK);
}

U32 LINX_MakeSpipTransaction(void *h, U8 c1, U8 c2, U32 nb, const U8 *data, void *cbArg, U32 *nres, U8 *res)
{
    (void)cbArg;
    U8 b[258];
    if (nb > 256 || (nb && !data) || !nres || (*nres && !res)) return E_INVALID_PARAM;
    b[0] = c1; b[1] = c2; if (nb) memcpy(b + 2, data, nb);
    LK; Handle *d = hget(h, H_DSP);
    if (!d) RET(E_INVALID_HANDLE);
    U32 r = panel_write(d->s, d->port, b, c1 == 0x47 ? 1 : nb + 2);
    RET(r ? r : panel_read(&d->s->panel[d->port], nres, res));
}

U32 LINX_DecodeRemoteProtocol(void *h, U32 n, const U8 *b, RSTATE *st, U32 *changed, U32 *nOut, U8 *out)
{
    static const U32 led[3] = { 0x00000000, 0x0000FFAA, 0x0000FF55 };
    U8 tmp[1024];
    (void)out;
    if (!st || (n && !b)) return E_INVALID_PARAM;
    if (!n) {
        LK; Handle *d = hget(h, H_DSP);
        if (d) { n = panel_render(d->s, d->port, &d->s->panel[d->port], tmp, 0); b = tmp; }
        ul(0);
    }
    RSTATE old = *st;
    st->keyChanged = st->newMsg = 0;
    for (int i = 0; i < 32; i++) st->ledChanged[i] = 0x0000EE00;
    for (U32 i = 0; i < n;) {
        U8 t = b[i++];
        if (t == 'D' && i + 42 <= n && b[i] < 8) {
            memcpy(st->line + 40 * b[i], b + i + 2, 40); memset(st->color + 40 * b[i], b[i + 1], 40); i += 42;
        } else if (t == 'L' && i + 32 <= n) {
            for (int k = 0; k < 32; k++) {
                U32 v = led[b[i + k] % 3];
                if (st->ledState[k] != v) st->ledChanged[k] = 0x0000EEFF;
                st->ledState[k] = st->ledMode[k] = v;
            }
            i += 32;
        } else if (t == 'K' && i + 2 <= n) { st->key = b[i]; st->shift = b[i + 1]; st->keyChanged = 1; i += 2; }
        else if (t == 'V' && i < n) { st->leverChanged = st->lever != b[i]; st->lever = b[i++]; }
        else if (t == 'J' && i < n) { st->dialChanged = st->dial != b[i]; st->dial = b[i++]; }
        else if (t == 'R' && i < n && b[i] <= 64 && i + 1 + 5u * b[i] <= n) {
            st->nbRect = b[i]; memset(st->rect, 0, sizeof st->rect); memcpy(st->rect, b + i + 1, 5u * b[i]); i += 1 + 5u * b[i];
        } else if (t == 'M' && i + 18 <= n) { memcpy(st->msg, b + i, 18); st->newMsg = 1; i += 18; }
        else return E_INVALID_FORMAT;
    }
    st->screenChanged = memcmp(old.line, st->line, 320) || memcmp(old.color, st->color, 320);
    if (changed) *changed = memcmp(&old, st, sizeof old) != 0;
    if (nOut) *nOut = 0;
    return OK;
}

/* ---- result and event strings ------------------------------------------------------------------- */
static const struct { U32 code; const char *name; } Bof[] = {
{0x00000000u,"NO_ERROR"}, {0xC0090001u,"INVALID_HANDLE_VALUE"}, {0xC0090002u,"NOT_ENOUGH_RESOURCE"}, {0xC0090003u,"OPERATION_FAILED"},
{0xC0090004u,"INTERNAL_ERROR"}, {0xC0090005u,"INSTALL_FAILED"}, {0xC0090101u,"INVALID_PARAM"}, {0xC0090102u,"WRONG_SIZE"},
{0xC0090103u,"BUFFER_TOO_SMALL"}, {0xC0090104u,"BUFFER_TOO_LARGE"}, {0xC0090105u,"WRONG_BUFFER_SIZE"}, {0xC0090106u,"INVALID_PROPERTY"},
{0xC0090107u,"INVALID_PROPERTY_VALUE"}, {0xC0090108u,"BAD_DATA"}, {0xC0090109u,"NOT_FOUND"}, {0xC009010au,"INVALID_SIZE"},
{0xC009010bu,"FULL"}, {0xC009010cu,"EMPTY"}, {0xC009010eu,"ONLY_ONE_INSTANCE"}, {0xC009010fu,"INVALID_OPERATION"},
{0xC0090110u,"NO_MORE_DATA"}, {0xC0090111u,"INVALID_STATE"}, {0xC0090112u,"NOT_SUPPORTED"}, {0xC0090114u,"INVALID_FORMAT"},
{0xC0090115u,"INVALID_PORT_NUMBER"}, {0xC0090116u,"INVALID_CHECKSUM"}, {0xC0090117u,"INVALID_FAMILY"}, {0xC0090118u,"INVALID_COMMAND"},
{0xC0090119u,"INVALID_ANSWER"}, {0xC009011Au,"INVALID_STACK"}, {0xC009011Bu,"DB_PACKETLOST"}, {0xC009011Cu,"TRANSACTIONPENDING"},
{0xC009011Du,"NOTRANSACTIONPENDING"}, {0xC009011Fu,"BAD_TYPE"}, {0xC0090120u,"READONLY"}, {0xC0090122u,"BADCHANNELTYPE"},
{0xC0090123u,"EOF"}, {0xC0090152u,"SKT_INIT"}, {0xC0090155u,"INIT"}, {0xC0090156u,"NOMORE_CONNECTION"},
{0xC0090157u,"TOOMANY_RETRIES"}, {0xC0090201u,"TIMEOUT"}, {0xC0090203u,"WRONG_MODE"}, {0xC0090204u,"BAD_CRC"},
{0xC0090205u,"OVERRUN"}, {0xC0090206u,"UNDERRUN"}, {0xC0090207u,"ALREADY_OPENED"}, {0xC0090208u,"NOT_OPENED"},
{0xC0090209u,"RUNNING"}, {0xC0090210u,"STOPPED"}, {0xC0090211u,"STILL_CONNECTED"}, {0xC0090212u,"CANNOT_START"},
{0xC0090213u,"CANNOT_STOP"}, {0xC0090214u,"NOT_AVAILABLE"}, {0xC0090215u,"OPEN"}, {0xC0090216u,"CREATE"},
{0xC0090217u,"READ"}, {0xC0090218u,"WRITE"}, {0xC0090219u,"SEEK"}, {0xC0090220u,"CLOSE"},
{0xC0090221u,"NO_MORE_HANDLE"}, {0xC0090222u,"BAD_STATUS"}, {0xC0090223u,"CONNECT"}, {0xC0090224u,"PURGE"},
{0xC0090901u,"NOT_IMPLEMENTED"}, {0xC0090902u,"IN_PROGRESS"}, {0xC0090903u,"OUT_OF_MEMORY"}, {0xC0090904u,"XML_PARSER_FAILED"},
{0xC0090905u,"OPEN_FILE_FAILED"}, {0xC0090906u,"CREATE_HANDLE_FAILED"}, {0xC0090907u,"CREATE_THREAD_FAILED"}, {0xC0090908u,"GETFILEPOS_FAILED"},
{0xC0090909u,"SETFILEPOS_FAILED"}, {0xC009090Au,"XML_WRITER_FAILED"}
}, Nack[] = {
{0x1,"IDNOTFOUND"}, {0x2,"STILLRECORDING"}, {0x3,"ALREADYDONE"}, {0x4,"IDALREADYEXIST"}, {0x5,"ILLEGALVALUE"},
{0x6,"DATABASEFULL"}, {0x7,"DISKFULL"}, {0x9,"INVALIDPORT"}, {0xA,"PLAYLISTFULL"}, {0xB,"CMDWHILEBUSY"},
{0xC,"INVALIDPOSITION"}, {0xD,"PORTNOTACTIVE"}, {0xE,"IDPROTECTED"}, {0xF,"NOTSUPPORTED"}, {0x10,"SYSTEMERROR"},
{0x11,"PORTNOTIDLE"}, {0x12,"UPDATECLIP"}, {0x13,"CUENOTDONE"}, {0x14,"AV_TOO_CLOSE_TO_TRANSITION"}, {0x15,"AV_WITHIN_EFFECT"},
{0x16,"ACCESSDENIED"}, {0x17,"TARGETISLOCAL"}, {0x18,"NOLSMIDFOUND"}, {0x19,"BAD_NUM_PLS"}, {0x1A,"TAGNOTFOUND"},
{0x1B,"TAGERROR"}, {0x1C,"SOURCENOTACLIP"}, {0x1D,"DF_NDF_CONFLICTONCLIP"}, {0x1E,"TARGET_XFILE"}, {0x1F,"SOURCE_XFILE"},
{0x20,"TARGET_MACHINE_NOTFOUND"}, {0x21,"INVALIDDELAYVALUE"}, {0x22,"TARGETALREADYEXIST"}, {0x23,"FORMATERROR"}, {0x24,"GROWINGCLIP_NOREF"},
{0x25,"PLAYLISTNOTFOUND"}, {0x26,"INVALIDCONFIG"}, {0x27,"NOMAPPARAMETER"}, {0x28,"ALREADYPLAYING"}, {0x29,"RETURN_TOO_LONG"},
{0x2A,"BAD_PLST_POS"}, {0x2B,"INSERT_PL_ERROR"}, {0x2C,"MACHNUMBER_DIFFERENT"}, {0x2D,"MAKECLIPERROR"}, {0x2E,"BADVARIDFORMAT"},
{0x2F,"WRONG_TARGET_MACHINE"}, {0x30,"NOT_A_TL"}, {0x31,"TL_BAD_TRACK"}, {0x32,"TL_ONAIR"}, {0x33,"TL_CLEAR_TRACK"},
{0x34,"TL_LOCKED"}, {0x35,"BAD_NUM_TL"}, {0x36,"BAD_ELEM_TL"}, {0x37,"BAD_POINTER_TL"}, {0x38,"TL_INTERNAL_ERROR"},
{0x39,"TL_CURRENT_NOTDEFINED"}, {0x3A,"TL_NO_TRACK_DEFINED"}, {0x3B,"TLORPLST_NOTFOUND"}, {0x3C,"TL_ELEM_NOTFOUND"}, {0x3D,"BAD_RANGE"},
{0x3E,"BAD_RANGE_IN"}, {0x3F,"BAD_RANGE_REF"}, {0x40,"UPDATE_ERROR"}, {0x41,"TL_ALREADY_EXIST"}, {0x42,"TL_NOT_COMPATIBLE"},
{0x43,"TL_DIFFERENT_CONFIG"}, {0x44,"TL_NOT_FOUND"}, {0x45,"TL_WRONG_CONFIGNUMBER"}, {0x46,"TL_WRONG_CONFIGMONONUMBER"}, {0x47,"TL_WRONG_AUDIOCONFIG"},
{0x48,"TL_NOTEMPTY"}, {0x49,"INVALID_CUT"}, {0x4A,"PORT_NOT_OPENED"}, {0x50,"PLAYLIST_EMPTY"}, {0x51,"BAD_NUM_PAGE"},
{0x52,"BAD_NUM_BANK"}, {0x53,"INVALID_BCD_TIMECODE"}, {0x54,"PLAYLIST_NOT_EMPTY"}, {0x60,"WAITFORMATERIAL"}, {0x61,"SERVER_RESSOURCE_ERROR"},
{0x62,"EE_ERROR"}, {0x63,"TEMP_ERROR"}, {0x64,"TEMP_DUPLICATE_ID"}, {0x65,"TEMP_MACHINE_NOT_READY"}, {0x66,"DUPLICATE_ID_VAR_ID"},
{0x80,"SDTI_PROCESSING"}
};
static const char *Ev[] = {
"NONE", "CLIPADDED", "CLIPREMOVED", "CLIPRENAMED", "CLIPPROTECTED", "CLIPUNPROTECTED",
"CLIPUPDATED", "DELETEALLCLIP", "MOVECLIP", "UPDATEALLCLIP", "TCTABLECHANGED", "ENDOFGROWINGCLIPCREATION",
"NOTIFYNEWMACHINE", "NOTIFYDISCONNECTEDMACHINE", "SDTIDISCONNECTION", "DATALOST", "BADSERIALNUMBER", "BADNETNUMBER",
"BADNETVERSION", "DATABASEBADSIZE", "INFOMACHINECHANGED", "ADDCLIPFAILED", "DELETECLIPFAILED", "RENAMECLIPFAILED",
"PROTECTCLIPFAILED", "UNPROTECTCLIPFAILED", "UPDATECLIPFAILED", "DELETEALLCLIPFAILED", "MOVECLIPFAILED", "UPDATEALLCLIPFAILED",
"TIMECODEFAILED", "CHANNELSTATUSCHANGED", "CHANNELSTATECHANGED", "CHANNELERROR", "CHANNELEVENT", "NOTIFYHEARTBEAT",
"FULL", "CLEARPLST", "PLSTINSERTELEMENT", "PLSTMODIFYELEMENT", "PLSTMODIFYALLELEMENT", "PLSTMODIFYHEADER",
"PLSTMASSMOVEELEMENT", "PLSTMASSREMOVEELEMENT", "USERCONFIGCHANGED", "PUSHCLIPSTARTED", "PUSHCLIPENDED", "CLEARTIMELINE",
"SDTICONNECTION", "LSMT", "INFOPLAY", "INFOREC", "PLSTMAKELOCENDED", "MULTICAMCONFIGCHANGED",
"MOVECLIP_STARTED", "ADDCLIP_STARTED", "KWD_CHANGED", "CLEARPLSTFAILED", "INFOLTC", "CUEPOINTADDED",
"CUEPOINTREMOVED", "CUEPOINTUPDATED", "CUEPOINTUSERCLEAR", "CHANNELCONTROLCHANGE", "SYSTEM_INTEGRITY"
};

static void words(char *o, size_t n, const char *name)
{
    size_t i = 0;
    for (; name[i] && i + 1 < n; i++) o[i] = name[i] == '_' ? ' ' : (char)(i ? name[i] | 0x20 : name[i]);
    o[i] = 0;
}

U32 LINX_GetResCodeStringBuf(U32 code, U32 *n, char *buf)
{
    char w[64], t[128];
    snprintf(t, sizeof t, "Unknown result code 0x%08X", code);
    for (size_t i = 0; i < sizeof Bof / sizeof *Bof; i++)
        if (Bof[i].code == code) { words(w, sizeof w, Bof[i].name); snprintf(t, sizeof t, "%s (0x%08X)", w, code); }
    if ((code & 0xFFFFFF00u) == 0xC009FF00u)
        for (size_t i = 0; i < sizeof Nack / sizeof *Nack; i++)
            if (Nack[i].code == (code & 0xFF)) { words(w, sizeof w, Nack[i].name); snprintf(t, sizeof t, "Server refused: %s (0x%08X)", w, code); }
    return outs(n, buf, t);
}

U32 LINX_GetEventStringBuf(U32 ev, U32 *n, char *buf)
{
    char w[64], t[96];
    if (ev >= sizeof Ev / sizeof *Ev) return E_INVALID_PARAM;
    words(w, sizeof w, Ev[ev]);
    snprintf(t, sizeof t, "Event %s (%u)", w, ev);
    return outs(n, buf, t);
}

/* part 2 placeholders */
static void events_stop(void) {}
static void clips_clear(Server *s) { (void)s; }
