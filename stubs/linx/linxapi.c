/*
 * Stand-in for the native LinX library (LinXApi.dll / LinXApi64.dll, private part LinxApi.Dll /
 * LinxApi64.Dll) and for the video servers it talks to. The real library and servers cannot be had;
 * this plain C library plays both ends in memory so that the bindings LinxCsApi and
 * LinxCsPrivateApi (and TalraVio) run. Built as liblinxapi.so, found by Mono via <dllmap>.
 *
 * Servers: only addresses in 127.0.0.0/8 exist; each address has its own server state (console,
 * remote panels, clips...). Any other address fails with BOFERR_CONNECT. Server states outlive
 * connections and Shutdown (they are the "remote machines"); handles do not.
 * Initialize/Shutdown are counted: each Initialize needs its Shutdown; the last one closes all handles.
 * Handles are slots of a fixed table, handed out in turn (a closed slot comes back only after all the others),
 * so a null, stale or foreign handle gives an error code, never a crash.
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
 *
 * Server model: each server keeps clips, playlists (elements and their tags), 36 logical
 * channels (12 players, 12 mix players, 12 recorders), configuration and push tickets. Changes post
 * LINX_EVENTs to every physical channel opened with a callback; the callbacks (and the database
 * synchronisation callback) run on the stand-in's own thread. Table parameters: DATABASE and the
 * PLAYLIST/MACHINE database tables read the record that GetFirst/GetNext/LookForRecord selected on a
 * physical channel (set only inside Begin/CommitUpdateTransaction); PLAYLIST_HEADER and PLAYLIST_ELEM
 * take a playlist handle: ManagePlaylistElement NEW/SET store its element buffer, GET loads it, and
 * AccessTagArray works on that buffer's tags; EVENT and NOTIFY, inside a physical channel's callback, read
 * (only) the clip that the event being delivered names. INFOPLAY/INFOREC/INFOLTC events carry their values in
 * Tc1/Tc2, ClipId1, ChannelStatus and UserBinary; configuration events carry the rights in CClip.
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
typedef struct {
    U32 id; U8 machSrc, machDst, chanSrc, spare1; uint16_t error, spare2; LTC tc1, tc2; LID clip1[3], clip2;
    uint16_t before, after; U8 chanStatus[4]; U8 cclip[512]; U32 user[32];
} EVT;
typedef struct { U32 ticket, flag; void *chan; U32 dsp; void *extra1, *extra2; U32 spare[14]; } EVPARAM;
typedef struct { U32 db, nb, arg, spare[8]; } SYNCP;
typedef struct { U32 type; LTC tc; U8 param[64]; } TAG;
typedef struct { U32 ticket, pct, status; U8 src[8], dst[8]; } PUSHINFO;
typedef struct { U32 func, protocol[8], dsp[8]; } CHCFG;
typedef struct { U32 id; char name[32]; U32 codec, bitrate, ins, outs, monos, std, audio; } CFG;
typedef struct {
    U32 id; char name[32]; U32 ins, outs, monos, std, type, nbRemote, chBmp, essBmp, intraCodec, intraRate,
        auxCodec, auxRate, lowCodec, lowRate, playBmp, mixBmp, recBmp, spare[17];
} CFGEX;
typedef struct {
    U32 chan; U8 mode, state; LTC tod, usr; U32 field; uint16_t speedNum, speedDen; U8 loop; LID clip[3];
    U32 remaining; LID pls[3]; uint16_t pos; U32 loopId; uint16_t loopRun; U32 elemId; LTC regen; U8 still;
    uint16_t nextPos; U32 nextElem; U8 name[24]; LID prv[3]; U8 nextState; LTC spareTc[14]; LID spareId[12]; U8 spare[234];
} INFOPLAY;
typedef struct {
    U32 chan; U8 status; LID train[3]; LTC tod, usr; U32 field; U8 primary; U32 tcType, remaining, total; U8 pct;
    U8 name[24]; U8 nbAv; U32 first; U8 spare[51];
} INFOREC;
typedef struct { LTC tc; U32 status; U8 spare[100]; } INFOLTC;
typedef struct {
    U8 proto[2], server[3], ucode[2]; U32 time, capacity; U8 pct; U32 nbClip; U8 port, sys, mach, err;
    U32 nbPlay; U8 play[12]; U32 nbRec; U8 rec[12]; U32 nbMix; U8 mix[12];
} PHYSTATE;
typedef struct {
    U32 nbTxErr, nbRxErr, nbNotify, lostUdp, lostSync, resyncErr, dup, dbRetry, dbRetryMax, retry, retryMax, tx, rx;
    U8 cmd1, cmd2; U32 lastExec, maxExec; U8 nack, nack1;
} CHSTAT;
typedef struct { U8 setClip, setEss[3]; U32 clip, ess[3]; } ARCHIVE;
typedef struct {
    int32_t player; U8 status; uint16_t after, before; LTC ltc, usr; U32 left, time; U8 error, event, state;
    uint16_t speed; LID clip; U8 avsp;
} LSTATE;
typedef struct {
    U32 chan; U8 status; LTC ltc, usr; U32 time; U8 error, event, state; uint16_t speed; U32 left;
    uint16_t after, before; LID clip[3], pls[3]; uint16_t posNext; U8 waitSM; U32 loopId; uint16_t loopRun;
    U32 untilBreak, untilEnd; U8 globalLoop; U32 spare[10];
} LSTATEEX;
typedef struct { LTC tc; LID clip; U32 deferred, nbMulti, multi[12], arg[8]; char argc[256]; U32 spare[16]; } CTRLPARAM;
typedef struct {
    int32_t update; U32 start, stop, loopCnt, loopId, massArg, massPls, nbMass, massPos[1024], flag, sort, merge, spare[125];
} ELEMOP;
typedef struct { U32 mode; char name[32]; LID var; U8 regen; LTC tcRegen; U32 spare[16]; } PLSOPEN;
typedef struct { LID id; U32 elem; LTC tc; U32 spare[16]; } PLSPRELOAD;
/* private part */
typedef struct { uint16_t remote, machine, page, bank; U32 version, fx, playCtrl[12], spare[40]; } LSMTSTATE;
typedef struct { U32 param, extra, type, value; U8 text[128]; } PARAMDATA;
typedef struct { PARAMDATA data[16]; U32 nb; } CFGPARAMS;
typedef struct { LTC in, out; U32 nbMulti, multi[12]; } LIMITS;
typedef struct { U32 op, mode, spare[4]; } COPYPARAM;
#pragma pack(pop)

_Static_assert(sizeof(LIP) == 6 && sizeof(LTC) == 25 && sizeof(LID) == 76, "sizes");
_Static_assert(sizeof(RSTATE) == 1411 && sizeof(SINFO) == 158 && sizeof(SPARAM) == 1698, "sizes");
_Static_assert(sizeof(EVT) == 1014 && sizeof(EVPARAM) == 68 + 3 * sizeof(void *) && sizeof(SYNCP) == 44, "sizes");
_Static_assert(sizeof(TAG) == 93 && sizeof(PUSHINFO) == 28 && sizeof(CHCFG) == 68 && sizeof(CFG) == 64 && sizeof(CFGEX) == 172, "sizes");
_Static_assert(sizeof(INFOPLAY) == 2318 && sizeof(INFOREC) == 381 && sizeof(INFOLTC) == 129, "sizes");
_Static_assert(sizeof(PHYSTATE) == 72 && sizeof(CHSTAT) == 64 && sizeof(ARCHIVE) == 20 && sizeof(LSTATE) == 149, "sizes");
_Static_assert(sizeof(LSTATEEX) == 586 && sizeof(CTRLPARAM) == 509 && sizeof(ELEMOP) == 4640, "sizes");
_Static_assert(sizeof(PLSOPEN) == 202 && sizeof(PLSPRELOAD) == 169 && sizeof(LSMTSTATE) == 224, "sizes");
_Static_assert(sizeof(CFGPARAMS) == 2308 && sizeof(LIMITS) == 102 && sizeof(COPYPARAM) == 24, "sizes");

/* ---- servers, handles, lock ------------------------------------------------------------------ */
#define NPANEL 8
typedef struct {
    int bank, page, clip, mode, live, play; U32 lever, dial; U8 key, shift; char msg[19];
    U32 machine, ctrlMask, fx, session; char loaded[41];
    U8 q[4096]; U32 qn;
} Panel;

typedef struct { int used, growing, protect; LID id; char name[33], kw[33]; LTC in, out; uint64_t userbits; U32 archive, ess[3]; } Clip;
typedef struct { LID clip; LTC in, out; U32 speed; char name[33]; TAG tag[4]; U32 ntag; } Elem;
typedef struct { int used; LID id; char name[33]; U32 archive, nel; Elem el[16]; } Playlist;
typedef struct {
    int state, loaded; LID clip, pls; LTC in, out; int64_t base; double t0; U32 speed; char name[25];
    int lim; LTC limIn, limOut; int64_t counter; int counting; double c0; LTC cStart;
} Lch;

#define NCLIP 64
#define NPLS 4
#define NLCH 36
typedef struct Server {
    int used; U8 ip[4];
    char text[21][81]; int cx, cy, popup;
    Panel panel[NPANEL];
    Clip clip[NCLIP];
    Playlist pls[NPLS];
    Lch lch[NLCH];
    U32 cfgCur, cfgDef, option[2];
    PUSHINFO push[16]; U32 npush;
} Server;

