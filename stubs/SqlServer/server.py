#!/usr/bin/env python3
# server.py -- a STAND-IN for the SQL Server that holds the clinic databases (ClinicSystem, ...); not the real thing.
# A small TDS 7.4 listener (Python 3 standard library only) that keeps all data in one SQLite file, serves every
# database name from it, and runs "stored procedures"/scalar functions written in a small SQLite-based dialect.
#   usage: /usr/bin/python3 stubs/SqlServer/server.py --port 14330 --db <sqlite file> [--reset] [--verbose]
# The database file is built from schema/*.sql then data/*.sql (sorted by name) when it is absent or with --reset.
# Procedures/functions come from procedures/*.sql (sorted; re-read whenever one of those files changes).
# The procedure-file format is documented in the comment block at the top of procedures/base.sql.
# Connect with: Data Source=127.0.0.1,14330;Initial Catalog=ClinicSystem;User ID=sa;Password=x;  (any user/password)
import argparse, collections, datetime as dt, functools, glob, itertools, os, re, select, socket, socketserver, sqlite3, struct
import sys, threading, traceback, uuid
from decimal import Decimal, ROUND_HALF_UP

HERE = os.path.dirname(os.path.abspath(__file__))
COLLATION = bytes.fromhex('0904D00034')            # Latin1_General_CI_AS (LCID 0x0409)
ARGS = None

def log(*a): print('[sql-stub]', *a, file=sys.stderr, flush=True)

# ============================================================== SQL text helpers
_LEX = re.compile(r"'(?:[^']|'')*'?|\"(?:[^\"]|\"\")*\"?|\[(?:[^\]]|\]\])*\]?|--[^\n]*|/\*.*?(?:\*/|\Z)", re.S)
_CLOSE = {"'": "'", '"': '"', '[': ']'}

def _blank(t): return re.sub(r'[^\n]', ' ', t)
def strip_comments(s): return _LEX.sub(lambda m: m[0] if m[0][0] in _CLOSE else _blank(m[0]), s)

def mask(s, brackets=True):
    """Same length as s: contents of string literals (and of [names] unless brackets=False) become NULs."""
    def rep(m):
        t = m[0]
        if t[0] not in _CLOSE:
            return _blank(t)
        if t[0] == '[' and not brackets:
            return t
        closed = len(t) > 1 and t[-1] == _CLOSE[t[0]]
        return t[0] + '\0' * (len(t) - 1 - closed) + (t[-1] if closed else '')
    return _LEX.sub(rep, s)

def depth_at(m, pos): return m.count('(', 0, pos) - m.count(')', 0, pos)

def top_matches(m, pattern):
    """Matches of pattern (case-insensitive) in masked text m outside parentheses."""
    return [x for x in re.finditer(pattern, m, re.I) if depth_at(m, x.start()) == 0]

def split_top(s, sep=','):
    out, last = [], 0
    for x in top_matches(mask(s), re.escape(sep)):
        out, last = out + [s[last:x.start()]], x.end()
    return out + [s[last:]]

def unquote(p):
    p = p.strip()
    if len(p) > 1 and p[0] in '["' and p[-1] == _CLOSE[p[0]]:
        return p[1:-1].replace(']]', ']')
    return p

def routine_key(raw):
    """'ClinicSystem.Mob.Usp_X' -> 'mob.usp_x'; '[Usp_X]' -> 'dbo.usp_x'."""
    parts = [unquote(p) for p in split_top(raw, '.')][-2:]
    if len(parts) == 1:
        parts = ['dbo'] + parts
    return ((parts[0] or 'dbo') + '.' + parts[1]).lower()

def pname(name): return name.strip().lstrip('@').lower()

# ---------------------------------------------------------------- procedure files
def parse_body(text, tsql=False):
    """Body -> nodes: ('stmt', text) | ('if', [[cond, nodes], ...], else_nodes). tsql: any ';' ends a statement."""
    text = text.replace('\r\n', '\n')
    items, last, s = [], 0, ''
    for e in [x.end() for x in re.finditer(r';' if tsql else r';(?=[ \t]*(?:\n|$))', mask(text))] + [len(text)]:
        chunk, last = text[last:e].rstrip().rstrip(';'), e
        while True:                                             # control lines at the start of the chunk
            s = chunk.lstrip()
            ms = mask(s)
            x = re.match(r'(ELSE\s+IF|ELSEIF|ELSIF|IF)\s', ms, re.I)
            t = x and next((y for y in re.finditer(r'\bTHEN[ \t]*(?:\n|$)', ms, re.I) if depth_at(ms, y.start()) == 0), None)
            if t:
                items.append(('if' if x[1].upper() == 'IF' else 'elif', s[x.end():t.start()].strip()))
            else:
                t = re.match(r'ELSE\b|END[ \t]+IF\b', ms, re.I)
                if not t:
                    break
                items.append(('else' if t[0][:4].upper() == 'ELSE' else 'endif',))
            chunk = s[t.end():]
        x = re.search(r'(?:\n[ \t]*END[ \t]+IF[ \t]*)+$', mask(s), re.I)   # END IF lines after a statement
        if s[:x.start() if x else len(s)].strip():
            items.append(('stmt', s[:x.start() if x else len(s)].strip()))
        items += [('endif',)] * (len(re.findall(r'END', x[0], re.I)) if x else 0)
    root = []
    stack = [(None, root)]                                      # (open IF node, list receiving statements)
    for it in items:
        node, cur = stack[-1]
        if it[0] == 'stmt':
            cur.append(it)
        elif it[0] == 'if':
            cur.append(('if', [[it[1], []]], []))
            stack.append((cur[-1], cur[-1][1][0][1]))
        elif node is None:
            raise ValueError(it[0].upper() + ' without IF')
        elif it[0] == 'elif':
            node[1].append([it[1], []])
            stack[-1] = (node, node[1][-1][1])
        else:
            stack[-1:] = [(node, node[2])] if it[0] == 'else' else []
    if len(stack) > 1:
        raise ValueError('IF without END IF')
    return root

class Routine:
    def __init__(self, kind, key, body=()):
        self.kind, self.key, self.body, self.params, self.defaults, self.returns, self.tables = kind, key, body, [], {}, {}, {}
        self.mangled = re.sub(r'\W', '_', key.replace('.', '__'))

_HDR = re.compile(r'\s*CREATE\s+(?:OR\s+ALTER\s+)?(PROCEDURE|PROC|FUNCTION)\s+((?:\[[^\]]*\]|\w+)(?:\s*\.\s*(?:\[[^\]]*\]|\w+))*)', re.I)

