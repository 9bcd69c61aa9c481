/*
 * Stand-in for System.Data.SQLite's native "SQLite.Interop" library, which its
 * NuGet package ships for x64 only. It exports the hashed entry points that the
 * managed System.Data.SQLite 1.0.115.5 (netstandard2.1) imports, each one on top
 * of the system libsqlite3; the comment above each names the managed declaration
 * (see shared/sqlite-interop-entrypoints.txt). Only the entry points that the
 * program's runs call are here: a missing one shows as EntryPointNotFoundException.
 *
 * Build: gcc -shared -fPIC -O2 -o libSQLite.Interop.so SQLite.Interop.c -lsqlite3
 */
#include <stdint.h>
#include <string.h>
#include <sqlite3.h>

typedef void (*destructor_fn)(void *);

/* Sets *len to the byte length of a NUL-terminated UTF-8 string and returns it. */
static const char *with_len(const char *s, int *len)
{
    *len = s ? (int)strlen(s) : 0;
    return s;
}

/* SQL function last_rows_affected(): the connection's sqlite3_changes(). */
static void last_rows_affected(sqlite3_context *ctx, int argc, sqlite3_value **argv)
{
    (void)argc; (void)argv;
    sqlite3_result_int(ctx, sqlite3_changes(sqlite3_context_db_handle(ctx)));
}

/* ---- library ---- */

/* sqlite3_config_none(op), sqlite3_config_int(op, int), sqlite3_config_log(op, callback, arg) */
int SIa069da76968b7553(int op, intptr_t a, intptr_t b)
{
    if (op == SQLITE_CONFIG_LOG)
        return sqlite3_config(op, (void (*)(void *, int, const char *))a, (void *)b);
    return sqlite3_config(op, (int)a);
}

/* sqlite3_libversion_number() */
int SI00b5de0dbe05adc8(void) { return sqlite3_libversion_number(); }

/* sqlite3_errstr(rc) */
const char *SIdfd4d81e1791b463(int rc) { return sqlite3_errstr(rc); }

/* ---- connection ---- */

/* sqlite3_open_interop(utf8Filename, vfsName, flags, extFuncs, out db) */
int SIfcfad09d1b0a60ec(const char *filename, const char *vfs, int flags, int extFuncs, sqlite3 **db)
{
    int rc = sqlite3_open_v2(filename, db, flags, vfs);
    if (rc == SQLITE_OK && extFuncs)
        rc = sqlite3_create_function(*db, "last_rows_affected", 0, SQLITE_UTF8, NULL, last_rows_affected, NULL, NULL);
    return rc;
}

/* sqlite3_close_interop(db): close_v2 leaves the connection open until its last statement is finalized */
int SIa1d7e21a548b910c(sqlite3 *db) { return sqlite3_close_v2(db); }

/* sqlite3_errcode(db) */
int SI45d842f2d2322061(sqlite3 *db) { return sqlite3_errcode(db); }

/* sqlite3_extended_errcode(db) */
int SI03ee1370ff2172fd(sqlite3 *db) { return sqlite3_extended_errcode(db); }

/* sqlite3_errmsg_interop(db, out len) */
const char *SI9bf461db9bf83c22(sqlite3 *db, int *len) { return with_len(sqlite3_errmsg(db), len); }

/* sqlite3_busy_timeout(db, ms) */
int SI8e33e5864c547f3f(sqlite3 *db, int ms) { return sqlite3_busy_timeout(db, ms); }

/* sqlite3_busy_handler(db, callback, arg) */
void SI4ceb9ee614df7639(sqlite3 *db, int (*cb)(void *, int), void *arg) { sqlite3_busy_handler(db, cb, arg); }

/* sqlite3_progress_handler(db, ops, callback, arg) */
void SI0a8f1a0337a9feb7(sqlite3 *db, int ops, int (*cb)(void *), void *arg) { sqlite3_progress_handler(db, ops, cb, arg); }

/* sqlite3_set_authorizer(db, callback, arg) */
intptr_t SI2c7820fd77bf7594(sqlite3 *db, int (*cb)(void *, int, const char *, const char *, const char *, const char *), void *arg)
{
    return sqlite3_set_authorizer(db, cb, arg);
}

/* sqlite3_update_hook(db, callback, arg) */
void *SI546abd8b90c0f48d(sqlite3 *db, void (*cb)(void *, int, const char *, const char *, sqlite3_int64), void *arg)
{
    return sqlite3_update_hook(db, cb, arg);
}

/* sqlite3_commit_hook(db, callback, arg) */
void *SIfd52d1389825aac4(sqlite3 *db, int (*cb)(void *), void *arg) { return sqlite3_commit_hook(db, cb, arg); }

/* sqlite3_rollback_hook(db, callback, arg) */
void *SIea4313bfab0cfe57(sqlite3 *db, void (*cb)(void *), void *arg) { return sqlite3_rollback_hook(db, cb, arg); }

