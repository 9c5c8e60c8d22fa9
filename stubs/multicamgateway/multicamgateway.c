/*
 * Stand-in for the native library MulticamGateway.ExtC, which the managed gateway (Torbetor.MulticamGateway) calls
 * through NativeMethods.cs. It is not the real gateway: it serves one simulated video server at
 * each loopback address 127.x.y.z (serial number x*65536+y*256+z, SDTI number z, four recorders
 * that have been recording since the first session to it opened) and keeps servers, recorders,
 * clips, sessions and cursors in an in-memory SQLite database.
 * - Every returned string is malloc'd (Mono frees it); status 0 is success, see enum errors.
 * - A query is JSON {"FilterString","OrderByString","LimitString"} in SQLite syntax, over the
 *   columns of the views Server and Clip (the DTO property names).
 * - Reading a cursor with count 1 gives a bare object ("null" past the end), otherwise an array;
 *   *count becomes the number of rows returned.
 * - Clip operations change the clips table at once and return a ticket; the ClipEvent with that
 *   ticket follows. Connection, clip and network events are delivered in order by a thread of
 *   this library, never while it holds its lock; the thread ends when the queue is empty.
 * - Initialize and Terminate nest; Terminate, CloseCursor and CloseServerSession may be called
 *   again, or after Terminate, without harm.
 */
#define _GNU_SOURCE
#include <arpa/inet.h>
#include <pthread.h>
#include <sqlite3.h>
#include <stdarg.h>
#include <stdbool.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef long long i64;
typedef void (*callback)(const char *json);
enum errors { OK, E_NOTFOUND, E_INVALID, E_SESSION, E_INIT, E_UNREACHABLE };
enum kinds { EV_CLIP, EV_CONNECTION, EV_NETWORK };
enum clip_events { CREATED = 2, COPIED = 3, DELETED = 4, MOVED = 5, UPDATED = 7 };

static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static sqlite3 *db;
static int users, failed;
static i64 next_id;            /* sessions, cursors, clips and tickets; never reused */
static char last_error[256];
static callback callbacks[3];

struct event { struct event *next; int kind; char *json; };
static struct event *head, *tail;
static pthread_t pump_thread;
static int pump_live, pump_started;
static long generation;        /* bumped by Terminate: a pump of an older one stops delivering */

#define NOW "((julianday('now') - 2440587.5) * 86400.0)"
#define TC(x) "(strftime('%H:%M:%S', " x ", 'unixepoch') || printf(':%02d', CAST((" x ") * 25 AS INT) % 25))"
#define ALL_SERVERS "SELECT json_group_array(json(js)) FROM (SELECT js FROM servers ORDER BY rowid)"
#define CLIP_ORDER "Page > 0, Page, Bank, Clip, Camera, ObjectId"

static const char *server_columns = "ObjectId SerialNumber SDTINumber ServerName MtpcIpAddress "
    "Gbe1IpAddress Gbe2IpAddress Type NetMachineType BaseConfig Version MulticamVersion UCodeVersion VideoStandard";
static const char *clip_columns = "ObjectId ClipName SourceName Page Bank Clip Camera ServerId SdtiNumber "
    "UmId VarId MaterialId SourceUmId VideoFormat VideoStandard IntraVideoCompressionType "
    "IntraVideoCompressionRate IntraEssenceMetadata LongGopVideoCompressionType LongGopVideoCompressionRate "
    "LowResVideoCompressionType LowResVideoCompressionRate AudioMode AspectRatio ActiveFormatDescription "
    "ShortIn ShortOut FieldIn FieldOut TimecodeOffset CurrentPrimaryTimecode CurrentUsrTimecode_Standard "
    "CurrentUsrTimecode_Type CurrentUsrTimecodeIn CurrentUsrTimecodeOut CurrentUsrTimecodeShortIn "
    "CurrentUsrTimecodeShortOut CurrentTODTimecode_Standard CurrentTODTimecode_Type CurrentTODTimecodeIn "
    "CurrentTODTimecodeOut CurrentTODTimecodeShortIn CurrentTODTimecodeShortOut ShortDuration Duration "
    "ArchiveStatus IntraRecordingStatus IntraArchiveStatus LongGopRecordingStatus LongGopArchiveStatus "
    "LowResRecordingStatus LowResArchiveStatus Pending Recording Copying LockInterface LockUser Rating "
    "CamPref Keyword1 Keyword2 Keyword3 Keyword4 Keyword5 FillAndKeyUmId FillAndKeyType TrainStatus";