def parse_routine(block):
    h = _HDR.match(block)
    if not h:
        raise ValueError('expected CREATE PROCEDURE/FUNCTION, got: ' + block.strip()[:60])
    rest = block[h.end():]
    as_m = top_matches(mask(rest), r'(?<![@\w])AS\b')
    if not as_m:
        raise ValueError('no AS after the header of ' + h[2])
    header = rest[:as_m[0].start()]
    r = Routine('func' if h[1].upper() == 'FUNCTION' else 'proc', routine_key(h[2]), parse_body(rest[as_m[0].end():]))
    kws = top_matches(mask(header), r'(?<![@\w])(RETURNS|TABLE)\b')
    bounds = [x.start() for x in kws] + [len(header)]
    ppart = header[:bounds[0]].strip()
    if ppart.startswith('(') and ppart.endswith(')'):
        ppart = ppart[1:-1]
    for item in split_top(ppart):
        x = re.match(r'\s*@(\w+)', item)
        if x:
            r.params.append(x[1].lower())
            eq = top_matches(mask(item[x.end():]), '=')
            if eq:
                expr = item[x.end() + eq[0].end():]
                r.defaults[x[1].lower()] = re.sub(r'(\s+(OUTPUT|OUT|READONLY))+\s*$', '', expr, flags=re.I).strip()
    for kw, a, b in zip(kws, bounds, bounds[1:]):
        sec = header[a + len(kw[0]):b]
        if kw[1].upper() == 'RETURNS':
            for item in split_top(sec):
                x = re.match(r'\s*(\[[^\]]*\]|"[^"]*"|\S+)\s+(\S.*)', item, re.S)
                if x:
                    r.returns[unquote(x[1]).lower()] = x[2].strip()
        else:
            x = re.match(r'\s*@(\w+)\s*\((.*)\)\s*$', sec, re.S)
            if not x:
                raise ValueError('bad TABLE clause: ' + sec.strip())
            r.tables[x[1].lower()] = [unquote(c.split()[0]) for c in split_top(x[2]) if c.strip()]
    return r

class Catalog:
    """Procedures and functions of procedures/*.sql plus the per-catalog cache of rewritten statements."""
    def __init__(self, stamp, table_names):
        self.stamp, self.procs, self.funcs, self.cache = stamp, {}, {}, {}
        for f, _ in stamp:
            text = strip_comments(open(f, encoding='utf-8-sig').read().replace('\r\n', '\n'))
            for block in re.split(r'^[ \t]*GO[ \t]*;?[ \t]*$', text, flags=re.M | re.I):
                try:
                    if block.strip():
                        r = parse_routine(block)
                        (self.funcs if r.kind == 'func' else self.procs)[r.key] = r
                except ValueError as e:
                    log('WARNING %s: %s' % (os.path.basename(f), e))
        schemas = ({k.split('.')[0] for k in list(self.procs) + list(self.funcs)} | {'dbo'}) - {t.lower() for t in table_names}
        alt = '|'.join(re.escape(s) for s in sorted(schemas))
        self.schema_re = re.compile(r'(?<![\w.\]])(?:(?:\[[^\]]*\]|\w+)\s*\.\s*)?(?:\[(?:%s)\]|\b(?:%s)\b)\s*\.\s*(?=[\[\w])'
                                    % (alt, alt), re.I)

class Shared:
    cat, lock, types, tables = None, threading.Lock(), {}, []

def catalog():
    st = tuple((f, os.stat(f).st_mtime_ns) for f in sorted(glob.glob(os.path.join(HERE, 'procedures', '*.sql'))))
    if Shared.cat is None or st != Shared.cat.stamp:
        with Shared.lock:
            if Shared.cat is None or st != Shared.cat.stamp:
                Shared.cat = Catalog(st, Shared.tables)
                log('loaded %d procedures, %d functions' % (len(Shared.cat.procs), len(Shared.cat.funcs)))
    return Shared.cat

_FUNC = re.compile(r'(?<![\w.@\]"])((?:\[[^\]]*\]|\w+)(?:\s*\.\s*(?:\[[^\]]*\]|\w+)){0,3})(?=\s*\()')
_SPECIAL = re.compile(r'@@(identity|rowcount|trancount|error)\b|\bscope_identity\s*\(\s*\)|(?<![\w@])@(\w+)|(?<!\w)N(?=\')', re.I)

def compile_sql(cat, text, tvps):
    """T-SQL-ish statement -> (SQLite text, names of the :parameters it uses)."""
    key = (text, tvps)
    if key in cat.cache:
        return cat.cache[key]
    m, edits, names = mask(text, brackets=False), [], set()
    for x in _FUNC.finditer(m):                                 # [Plus].[Ufn_X]( -> Plus__Ufn_X(
        f = cat.funcs.get(routine_key(x[1]))
        if f:
            edits.append((x.start(1), x.end(1), f.mangled))
    edits += [(x.start(), x.end(), '') for x in cat.schema_re.finditer(m)]    # dbo.T / [Mob].[T] -> T
    for x in _SPECIAL.finditer(m):
        if x[1]:
            rep = {'identity': 'last_insert_rowid()', 'rowcount': 'changes()'}.get(x[1].lower(), '0')
        elif x[2]:
            n = x[2].lower()
            rep = 'tvp_' + n if n in tvps else ':' + n
            names |= set() if n in tvps else {n}
        else:
            rep = 'last_insert_rowid()' if x[0][:1] in 'sS' else ''
        edits.append((x.start(), x.end(), rep))
    out, pos = [], 0
    for a, b, rep in sorted(edits, key=lambda e: (e[0], -e[1])):
        if a >= pos:
            out, pos = out + [text[pos:a], rep], b
    if len(cat.cache) > 5000:
        cat.cache.clear()
    cat.cache[key] = res = (''.join(out) + text[pos:], tuple(sorted(names)))
    return res

# ============================================================== statement runner
class SqlError(Exception):
    def __init__(self, msg, number=50000, cls=16):
        super().__init__(msg)
        self.msg, self.number, self.cls = msg, number, cls

class Return(Exception):                                        # RETURN <expr>; stops the routine
    def __init__(self, value): self.value = value

_NOOP = re.compile(r'SET\s+(?!@)|(PRINT|USE)\s|(BEGIN|COMMIT|ROLLBACK)(\s+TRAN\w*)?\s*(\w+\s*)?$|IF\s+@@TRANCOUNT\b', re.I)