/* sqlite3_trace_v2(db, mask, callback, arg) */
intptr_t SI3f8b1cdb4dc92eff(sqlite3 *db, unsigned mask, int (*cb)(unsigned, void *, void *, void *), void *arg)
{
    return sqlite3_trace_v2(db, mask, cb, arg);
}

/* sqlite3_get_autocommit(db) */
int SI3d45b939740dff51(sqlite3 *db) { return sqlite3_get_autocommit(db); }

/* sqlite3_changes_interop(db) */
int SI6e6c544c028b2de9(sqlite3 *db) { return sqlite3_changes(db); }

/* ---- statement ---- */

/* sqlite3_prepare_interop(db, sql, nBytes, out stmt, out remaining, out remainingLen) */
int SIdca7c218fe9393fb(sqlite3 *db, const char *sql, int nBytes, sqlite3_stmt **stmt, const char **tail, int *tailLen)
{
    int rc;
    *tail = NULL;
    rc = sqlite3_prepare_v2(db, sql, nBytes, stmt, tail);
    if (*tail == NULL)
        *tailLen = 0;
    else if (nBytes >= 0)
        *tailLen = (int)(sql + nBytes - *tail);
    else
        with_len(*tail, tailLen);
    return rc;
}

/* sqlite3_step(stmt) */
int SI9c6d7cd7b7d38055(sqlite3_stmt *stmt) { return sqlite3_step(stmt); }

/* sqlite3_reset_interop(stmt) */
int SI7a4943591207dd14(sqlite3_stmt *stmt) { return sqlite3_reset(stmt); }

/* sqlite3_finalize_interop(stmt) */
int SIdbbe1b52f304f379(sqlite3_stmt *stmt) { return sqlite3_finalize(stmt); }

/* sqlite3_stmt_readonly(stmt) */
int SIb4089165600bb7f5(sqlite3_stmt *stmt) { return sqlite3_stmt_readonly(stmt); }

/* ---- parameters ---- */

/* sqlite3_bind_parameter_count(stmt) */
int SI31a566678d8c54ab(sqlite3_stmt *stmt) { return sqlite3_bind_parameter_count(stmt); }

/* sqlite3_bind_parameter_name_interop(stmt, index, out len) */
const char *SIa9b758d3ae2e9aea(sqlite3_stmt *stmt, int i, int *len) { return with_len(sqlite3_bind_parameter_name(stmt, i), len); }

/* sqlite3_bind_null(stmt, index) */
int SIa618e7f1e95b5c32(sqlite3_stmt *stmt, int i) { return sqlite3_bind_null(stmt, i); }

/* sqlite3_bind_int(stmt, index, value), also sqlite3_bind_uint */
int SIde347320a2d725fa(sqlite3_stmt *stmt, int i, int v) { return sqlite3_bind_int(stmt, i, v); }

/* sqlite3_bind_int64(stmt, index, value), also sqlite3_bind_uint64 */
int SI46481015c7f49c68(sqlite3_stmt *stmt, int i, sqlite3_int64 v) { return sqlite3_bind_int64(stmt, i, v); }

/* sqlite3_bind_text(stmt, index, utf8, length, destructor) */
int SI2bc16556d60ccfcd(sqlite3_stmt *stmt, int i, const char *v, int n, intptr_t d)
{
    return sqlite3_bind_text(stmt, i, v, n, (destructor_fn)d);
}

/* ---- result columns ---- */

/* sqlite3_column_count(stmt) */
int SIf8ee6276be88ce12(sqlite3_stmt *stmt) { return sqlite3_column_count(stmt); }

/* sqlite3_column_name_interop(stmt, index, out len) */
const char *SI64119fb980b7e962(sqlite3_stmt *stmt, int i, int *len) { return with_len(sqlite3_column_name(stmt, i), len); }

/* sqlite3_column_decltype_interop(stmt, index, out len) */
const char *SI8dd2c969f2a6a31e(sqlite3_stmt *stmt, int i, int *len) { return with_len(sqlite3_column_decltype(stmt, i), len); }

/* sqlite3_column_type(stmt, index) */
int SI4983499b64278231(sqlite3_stmt *stmt, int i) { return sqlite3_column_type(stmt, i); }

/* sqlite3_column_int(stmt, index) */
int SIbff6307869d58daf(sqlite3_stmt *stmt, int i) { return sqlite3_column_int(stmt, i); }

/* sqlite3_column_int64(stmt, index) */
sqlite3_int64 SIf8364af380546f2d(sqlite3_stmt *stmt, int i) { return sqlite3_column_int64(stmt, i); }

/* sqlite3_column_text_interop(stmt, index, out len) */
const unsigned char *SIe2cb515ade8c0235(sqlite3_stmt *stmt, int i, int *len)
{
    const unsigned char *s = sqlite3_column_text(stmt, i);
    *len = s ? sqlite3_column_bytes(stmt, i) : 0;
    return s;
}