/* Runs one statement with parameters ('i' i64, 't' text) and returns the first column of the
 * first row, malloc'd, or NULL (then failed tells an error from no row). */
static char *q1(const char *sql, const char *fmt, ...)
{
    sqlite3_stmt *s;
    va_list ap;
    char *r = NULL;
    int i, rc;

    if (sqlite3_prepare_v2(db, sql, -1, &s, NULL) == SQLITE_OK) {
        va_start(ap, fmt);
        for (i = 0; fmt[i]; i++)
            if (fmt[i] == 'i') sqlite3_bind_int64(s, i + 1, va_arg(ap, i64));
            else sqlite3_bind_text(s, i + 1, va_arg(ap, const char *), -1, SQLITE_TRANSIENT);
        va_end(ap);
        rc = sqlite3_step(s);
        if (rc == SQLITE_ROW && sqlite3_column_text(s, 0)) r = strdup((const char *)sqlite3_column_text(s, 0));
        else if (rc == SQLITE_ROW || rc == SQLITE_DONE) rc = SQLITE_OK;
    } else rc = SQLITE_ERROR;
    if (!r && rc != SQLITE_OK) {
        snprintf(last_error, sizeof last_error, "%s", sqlite3_errmsg(db));
        failed = 1;
    }
    sqlite3_finalize(s);
    return r;
}

static int begin(void) { pthread_mutex_lock(&mu); failed = 0; return db ? OK : E_INIT; }
static int end(int st) { pthread_mutex_unlock(&mu); return st; }

static char *reply(int st, char *r, int *status)
{
    if (!st && !r) st = failed ? E_INVALID : E_NOTFOUND;
    if (st) { free(r); r = NULL; }
    *status = end(st);
    return r;
}

static int begin_session(i64 session)
{
    int st = begin();
    char *found = st ? NULL : q1("SELECT 1 FROM sessions WHERE id = ?", "i", session);
    if (!st && !found) st = E_SESSION;
    free(found);
    return st;
}

/* Event thread: delivers the queue in order, outside the lock, and ends when it is empty or
 * the library it was started for has been terminated. */
static void *pump(void *started)
{
    pthread_mutex_lock(&mu);
    while (head && (long)started == generation) {
        struct event *e = head;
        callback cb = callbacks[e->kind];
        if (!(head = e->next)) tail = NULL;
        pthread_mutex_unlock(&mu);
        if (cb) cb(e->json);
        free(e->json);
        free(e);
        pthread_mutex_lock(&mu);
    }
    if ((long)started == generation) pump_live = 0;
    pthread_mutex_unlock(&mu);
    return NULL;
}

static void post(int kind, char *json)   /* lock held */
{
    struct event *e;
    if (!json) return;
    e = calloc(1, sizeof *e);
    e->kind = kind;
    e->json = json;
    if (tail) tail->next = e; else head = e;
    tail = e;
    if (pump_live) return;
    if (pump_started) pthread_join(pump_thread, NULL);   /* it has ended or is ending */
    pump_live = pump_started = !pthread_create(&pump_thread, NULL, pump, (void *)generation);
}