class Runner:
    """Runs routine bodies on one sqlite3 connection. out collects ('rows', names, rows, returns) / ('count', n)."""
    def __init__(self, db):
        self.db, self.cat, self.fn_error, self.returns = db, None, None, {}

    def use(self, cat):
        self.cat = cat
        for f in cat.funcs.values():
            self.db.create_function(f.mangled, -1, self.udf(f))

    def udf(self, f):
        def fn(*args):
            try:
                out = []
                try:
                    self.call(f, {p: args[i] for i, p in enumerate(f.params) if i < len(args)}, out, {})
                except Return as r:
                    return r.value
                rows = next((ev[2] for ev in out if ev[0] == 'rows'), [])
                return rows[0][0] if rows else None
            except Exception as e:
                self.fn_error = e
                raise
        return fn

    def call(self, r, ns, out, tvps):
        """Run routine r with ns (lower-case name -> value) and tvps (name -> (ncols, rows)); raises Return."""
        for k, expr in r.defaults.items():
            if k not in ns:
                ns[k] = self.scalar(expr, {}, ())
        made, saved = [], self.returns
        try:
            for n, (ncols, rows) in tvps.items():
                cols = list(r.tables.get(n, []))
                cols += ['c%d' % (i + 1) for i in range(len(cols), ncols)]
                self.db.execute('DROP TABLE IF EXISTS temp.tvp_%s' % n)
                self.db.execute('CREATE TEMP TABLE tvp_%s (%s)' % (n, ', '.join('"%s"' % c for c in cols)))
                made.append(n)
                self.db.executemany('INSERT INTO temp.tvp_%s VALUES (%s)' % (n, ','.join('?' * len(cols))),
                                    [list(row) + [None] * (len(cols) - len(row)) for row in rows])
            self.returns = r.returns
            self.run(r.body, ns, out, tuple(sorted(tvps)))
            return 0
        finally:
            self.returns = saved
            for n in made:
                self.db.execute('DROP TABLE IF EXISTS temp.tvp_%s' % n)

    def run(self, nodes, ns, out, tvps):
        for n in nodes:
            if n[0] == 'stmt':
                self.stmt(n[1], ns, out, tvps)
                continue
            for cond, body in n[1]:
                if self.scalar('CASE WHEN (%s) THEN 1 ELSE 0 END' % cond, ns, tvps):
                    self.run(body, ns, out, tvps)
                    break
            else:
                self.run(n[2], ns, out, tvps)

    def execute(self, text, ns, tvps):
        sql, names = compile_sql(self.cat, text, tvps)
        return self.db.cursor().execute(sql, {n: ns.get(n) for n in names})

    def scalar(self, expr, ns, tvps):
        row = self.execute('SELECT ' + expr, ns, tvps).fetchone()
        return row[0] if row else None

    def stmt(self, text, ns, out, tvps):
        m, kw = mask(text), (re.match(r'\w+', text) or [''])[0].upper()
        x = re.match(r'SET\s+@(\w+)\s*=', m, re.I)
        if x:
            ns[x[1].lower()] = self.scalar(text[x.end():], ns, tvps)
        elif _NOOP.match(m):
            pass
        elif kw == 'DECLARE':
            for part in split_top(text[7:]):
                y = re.match(r'\s*@(\w+)[^=]*(?:=(.*))?$', part, re.S)
                if y:
                    ns[y[1].lower()] = self.scalar(y[2], ns, tvps) if y[2] else None
        elif kw == 'RETURN':
            raise Return(self.scalar(text[6:], ns, tvps) if text[6:].strip() else 0)
        elif kw == 'THROW':
            a = split_top(text[5:])
            raise SqlError(str(self.scalar(a[1], ns, tvps)), int(self.scalar(a[0], ns, tvps)))
        elif kw == 'RAISERROR':
            arg = text[9:].strip()
            arg = split_top(arg[1:-1])[0] if arg.startswith('(') and arg.endswith(')') else arg
            raise SqlError(str(self.scalar(arg, ns, tvps)))
        elif kw in ('EXEC', 'EXECUTE'):
            self.exec_proc(text[len(kw):], ns, out, tvps)
        elif re.match(r'SELECT\s+@\w+\s*=', m, re.I):            # SELECT @a = x, @b = y FROM ...
            frm = top_matches(m, r'\bFROM\b')
            end = frm[0].start() if frm else len(text)
            pairs = [re.match(r'\s*@(\w+)\s*=(.*)$', p, re.S) for p in split_top(text[6:end])]
            row = self.execute('SELECT ' + ', '.join(p[2] for p in pairs) + ' ' + text[end:], ns, tvps).fetchone()
            if row:
                ns.update((p[1].lower(), v) for p, v in zip(pairs, row))
        else:
            cur = self.execute(text, ns, tvps)
            if cur.description is not None:
                out.append(('rows', [d[0] for d in cur.description], cur.fetchall(), self.returns))
            elif cur.rowcount >= 0:
                out.append(('count', cur.rowcount))

    def exec_proc(self, text, ns, out, tvps):
        """EXEC [@rc =] schema.name [@p =] expr [OUTPUT], ...  (results go to the caller's out)."""
        x = re.match(r'\s*(?:@(\w+)\s*=\s*)?((?:\[[^\]]*\]|\w+)(?:\s*\.\s*(?:\[[^\]]*\]|\w+))*)', text)
        r = self.cat.procs.get(routine_key(x[2]))
        if r is None:
            raise SqlError("Could not find stored procedure '%s'." % x[2], 2812)
        inner, outs = {}, []
        for i, a in enumerate(p for p in split_top(text[x.end():]) if p.strip()):
            y = re.match(r'\s*@(\w+)\s*=(.*)$', a, re.S)
            k, expr = (y[1].lower(), y[2]) if y else (r.params[i], a)
            expr, is_out = re.subn(r'\s+(OUTPUT|OUT)\s*$', '', expr, flags=re.I)
            inner[k] = self.scalar(expr, ns, tvps)
            outs += [(k, pname(expr))] if is_out else []
        try:
            rc = self.call(r, inner, out, {})
        except Return as e:
            rc = e.value
        ns.update((local, inner.get(k)) for k, local in outs)
        if x[1]:
            ns[x[1].lower()] = rc

