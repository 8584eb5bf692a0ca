/*
 * Stand-in for the native HTML export engine, which cannot be had here. It is not the engine: it
 * opens files, tells a ZIP archive, text and other binary data apart from their own bytes, and
 * fills the main-file record that the C# bindings (src/KvHtmlCWrapper.cs) read.
 * gcc builds it into libKvHtmlCWrapper.so next to the test assembly and the example.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* Codes as the C# enums give them: tagKVCharSet, tagKVDocClass, tagKVDocFormat, tagKVAdAttributes. */
enum { KVCS_UNKNOWN = 0, KVCS_UTF16 = 52, KVCS_UTF8 = 53 };
enum { KVDC_UNKNOWN, KVDC_TEXT, KVDC_ARCHIVE };
enum { KVDF_UNKNOWN, KVDF_TEXT, KVDF_ZIP };
enum { KVCA_HAS_CONTENT = 0x1 };

typedef struct { void *pState; } KvHtmlCWrapper;

typedef struct {
    int charset, eSAdCharSet, eSAdClass, eSAdFormat, lAdVersion, lAdAttributes, NumSubFiles, bLittleEndian;
} KVNetMainFileInfoRec;

/* The open documents, hung off the wrapper's state pointer. */
typedef struct Doc { int id; KVNetMainFileInfoRec rec; struct Doc *next; } Doc;
typedef struct { int nextId; Doc *docs; } State;

static int le16(const unsigned char *p) { return p[0] | p[1] << 8; }

static void classify(const unsigned char *b, long n, KVNetMainFileInfoRec *r)
{
    memset(r, 0, sizeof *r);
    if (n >= 6 && memcmp(b, "PK\3\4", 4) == 0) {
        r->eSAdClass = KVDC_ARCHIVE;
        r->eSAdFormat = KVDF_ZIP;
        r->lAdVersion = le16(b + 4) * 100;   /* the first entry's "version needed to extract" */
        /* the end of central directory record, searched from the end, holds the entry count */
        for (long i = n - 22; i >= 0; i--)
            if (memcmp(b + i, "PK\5\6", 4) == 0) { r->NumSubFiles = le16(b + i + 10); break; }
        return;
    }
    if (n >= 3 && memcmp(b, "\xEF\xBB\xBF", 3) == 0)
        r->charset = KVCS_UTF8;
    else if (n >= 2 && b[0] == 0xFF && b[1] == 0xFE) {
        r->charset = KVCS_UTF16;
        r->bLittleEndian = 1;
    } else if (n >= 2 && b[0] == 0xFE && b[1] == 0xFF)
        r->charset = KVCS_UTF16;
    else if (memchr(b, 0, n))
        return;
    r->eSAdCharSet = r->charset;
    r->eSAdClass = KVDC_TEXT;
    r->eSAdFormat = KVDF_TEXT;
    r->lAdAttributes = KVCA_HAS_CONTENT;
}

static Doc **findDoc(KvHtmlCWrapper *w, int id)
{
    State *s = w->pState;
    if (s == NULL)
        return NULL;
    for (Doc **p = &s->docs; *p != NULL; p = &(*p)->next)
        if ((*p)->id == id)
            return p;
    return NULL;
}

int kvHtmlExptOpenDocument(KvHtmlCWrapper *w, const char *filePath)
{
    FILE *f = fopen(filePath, "rb");
    if (f == NULL)
        return -1;
    unsigned char *buf = NULL;
    long n = -1;
    if (fseek(f, 0, SEEK_END) == 0 && (n = ftell(f)) >= 0 && fseek(f, 0, SEEK_SET) == 0)
        buf = malloc(n + 1);
    int ok = buf != NULL && fread(buf, 1, n, f) == (size_t)n;
    fclose(f);
    Doc *d = ok ? malloc(sizeof *d) : NULL;
    if (d == NULL) {
        free(buf);
        return -1;
    }
    classify(buf, n, &d->rec);
    free(buf);
    State *s = w->pState;
    if (s == NULL) {
        s = calloc(1, sizeof *s);
        s->nextId = 1;
        w->pState = s;
    }
    d->id = s->nextId++;
    d->next = s->docs;
    s->docs = d;
    return d->id;
}

int kvHtmlExptGetDocInfo(KvHtmlCWrapper *w, int docContextID, KVNetMainFileInfoRec *pMainFileInfo)
{
    Doc **p = findDoc(w, docContextID);
    if (p == NULL)
        return -1;
    *pMainFileInfo = (*p)->rec;
    return 0;
}

void kvHtmlExptCloseDocument(KvHtmlCWrapper *w, int docContextID)
{
    Doc **p = findDoc(w, docContextID);
    if (p != NULL) {
        Doc *d = *p;
        *p = d->next;
        free(d);
    }
}

void kvHtmlExptShutDown(KvHtmlCWrapper *w)
{
    State *s = w->pState;
    if (s == NULL)
        return;
    while (s->docs != NULL)
        kvHtmlExptCloseDocument(w, s->docs->id);
    free(s);
    w->pState = NULL;
}