static void post_server_event(int kind, int type, const char *addr)
{
    post(kind, q1("SELECT json_object('Ticket', ?1, 'NotificationType', ?2, 'EventType', ?3, 'Status', 0, "
                  "'Server', json(js)) FROM servers WHERE addr = ?4",
                  "iiit", ++next_id, (i64)(kind == EV_NETWORK ? 11 : 1), (i64)type, addr));
}

int Initialize(const char *ipAddress, const char *logDirectory, int logLevel, int useMock)
{
    const char *views[][4] = { { "Server", "servers", server_columns, "" }, { "Clip", "clips", clip_columns,
        ", (coalesce(js ->> 'Page', 0) % 10) || (coalesce(js ->> 'Bank', 0) % 10) || (coalesce(js ->> 'Clip', 0) % 10) "
        "|| coalesce(js ->> 'Camera', '') || '/' || coalesce(js ->> 'SdtiNumber', 0) AS LsmId" } };
    char sql[8192], *p;
    int v, n;

    pthread_mutex_lock(&mu);
    if (users++) return end(OK);
    sqlite3_open(":memory:", &db);
    sqlite3_exec(db, "CREATE TABLE servers(addr TEXT PRIMARY KEY, sdti INT, start REAL, js TEXT);"
                     "CREATE TABLE recorders(sdti INT, num INT, js TEXT);"
                     "CREATE TABLE clips(id INTEGER PRIMARY KEY, js TEXT);"
                     "CREATE TABLE sessions(id INTEGER PRIMARY KEY, addr TEXT);"
                     "CREATE TABLE cursors(id INTEGER PRIMARY KEY, sql TEXT);", NULL, NULL, NULL);
    for (v = 0; v < 2; v++) {   /* a view with one column per JSON property, and LsmId as ClipDto works it out */
        p = sql + sprintf(sql, "CREATE VIEW %s AS SELECT js", views[v][0]);
        for (const char *c = views[v][2]; *c; c += n + (c[n] == ' ')) {
            n = strcspn(c, " ");
            p += sprintf(p, ", js ->> '%.*s' AS %.*s", n, c, n, c);
        }
        sprintf(p, "%s FROM %s", views[v][3], views[v][1]);
        sqlite3_exec(db, sql, NULL, NULL, NULL);
    }
    return end(OK);
}

int Terminate(void)
{
    pthread_t t;
    int join;

    pthread_mutex_lock(&mu);
    t = pump_thread;
    if (!users || --users) return end(OK);
    while (head) {
        struct event *e = head;
        head = e->next;
        free(e->json);
        free(e);
    }
    tail = NULL;
    sqlite3_close(db);
    db = NULL;
    join = pump_started && !pthread_equal(t, pthread_self());
    if (pump_started && !join) pthread_detach(t);
    pump_started = pump_live = 0;
    generation++;
    end(OK);
    if (join) pthread_join(t, NULL);   /* the event being delivered, if any, is the last one */
    return OK;
}

bool IsErrorNotFound(int errorCode) { return errorCode == E_NOTFOUND; }

char *GetErrorMessage(int errorCode)
{
    static const char *text[] = { "no error", "not found", "invalid argument", "no such session",
                                  "not initialized", "unreachable: only loopback servers are served" };
    char *r;
    pthread_mutex_lock(&mu);
    if (errorCode == E_INVALID) { if (asprintf(&r, "%s: %s", text[E_INVALID], last_error) < 0) r = NULL; }
    else r = strdup(errorCode > 0 && errorCode <= E_UNREACHABLE ? text[errorCode] : "unknown error");
    pthread_mutex_unlock(&mu);
    return r;
}

int DumpDatabase(const char *filePath)
{
    int st = begin();
    if (!st) {
        unlink(filePath);
        free(q1("VACUUM INTO ?", "t", filePath));
        if (failed) st = E_INVALID;
    }
    return end(st);
}

/* Servers and sessions */

char *DiscoverServers(int *callStatus)
{
    int st = begin();
    return reply(st, st ? NULL : q1(ALL_SERVERS, ""), callStatus);
}