# ============================================================== TDS data types
INTN, BITN, FLTN, MONEYN, DECN, NUMN, DTN, GUID = 0x26, 0x68, 0x6D, 0x6E, 0x6A, 0x6C, 0x6F, 0x24
DATEN, TIMEN, DT2N, DTON = 0x28, 0x29, 0x2A, 0x2B
NVARCHAR, NCHAR, VARCHAR, CHAR, VARBIN, BIN = 0xE7, 0xEF, 0xA7, 0xAF, 0xA5, 0xAD
TEXT, NTEXT, IMAGE, XML, TVP = 0x23, 0x63, 0x22, 0xF1, 0xF3
FIXED = {0x30: (INTN, 1), 0x32: (BITN, 1), 0x34: (INTN, 2), 0x38: (INTN, 4), 0x7F: (INTN, 8), 0x3B: (FLTN, 4),
         0x3E: (FLTN, 8), 0x3C: (MONEYN, 8), 0x7A: (MONEYN, 4), 0x3D: (DTN, 8), 0x3A: (DTN, 4), 0x1F: (INTN, 0)}
CHARS, BINS, UNI = (NVARCHAR, NCHAR, VARCHAR, CHAR), (VARBIN, BIN), (NVARCHAR, NCHAR, NTEXT, XML)
LONGS = {TEXT: VARCHAR, NTEXT: NVARCHAR, IMAGE: VARBIN}
CODEPAGES = {0x01: 'cp1256', 0x19: 'cp1251', 0x08: 'cp1253', 0x1F: 'cp1254', 0x0D: 'cp1255', 0x11: 'cp932',
             0x04: 'cp936', 0x12: 'cp949', 0x1E: 'cp874', 0x05: 'cp1250', 0x15: 'cp1250', 0x0E: 'cp1250'}
D1900 = dt.datetime(1900, 1, 1)

class TI:
    """A TYPE_INFO: wire type t plus length, precision, scale, collation (cols: the columns of a TVP)."""
    def __init__(self, t, size=0, prec=0, scale=0, coll=COLLATION, fixed=False, cols=None):
        self.t, self.size, self.prec, self.scale, self.coll, self.fixed, self.cols = t, size, prec, scale, coll, fixed, cols
        self.dflt = False
        self.plp = t == XML or (t in CHARS + BINS and size == 0xFFFF)

    def typeinfo(self):
        t = self.t
        if t in (DECN, NUMN):
            return bytes([t, self.size, self.prec, self.scale])
        if t in (TIMEN, DT2N, DTON):
            return bytes([t, self.scale])
        if t in CHARS + BINS:
            return bytes([t]) + struct.pack('<H', self.size) + (self.coll if t in CHARS else b'')
        return bytes([t]) if t == DATEN else bytes([t, 0 if t == XML else self.size])

    def codepage(self): return CODEPAGES.get(int.from_bytes(self.coll[:2], 'little') & 0x3FF, 'cp1252')

    def answer(self):
        """The TYPE_INFO for a RETURNVALUE (text/ntext/image become max types)."""
        return TI(LONGS[self.t], 0xFFFF, coll=self.coll) if self.t in LONGS else self

_INTS = {'int': 4, 'integer': 4, 'int4': 4, 'mediumint': 4, 'bigint': 8, 'int8': 8, 'smallint': 2, 'int2': 2, 'tinyint': 1}
_SIMPLE = {'bit': (BITN, 1), 'bool': (BITN, 1), 'boolean': (BITN, 1), 'float': (FLTN, 8), 'double': (FLTN, 8),
           'real': (FLTN, 4), 'datetime': (DTN, 8), 'smalldatetime': (DTN, 8), 'datetime2': (DTN, 8), 'timestamp': (DTN, 8),
           'date': (DATEN, 3), 'uniqueidentifier': (GUID, 16), 'guid': (GUID, 16), 'uuid': (GUID, 16)}
_STRINGS = {'char', 'varchar', 'nchar', 'nvarchar', 'text', 'ntext', 'string', 'clob', 'sysname', 'xml', 'character'}

@functools.lru_cache(None)
def ti_for_decl(decl):
    """Declared type name ('decimal(10,3)', 'NVARCHAR(50)' ...) -> TI of the result column, None when unknown."""
    m = re.match(r'\s*\[?([A-Za-z_]\w*)', decl or '')
    base = m and m[1].lower()
    if not m:
        return None
    if base in _INTS:
        return TI(INTN, _INTS[base])
    if base in _SIMPLE:
        return TI(*_SIMPLE[base])
    if base in ('decimal', 'numeric', 'dec', 'money', 'smallmoney'):
        p, s = {'money': (19, 4), 'smallmoney': (10, 4)}.get(base, (18, 2))
        a = re.search(r'\(\s*(\d+)\s*(?:,\s*(\d+))?', decl)
        if a and base not in ('money', 'smallmoney'):
            p, s = min(int(a[1]), 38), int(a[2] or 0)
        return TI(DECN, 5 if p <= 9 else 9 if p <= 19 else 13 if p <= 28 else 17, p, s)
    if base in ('time', 'datetimeoffset'):
        return TI(TIMEN if base == 'time' else DTON, scale=7)
    if base in _STRINGS:
        return TI(NVARCHAR, 0xFFFF)
    return TI(VARBIN, 0xFFFF) if base in ('varbinary', 'binary', 'image', 'blob') else None

def infer_ti(values):
    kinds = {type(v) for v in values if v is not None}
    if str in kinds or not kinds:
        return TI(NVARCHAR, 0xFFFF)
    if bytes in kinds:
        return TI(VARBIN, 0xFFFF)
    if float in kinds:
        return TI(FLTN, 8)
    return TI(INTN, 4 if all(-2**31 <= v < 2**31 for v in values if v is not None) else 8)

# ---------------------------------------------------------------- value conversions (raise on failure)
def to_int(v):
    if isinstance(v, (int, float)):
        return int(v)
    s = v.strip()
    return int(s) if re.fullmatch(r'[-+]?\d+', s) else int(Decimal(s))

def to_dec(v):
    if isinstance(v, bytes):
        raise ValueError
    return Decimal(repr(v) if isinstance(v, float) else v.strip() if isinstance(v, str) else v)

def to_bit(v):
    if isinstance(v, str):
        s = v.strip().lower()
        return 1 if s in ('true', 't', 'yes', 'y') else 0 if s in ('false', 'f', 'no', 'n', '') else int(float(s) != 0)
    return int(float(v) != 0)

def to_dt(v):
    s = v.strip().replace('/', '-')
    try:
        return dt.datetime.fromisoformat(s)
    except ValueError:
        return dt.datetime.combine(D1900, dt.time.fromisoformat(s))

def to_time(v):
    try:
        return dt.time.fromisoformat(v.strip())
    except ValueError:
        return to_dt(v).time()

def to_str(v):
    if isinstance(v, float) and v.is_integer() and abs(v) < 1e15:
        return str(int(v))
    return v if isinstance(v, str) else v.decode('utf-8', 'replace') if isinstance(v, bytes) else str(v)

