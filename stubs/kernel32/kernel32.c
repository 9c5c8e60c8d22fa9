/*
 * Stand-in for the few kernel32 calls that CsMidevel (CsMidevel/src/MidevelWin32.cs) declares,
 * for Mono on Linux, where CsMidevel.dll.config maps kernel32.dll to this library. Linux calls do
 * the work: a recursive pthread mutex behind CRITICAL_SECTION, memmove for RtlMoveMemory,
 * opendir/readdir for FindFirstFile/FindNextFile, and POSIX shared memory (shm_open/mmap) for
 * named file mappings, so that two processes opening one name share the same bytes.
 * Strings arrive as UTF-8 (Mono's marshalling of CharSet.Auto on Linux).
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <fcntl.h>
#include <fnmatch.h>
#include <limits.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include <sys/stat.h>
#include <unistd.h>

#define INVALID_HANDLE_VALUE ((void *)(intptr_t)-1)
#define FILE_ATTRIBUTE_DIRECTORY 0x10
#define FILE_ATTRIBUTE_NORMAL 0x80
#define PAGE_READONLY 0x02
#define FILE_MAP_WRITE 0x0002

/* ---- critical sections ---- */

/* Windows layout; the stand-in keeps its mutex behind LockSemaphore, so the structure may move. */
typedef struct {
    void *DebugInfo;
    int32_t LockCount;
    int32_t RecursionCount;
    void *OwningThread;
    void *LockSemaphore;
    uintptr_t SpinCount;
} CRITICAL_SECTION;

void InitializeCriticalSection(CRITICAL_SECTION *cs)
{
    pthread_mutexattr_t attr;
    pthread_mutex_t *mutex = malloc(sizeof *mutex);

    pthread_mutexattr_init(&attr);
    pthread_mutexattr_settype(&attr, PTHREAD_MUTEX_RECURSIVE);
    pthread_mutex_init(mutex, &attr);
    pthread_mutexattr_destroy(&attr);
    memset(cs, 0, sizeof *cs);
    cs->LockCount = -1;
    cs->LockSemaphore = mutex;
}

void EnterCriticalSection(CRITICAL_SECTION *cs)
{
    pthread_mutex_lock(cs->LockSemaphore);
}

void LeaveCriticalSection(CRITICAL_SECTION *cs)
{
    pthread_mutex_unlock(cs->LockSemaphore);
}

void DeleteCriticalSection(CRITICAL_SECTION *cs)
{
    if (cs->LockSemaphore) {
        pthread_mutex_destroy(cs->LockSemaphore);
        free(cs->LockSemaphore);
        cs->LockSemaphore = NULL;
    }
}

/* ---- memory ---- */

void RtlMoveMemory(void *dest, const void *src, uint32_t length)
{
    memmove(dest, src, length);
}

/* ---- folder search ---- */

typedef struct { uint32_t dwLowDateTime, dwHighDateTime; } FILETIME;

typedef struct {
    uint32_t dwFileAttributes;
    FILETIME ftCreationTime, ftLastAccessTime, ftLastWriteTime;
    uint32_t nFileSizeHigh, nFileSizeLow, dwReserved0, dwReserved1;
    char cFileName[260];
    char cAlternateFileName[14];
} WIN32_FIND_DATA;

typedef struct {
    DIR *dir;
    char folder[PATH_MAX];
    char pattern[NAME_MAX + 1];
} FIND_HANDLE;

/* Windows reads "*.*" as every entry, dotted or not. */
static int find_matches(const FIND_HANDLE *find, const char *name)
{
    return strcmp(find->pattern, "*.*") == 0 || fnmatch(find->pattern, name, 0) == 0;
}

/* Reads on to the next matching entry and describes it; 0 when the folder has no more. */
static int find_read(FIND_HANDLE *find, WIN32_FIND_DATA *data)
{
    struct dirent *entry;
    struct stat st;
    char path[PATH_MAX + NAME_MAX + 2];
    uint64_t size;

    while ((entry = readdir(find->dir)) != NULL) {
        if (!find_matches(find, entry->d_name))
            continue;
        memset(data, 0, sizeof *data);
        snprintf(path, sizeof path, "%s/%s", find->folder, entry->d_name);
        size = 0;
        data->dwFileAttributes = FILE_ATTRIBUTE_NORMAL;
        if (stat(path, &st) == 0) {
            if (S_ISDIR(st.st_mode))
                data->dwFileAttributes = FILE_ATTRIBUTE_DIRECTORY;
            else
                size = (uint64_t)st.st_size;
        }
        data->nFileSizeHigh = (uint32_t)(size >> 32);
        data->nFileSizeLow = (uint32_t)size;
        snprintf(data->cFileName, sizeof data->cFileName, "%s", entry->d_name);
        return 1;
    }
    return 0;
}