int OpenServerSession(const char *serverMtpcAddress, int options, i64 *sessionId)
{
    struct in_addr a;
    int st = begin();
    char *added = NULL;
    i64 n;

    *sessionId = 0;
    if (!st && (inet_pton(AF_INET, serverMtpcAddress, &a) != 1 || ntohl(a.s_addr) >> 24 != 127)) st = E_UNREACHABLE;
    if (st) return end(st);
    n = ntohl(a.s_addr) & 0xffffff;
    added = q1("INSERT INTO servers VALUES(?1, ?3, " NOW ", json_object('ObjectId', ?2, 'SerialNumber', ?2, "
               "'SDTINumber', ?3, 'ServerName', 'Loopback server ' || ?2, 'MtpcIpAddress', ?1, 'Type', 'stand-in')) "
               "ON CONFLICT DO NOTHING RETURNING sdti", "tii", serverMtpcAddress, n, n & 0xff);
    if (added)
        free(q1("WITH RECURSIVE r(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM r WHERE i < 4) "
                "INSERT INTO recorders SELECT ?1, i, json_object('Name', 'REC' || i, 'ChannelType', 'Record', "
                "'ChannelNumber', i, 'UmId', hex(randomblob(16)), 'LsmId', char(64 + i)) FROM r", "i", n & 0xff));
    *sessionId = ++next_id;
    free(q1("INSERT INTO sessions VALUES(?, ?)", "it", *sessionId, serverMtpcAddress));
    post_server_event(EV_CONNECTION, 1, serverMtpcAddress);   /* Connecting */
    post_server_event(EV_CONNECTION, 2, serverMtpcAddress);   /* Synchronized */
    if (added) post_server_event(EV_NETWORK, CREATED, serverMtpcAddress);
    free(added);
    return end(OK);
}

int CloseServerSession(i64 sessionId)
{
    /* no Disconnected event: finalizers close sessions, and a callback while Mono shuts down hangs */
    char *addr = begin() ? NULL : q1("DELETE FROM sessions WHERE id = ? RETURNING addr", "i", sessionId);
    int st = addr ? OK : -1;
    free(addr);
    return end(st);
}

char *GetVisibleServers(i64 sessionId, int *callStatus)
{
    int st = begin_session(sessionId);
    return reply(st, st ? NULL : q1(ALL_SERVERS, ""), callStatus);
}

char *GetServerTimecodeLtc(i64 sessionId, int *callStatus)
{
    int st = begin_session(sessionId);
    return reply(st, st ? NULL : q1("SELECT " TC(NOW), ""), callStatus);
}

char *GetRecorderCollection(i64 sessionId, int sdtiNumber, int *callStatus)
{
    int st = begin_session(sessionId);
    return reply(st, st ? NULL : q1("SELECT json_group_array(json(js)) FROM (SELECT js FROM recorders "
                                    "WHERE sdti = ? ORDER BY num)", "i", (i64)sdtiNumber), callStatus);
}

char *GetRecordingRangeCollection(i64 sessionId, int recorderNumber, int usrTc, int *callStatus)
{
    int st = begin_session(sessionId);
    return reply(st, st ? NULL : q1(
        "SELECT json_array(json_object('TimecodeIn_Standard', '625i50', 'TimecodeIn_Type', "
        "CASE WHEN ?3 THEN 'USR' ELSE 'LTC' END, 'TimecodeIn', " TC("s.start") ", 'Duration', " TC(NOW " - s.start")
        ", 'FieldIn', CAST(s.start * 50 AS INT) % 4320000, 'InProgress', json('true'))) "
        "FROM sessions x JOIN servers s ON s.addr = x.addr JOIN recorders r ON r.sdti = s.sdti "
        "WHERE x.id = ?1 AND r.num = ?2", "iii", sessionId, (i64)recorderNumber, (i64)usrTc), callStatus);
}