def to_guid(v): return uuid.UUID(bytes_le=v) if isinstance(v, bytes) and len(v) == 16 else uuid.UUID(str(v).strip())

def time_len(scale): return 3 if scale <= 2 else 4 if scale <= 4 else 5
def time_units(t, scale):
    return ((t.hour * 3600 + t.minute * 60 + t.second) * 10**6 + t.microsecond) * 10**scale // 10**6

def fmt_dt(d, fmt='%Y-%m-%d %H:%M:%S'):
    return d.strftime(fmt) + ('.%03d' % (d.microsecond // 1000) if d.microsecond >= 1000 else '')

def plp_bytes(b):
    return b'\xff' * 8 if b is None else struct.pack('<Q', len(b)) + (struct.pack('<I', len(b)) + b if b else b'') + b'\0' * 4

def _enc(ti, v):
    t, n = ti.t, ti.size
    if t == INTN:
        return bytes([n]) + to_int(v).to_bytes(n, 'little', signed=n > 1)
    if t == BITN:
        return bytes([1, to_bit(v)])
    if t == FLTN:
        return bytes([n]) + struct.pack('<f' if n == 4 else '<d', float(v))
    if t in (DECN, NUMN, MONEYN):
        x = int(to_dec(v).scaleb(4 if t == MONEYN else ti.scale).to_integral_value(ROUND_HALF_UP))
        if t == MONEYN:
            return struct.pack('<Bi', 4, x) if n == 4 else struct.pack('<BiI', 8, x >> 32, x & 0xFFFFFFFF)
        if abs(x) >= 256 ** (n - 1) or (ti.prec and abs(x) >= 10 ** ti.prec):
            raise OverflowError
        return bytes([n, int(x >= 0)]) + abs(x).to_bytes(n - 1, 'little')
    if t == GUID:
        return b'\x10' + to_guid(v).bytes_le
    if t == TIMEN:
        return bytes([time_len(ti.scale)]) + time_units(to_time(v), ti.scale).to_bytes(time_len(ti.scale), 'little')
    if t in CHARS + BINS + (XML,):
        if t in BINS:
            b = v if isinstance(v, bytes) else to_str(v).encode('utf-8')
        else:
            b = to_str(v).encode('utf-16-le' if t in UNI else ti.codepage(), 'replace')
        return plp_bytes(b) if ti.plp else struct.pack('<H', len(b[:n])) + b[:n]
    d = to_dt(v)
    if t == DTN:
        days = (d.date() - D1900.date()).days
        if n == 4:
            return struct.pack('<BHH', 4, days, d.hour * 60 + d.minute)
        ticks = round(time_units(d, 6) * 300 / 10**6)                 # 1/300 s since midnight
        return struct.pack('<BiI', 8, days + ticks // 25920000, ticks % 25920000)
    if t == DATEN:
        return b'\x03' + (d.toordinal() - 1).to_bytes(3, 'little')
    off = 0
    if t == DTON and d.tzinfo:
        off, d = int(d.utcoffset().total_seconds() // 60), d.replace(tzinfo=None) - d.utcoffset()
    b = time_units(d, ti.scale).to_bytes(time_len(ti.scale), 'little') + (d.toordinal() - 1).to_bytes(3, 'little')
    b += struct.pack('<h', off) if t == DTON else b''
    return bytes([len(b)]) + b

def enc(ti, v):
    """Value as sent in ROW/RETURNVALUE; a value that cannot be converted to the type becomes NULL."""
    if v is not None:
        try:
            return _enc(ti, v)
        except Exception:
            pass
    return b'\xff' * 8 if ti.plp else b'\xff\xff' if ti.t in CHARS + BINS else b'\x00'

def dec(ti, raw):
    """Wire value -> value handed to SQLite (ints, floats, ISO text, upper-case GUID text, bytes)."""
    t = ti.t
    if t == INTN:
        return int.from_bytes(raw, 'little', signed=len(raw) > 1)
    if t == BITN:
        return int(raw[0] != 0)
    if t == FLTN:
        return struct.unpack('<f' if len(raw) == 4 else '<d', raw)[0]
    if t in (MONEYN, DECN, NUMN):
        if t == MONEYN:
            d = Decimal(struct.unpack('<i', raw)[0] if len(raw) == 4 else (struct.unpack('<i', raw[:4])[0] << 32)
                        | struct.unpack('<I', raw[4:])[0]).scaleb(-4)
        else:
            d = Decimal(int.from_bytes(raw[1:], 'little')).scaleb(-ti.scale) * (1 if raw[0] else -1)
        return int(d) if d == d.to_integral_value() else float(d)
    if t == DTN:
        if len(raw) == 4:
            return fmt_dt(D1900 + dt.timedelta(days=struct.unpack('<H', raw[:2])[0], minutes=struct.unpack('<H', raw[2:])[0]))
        days, ticks = struct.unpack('<iI', raw)
        return fmt_dt(D1900 + dt.timedelta(days=days, milliseconds=round(ticks * 10 / 3)))
    if t == DATEN:
        return dt.date.fromordinal(int.from_bytes(raw, 'little') + 1).isoformat()
    if t in (TIMEN, DT2N, DTON):
        k = time_len(ti.scale)
        tm = dt.datetime.min + dt.timedelta(microseconds=int.from_bytes(raw[:k], 'little') * 10**6 // 10**ti.scale)
        if t == TIMEN:
            return fmt_dt(tm, '%H:%M:%S')
        d = dt.datetime.combine(dt.date.fromordinal(int.from_bytes(raw[k:k + 3], 'little') + 1), tm.time())
        if t == DT2N:
            return fmt_dt(d)
        off = struct.unpack('<h', raw[k + 3:k + 5])[0]                # stored as UTC + offset in minutes
        return fmt_dt(d + dt.timedelta(minutes=off)) + '%s%02d:%02d' % ('-' if off < 0 else '+', abs(off) // 60, abs(off) % 60)
    if t == GUID:
        return str(uuid.UUID(bytes_le=bytes(raw))).upper()
    if t in UNI:
        return raw.decode('utf-16-le', 'replace')
    return raw.decode(ti.codepage(), 'replace') if t in (VARCHAR, CHAR, TEXT) else bytes(raw)

# ---------------------------------------------------------------- request reading
class Reader:
    def __init__(self, b):
        self.b, self.p = b, 0

    def take(self, n):
        if self.p + n > len(self.b):
            raise ValueError('truncated TDS request')
        self.p += n
        return self.b[self.p - n:self.p]

    def u8(self): return self.take(1)[0]
    def u16(self): return struct.unpack('<H', self.take(2))[0]
    def u32(self): return struct.unpack('<I', self.take(4))[0]
    def text(self, nchars): return self.take(2 * nchars).decode('utf-16-le', 'replace')
    def bvarchar(self): return self.text(self.u8())
    def left(self): return len(self.b) - self.p
    def all_headers(self): self.take(struct.unpack_from('<I', self.b, self.p)[0])

    def plp(self):
        if self.take(8) == b'\xff' * 8:
            return None
        parts = []
        while True:
            n = self.u32()
            if not n:
                return b''.join(parts)
            parts.append(self.take(n))

def read_ti(r):
    t = r.u8()
    if t in FIXED:
        return TI(*FIXED[t], fixed=True)
    if t in (DECN, NUMN):
        return TI(t, r.u8(), r.u8(), r.u8())
    if t in (TIMEN, DT2N, DTON):
        return TI(t, scale=r.u8())
    if t in CHARS:
        return TI(t, r.u16(), coll=r.take(5))
    if t in BINS:
        return TI(t, r.u16())
    if t in LONGS:
        return TI(t, r.u32(), coll=r.take(5) if t != IMAGE else COLLATION)
    if t == XML:
        if r.u8():
            r.bvarchar(), r.bvarchar(), r.text(r.u16())
        return TI(t, 0xFFFF)
    if t == TVP:                                                # db, schema, type name; columns arrive without names
        r.bvarchar(), r.bvarchar(), r.bvarchar()
        n, cols = r.u16(), []
        for _ in range(n if n != 0xFFFF else 0):
            flags = struct.unpack('<IH', r.take(6))[1]
            c = read_ti(r)
            c.dflt = bool(flags & 0x200)
            r.bvarchar()
            cols.append(c)
        while True:
            tok = r.u8()
            if tok == 0:
                return TI(t, cols=cols)
            r.take((3 if tok == 0x10 else 2) * r.u16())        # ORDER_UNIQUE / COLUMN_ORDERING
    if t in (INTN, BITN, FLTN, MONEYN, DTN, GUID, DATEN):
        return TI(t, 3 if t == DATEN else r.u8())
    raise ValueError('parameter type 0x%02X is not supported by the SQL stand-in' % t)

def read_value(r, ti):
    if ti.t == TVP:
        rows = []
        while r.u8() == 1:
            rows.append([None if c.dflt else read_value(r, c) for c in ti.cols])
        return rows
    if ti.fixed:
        raw = r.take(ti.size) or None
    elif ti.plp:
        raw = r.plp()
    elif ti.t in CHARS + BINS:
        n = r.u16()
        raw = None if n == 0xFFFF else r.take(n)
    elif ti.t in LONGS:
        n = r.u32()
        raw = None if n == 0xFFFFFFFF else r.take(n)
    else:
        raw = r.take(r.u8()) or None
    if raw is not None and ti.t == INTN and len(raw) == 1:
        return raw[0]                                           # tinyint is unsigned
    return None if raw is None else dec(ti, raw)

Param = collections.namedtuple('Param', 'name status ti value')

# ============================================================== tokens
def bvc(s, width=1):
    """B_VARCHAR (US_VARCHAR with width=2): length in characters + UTF-16."""
    b = s.encode('utf-16-le')
    return (len(b) // 2).to_bytes(width, 'little') + b

def bvb(b): return bytes([len(b)]) + b
def tok_done(tok, status, curcmd, count): return struct.pack('<BHHQ', tok, status, curcmd, count)
def tok_env(typ, new, old): return b'\xE3' + struct.pack('<H', 1 + len(new) + len(old)) + bytes([typ]) + new + old

def tok_msg(tok, number, cls, msg):
    body = struct.pack('<iBB', number, 1, cls) + bvc(msg[:4000], 2) + bvc('CLINIC-STUB') + bvc('') + struct.pack('<i', 1)
    return bytes([tok]) + struct.pack('<H', len(body)) + body

def col_name(n):
    """SQLite names unaliased expressions after their text; SQL Server leaves them without a name."""
    return n if re.fullmatch(r'[^\W\d]\w*(?: \w+)*', n or '') else ''

def tok_results(out, tok):
    b = bytearray()
    for ev in out:
        if ev[0] == 'count':
            b += tok_done(tok, 0x11, 0xC5, ev[1])
            continue
        _, names, rows, returns = ev
        tis = [ti_for_decl(returns.get(n.lower())) or ti_for_decl(Shared.types.get(n.lower()))
               or infer_ti([row[i] for row in rows]) for i, n in enumerate(names)]
        b += b'\x81' + struct.pack('<H', len(names))
        for n, ti in zip(names, tis):
            b += struct.pack('<IH', 0, 9) + ti.typeinfo() + bvc(col_name(n)[:128])
        for row in rows:
            b += b'\xD1' + b''.join(enc(ti, v) for ti, v in zip(tis, row))
        b += tok_done(tok, 0x11, 0xC1, len(rows))
    return b

# ============================================================== connections
class Session(socketserver.BaseRequestHandler):
    """One TDS connection = one thread = one sqlite3 connection."""
    ids = itertools.count(51)

    def setup(self):
        self.spid, self.psize, self.pkt, self.db, self.runner, self.txn, self.attn = next(Session.ids) % 30000, 4096, 1, None, None, 0, False

    def recv(self, n):
        b = bytearray()
        while len(b) < n:
            c = self.request.recv(n - len(b))
            if not c:
                raise EOFError
            b += c
        return bytes(b)

    def read_msg(self):
        data, first = bytearray(), None
        while True:
            typ, status, length = struct.unpack('>BBH4x', self.recv(8))
            data += self.recv(length - 8)
            first = first or (typ, status)
            if status & 1:                                      # EOM
                return first[0], first[1], bytes(data)

    def send(self, payload):
        n, out = self.psize - 8, bytearray()
        chunks = [payload[i:i + n] for i in range(0, len(payload), n)] or [b'']
        for i, c in enumerate(chunks):
            out += struct.pack('>BBHHBB', 4, int(i == len(chunks) - 1), len(c) + 8, self.spid, self.pkt, 0) + c
            self.pkt = (self.pkt + 1) % 256
        self.request.sendall(out)

    def poll_attention(self):
        """SQLite progress handler: abort the running statement when the client cancels (attention) or hangs up."""
        if select.select([self.request], [], [], 0)[0]:
            head = self.request.recv(1, socket.MSG_PEEK)
            self.attn = not head or head[0] == 0x06
        return self.attn

    def handle(self):
        try:
            while True:
                typ, status, data = self.read_msg()
                if status & 0x08 and self.db is not None and self.db.in_transaction:
                    self.db.execute('ROLLBACK')                 # RESETCONNECTION (pooled reuse)
                try:
                    reply = self.dispatch(typ, data)
                except Exception as e:
                    reply = self.error(e, 'request type 0x%02X' % typ) + tok_done(0xFD, 2, 0, 0)
                if self.attn:                                   # cancelled: drop the reply, acknowledge the attention
                    self.attn, reply = False, tok_done(0xFD, 0x20, 0, 0)
                    self.read_msg()
                if reply is not None:
                    self.send(bytes(reply))
        except (EOFError, OSError):
            pass
        finally:
            if self.db is not None:
                self.db.close()

    def error(self, e, where):
        if isinstance(e, SqlError):
            num, cls, msg = e.number, e.cls, e.msg
        else:
            num, cls, msg = 50000, 16, str(e) or type(e).__name__
            fe = self.runner and self.runner.fn_error
            if isinstance(e, sqlite3.Error) and fe:
                msg = '%s (in a function: %s)' % (msg, fe.msg if isinstance(fe, SqlError) else fe)
            if not isinstance(e, (sqlite3.Error, ValueError)):
                traceback.print_exc()
        if self.runner:
            self.runner.fn_error = None
        log('error in %s: %s' % (where, msg))
        return tok_msg(0xAA, num, cls, msg)

    def dispatch(self, typ, data):
        if typ == 0x12:                                         # PRELOGIN: ENCRYPTION = NOT_SUP, so no TLS
            opts, head, body = [(0, bytes([15, 0, 7, 0xD0, 0, 0])), (1, b'\x02'), (2, b'\x00'), (3, b''), (4, b'\x00')], b'', b''
            for tok, val in opts:
                head += struct.pack('>BHH', tok, 5 * len(opts) + 1 + len(body), len(val))
                body += val
            return head + b'\xff' + body
        if typ == 0x10:
            return self.login(data)
        if typ == 0x06:                                         # attention after the reply was sent
            return tok_done(0xFD, 0x20, 0, 0)
        if self.db is None:
            raise SqlError('Login failed: no LOGIN7 received.', 18456, 14)
        self.cat = catalog()
        if self.runner.cat is not self.cat:
            self.runner.use(self.cat)
        r = Reader(data)
        r.all_headers()
        if typ == 0x01:                                         # SQL batch
            return self.run_request('batch', self.adhoc(r.take(r.left()).decode('utf-16-le', 'replace')), [], 0xFD, True)
        if typ == 0x03:
            return self.rpc(r)
        if typ == 0x0E:
            return self.tm(r)
        raise SqlError('unsupported TDS packet type 0x%02X' % typ)

    def login(self, d):
        psize = struct.unpack_from('<I', d, 8)[0]
        psize = psize if 512 <= psize <= 32767 else 8000
        ib, cch = struct.unpack_from('<HH', d, 68)
        dbname = d[ib:ib + 2 * cch].decode('utf-16-le', 'replace') or 'master'
        self.db = sqlite3.connect(ARGS.db, isolation_level=None, timeout=30, check_same_thread=False)
        self.runner = Runner(self.db)
        self.db.set_progress_handler(self.poll_attention, 20000)
        for name, fn in (('getdate', lambda: fmt_dt(dt.datetime.now())), ('newid', lambda: str(uuid.uuid4()).upper()),
                         ('isnull', lambda a, b: b if a is None else a),
                         ('len', lambda s: None if s is None else len(to_str(s).rstrip()))):
            self.db.create_function(name, fn.__code__.co_argcount, fn)
        prog = bvc('Microsoft SQL Server')
        self.send(tok_env(1, bvc(dbname), bvc('master')) + tok_env(7, bvb(COLLATION), b'\x00')
                  + tok_env(2, bvc('us_english'), b'\x00') + tok_msg(0xAB, 5701, 0, "Changed database context to '%s'." % dbname)
                  + b'\xAD' + struct.pack('<H', 9 + len(prog)) + b'\x01\x74\x00\x00\x04' + prog + bytes([15, 0, 7, 0xD0])
                  + tok_env(4, bvc(str(psize)), bvc('4096')) + tok_done(0xFD, 0, 0, 0))
        self.psize = psize
        if ARGS.verbose:
            log('login spid %d database %s' % (self.spid, dbname))

    def adhoc(self, text):
        """sp_executesql / batch text as a parameterless routine (any ';' ends a statement)."""
        key = ('adhoc', text)
        if key not in self.cat.cache:
            self.cat.cache[key] = Routine('proc', 'adhoc', parse_body(text, tsql=True))
        return self.cat.cache[key]

    def rpc(self, r):
        reqs = []
        while r.left():                                         # several RPCs may be batched (0xFF separators)
            n = r.u16()
            name = {10: 'sp_executesql'}.get(r.u16(), 'proc id') if n == 0xFFFF else r.text(n)
            r.u16()
            params = []
            while r.left() and r.b[r.p] not in (0xFF, 0x80, 0xFE):
                pn, st, ti = r.bvarchar(), r.u8(), read_ti(r)
                params.append(Param(pn, st, ti, read_value(r, ti)))
            if r.left():
                r.u8()
            reqs.append((name, params))
        out = bytearray()
        for i, (name, params) in enumerate(reqs):
            last, key = i == len(reqs) - 1, routine_key(name)
            if ARGS.verbose:
                log('rpc %s %s' % (name, ', '.join('%s=%r' % (p.name, p.value) for p in params)[:300]))
            if key.split('.')[1] == 'sp_executesql' and params:
                out += self.run_request(name, self.adhoc(to_str(params[0].value or '')), params[2:], 0xFE, last)
            elif key in self.cat.procs:
                out += self.run_request(name, self.cat.procs[key], params, 0xFE, last)
            else:
                log('unknown procedure %s' % name)
                out += tok_msg(0xAA, 2812, 16, "Could not find stored procedure '%s'." % name) + tok_done(0xFE, 2 | (not last), 0, 0)
        return out

    def run_request(self, what, routine, params, done_tok, last):
        ns, tvps, out, more, missing = {}, {}, [], 0 if last else 1, None
        for i, p in enumerate(params):
            k = pname(p.name) or (routine.params[i] if i < len(routine.params) else 'p%d' % i)
            if p.ti.t == TVP:
                tvps[k] = (len(p.ti.cols), p.value)
            elif p.status & 2:                                  # sent as DEFAULT (a null .NET value): the declared default
                missing = missing or (None if k in routine.defaults else k)
            else:
                ns[k] = p.value
        inner = 0xFF if done_tok == 0xFE else 0xFD             # DONEINPROC inside an RPC, DONE in a batch
        named = [pname(p.name) for p in params if p.name]
        dup = next((p.name for p in params if p.name and named.count(pname(p.name)) > 1), None)
        try:
            if dup:
                raise SqlError("Parameter '%s' was supplied multiple times." % dup, 8143)
            if missing:
                raise SqlError("Procedure or function '%s' expects parameter '@%s', which was not supplied." % (what, missing), 201)
            try:
                status = self.runner.call(routine, ns, out, tvps)
            except Return as r:
                status = r.value
            b = tok_results(out, inner)
            if done_tok == 0xFE:
                b += b'\x79' + (enc(TI(INTN, 4), status)[1:] or b'\0' * 4)          # RETURNSTATUS
                for i, p in enumerate(params):                  # RETURNVALUE per output parameter, as sent
                    if p.status & 1 and p.ti.t != TVP:
                        ti = p.ti.answer()
                        b += (b'\xAC' + struct.pack('<H', i) + bvc(p.name) + b'\x01' + struct.pack('<IH', 0, 1)
                              + ti.typeinfo() + enc(ti, ns.get(pname(p.name))))
            return b + tok_done(done_tok, more, 0 if done_tok == 0xFE else 0xC1, 0)
        except Exception as e:
            try:
                b = tok_results(out, inner)
            except Exception:
                b = b''
            return b + self.error(e, what) + tok_done(done_tok, 2 | more, 0, 0)

    def tm(self, r):
        """Transaction manager request: begin 5, commit 7, rollback 8, save 9."""
        req, db = r.u16(), self.db
        desc = lambda: bvb(struct.pack('<Q', (self.spid << 32) | self.txn))
        if req == 5:
            r.u8(), r.bvarchar()
            if not db.in_transaction:
                db.execute('BEGIN IMMEDIATE')
            self.txn += 1
            return tok_env(8, desc(), b'\x00') + tok_done(0xFD, 0, 0, 0)
        name = r.bvarchar().replace('"', '')
        if req == 8 and name:
            db.execute('ROLLBACK TO "%s"' % name)
        elif req in (7, 8):
            if db.in_transaction:
                db.execute('COMMIT' if req == 7 else 'ROLLBACK')
            b = tok_env(9 if req == 7 else 10, b'\x00', desc())
            if r.left() and r.u8() & 1:                        # ... and begin a new one
                db.execute('BEGIN IMMEDIATE')
                self.txn += 1
                b += tok_env(8, desc(), b'\x00')
            return b + tok_done(0xFD, 0, 0, 0)
        elif req == 9 and name:
            db.execute('SAVEPOINT "%s"' % name)
        return tok_done(0xFD, 0, 0, 0)

# ============================================================== start
_CREATE = re.compile(r'\s*CREATE\s+TABLE\s+IF\s+NOT\s+EXISTS\s+(\w+)\s*\((.*)\)\s*;?\s*$', re.I | re.S)

def create_tables(db, text):
    """Runs a schema file statement by statement. A table declared again (CREATE TABLE IF NOT EXISTS in another part's
    file) gets the columns it lacks, so its columns are the union of its declarations."""
    stmt = ''
    for line in strip_comments(text).splitlines(True):
        stmt += line
        if not sqlite3.complete_statement(stmt):
            continue
        m = _CREATE.match(stmt)
        have = {r[1].lower() for r in db.execute('PRAGMA table_info(%s)' % m[1])} if m else set()
        if have:
            db.execute('CREATE TEMP TABLE union_probe (%s)' % m[2])
            for col in db.execute('PRAGMA temp.table_info(union_probe)').fetchall():
                if col[1].lower() not in have:
                    db.execute('ALTER TABLE %s ADD COLUMN "%s" %s%s' % (m[1], col[1], col[2], '' if col[4] is None else ' DEFAULT ' + col[4]))
            db.execute('DROP TABLE temp.union_probe')
        else:
            db.execute(stmt)
        stmt = ''

def build_db(path):
    tmp = path + '.building'
    for f in (path, path + '-wal', path + '-shm', path + '-journal', tmp):
        if os.path.exists(f):
            os.remove(f)
    os.makedirs(os.path.dirname(os.path.abspath(path)), exist_ok=True)
    db = sqlite3.connect(tmp, isolation_level=None)
    for folder in ('schema', 'data'):
        for f in sorted(glob.glob(os.path.join(HERE, folder, '*.sql'))):
            text = open(f, encoding='utf-8-sig').read()
            try:
                if folder == 'schema':
                    create_tables(db, re.sub(r'\(\s*MAX\s*\)', '(2147483647)', text, flags=re.I))
                else:
                    db.executescript(text)
            except sqlite3.Error as e:
                db.close()
                os.remove(tmp)
                sys.exit('[sql-stub] %s: %s' % (os.path.relpath(f, HERE), e))
    db.close()
    os.replace(tmp, path)
    log('built %s' % path)

def main():
    global ARGS
    ap = argparse.ArgumentParser(description='Stand-in for the clinic SQL Server (TDS 7.4 over SQLite).')
    ap.add_argument('--port', type=int, default=14330)
    ap.add_argument('--db', required=True, help='SQLite file (built from schema/ and data/ when absent)')
    ap.add_argument('--reset', action='store_true', help='rebuild the database file')
    ap.add_argument('--verbose', '-v', action='store_true', help='log every call')
    ARGS = ap.parse_args()
    if ARGS.reset or not os.path.exists(ARGS.db):
        build_db(ARGS.db)
    db = sqlite3.connect(ARGS.db, isolation_level=None)
    db.execute('PRAGMA journal_mode=WAL')
    for (name,) in db.execute("SELECT name FROM sqlite_master WHERE type IN ('table','view') "
                              "AND name NOT LIKE 'sqlite%' ORDER BY type = 'view', rowid").fetchall():
        Shared.tables.append(name)                              # column name -> first declared type
        for row in db.execute('PRAGMA table_info("%s")' % name.replace('"', '""')):
            Shared.types.setdefault(row[1].lower(), row[2])
    db.close()
    catalog()
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    srv = socketserver.ThreadingTCPServer(('127.0.0.1', ARGS.port), Session)
    srv.daemon_threads = True
    log('listening on 127.0.0.1:%d, database %s' % (ARGS.port, ARGS.db))
    try:
        srv.serve_forever()
    except KeyboardInterrupt:
        pass

if __name__ == '__main__':
    main()