void *FindFirstFile(const char *file_name, WIN32_FIND_DATA *data)
{
    FIND_HANDLE *find = calloc(1, sizeof *find);
    const char *slash = strrchr(file_name, '/');
    const char *backslash = strrchr(file_name, '\\');

    if (backslash > slash)
        slash = backslash;
    if (slash == NULL)
        snprintf(find->folder, sizeof find->folder, ".");
    else
        snprintf(find->folder, sizeof find->folder, "%.*s", (int)(slash - file_name), file_name);
    snprintf(find->pattern, sizeof find->pattern, "%s", slash ? slash + 1 : file_name);

    find->dir = opendir(find->folder[0] ? find->folder : "/");
    if (find->dir != NULL && find_read(find, data))
        return find;
    if (find->dir != NULL)
        closedir(find->dir);
    free(find);
    return INVALID_HANDLE_VALUE;
}

int FindNextFile(FIND_HANDLE *find, WIN32_FIND_DATA *data)
{
    return find_read(find, data);
}

int FindClose(FIND_HANDLE *find)
{
    closedir(find->dir);
    free(find);
    return 1;
}

/* ---- named shared memory ---- */

typedef struct {
    int fd;
    int owner;                 /* created the name here: removes it on CloseHandle */
    char name[NAME_MAX + 1];
} MAPPING_HANDLE;

/* Views currently mapped, so that UnmapViewOfFile finds each one's length. */
typedef struct VIEW {
    void *address;
    size_t length;
    struct VIEW *next;
} VIEW;

static VIEW *views;
static pthread_mutex_t views_lock = PTHREAD_MUTEX_INITIALIZER;

/* POSIX names are one component starting with '/': "Local\\Zone" becomes "/Local_Zone". */
static void mapping_name(const char *name, char *out, size_t size)
{
    size_t i;

    snprintf(out, size, "/%s", name);
    for (i = 1; out[i]; i++)
        if (out[i] == '/' || out[i] == '\\')
            out[i] = '_';
}

/* Callers always name the mapping: it is backed by memory (file handle -1), never by a file. */
void *CreateFileMapping(void *file, void *attributes, uint32_t protect, uint32_t size_high,
                        uint32_t size_low, const char *name)
{
    MAPPING_HANDLE *mapping = calloc(1, sizeof *mapping);
    uint64_t size = ((uint64_t)size_high << 32) | size_low;

    (void)file; (void)attributes; (void)protect;
    mapping_name(name, mapping->name, sizeof mapping->name);

    mapping->fd = shm_open(mapping->name, O_RDWR | O_CREAT | O_EXCL, 0600);
    if (mapping->fd >= 0) {
        mapping->owner = 1;
        if (ftruncate(mapping->fd, (off_t)size) != 0) {
            close(mapping->fd);
            shm_unlink(mapping->name);
            free(mapping);
            return NULL;
        }
        return mapping;
    }
    /* The name exists already: hand back that mapping as it is. */
    mapping->fd = shm_open(mapping->name, O_RDWR, 0600);
    if (mapping->fd < 0) {
        free(mapping);
        return NULL;
    }
    return mapping;
}

void *OpenFileMapping(uint32_t access, int inherit, const char *name)
{
    MAPPING_HANDLE *mapping = calloc(1, sizeof *mapping);

    (void)access; (void)inherit;
    mapping_name(name, mapping->name, sizeof mapping->name);
    mapping->fd = shm_open(mapping->name, O_RDWR, 0600);
    if (mapping->fd < 0) {
        free(mapping);
        return NULL;
    }
    return mapping;
}

void *MapViewOfFile(MAPPING_HANDLE *mapping, uint32_t access, uint32_t offset_high,
                    uint32_t offset_low, uint32_t length)
{
    uint64_t offset = ((uint64_t)offset_high << 32) | offset_low;
    int prot = PROT_READ | ((access & FILE_MAP_WRITE) ? PROT_WRITE : 0);
    struct stat st;
    void *address;
    VIEW *view;

    if (length == 0) {
        if (fstat(mapping->fd, &st) != 0 || (uint64_t)st.st_size <= offset)
            return NULL;
        length = (uint32_t)((uint64_t)st.st_size - offset);
    }
    address = mmap(NULL, length, prot, MAP_SHARED, mapping->fd, (off_t)offset);
    if (address == MAP_FAILED)
        return NULL;

    view = malloc(sizeof *view);
    view->address = address;
    view->length = length;
    pthread_mutex_lock(&views_lock);
    view->next = views;
    views = view;
    pthread_mutex_unlock(&views_lock);
    return address;
}

int UnmapViewOfFile(void *address)
{
    VIEW **link, *view = NULL;

    pthread_mutex_lock(&views_lock);
    for (link = &views; *link; link = &(*link)->next)
        if ((*link)->address == address) {
            view = *link;
            *link = view->next;
            break;
        }
    pthread_mutex_unlock(&views_lock);
    if (view == NULL)
        return 0;
    munmap(view->address, view->length);
    free(view);
    return 1;
}

int CloseHandle(MAPPING_HANDLE *mapping)
{
    close(mapping->fd);
    if (mapping->owner)
        shm_unlink(mapping->name);
    free(mapping);
    return 1;
}