/* Cursors: each keeps its SELECT, which every count and read runs again. */

static int open_cursor(const char *view, const char *order, const char *queryJs, i64 *cursor)
{
    int st = begin();
    char *sql = NULL, *check = NULL, *count = NULL;

    *cursor = 0;
    if (!st) sql = q1("SELECT 'SELECT js FROM ' || ?2 || coalesce(' WHERE ' || nullif(trim(?1 ->> 'FilterString'), ''), '') "
                      "|| ' ORDER BY ' || coalesce(nullif(trim(?1 ->> 'OrderByString'), ''), ?3) "
                      "|| coalesce(' LIMIT ' || nullif(trim(?1 ->> 'LimitString'), ''), '')", "ttt", queryJs, view, order);
    if (sql && asprintf(&check, "SELECT count(*) FROM (%s)", sql) > 0 && (count = q1(check, ""))) {
        *cursor = ++next_id;
        free(q1("INSERT INTO cursors VALUES(?, ?)", "it", *cursor, sql));
    } else if (!st) st = E_INVALID;
    free(sql);
    free(check);
    free(count);
    return end(st);
}

int OpenServerCursor(i64 *cursor) { return open_cursor("Server", "ObjectId", NULL, cursor); }
int OpenServerCursorWithQuery(const char *queryJs, i64 *cursor) { return open_cursor("Server", "ObjectId", queryJs, cursor); }
int OpenClipCursor(i64 *cursor) { return open_cursor("Clip", CLIP_ORDER, NULL, cursor); }
int OpenClipCursorWithQuery(const char *queryJs, i64 *cursor) { return open_cursor("Clip", CLIP_ORDER, queryJs, cursor); }
int OpenClipViewCursor(i64 *cursor) { return open_cursor("Clip", CLIP_ORDER, NULL, cursor); }
int OpenClipViewCursorWithQuery(const char *queryJs, i64 *cursor) { return open_cursor("Clip", CLIP_ORDER, queryJs, cursor); }

int CloseCursor(i64 cursor)
{
    if (!begin()) free(q1("DELETE FROM cursors WHERE id = ?", "i", cursor));
    return end(OK);
}

static char *cursor_query(i64 cursor, const char *format)
{
    char *sql = q1("SELECT sql FROM cursors WHERE id = ?", "i", cursor), *full = NULL, *r = NULL;
    if (sql && asprintf(&full, format, sql) > 0) r = q1(full, "");
    free(sql);
    free(full);
    return r;
}

int GetCount(i64 cursor, int *count)
{
    int st = begin();
    char *r = st ? NULL : cursor_query(cursor, "SELECT count(*) FROM (%s)");
    *count = r ? atoi(r) : 0;
    if (!st && !r) st = failed ? E_INVALID : E_NOTFOUND;
    free(r);
    return end(st);
}

/* "<rows>:<json>", so that one statement gives both */
static char *read_cursor(i64 cursor, int offset, int *count, int *callStatus)
{
    char format[160], *r = NULL, *colon;
    int st = begin();
    snprintf(format, sizeof format, "SELECT count(*) || ':' || CASE WHEN %d = 1 THEN coalesce(min(js), 'null') "
             "ELSE json_group_array(json(js)) END FROM (SELECT js FROM (%%s) LIMIT %d OFFSET %d)", *count, *count, offset);
    if (!st) r = cursor_query(cursor, format);
    *count = 0;
    if (r) {
        colon = strchr(r, ':');
        *count = atoi(r);
        memmove(r, colon + 1, strlen(colon));
    }
    return reply(st, r, callStatus);
}

char *ReadServerCursor(i64 cursor, int offset, int *count, int lazy, int *callStatus) { return read_cursor(cursor, offset, count, callStatus); }
char *ReadClipCursor(i64 cursor, int offset, int *count, int lazy, int *callStatus) { return read_cursor(cursor, offset, count, callStatus); }
char *ReadClipViewCursor(i64 cursor, int offset, int *count, int lazy, int *callStatus) { return read_cursor(cursor, offset, count, callStatus); }