enum { H_FREE, H_CONN, H_DSP, H_CHAN, H_LOG, H_PLS };
typedef struct Handle {
    int kind; Server *s; U32 port; struct Handle *parent;
    void *cb, *arg; U32 nbEvents, nbCalls;   /* physical channel: event callback and counters */
    EVT *ev;                                 /* physical channel: the event its callback is being given */
    int db, rec, txn; Clip pend;             /* physical channel: current database record, pending update */
    Elem el;                                 /* playlist: element buffer for the PLAYLIST_ELEM table */
} Handle;

#define NSERVER 64
#define NHANDLE 256
static Server S[NSERVER];
static Handle H[NHANDLE];
static int Inited;
static U8 InitParam[896];
static pthread_mutex_t M = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;
static pthread_mutex_t L = PTHREAD_MUTEX_INITIALIZER; /* orders Initialize/Shutdown with the event thread's start and stop */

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
    static unsigned next;
    for (int k = 0, i; k < NHANDLE; k++)
        if (H[i = next++ % NHANDLE].kind == H_FREE) { memset(&H[i], 0, sizeof H[i]); H[i].kind = kind; H[i].s = s; H[i].port = port; return &H[i]; }
    return NULL;
}

static void hclose(Handle *h)
{
    for (int i = 0; i < NHANDLE; i++) if (H[i].kind != H_FREE && H[i].parent == h) hclose(&H[i]);
    h->kind = H_FREE;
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

static void events_start(void);
static void events_stop(void);

/* ---- library setup ------------------------------------------------------------------------------ */
U32 LINX_GetVersion(U32 *v) { if (!v) return E_INVALID_PARAM; *v = 0x01000000; return OK; }

U32 LINX_Initialize(const void *p)
{
    if (!p) return E_INVALID_PARAM;
    pthread_mutex_lock(&L);
    LK; memcpy(InitParam, p, sizeof InitParam);
    if (Inited++ == 0) events_start();
    ul(0);
    pthread_mutex_unlock(&L);
    return OK;
}

U32 LINX_GetInitializeParam(void *p)
{
    if (!p) return E_INVALID_PARAM;
    LK; if (!Inited) RET(E_INIT);
    memcpy(p, InitParam, sizeof InitParam); RET(OK);
}

U32 LINX_Shutdown(void)
{
    pthread_mutex_lock(&L);
    LK;
    int was = Inited, last = was && --Inited == 0;
    if (last) memset(H, 0, sizeof H);
    ul(0);
    if (last) events_stop();
    pthread_mutex_unlock(&L);
    return was ? OK : E_INIT;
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
    hclose(c); RET(OK);
}

U32 LINX_KeepAlive(void *h)
{
    LK; Handle *c = hget(h, H_CONN);
    RET(c ? OK : h ? E_NOT_OPENED : E_INVALID_HANDLE);
}

static const CFG Cfgs[4];
static void server_info(Server *s, SINFO *i)
{
    const CFG *c = &Cfgs[s->cfgCur];
    memset(i, 0, sizeof *i);
    i->version = 0x01000000;
    snprintf(i->name, sizeof i->name, "XT %u.%u.%u.%u", s->ip[0], s->ip[1], s->ip[2], s->ip[3]);
    for (int k = 0; k < 3; k++) { memcpy(i->ip[k].ip, s->ip, 4); i->ip[k].port = 1030; }
    i->serial = 0x10000 + s->ip[3]; i->numMachineLocal = s->ip[3]; i->nbRemote = 6;
    i->playersBmp = (1u << c->outs) - 1; i->recordersBmp = ((1u << c->ins) - 1) << c->outs;
    i->channelsBmp = i->playersBmp | i->recordersBmp; i->configType = 4;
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
        p->right[k].portFlag = k < 6; p->right[k].userPlay = p->info.playersBmp >> k & 1; p->right[k].userRec = p->info.recordersBmp >> k & 1;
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
    if (p->loaded[0]) snprintf(l[7], 48, "LOADED %s", p->loaded); else snprintf(l[7], 48, "F0-F9 CLIP  SHIFT F1-F9 BANK");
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
    d->parent = c;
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
{0xC009011Du,"NOTRANSACTIONPENDING"}, {0xC009011Eu,"VALUE_RANGE"}, {0xC009011Fu,"BAD_TYPE"}, {0xC0090120u,"READONLY"}, {0xC0090122u,"BADCHANNELTYPE"},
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
{0x20,"TARGET_MACHINE_NOTFOUND"}, {0x21,"INVALIDDELAYVALUE"}, {0x22,"TARGETALREADYEXIST"}, {0x23,"FORMATERROR"}, {0x24,"GROWINGCLIP_NOOUT"},
{0x25,"PLAYLISTNOTFOUND"}, {0x26,"INVALIDCONFIG"}, {0x27,"NOMAPPARAMETER"}, {0x28,"ALREADYPLAYING"}, {0x29,"RETURN_TOO_LONG"},
{0x2A,"BAD_PLST_POS"}, {0x2B,"INSERT_PL_ERROR"}, {0x2C,"MACHNUMBER_DIFFERENT"}, {0x2D,"MAKECLIPERROR"}, {0x2E,"BADVARIDFORMAT"},
{0x2F,"WRONG_TARGET_MACHINE"}, {0x30,"NOT_A_TL"}, {0x31,"TL_BAD_TRACK"}, {0x32,"TL_ONAIR"}, {0x33,"TL_CLEAR_TRACK"},
{0x34,"TL_LOCKED"}, {0x35,"BAD_NUM_TL"}, {0x36,"BAD_ELEM_TL"}, {0x37,"BAD_POINTER_TL"}, {0x38,"TL_INTERNAL_ERROR"},
{0x39,"TL_CURRENT_NOTDEFINED"}, {0x3A,"TL_NO_TRACK_DEFINED"}, {0x3B,"TLORPLST_NOTFOUND"}, {0x3C,"TL_ELEM_NOTFOUND"}, {0x3D,"BAD_RANGE"},
{0x3E,"BAD_RANGE_IN"}, {0x3F,"BAD_RANGE_OUT"}, {0x40,"UPDATE_ERROR"}, {0x41,"TL_ALREADY_EXIST"}, {0x42,"TL_NOT_COMPATIBLE"},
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


/* ==== the server model: events, physical channels, clips, database, logical channels, ==========
 * ==== playlists and tags, configuration, private API ============================================ */

/* ---- events, fired from the stand-in's own thread ------------------------------------------------ */
typedef U32 (*EVCB)(EVT *, EVPARAM *, void *);
typedef U32 (*SYNCCB)(SYNCP *, void *);
typedef struct { int sync; void *cb, *arg; EVT ev; EVPARAM p; SYNCP sp; } Job;
static Job *Q;
static int Qh, Qn, Qcap, Trun;
static pthread_t T;
static pthread_cond_t C = PTHREAD_COND_INITIALIZER;

static void *event_thread(void *unused)
{
    LK;
    while (Trun) {
        if (!Qn) { pthread_cond_wait(&C, &M); continue; }
        Job j = Q[Qh]; Qh = (Qh + 1) % Qcap; Qn--;
        Handle *h = j.p.chan;
        if (h) h->ev = &j.ev;
        ul(0);
        if (j.sync) ((SYNCCB)j.cb)(&j.sp, j.arg); else ((EVCB)j.cb)(&j.ev, &j.p, j.arg);
        LK;
        if (h) h->ev = NULL;
    }
    Qn = 0;
    return (void *)(uintptr_t)ul(0);
}
static void events_start(void) { Trun = 1; Qn = 0; pthread_create(&T, NULL, event_thread, NULL); }
static void events_stop(void)
{
    LK; Trun = 0; pthread_cond_signal(&C); ul(0);
    if (!pthread_equal(T, pthread_self())) pthread_join(T, NULL);
}
static Job *job(void)
{
    if (Qn == Qcap) { /* full: a queue twice as long, in order */
        int cap = Qcap ? 2 * Qcap : 64;
        Job *n = malloc(cap * sizeof *n);
        if (!n) return NULL;
        for (int i = 0; i < Qn; i++) n[i] = Q[(Qh + i) % Qcap];
        free(Q); Q = n; Qh = 0; Qcap = cap;
    }
    Job *j = &Q[(Qh + Qn++) % Qcap]; pthread_cond_signal(&C); return j;
}

static void clip_ids(EVT *e, const LID *id) { if (id) e->clip1[id->type == ID_LSM ? 1 : id->type == ID_VAR ? 2 : 0] = *id; }

/* sends the event to every physical channel of the server that has a callback */
static void post(Server *s, EVT *e)
{
    e->machSrc = s->ip[3];
    for (int i = 0; i < NHANDLE; i++) {
        Handle *h = &H[i];
        if (h->kind != H_CHAN || h->s != s || !h->cb) continue;
        Job *j = job();
        if (!j) return;
        memset(j, 0, sizeof *j);
        j->cb = h->cb; j->arg = h->arg; j->ev = *e; j->p.chan = h; j->p.dsp = h->port; h->nbEvents++;
    }
}
static void post_clip(Server *s, U32 id, const LID *clip)
{
    EVT e; memset(&e, 0, sizeof e); e.id = id; clip_ids(&e, clip); post(s, &e);
}

static const U8 Family[65] = { 7, 0,0,0,0,0,0,0,0,0, 4, 0, 3,3, 7,7,7,7,7,7, 3, 5,5,5,5,5,5,5,5,5,5,
    6,6,6,6, 7, 7, 1, 2,2,2, 1, 2,2, 7, 7,7, 1, 7, 8, 6,6, 2, 7, 0,0, 0, 5, 6, 9,9,9,9, 6, 7 };
U32 LINX_GetEventFamFromEvent(U32 id, U32 *fam)
{
    if (!fam || id >= sizeof Family) return E_INVALID_PARAM;
    *fam = Family[id]; return OK;
}

/* INFOPLAY/INFOREC/INFOLTC events carry the values in Tc1, Tc2, ClipId1, ChannelStatus and UserBinary */
U32 LINX_GetInfoPlayFromEvent(const EVT *e, INFOPLAY *i)
{
    if (!e || !i || e->id != 50) return E_INVALID_PARAM;
    memset(i, 0, sizeof *i);
    i->chan = e->user[0]; i->state = e->chanStatus[0]; i->mode = e->chanStatus[1]; i->tod = e->tc1; i->usr = e->tc2;
    i->field = e->user[1]; i->speedNum = (uint16_t)e->user[2]; i->speedDen = 100; i->remaining = e->user[3];
    memcpy(i->clip, e->clip1, sizeof i->clip); i->pls[0] = e->clip2;
    return OK;
}
U32 LINX_GetInfoRecFromEvent(const EVT *e, INFOREC *i)
{
    if (!e || !i || e->id != 51) return E_INVALID_PARAM;
    memset(i, 0, sizeof *i);
    i->chan = e->user[0]; i->status = e->chanStatus[0]; memcpy(i->train, e->clip1, sizeof i->train);
    i->tod = e->tc1; i->usr = e->tc2; i->field = e->user[1]; i->remaining = e->user[4]; i->total = e->user[5];
    i->pct = (U8)(e->user[5] ? 100ull * e->user[4] / e->user[5] : 0); i->tcType = e->tc1.type;
    return OK;
}
U32 LINX_GetInfoLtcFromEvent(const EVT *e, INFOLTC *i)
{
    if (!e || !i || e->id != 58) return E_INVALID_PARAM;
    memset(i, 0, sizeof *i); i->tc = e->tc1; i->status = e->user[0];
    return OK;
}
/* configuration events (USERCONFIGCHANGED, MULTICAMCONFIGCHANGED) carry 8 play/record rights in CClip */
U32 LINX_GetPlayRecRightsFromEvent(const EVT *e, U32 *n, PRRIGHT *r)
{
    if (!e || !n || (*n && !r) || (e->id != 44 && e->id != 53)) return E_INVALID_PARAM;
    *n = *n < 8 ? *n : 8;
    memcpy(r, e->cclip, *n * sizeof *r);
    return OK;
}
U32 LINX_ConvertPlRecRightsToChInfo(U32 nb, const PRRIGHT *r, U32 *nch, CHCFG *c)
{
    U32 k = 0;
    if (!nch || (nb && !r) || (*nch && !c)) return E_INVALID_PARAM;
    for (U32 i = 0; i < nb && k < *nch; i++) {
        if (r[i].protocol == 0) continue;
        memset(&c[k], 0, sizeof c[k]);
        c[k].func = r[i].userPlay ? 1 : r[i].userRec ? 2 : 0; c[k].protocol[0] = r[i].protocol; c[k].dsp[0] = i; k++;
    }
    *nch = k; return OK;
}

/* ---- physical channels -------------------------------------------------------------------------- */
static double now_s(void) { struct timespec t; clock_gettime(CLOCK_MONOTONIC, &t); return t.tv_sec + t.tv_nsec / 1e9; }
static void tc_now(LTC *t)
{
    struct timespec ts; struct tm tm;
    clock_gettime(CLOCK_REALTIME, &ts); gmtime_r(&ts.tv_sec, &tm);
    LINX_SetTimecode(0, 2, tm.tm_mday, tm.tm_mon + 1, tm.tm_year + 1900, tm.tm_hour, tm.tm_min, tm.tm_sec, (U8)(ts.tv_nsec / 40000000), 0, 0, t);
}
static int tc_null(const LTC *t) { return t->day == 1 && t->month == 1 && t->year == 1970 && !t->h && !t->m && !t->s && !t->f; }
static int64_t frames(const LTC *t) { return tc_total(t, t->std == TC_NTSC_DROP); }
static LTC tc_at(const LTC *proto, int64_t n)
{
    LTC r = *proto; int drop = r.std == TC_NTSC_DROP; int64_t pd = per_day(&r, drop);
    civil_from_days(n >= 0 ? n / pd : (n - pd + 1) / pd, &r); set_tod(&r, ((n % pd) + pd) % pd, drop);
    return r;
}

#define CAPACITY 90000000u /* fields */
static U32 used_fields(Server *s)
{
    int64_t u = 0;
    for (int i = 0; i < NCLIP; i++) if (s->clip[i].used && !s->clip[i].growing) u += 2 * (frames(&s->clip[i].out) - frames(&s->clip[i].in));
    return u > CAPACITY ? CAPACITY : (U32)u;
}

U32 LINX_OpenPhysicalChannel(void *h, U32 ch, U32 *dsp, void *cb, void *arg, void **out)
{
    if (!dsp || !out || ch > 2) return E_INVALID_PARAM;
    LK; Handle *c = hget(h, H_CONN);
    if (!c) RET(E_INVALID_HANDLE);
    Handle *p = hnew(H_CHAN, c->s, 0);
    if (!p) RET(E_NOMORE_CONNECTION);
    if (ch) *dsp = 5 + ch; else if (*dsp > 5) *dsp = 0;
    p->port = *dsp; p->parent = c; p->cb = cb; p->arg = arg; p->rec = -1;
    *out = p; RET(OK);
}

static Handle *chan(void *h) { Handle *c = hget(h, H_CHAN); if (c) c->nbCalls++; return c; }
#define CHAN(h) LK; Handle *c = chan(h); if (!c) RET(E_INVALID_HANDLE); Server *s = c->s; (void)s

U32 LINX_IsChannelOnline(void *h, U32 dsp) { CHAN(h); RET(dsp < NPANEL ? OK : NACK(0x0D)); }
U32 LINX_ClosePhysicalChannel(void *h) { CHAN(h); hclose(c); RET(OK); }

static int nclips(Server *s) { int n = 0; for (int i = 0; i < NCLIP; i++) n += s->clip[i].used; return n; }
static int npls(Server *s) { int n = 0; for (int i = 0; i < NPLS; i++) n += s->pls[i].used; return n; }

U32 LINX_GetPhysicalChannelState(void *h, PHYSTATE *st)
{
    if (!st) return E_INVALID_PARAM;
    CHAN(h);
    memset(st, 0, sizeof *st);
    st->proto[0] = 1; st->server[0] = 1; st->ucode[0] = 1; st->time = (U32)time(NULL);
    st->capacity = CAPACITY - used_fields(s); st->pct = (U8)(100ull * st->capacity / CAPACITY);
    st->nbClip = nclips(s); st->port = 1; st->mach = s->ip[3];
    st->nbPlay = Cfgs[s->cfgCur].outs; st->nbRec = Cfgs[s->cfgCur].ins;
    for (U32 i = 0; i < st->nbPlay; i++) st->play[i] = (U8)i;
    for (U32 i = 0; i < st->nbRec; i++) st->rec[i] = (U8)i;
    RET(OK);
}
U32 LINX_GetChannelStatistics(void *h, CHSTAT *st)
{
    if (!st) return E_INVALID_PARAM;
    CHAN(h);
    memset(st, 0, sizeof *st); st->nbNotify = c->nbEvents; st->tx = st->rx = c->nbCalls;
    RET(OK);
}
U32 LINX_GetServerLtcInput(void *h, LTC *t) { if (!t) return E_INVALID_PARAM; CHAN(h); tc_now(t); RET(OK); }
U32 LINX_GetServerCapacity(void *h, U32 *cap, U32 *pct)
{
    if (!cap || !pct) return E_INVALID_PARAM;
    CHAN(h);
    *cap = CAPACITY - used_fields(s); *pct = (U32)(100ull * *cap / CAPACITY); RET(OK);
}
U32 LINX_SetOption(void *h, U32 opt, U32 flag, U32 val) { CHAN(h); if (opt > 1) RET(E_INVALID_PARAM); s->option[opt] = val; RET(OK); }

/* ---- clips -------------------------------------------------------------------------------------- */
static int id_eq(const LID *a, const LID *b)
{
    return a->type == b->type && a->size == b->size && a->mach == b->mach && a->size <= 64 && !memcmp(a->id, b->id, a->size);
}
static Clip *clip_find(Server *s, const LID *id)
{
    for (int i = 0; i < NCLIP; i++) if (s->clip[i].used && id_eq(&s->clip[i].id, id)) return &s->clip[i];
    return NULL;
}
static U32 clip_add(Server *s, const LID *id, const LTC *in, const LTC *out, Clip **made)
{
    if (!id || !in || !out) return E_INVALID_PARAM;
    if (clip_find(s, id)) return NACK(0x04);
    if (!tc_null(out) && frames(out) < frames(in)) return NACK(0x05);
    for (int i = 0; i < NCLIP; i++)
        if (!s->clip[i].used) {
            Clip *c = &s->clip[i];
            memset(c, 0, sizeof *c); c->used = 1; c->id = *id; c->in = *in; c->out = *out; c->growing = tc_null(out);
            if (made) *made = c;
            post_clip(s, 1, id);
            return OK;
        }
    return NACK(0x06);
}
static U32 clip_copy(Server *from, const LID *src, const LTC *in, const LTC *out, Server *to, const LID *dst)
{
    Clip *c = clip_find(from, src), *d;
    if (!c) return NACK(0x01);
    LTC i = in && !tc_null(in) ? *in : c->in, o = out && !tc_null(out) ? *out : c->out;
    U32 r = clip_add(to, dst, &i, &o, &d);
    if (!r) { strcpy(d->name, c->name); strcpy(d->kw, c->kw); d->growing = c->growing; }
    return r;
}
static U32 clip_move(Server *s, const LID *src, const LID *dst)
{
    Clip *c = clip_find(s, src);
    if (!c) return NACK(0x01);
    if (clip_find(s, dst)) return NACK(0x04);
    c->id = *dst;
    EVT e; memset(&e, 0, sizeof e); e.id = 8; clip_ids(&e, dst); e.clip2 = *src; post(s, &e);
    return OK;
}
static void clips_clear(Server *s)
{
    for (int i = 0; i < NCLIP; i++) if (!s->clip[i].protect) s->clip[i].used = 0;
    post_clip(s, 7, NULL);
}

U32 LINX_CreateClip(void *h, const LID *src, const LTC *in, const LTC *out, const LID *dst, const LTC *inDst)
{
    CHAN(h);
    Clip *from = src ? clip_find(s, src) : NULL;
    RET(from ? clip_copy(s, src, in, out, s, dst) : clip_add(s, dst, in, out, NULL));
}
U32 LINX_CopyClip(void *h, const LID *src, const LTC *in, const LTC *out, const LID *dst, const LTC *inDst)
{
    CHAN(h); RET(clip_copy(s, src, in, out, s, dst));
}
U32 LINX_DeleteClip(void *h, const LID *id)
{
    CHAN(h);
    Clip *k = id ? clip_find(s, id) : NULL;
    if (!k) RET(NACK(0x01));
    if (k->protect) RET(NACK(0x0E));
    k->used = 0; post_clip(s, 2, id); RET(OK);
}
U32 LINX_StopClipCreation(void *h, const LID *id, const LTC *out)
{
    CHAN(h);
    Clip *k = id ? clip_find(s, id) : NULL;
    if (!k) RET(NACK(0x01));
    if (!k->growing) RET(NACK(0x03));
    if (!out || frames(out) < frames(&k->in)) RET(NACK(0x05));
    k->out = *out; k->growing = 0; post_clip(s, 11, id); RET(OK);
}
U32 LINX_SetClipProtectFlag(void *h, const LID *id, int32_t on)
{
    CHAN(h);
    Clip *k = id ? clip_find(s, id) : NULL;
    if (!k) RET(NACK(0x01));
    k->protect = on != 0; post_clip(s, on ? 4 : 5, id); RET(OK);
}
U32 LINX_SetArchiveStatus(void *h, const LID *id, const ARCHIVE *a)
{
    CHAN(h);
    Clip *k = id ? clip_find(s, id) : NULL;
    if (!k) RET(NACK(0x01));
    if (!a) RET(E_INVALID_PARAM);
    if (a->setClip) k->archive = a->clip;
    for (int i = 0; i < 3; i++) if (a->setEss[i]) k->ess[i] = a->ess[i];
    post_clip(s, 6, id); RET(OK);
}

static Server *server_no(U32 mach) { U8 ip[4] = { 127, 0, 0, (U8)mach }; return mach && mach < 256 ? server_at(ip) : NULL; }
static U32 push(Server *s, const LID *src, const LID *dst, Server *to, U32 *ticket)
{
    if (!to) return NACK(0x20);
    if (to == s) return NACK(0x17);
    U32 r = clip_copy(s, src, NULL, NULL, to, dst ? dst : src);
    if (r) return r;
    PUSHINFO *p = &s->push[s->npush++ % 16];
    memset(p, 0, sizeof *p); p->ticket = s->npush; p->pct = 100;
    memcpy(p->src, src->id, 8); memcpy(p->dst, (dst ? dst : src)->id, 8);
    if (ticket) *ticket = p->ticket;
    post_clip(s, 45, src); post_clip(s, 46, src);
    return OK;
}
U32 LINX_PushClip(void *h, const LID *src, const LID *dst, const LIP *ip, int32_t shortCopy, U32 *ticket)
{
    CHAN(h);
    if (!src || !ip || !ticket) RET(E_INVALID_PARAM);
    RET(push(s, src, dst, ip->ip[0] == 127 ? server_at(ip->ip) : NULL, ticket));
}
U32 LINX_PushClipInfo(void *h, U32 ticket, PUSHINFO *info)
{
    CHAN(h);
    if (!info) RET(E_INVALID_PARAM);
    for (int i = 0; i < 16; i++) if (s->push[i].ticket && s->push[i].ticket == ticket) { *info = s->push[i]; RET(OK); }
    RET(E_NOT_FOUND);
}
/* a null list only counts the entries */
U32 LINX_PushAllClipInfo(void *h, U32 *n, PUSHINFO *list)
{
    CHAN(h);
    if (!n) RET(E_INVALID_PARAM);
    U32 k = 0;
    for (int i = 0; i < 16 && k < *n; i++) if (s->push[i].ticket) { if (list) list[k] = s->push[i]; k++; }
    *n = k; RET(OK);
}

/* ---- info sessions ------------------------------------------------------------------------------ */
static int lidx(U32 ch) { return ch < 12 ? (int)ch : ch >= 0x100 && ch < 0x10C ? 12 + (int)(ch - 0x100) : ch >= 0x1000 && ch < 0x100C ? 24 + (int)(ch - 0x1000) : -1; }
static int64_t lch_pos(Lch *l)
{
    int64_t p = l->base;
    if (l->state == 2) p += (int64_t)((now_s() - l->t0) * fps(&l->in) * l->speed / 100);
    if (l->loaded && !tc_null(&l->out) && p > frames(&l->out)) p = frames(&l->out);
    return p;
}
static void infoplay_event(Server *s, U32 ch, EVT *e)
{
    Lch *l = &s->lch[lidx(ch)];
    int64_t p = lch_pos(l);
    memset(e, 0, sizeof *e);
    e->id = 50; e->user[0] = ch; e->chanStatus[0] = (U8)l->state; tc_now(&e->tc1);
    e->tc2 = l->loaded ? tc_at(&l->in, p) : e->tc1; e->user[1] = (U32)(2 * (p - frames(&l->in)));
    e->user[2] = l->speed; e->user[3] = l->loaded && !tc_null(&l->out) ? (U32)(frames(&l->out) - p) : 0;
    if (l->loaded) clip_ids(e, &l->clip);
    e->clip2 = l->pls;
}
U32 LINX_StartInfoPlaySession(void *h, U32 ch, INFOPLAY *i)
{
    CHAN(h);
    if (!i || lidx(ch) < 0 || lidx(ch) >= 24) RET(NACK(0x09));
    EVT e; infoplay_event(s, ch, &e); LINX_GetInfoPlayFromEvent(&e, i); post(s, &e); RET(OK);
}
U32 LINX_StartInfoRecSession(void *h, U32 ch, INFOREC *i)
{
    CHAN(h);
    if (!i || lidx(ch) < 24) RET(NACK(0x09));
    EVT e; memset(&e, 0, sizeof e);
    e.id = 51; e.user[0] = ch; e.chanStatus[0] = (U8)s->lch[lidx(ch)].state; tc_now(&e.tc1); e.tc2 = e.tc1;
    e.user[5] = CAPACITY; e.user[4] = CAPACITY - used_fields(s);
    LINX_GetInfoRecFromEvent(&e, i); post(s, &e); RET(OK);
}
U32 LINX_StartInfoLtcSession(void *h, INFOLTC *i)
{
    CHAN(h);
    if (!i) RET(E_INVALID_PARAM);
    EVT e; memset(&e, 0, sizeof e); e.id = 58; tc_now(&e.tc1);
    LINX_GetInfoLtcFromEvent(&e, i); post(s, &e); RET(OK);
}

/* ---- database and table parameters -------------------------------------------------------------- */
enum { DB_CLIP = 0, DB_PLS = 2, DB_MACHINE = 4 };
static int db_slot(Server *s, U32 db, int k)   /* k-th record of a database, as a slot index */
{
    int n = db == DB_CLIP ? NCLIP : db == DB_PLS ? NPLS : db == DB_MACHINE ? NSERVER : 0;
    for (int i = 0; i < n; i++)
        if ((db == DB_CLIP ? s->clip[i].used : db == DB_PLS ? s->pls[i].used : S[i].used) && k-- == 0) return i;
    return -1;
}
static U32 db_count(Server *s, U32 db)
{
    U32 n = 0;
    while (db_slot(s, db, (int)n) >= 0) n++;
    return n;
}
U32 LINX_SynchronizeDatabase(void *h, U32 db, U32 *n) { if (!n) return E_INVALID_PARAM; CHAN(h); *n = db_count(s, db); RET(OK); }
U32 LINX_SynchronizeDatabaseEx(void *h, U32 db, U32 *n, U32 arg, const U32 *args) { return LINX_SynchronizeDatabase(h, db, n); }
U32 LINX_SynchronizeDatabaseCB(void *h, U32 db, U32 *n, U32 arg, const U32 *args, void *cb, void *user)
{
    if (!n || !cb) return E_INVALID_PARAM;
    CHAN(h);
    *n = db_count(s, db);
    Job *j = job();
    if (!j) RET(E_FULL);
    memset(j, 0, sizeof *j); j->sync = 1; j->cb = cb; j->arg = user; j->sp.db = db; j->sp.nb = *n; j->sp.arg = arg;
    RET(OK);
}
U32 LINX_GetFirstRecordMetadata(void *h, U32 db, U32 *n)
{
    CHAN(h);
    if (n) *n = db_count(s, db);
    c->db = db; c->rec = db_slot(s, db, 0); c->txn = 0;
    RET(c->rec < 0 ? E_NO_MORE_DATA : OK);
}
U32 LINX_GetNextRecordMetadata(void *h, U32 db)
{
    CHAN(h);
    if (db != (U32)c->db || c->rec < 0) RET(E_INVALID_STATE);
    int k = 0;
    while (db_slot(s, db, k) >= 0 && db_slot(s, db, k) <= c->rec) k++;
    c->rec = db_slot(s, db, k);
    RET(c->rec < 0 ? E_NO_MORE_DATA : OK);
}
static int record_of(Server *s, U32 db, const LID *id)
{
    for (int i = 0; id && db == DB_CLIP && i < NCLIP; i++) if (s->clip[i].used && id_eq(&s->clip[i].id, id)) return i;
    for (int i = 0; id && db == DB_PLS && i < NPLS; i++) if (s->pls[i].used && id_eq(&s->pls[i].id, id)) return i;
    return -1;
}
U32 LINX_LookForRecord(void *h, U32 db, const LID *id, int32_t load)
{
    CHAN(h);
    int r = record_of(s, db, id);
    if (r < 0) RET(db == DB_PLS ? NACK(0x25) : NACK(0x01));
    if (load) { c->db = db; c->rec = r; c->txn = 0; }
    RET(OK);
}
U32 LINX_BeginUpdateTransaction(void *h, U32 db, const LID *id)
{
    CHAN(h);
    if (db != DB_CLIP) RET(E_NOT_SUPPORTED);
    if (c->txn) RET(0xC009011Cu);
    int r = record_of(s, db, id);
    if (r < 0) RET(NACK(0x01));
    c->db = db; c->rec = r; c->txn = 1; c->pend = s->clip[r];
    RET(OK);
}
U32 LINX_CommitUpdateTransaction(void *h)
{
    CHAN(h);
    if (!c->txn) RET(E_NOTRANSACTION);
    c->txn = 0;
    Clip *k = &s->clip[c->rec];
    if (!k->used) RET(NACK(0x01));
    *k = c->pend; post_clip(s, 6, &k->id); RET(OK);
}
U32 LINX_RollbackUpdateTransaction(void *h)
{
    CHAN(h);
    if (!c->txn) RET(E_NOTRANSACTION);
    c->txn = 0; RET(OK);
}
U32 LINX_ClearServerTable(void *h, U32 table)
{
    CHAN(h);
    if (table > 2) RET(E_INVALID_PARAM);
    if (table == 1) clips_clear(s);
    RET(OK);
}

enum { T_U32, T_U64, T_STR, T_TC, T_ID, T_IP };
typedef struct { int type; U32 u32; uint64_t u64; char str[130]; LTC tc; LID id; LIP ip; } Val;

#define E_BAD_TYPE 0xC009011Fu
#define E_READONLY 0xC0090120u
#define E_INVALID_PROPERTY 0xC0090106u
static U32 f_u32(int set, Val *v, U32 *f, int ro)
{
    if (v->type != T_U32) return E_BAD_TYPE;
    if (!set) { v->u32 = *f; return OK; }
    if (ro) return E_READONLY;
    *f = v->u32; return OK;
}
static U32 f_str(int set, Val *v, char *f, size_t n)
{
    if (v->type != T_STR) return E_BAD_TYPE;
    if (set) snprintf(f, n, "%s", v->str); else snprintf(v->str, sizeof v->str, "%s", f);
    return OK;
}
static U32 f_tc(int set, Val *v, LTC *f) { if (v->type != T_TC) return E_BAD_TYPE; if (set) *f = v->tc; else v->tc = *f; return OK; }
static U32 f_id(int set, Val *v, LID *f) { if (v->type != T_ID) return E_BAD_TYPE; if (set) *f = v->id; else v->id = *f; return OK; }

static U32 clip_field(Clip *k, U32 pid, int set, Val *v)
{
    U32 st = (k->growing ? 0x11 : 0x02) | (k->protect ? 0 : 0x04), mach = k->id.mach;
    switch (pid) {
    case 2001: return f_u32(set, v, &st, 1);
    case 2002: return f_str(set, v, k->name, sizeof k->name);
    case 2012: return f_str(set, v, k->kw, sizeof k->kw);
    case 2017: return f_id(set, v, &k->id);
    case 2025: return f_u32(set, v, &mach, 1);
    case 2026: return f_tc(set, v, &k->in);
    case 2027: return f_tc(set, v, &k->out);
    case 2042: { U32 p = k->protect; U32 r = f_u32(set, v, &p, 0); k->protect = p != 0; return r; }
    case 2051: case 2052: case 2053: return f_u32(set, v, &k->ess[pid - 2051], 0);
    case 2082: return f_u32(set, v, &k->archive, 0);
    case 2006:
        if (v->type != T_U64) return E_BAD_TYPE;
        if (set) k->userbits = v->u64; else v->u64 = k->userbits;
        return OK;
    }
    return E_INVALID_PROPERTY;
}
static U32 pls_field(Playlist *p, U32 pid, int set, Val *v)
{
    switch (pid) {
    case 3000: if (set) return E_READONLY; return f_id(0, v, &p->id);
    case 3003: return f_str(set, v, p->name, sizeof p->name);
    case 3004: return f_u32(set, v, &p->nel, 1);
    case 3016: return f_u32(set, v, &p->archive, 0);
    }
    return E_INVALID_PROPERTY;
}
static U32 elem_field(Elem *e, U32 pid, int set, Val *v)
{
    switch (pid) {
    case 4000: return f_id(set, v, &e->clip);
    case 4001: return f_tc(set, v, &e->in);
    case 4002: return f_tc(set, v, &e->out);
    case 4003: return f_u32(set, v, &e->speed, 0);
    case 4010: return f_str(set, v, e->name, sizeof e->name);
    case 4012: return f_u32(set, v, &e->ntag, 1);
    }
    return E_INVALID_PROPERTY;
}
static U32 machine_field(Server *m, U32 pid, int set, Val *v)
{
    SINFO i; server_info(m, &i);
    if (set) return E_READONLY;
    switch (pid) {
    case 5000: return f_str(0, v, i.name, sizeof i.name);
    case 5002: return f_u32(0, v, &i.serial, 1);
    case 5004: if (v->type != T_IP) return E_BAD_TYPE; v->ip = i.ip[0]; return OK;
    }
    return E_INVALID_PROPERTY;
}

/* table DATABASE and the PLAYLIST/MACHINE database tables read the current record of a physical
 * channel (set only inside an update transaction); PLAYLIST_HEADER and PLAYLIST_ELEM work on a
 * playlist handle (its header, and the element buffer that ManagePlaylistElement uses); EVENT and
 * NOTIFY read the clip named by the event that the channel's callback is being given */
static U32 table(void *h, int set, U32 tab, U32 pid, Val *v)
{
    Handle *p = hget(h, H_PLS);
    if (p && tab == 4) return pls_field(&p->s->pls[p->port], pid, set, v);
    if (p && tab == 5) return elem_field(&p->el, pid, set, v);
    Handle *c = chan(h);
    if (!c) return E_INVALID_HANDLE;
    if (tab == 2 || tab == 3) {
        Clip *k = NULL;
        for (int i = 0; c->ev && i < 3; i++) if (!k && c->ev->clip1[i].size) k = clip_find(c->s, &c->ev->clip1[i]);
        return !c->ev ? E_INVALID_STATE : set ? E_READONLY : k ? clip_field(k, pid, 0, v) : NACK(0x01);
    }
    if (c->rec < 0) return E_INVALID_STATE;
    if (c->db == DB_CLIP && !c->s->clip[c->rec].used) return NACK(0x01);
    if (c->db == DB_PLS && !c->s->pls[c->rec].used) return NACK(0x25);
    if (tab == 1 && c->db == DB_CLIP) {
        if (set && !c->txn) return E_NOTRANSACTION;
        return clip_field(c->txn ? &c->pend : &c->s->clip[c->rec], pid, set, v);
    }
    if (tab == 16 && c->db == DB_PLS) return pls_field(&c->s->pls[c->rec], pid, set, v);
    if (tab == 22 && c->db == DB_MACHINE) return machine_field(&S[c->rec], pid, set, v);
    return E_NOT_SUPPORTED;
}
static U32 table_out(void *h, int set, U32 tab, U32 pid, Val *v, U32 *n, char *txt)
{
    char t[200];
    LK; U32 r = table(h, set, tab, pid, v); ul(0);
    if (r || !n || !txt) return r;
    switch (v->type) {
    case T_U32: snprintf(t, sizeof t, "%u", v->u32); break;
    case T_U64: snprintf(t, sizeof t, "%llu", (unsigned long long)v->u64); break;
    case T_STR: snprintf(t, sizeof t, "%s", v->str); break;
    case T_TC: tc_text(&v->tc, 1, 1, 0, t, sizeof t); break;
    case T_ID: id_text(&v->id, t, sizeof t); break;
    default: snprintf(t, sizeof t, "%u.%u.%u.%u:%u", v->ip.ip[0], v->ip.ip[1], v->ip.ip[2], v->ip.ip[3], v->ip.port);
    }
    return outs(n, txt, t);
}

U32 LINX_AccessTableLongIntegerParam(void *h, int32_t set, U32 tab, U32 pid, uint64_t *val, U32 *n, char *txt)
{
    Val v = { T_U64 };
    if (!val) return E_INVALID_PARAM;
    v.u64 = *val;
    U32 r = table_out(h, set, tab, pid, &v, n, txt);
    if (!r) *val = v.u64;
    return r;
}
U32 LINX_AccessTableIntegerParam(void *h, int32_t set, U32 tab, U32 pid, U32 *val, U32 *n, char *txt)
{
    Val v = { T_U32 };
    if (!val) return E_INVALID_PARAM;
    v.u32 = *val;
    U32 r = table_out(h, set, tab, pid, &v, n, txt);
    if (!r) *val = v.u32;
    return r;
}
U32 LINX_AccessTableStringParam(void *h, int32_t set, U32 tab, U32 pid, U32 *wide, char *val, U32 *n, char *txt)
{
    Val v = { T_STR };
    if (!val || !wide) return E_INVALID_PARAM;
    snprintf(v.str, sizeof v.str, "%s", val);
    U32 r = table_out(h, set, tab, pid, &v, n, txt);
    if (!r && !set) strcpy(val, v.str);
    *wide = 0;
    return r;
}
U32 LINX_AccessTableStringParamUni(void *h, int32_t set, U32 tab, U32 pid, U32 *wide, uint16_t *val, U32 *n, char *txt)
{
    Val v = { T_STR };
    int i = 0;
    if (!val || !wide) return E_INVALID_PARAM;
    for (; val[i] && i < 129; i++) v.str[i] = val[i] < 0x80 ? (char)val[i] : '?';
    v.str[i] = 0;
    U32 r = table_out(h, set, tab, pid, &v, n, txt);
    if (!r && !set) { for (i = 0; v.str[i]; i++) val[i] = (U8)v.str[i]; val[i] = 0; }
    *wide = 0;
    return r;
}
U32 LINX_AccessTableTimecodeParam(void *h, int32_t set, U32 tab, U32 pid, LTC *val, U32 *n, char *txt)
{
    Val v = { T_TC };
    if (!val) return E_INVALID_PARAM;
    v.tc = *val;
    U32 r = table_out(h, set, tab, pid, &v, n, txt);
    if (!r) *val = v.tc;
    return r;
}
U32 LINX_AccessTableIdParam(void *h, int32_t set, U32 tab, U32 pid, U32 *wide, LID *val, U32 *n, char *txt)
{
    Val v = { T_ID };
    if (!val) return E_INVALID_PARAM;
    v.id = *val;
    U32 r = table_out(h, set, tab, pid, &v, n, txt);
    if (!r) *val = v.id;
    if (wide) *wide = 0;
    return r;
}
U32 LINX_AccessTableIpAddressParam(void *h, int32_t set, U32 tab, U32 pid, LIP *val, U32 *n, char *txt)
{
    Val v = { T_IP };
    if (!val) return E_INVALID_PARAM;
    v.ip = *val;
    U32 r = table_out(h, set, tab, pid, &v, n, txt);
    if (!r) *val = v.ip;
    return r;
}

/* ---- configuration ------------------------------------------------------------------------------ */
static const CFG Cfgs[4] = {
    { 0, "4 OUT 2 IN HD", 1, 100, 2, 4, 8, 1, 0 }, { 1, "2 OUT 4 IN HD", 1, 100, 4, 2, 8, 1, 0 },
    { 2, "6 OUT HD", 1, 100, 0, 6, 8, 1, 0 }, { 3, "3 OUT 3 IN 4K", 2, 400, 3, 3, 16, 2, 0 },
};
U32 LINX_GetListOfConfig(void *h, U32 *n, CFG *list)
{
    if (!n || (*n && !list)) return E_INVALID_PARAM;
    CHAN(h);
    U32 k = *n < 4 ? *n : 4;
    memcpy(list, Cfgs, k * sizeof *list); *n = k; RET(OK);
}
U32 LINX_GetCurrentConfig(void *h, U32 *i) { if (!i) return E_INVALID_PARAM; CHAN(h); *i = s->cfgCur; RET(OK); }
U32 LINX_DefineDefaultConfig(void *h, const CFG *cfg)
{
    if (!cfg) return E_INVALID_PARAM;
    CHAN(h);
    if (cfg->id >= 4) RET(NACK(0x26));
    s->cfgDef = cfg->id; RET(OK);
}
U32 LINX_ApplyDefaultConfig(void *h)
{
    CHAN(h);
    s->cfgCur = s->cfgDef;
    SPARAM p; server_param(s, &p);
    EVT e; memset(&e, 0, sizeof e); e.id = 53; memcpy(e.cclip, p.right, sizeof p.right); post(s, &e);
    RET(OK);
}
U32 LINX_GetCurrentConfigEx(void *h, CFGEX *x)
{
    if (!x) return E_INVALID_PARAM;
    CHAN(h);
    const CFG *c0 = &Cfgs[s->cfgCur];
    memset(x, 0, sizeof *x);
    x->id = c0->id; memcpy(x->name, c0->name, 32); x->ins = c0->ins; x->outs = c0->outs; x->monos = c0->monos;
    x->std = c0->std; x->type = 4; x->nbRemote = 6; x->intraCodec = c0->codec; x->intraRate = c0->bitrate;
    SINFO i; server_info(s, &i);
    x->playBmp = i.playersBmp; x->recBmp = i.recordersBmp; x->chBmp = i.channelsBmp;
    RET(OK);
}

/* ---- logical channels and internal counters ----------------------------------------------------- */
static void lch_event(Server *s, U32 ch)
{
    EVT e; infoplay_event(s, ch, &e); post(s, &e);
    memset(&e, 0, sizeof e); e.id = 32; e.chanSrc = (U8)lidx(ch); e.chanStatus[0] = (U8)s->lch[lidx(ch)].state; post(s, &e);
}
U32 LINX_OpenLogicalChannel(void *h, U32 ch, U32 mode, void **out)
{
    if (!out) return E_INVALID_PARAM;
    CHAN(h);
    if (lidx(ch) < 0) RET(NACK(0x09));
    Handle *l = hnew(H_LOG, s, ch);
    if (!l) RET(E_NOMORE_CONNECTION);
    l->parent = c;
    if (!s->lch[lidx(ch)].speed) s->lch[lidx(ch)].speed = 100;
    *out = l; RET(OK);
}
#define LOGI(h) LK; Handle *lh = hget(h, H_LOG); if (!lh) RET(E_INVALID_HANDLE); Server *s = lh->s; Lch *l = &s->lch[lidx(lh->port)]
U32 LINX_CloseLogicalChannel(void *h) { LOGI(h); (void)l; hclose(lh); RET(OK); }

U32 LINX_GetLogicalChannelState(void *h, LSTATE *st)
{
    if (!st) return E_INVALID_PARAM;
    LOGI(h);
    int64_t p = lch_pos(l);
    memset(st, 0, sizeof *st);
    st->player = lh->port < 0x1000; st->status = (U8)(l->state == 2); st->state = (U8)l->state; st->speed = (uint16_t)l->speed;
    tc_now(&st->usr); st->ltc = l->loaded ? tc_at(&l->in, p) : st->usr;
    st->left = l->loaded && !tc_null(&l->out) ? (U32)(frames(&l->out) - p) : 0;
    if (l->loaded) st->clip = l->clip;
    RET(OK);
}
U32 LINX_GetLogicalChannelStateEx(void *h, LSTATEEX *x)
{
    if (!x) return E_INVALID_PARAM;
    LOGI(h);
    LSTATE st; LINX_GetLogicalChannelState(h, &st);
    memset(x, 0, sizeof *x);
    x->chan = lh->port; x->status = st.status; x->ltc = st.ltc; x->usr = st.usr; x->state = st.state; x->speed = st.speed;
    x->left = st.left; x->clip[l->clip.type == ID_LSM ? 1 : l->clip.type == ID_VAR ? 2 : 0] = st.clip; x->pls[0] = l->pls;
    x->posNext = 0xFFFF; x->loopId = 0xFFFFFFFF;
    RET(OK);
}
static U32 lch_load(Server *s, Lch *l, const LID *id, const LTC *in, const LTC *out)
{
    Clip *k = id ? clip_find(s, id) : NULL;
    if (!k) return NACK(0x01);
    l->loaded = 1; l->clip = *id; l->in = in && !tc_null(in) ? *in : k->in; l->out = out && !tc_null(out) ? *out : k->out;
    l->base = frames(&l->in); l->state = 1;
    return OK;
}
U32 LINX_PreloadClip(void *h, const LID *id, const LTC *in, const LTC *out)
{
    LOGI(h);
    U32 r = lch_load(s, l, id, in, out);
    if (!r) lch_event(s, lh->port);
    RET(r);
}
U32 LINX_ManageLogicalChannel(void *h, U32 op, CTRLPARAM *p)
{
    LOGI(h);
    if (!p) RET(E_INVALID_PARAM);
    int64_t pos = lch_pos(l);
    switch (op) {
    case 0: l->base = pos; l->state = l->loaded ? 1 : 0; break;                          /* STOP */
    case 1: if (!l->loaded) RET(NACK(0x13)); l->base = pos; l->t0 = now_s(); l->state = 2; break;  /* START */
    case 2: l->base = pos; l->state = 3; break;                                          /* PAUSE */
    case 3: l->state = 4; l->loaded = 0; break;                                          /* LIVE */
    case 4:                                                                              /* GOTOTIMECODE */
        if (!l->loaded) RET(NACK(0x13));
        if (frames(&p->tc) < frames(&l->in) || (!tc_null(&l->out) && frames(&p->tc) > frames(&l->out))) RET(NACK(0x3D));
        if (l->lim && (frames(&p->tc) < frames(&l->limIn) || frames(&p->tc) > frames(&l->limOut))) RET(NACK(0x3D));
        l->base = frames(&p->tc); l->t0 = now_s(); break;
    case 7: if (!p->arg[0]) RET(NACK(0x05)); l->base = pos; l->t0 = now_s(); l->speed = p->arg[0]; break; /* CHANGESPEED */
    case 15: snprintf(l->name, sizeof l->name, "%s", p->argc); break;                    /* SETNAME */
    case 16: snprintf(p->argc, sizeof p->argc, "%s", l->name); break;                    /* GETNAME */
    default: RET(E_NOT_SUPPORTED);
    }
    lch_event(s, lh->port);
    RET(OK);
}
static int64_t counter_now(Lch *l) { return l->counter + (l->counting ? (int64_t)((now_s() - l->c0) * 25) : 0); }
static LTC counter_tc(int64_t n) { LTC z = { 0, 2, 1, 1, 1970 }; return tc_at(&z, n); }
U32 LINX_InitInternalCounter(void *h, U32 v) { LOGI(h); l->counter = v; l->counting = 0; RET(OK); }
U32 LINX_StartInternalCounter(void *h, LTC *t)
{
    if (!t) return E_INVALID_PARAM;
    LOGI(h);
    if (!l->counting) { l->c0 = now_s(); l->counting = 1; tc_now(&l->cStart); }
    *t = counter_tc(counter_now(l)); RET(OK);
}
U32 LINX_StopInternalCounter(void *h, LTC *t)
{
    if (!t) return E_INVALID_PARAM;
    LOGI(h);
    l->counter = counter_now(l); l->counting = 0; *t = counter_tc(l->counter); RET(OK);
}
/* the counter value that the running counter had (or will have) when the server LTC reads tcStart */
U32 LINX_GetInternalCounterForTcStart(void *h, const LTC *start, LTC *out)
{
    if (!start || !out) return E_INVALID_PARAM;
    LOGI(h);
    if (!l->counting) RET(E_INVALID_STATE);
    LTC now; tc_now(&now);
    *out = counter_tc(counter_now(l) + frames(start) - frames(&now)); RET(OK);
}

/* ---- playlists and tags ------------------------------------------------------------------------- */
U32 LINX_OpenPlaylist(void *h, const LID *id, const PLSOPEN *op, void **out)
{
    if (!id || !op || !out) return E_INVALID_PARAM;
    CHAN(h);
    int r = record_of(s, DB_PLS, id);
    if (r < 0 && op->mode == 1) RET(NACK(0x25));
    if (r >= 0 && op->mode == 2 && s->pls[r].nel) RET(NACK(0x54));
    for (int i = 0; r < 0 && i < NPLS; i++) if (!s->pls[i].used) r = i;
    if (r < 0) RET(NACK(0x0A));
    Playlist *p = &s->pls[r];
    if (!p->used || op->mode == 0) { memset(p, 0, sizeof *p); p->used = 1; p->id = *id; }
    if (op->name[0]) snprintf(p->name, sizeof p->name, "%.32s", op->name);
    Handle *ph = hnew(H_PLS, s, (U32)r);
    if (!ph) RET(E_NOMORE_CONNECTION);
    ph->parent = c; *out = ph;
    EVT e; memset(&e, 0, sizeof e); e.id = 41; e.clip2 = *id; post(s, &e);
    RET(OK);
}
#define PLS(h) LK; Handle *ph = hget(h, H_PLS); if (!ph) RET(E_INVALID_HANDLE); Server *s = ph->s; Playlist *p = &s->pls[ph->port]; if (!p->used) RET(NACK(0x25))
U32 LINX_ManagePlaylistElement(void *h, U32 op, ELEMOP *a)
{
    if (!a) return E_INVALID_PARAM;
    PLS(h);
    U32 i = a->start;
    switch (op) {
    case 0: /* NEW: insert the element buffer at StartPosition (or at the end) */
        if (p->nel == 16) RET(NACK(0x0A));
        if (!clip_find(s, &ph->el.clip)) RET(NACK(0x01));
        if (i > p->nel) i = p->nel;
        memmove(&p->el[i + 1], &p->el[i], (p->nel - i) * sizeof(Elem)); p->el[i] = ph->el; p->nel++;
        break;
    case 1: if (i >= p->nel) RET(NACK(0x0C)); ph->el = p->el[i]; break;                          /* GET */
    case 2: if (i >= p->nel) RET(NACK(0x0C)); p->el[i] = ph->el; break;                          /* SET */
    case 3: if (i >= p->nel) RET(NACK(0x0C)); memmove(&p->el[i], &p->el[i + 1], (--p->nel - i) * sizeof(Elem)); break;
    case 4: p->nel = 0; break;                                                                    /* CLEARALL */
    case 5: /* MASSREMOVE: the listed positions */
        for (U32 k = 0; k < a->nbMass && k < 1024; k++) if (a->massPos[k] >= p->nel) RET(NACK(0x0C));
        for (int k = (int)p->nel - 1; k >= 0; k--)
            for (U32 m = 0; m < a->nbMass && m < 1024; m++)
                if (a->massPos[m] == (U32)k) { memmove(&p->el[k], &p->el[k + 1], (--p->nel - k) * sizeof(Elem)); break; }
        break;
    default: RET(E_NOT_SUPPORTED);
    }
    EVT e; memset(&e, 0, sizeof e); e.id = op == 0 ? 38 : op == 4 ? 37 : op >= 3 ? 43 : 39; e.clip2 = p->id; e.user[0] = i;
    if (op != 1) post(s, &e);
    RET(OK);
}
U32 LINX_ClosePlaylist(void *h) { LK; Handle *ph = hget(h, H_PLS); if (!ph) RET(E_INVALID_HANDLE); hclose(ph); RET(OK); }
U32 LINX_DeletePlaylist(void *h)
{
    PLS(h);
    p->used = 0; hclose(ph);
    EVT e; memset(&e, 0, sizeof e); e.id = 37; e.clip2 = p->id; post(s, &e);
    RET(OK);
}
U32 LINX_PreloadPlaylist(void *h, const PLSPRELOAD *a)
{
    if (!a) return E_INVALID_PARAM;
    LOGI(h);
    int r = record_of(s, DB_PLS, &a->id);
    if (r < 0) RET(NACK(0x25));
    Playlist *p = &s->pls[r];
    if (!p->nel) RET(NACK(0x50));
    if (a->elem >= p->nel) RET(NACK(0x0C));
    Elem *e = &p->el[a->elem];
    U32 x = lch_load(s, l, &e->clip, &e->in, &e->out);
    if (x) RET(x);
    l->pls = a->id; lch_event(s, lh->port); RET(OK);
}

/* tags live in the element buffer of a playlist handle */
U32 LINX_AccessTagArray(void *h, U32 op, TAG *t, U32 *val)
{
    if (!t || !val) return E_INVALID_PARAM;
    LK; Handle *ph = hget(h, H_PLS);
    if (!ph) RET(E_INVALID_HANDLE);
    Elem *e = &ph->el;
    U32 i = 0;
    switch (op) {
    case 0: /* ADD_REPLACE: same type and timecode replaces */
        for (; i < e->ntag; i++) if (e->tag[i].type == t->type && !memcmp(&e->tag[i].tc, &t->tc, sizeof(LTC))) break;
        if (i == 4) RET(NACK(0x1B));
        e->tag[i] = *t; if (i == e->ntag) e->ntag++;
        *val = i; RET(OK);
    case 1: *val = e->ntag; RET(OK);
    case 2: if (*val >= e->ntag) RET(NACK(0x1A)); memmove(&e->tag[*val], &e->tag[*val + 1], (--e->ntag - *val) * sizeof(TAG)); RET(OK);
    case 3: if (*val >= e->ntag) RET(NACK(0x1A)); *t = e->tag[*val]; RET(OK);
    case 4: if (*val >= e->ntag) RET(NACK(0x1A)); e->tag[*val] = *t; RET(OK);
    }
    RET(E_INVALID_PARAM);
}
static U32 tag_set(TAG *t, U32 type, const LTC *tc)
{
    if (!t || !tc) return E_INVALID_PARAM;
    memset(t, 0, sizeof *t); t->type = type; t->tc = *tc; return OK;
}
static U32 tag_get(const TAG *t, U32 type, LTC *tc)
{
    if (!t || !tc) return E_INVALID_PARAM;
    if (t->type != type) return E_BAD_TYPE;
    *tc = t->tc; return OK;
}
U32 LINX_SetTagGPI(const LTC *tc, U8 nb, U32 type, TAG *t)
{
    U32 r = tag_set(t, 1, tc);
    if (!r) { t->param[0] = nb; memcpy(t->param + 1, &type, 4); }
    return r;
}
U32 LINX_GetTagGPI(const TAG *t, LTC *tc, U8 *nb, U32 *type)
{
    U32 r = nb && type ? tag_get(t, 1, tc) : E_INVALID_PARAM;
    if (!r) { *nb = t->param[0]; memcpy(type, t->param + 1, 4); }
    return r;
}
U32 LINX_SetTagAudioSwap(const LTC *tc, const U32 *map, U32 n, uint16_t dur, TAG *t)
{
    if (n > 60 || (n && !map)) return E_INVALID_PARAM;
    U32 r = tag_set(t, 2, tc);
    if (!r) { memcpy(t->param, &dur, 2); t->param[2] = (U8)n; for (U32 i = 0; i < n; i++) t->param[3 + i] = (U8)map[i]; }
    return r;
}
U32 LINX_GetTagAudioSwap(const TAG *t, LTC *tc, U32 *map, U32 *n, uint16_t *dur)
{
    U32 r = n && dur ? tag_get(t, 2, tc) : E_INVALID_PARAM;
    if (r) return r;
    if (*n < t->param[2] || !map) { *n = t->param[2]; return E_BUFFER_TOO_SMALL; }
    *n = t->param[2]; memcpy(dur, t->param, 2);
    for (U32 i = 0; i < *n; i++) map[i] = t->param[3 + i];
    return OK;
}
U32 LINX_SetTagHide(const LTC *tc, int32_t on, TAG *t) { U32 r = tag_set(t, 3, tc); if (!r) t->param[0] = on != 0; return r; }
U32 LINX_GetTagHide(const TAG *t, LTC *tc, int32_t *on) { U32 r = on ? tag_get(t, 3, tc) : E_INVALID_PARAM; if (!r) *on = t->param[0]; return r; }
U32 LINX_SetTagMute(const LTC *tc, int32_t on, TAG *t) { U32 r = tag_set(t, 4, tc); if (!r) t->param[0] = on != 0; return r; }
U32 LINX_GetTagMute(const TAG *t, LTC *tc, int32_t *on) { U32 r = on ? tag_get(t, 4, tc) : E_INVALID_PARAM; if (!r) *on = t->param[0]; return r; }
U32 LINX_SetTagAudioInputGain(const LTC *tc, const int16_t *g, U32 n, TAG *t)
{
    if (n > 31 || (n && !g)) return E_INVALID_PARAM;
    U32 r = tag_set(t, 5, tc);
    if (!r) { t->param[0] = (U8)n; memcpy(t->param + 1, g, 2 * n); }
    return r;
}
U32 LINX_GetTagAudioInputGain(const TAG *t, LTC *tc, int16_t *g, U32 *n)
{
    U32 r = n ? tag_get(t, 5, tc) : E_INVALID_PARAM;
    if (r) return r;
    if (*n < t->param[0] || !g) { *n = t->param[0]; return E_BUFFER_TOO_SMALL; }
    *n = t->param[0]; memcpy(g, t->param + 1, 2 * *n);
    return OK;
}
U32 LINX_SetTagTrigger(const LTC *tc, const U8 *id, U32 n, U8 type, TAG *t)
{
    if (n > 62 || (n && !id)) return E_INVALID_PARAM;
    U32 r = tag_set(t, 6, tc);
    if (!r) { t->param[0] = type; t->param[1] = (U8)n; memcpy(t->param + 2, id, n); }
    return r;
}
U32 LINX_GetTagTrigger(const TAG *t, LTC *tc, U8 *id, U32 *n, U8 *type)
{
    U32 r = n && type ? tag_get(t, 6, tc) : E_INVALID_PARAM;
    if (r) return r;
    if (*n < t->param[1] || !id) { *n = t->param[1]; return E_BUFFER_TOO_SMALL; }
    *n = t->param[1]; *type = t->param[0]; memcpy(id, t->param + 2, *n);
    return OK;
}

/* ---- private API: LSM-T remote control on the panels, clip move/push, limits, config values ----- */
#define REMOTE(h, r) CHAN(h); if ((r) >= NPANEL) RET(NACK(0x09)); Panel *pn = &s->panel[r]
U32 LINX_LoadClipLsmt(void *h, uint16_t r, const LID *id, const LTC *tc, U32 chParam)
{
    REMOTE(h, r);
    if (!id || !clip_find(s, id)) RET(NACK(0x01));
    id_text(id, pn->loaded, sizeof pn->loaded); pn->play = pn->live = 0;
    post_clip(s, 49, id); RET(OK);
}
U32 LINX_LoadPlayListLsmt(void *h, uint16_t r, const PLSPRELOAD *a, U32 chParam)
{
    REMOTE(h, r);
    if (!a || record_of(s, DB_PLS, &a->id) < 0) RET(NACK(0x25));
    id_text(&a->id, pn->loaded, sizeof pn->loaded); pn->play = pn->live = 0;
    post_clip(s, 49, NULL); RET(OK);
}
U32 LINX_ChangeRemoteCtrlChannelLsmt(void *h, uint16_t r, U32 mask, U32 fx)
{
    REMOTE(h, r);
    if (fx > 6) RET(NACK(0x05));
    pn->ctrlMask = mask; pn->fx = fx; RET(OK);
}
U32 LINX_SelectMachineLsmt(void *h, uint16_t r, const U8 *localIp, uint16_t mach) { REMOTE(h, r); pn->machine = mach; RET(OK); }
U32 LINX_GetInitialRemoteState(void *h, uint16_t r, LSMTSTATE *st)
{
    if (!st) return E_INVALID_PARAM;
    REMOTE(h, r);
    memset(st, 0, sizeof *st);
    st->remote = r; st->machine = (uint16_t)pn->machine; st->page = (uint16_t)pn->page; st->bank = (uint16_t)pn->bank;
    st->version = 0x01000000; st->fx = pn->fx;
    for (int i = 0; i < 12; i++) st->playCtrl[i] = pn->ctrlMask >> i & 1 ? 3 : 0;
    RET(OK);
}
U32 LINX_PlayLsmt(void *h, uint16_t r, U32 chParam, U8 loop)
{
    REMOTE(h, r);
    if (!pn->loaded[0]) RET(NACK(0x13));
    pn->play = 1; pn->live = 0; RET(OK);
}
U32 LINX_RecueLsmt(void *h, uint16_t r, U32 chParam)
{
    REMOTE(h, r);
    if (!pn->loaded[0]) RET(NACK(0x13));
    pn->play = 0; RET(OK);
}
U32 LINX_CopyClipLsmt(void *h, uint16_t r, const LID *src, const LID *dst, U8 copyLong) { REMOTE(h, r); (void)pn; RET(clip_copy(s, src, NULL, NULL, s, dst)); }
U32 LINX_StartSessionLsmt(void *h, uint16_t r, const U8 *localIp, const void *cfg) { REMOTE(h, r); pn->session = 1; RET(OK); }
U32 LINX_NetMoveClip(void *h, const LID *src, const LID *dst) { CHAN(h); RET(src && dst ? clip_move(s, src, dst) : E_INVALID_PARAM); }
U32 LINX_CopyMoveClip(void *h, const LID *src, const LID *dst, const COPYPARAM *p)
{
    CHAN(h);
    if (!src || !dst || !p || p->op > 1) RET(E_INVALID_PARAM);
    RET(p->op ? clip_move(s, src, dst) : clip_copy(s, src, NULL, NULL, s, dst));
}
U32 LINX_GenericPushClip(void *h, const LID *id, U32 mach, U32 *ticket)
{
    CHAN(h);
    if (!id || !ticket) RET(E_INVALID_PARAM);
    RET(push(s, id, NULL, server_no(mach), ticket));
}
U32 LINX_SetLimits(void *h, const LIMITS *p)
{
    if (!p || p->nbMulti > 12) return E_INVALID_PARAM;
    CHAN(h);
    for (U32 i = 0; i < p->nbMulti; i++) if (lidx(p->multi[i]) < 0) RET(NACK(0x09));
    for (U32 i = 0; i < p->nbMulti; i++) { Lch *l = &s->lch[lidx(p->multi[i])]; l->lim = !tc_null(&p->out); l->limIn = p->in; l->limOut = p->out; }
    RET(OK);
}
/* numeric parameter ids: 0 current config, 1 clips, 2 playlists, 3 machine number; text: the server name */
U32 LINX_GetConfigParamValues(void *h, CFGPARAMS *v)
{
    if (!v || v->nb > 16) return E_INVALID_PARAM;
    CHAN(h);
    SINFO i; server_info(s, &i);
    for (U32 k = 0; k < v->nb; k++) {
        PARAMDATA *d = &v->data[k];
        U32 vals[4] = { s->cfgCur, (U32)nclips(s), (U32)npls(s), s->ip[3] };
        if (d->type == 1) snprintf((char *)d->text, sizeof d->text, "%s", i.name);
        else if (d->param < 4) d->value = vals[d->param];
        else RET(E_INVALID_PROPERTY);
    }
    RET(OK);
}
U32 LINX_SetPlaylistArchiveStatus(void *h, const LID *id, const U32 *st)
{
    CHAN(h);
    int r = record_of(s, DB_PLS, id);
    if (r < 0) RET(NACK(0x25));
    if (!st) RET(E_INVALID_PARAM);
    s->pls[r].archive = *st; RET(OK);
}