/* Clips: the source is found by its ObjectId; a new clip is the source (if any) patched with
 * the new clip's JSON, under a new ObjectId. */

#define UPDATE_SQL "UPDATE clips SET js = json_set(json_patch(js, ?2), '$.ObjectId', id) WHERE id = ?1 ->> 'ObjectId' RETURNING js"

static int clip_op(i64 sessionId, const char *sourceJs, const char *clipJs, int type, i64 *ticket)
{
    static const char *sql[8] = {
        [CREATED] = "INSERT INTO clips SELECT ?3, json_set(json_patch(json_patch('{\"TrainStatus\":0,\"ServerId\":0}', "
                    "coalesce(c.js, '{}')), ?2), '$.ObjectId', ?3) FROM (SELECT 1) LEFT JOIN clips c ON c.id = ?1 ->> 'ObjectId' "
                    "WHERE c.id IS NOT NULL OR coalesce(?1 ->> 'ObjectId', 0) = 0 RETURNING js",
        [COPIED] = "INSERT INTO clips SELECT ?3, json_set(json_patch(c.js, ?2), '$.ObjectId', ?3) FROM clips c "
                   "WHERE c.id = ?1 ->> 'ObjectId' RETURNING js",
        [DELETED] = "DELETE FROM clips WHERE id = ?1 ->> 'ObjectId' RETURNING js",
        [MOVED] = UPDATE_SQL,
        [UPDATED] = UPDATE_SQL,
    };
    int st = begin_session(sessionId);
    char *clip = NULL, *server = NULL;

    *ticket = 0;
    if (!st && !(clip = q1(sql[type], "tti", sourceJs, clipJs, next_id + 1)))
        st = failed ? E_INVALID : E_NOTFOUND;
    if (!st) {
        server = q1("SELECT js FROM servers WHERE addr = (SELECT addr FROM sessions WHERE id = ?)", "i", sessionId);
        *ticket = ++next_id;   /* also the new ObjectId, when one was made */
        post(EV_CLIP, q1("SELECT json_object('Ticket', ?1, 'NotificationType', 2, 'EventType', ?2, 'Status', 0, "
                         "'Clip', json(?3), 'Server', json(?4))", "iitt", *ticket, (i64)type, clip, server));
    }
    free(clip);
    free(server);
    return end(st);
}

int CreateClip(i64 sessionId, const char *sourceClipJs, const char *newClipJs, i64 *ticket) { return clip_op(sessionId, sourceClipJs, newClipJs, CREATED, ticket); }
int CopyClip(i64 sessionId, const char *sourceClipJs, const char *newClipJs, int copyMode, i64 *ticket) { return clip_op(sessionId, sourceClipJs, newClipJs, COPIED, ticket); }
int DeleteClip(i64 sessionId, const char *clipJs, int forceDelete, i64 *ticket) { return clip_op(sessionId, clipJs, NULL, DELETED, ticket); }
int MoveClip(i64 sessionId, const char *sourceClipJs, const char *newClipJs, i64 *ticket) { return clip_op(sessionId, sourceClipJs, newClipJs, MOVED, ticket); }
int UpdateClip(i64 sessionId, const char *clipJs, const char *updatedClipJs, i64 *ticket) { return clip_op(sessionId, clipJs, updatedClipJs, UPDATED, ticket); }

/* Callbacks */

static int set_callback(int kind, callback cb) { pthread_mutex_lock(&mu); callbacks[kind] = cb; return end(OK); }
int SetClipEventCallback(callback cb) { return set_callback(EV_CLIP, cb); }
int SetConnectionStatusEventCallback(callback cb) { return set_callback(EV_CONNECTION, cb); }
int SetNetworkEventCallback(callback cb) { return set_callback(EV_NETWORK, cb); }
