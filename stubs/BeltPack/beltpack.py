#!/usr/bin/env python3
"""Stand-in for the belt pack on its USB serial line: the ASCII line protocol that
src/USBSerial.cs and src/FormAdjustmentBP.cs speak. One command line in ("\\n"-terminated, a
trailing "\\r" is ignored), one reply line out ("\\n"-terminated); logrd alone replies with several
lines. Every answer comes from the state below and what was sent: a write answers "0" and a later
read returns the value, a bad value answers "1", an unknown command or bad index "invalid".

Reads commands on stdin and writes replies on stdout (see start.sh for socat on a pseudo-terminal).
Prints "ready" to stderr, then each received command and its reply.
The BP log ("logst 1" starts it, "logst 0" stops it) keeps "seconds,code,a,b" entries: code 0 when
it starts, 6 for adjust and (loglv >= 1) each setting written, 12/13 for pwrvol/temp reads (loglv 2).
Option: --set NAME=VALUE or NAME.I=VALUE changes the starting state (e.g. --set bpno=42,
--set group.0=3, --set mcid.1=AB12, --set temp=0x1F0).
"""
import sys, time

# Setting: (default, lowest, highest). factory returns these.
SCALARS = {'bpno': (1, 0, 999), 'txvox': (0, 0, 1), 'rxvox': (0, 0, 1), 'stone': (2, 0, 5),
           'batt': (0, 0, 1), 'mgain': (1, 0, 1), 'csystem': (0, 0, 1), 'cgroup': (0, 0, 1),
           'tgroup': (0, 0, 1), 'loud': (0, 0, 2), 'utl': (0, 0, 2), 'hsutl': (0, 0, 2),
           'btms': (0, 0, 1), 'bton': (0, 0, 2), 'loglv': (1, 0, 2), 'logst': (0, 0, 1)}
# Indexed setting: (first index, count, default, lowest, highest); group 0 is A (1..4), 1 is B.
INDEXED = {'tvol': (0, 8, 2, 0, 3), 'group': (0, 2, None, 0, 4), 'mcsel': (1, 10, 0, 0, 1)}
GROUP_DEFAULT, GROUP_LOW = [1, 0], [1, 0]
TEXTS = {'mcid': 8, 'mcname': 10}          # ID memories 1-10: longest text kept
FIXED = {'bptype': '0001', 'cmver': '0100', 'swver': '0102', 'dectver': str(0x0105),
         'ipei': '0123456789'}             # model, versions (dectver: decimal of 0xMMmm), BP ID
MEASURED = {'vol.0': 0x80, 'vol.1': 0x40, 'temp': 0x190, 'pwrvol': 0xAF0}  # raw A/D values
LOG_MAX = 200                              # oldest log entries are dropped past this


def number(text):
    """A decimal or 0x-hex whole number, or None."""
    hexa = text[:2].lower() == '0x'
    digits = text[2:] if hexa else text
    if not (digits.isascii() and digits.isalnum()):
        return None
    try:
        return int(digits, 16 if hexa else 10)
    except ValueError:
        return None


def defaults():
    s = {k: v[0] for k, v in SCALARS.items()}
    for k, (first, n, d, _, _) in INDEXED.items():
        for i in range(first, first + n):
            s['%s.%d' % (k, i)] = GROUP_DEFAULT[i] if k == 'group' else d
    for k in TEXTS:
        for i in range(1, 11):
            s['%s.%d' % (k, i)] = ''
    return s


class BeltPack:
    def __init__(self):
        self.s = defaults()
        self.s.update(FIXED)
        self.s.update(MEASURED)
        self.s.update({'rfpoweradj': '32', 'adjust': 0, 'ledtest': 0, 'lcdon': 0, 'lcdoff': 0,
                       'rf': '', 'verup': 0})
        self.log, self.t0 = [], time.time()

    def event(self, level, code, a, b):
        """Keeps a log entry while logging is on and the log level reaches `level`."""
        if self.s['logst'] == 1 and self.s['loglv'] >= level:
            clean = lambda x: str(x).replace(',', ' ')
            self.log.append('%d,%d,%s,%s' % (time.time() - self.t0, code, clean(a), clean(b)))
            del self.log[:-LOG_MAX]

    def set(self, key, value, low, high, note=True):
        """Writes a numeric setting; "1" when the value is not a whole number in range."""
        v = number(value)
        if v is None or value[:2].lower() == '0x' or not low <= v <= high:
            return '1'
        self.s[key] = v
        if note:
            self.event(1, 6, key.replace('.', ' '), v)   # 6: operation -> setting
        return '0'

    def handle(self, line):
        """Returns the reply lines for one command line."""
        words = line.split(' ')
        cmd, args = words[0], words[1:]
        s = self.s
        if cmd in FIXED and not args:
            return [s[cmd]]
        if cmd in SCALARS:
            if not args:
                return [str(s[cmd])]
            if len(args) != 1:
                return ['invalid']
            if cmd == 'logst':
                was = s['logst']
                r = self.set(cmd, args[0], 0, 1, note=False)
                if r == '0' and s['logst'] == 1 and was == 0:
                    self.event(0, 0, 'loglv', s['loglv'])  # 0: operation start
                return [r]
            _, low, high = SCALARS[cmd]
            return [self.set(cmd, args[0], low, high)]
        if cmd in INDEXED or cmd in TEXTS:
            # "cmd I" reads and "cmd I VALUE" writes; a text VALUE may hold spaces.
            parts = line.split(' ', 2)
            key = '%s.%s' % (cmd, parts[1]) if len(parts) > 1 else ''
            if key not in s:
                return ['invalid']
            if len(parts) == 2:
                return [str(s[key])]
            if cmd in TEXTS:
                if len(parts[2]) > TEXTS[cmd]:
                    return ['1']
                s[key] = parts[2]
                self.event(1, 6, '%s %s' % (cmd, parts[1]), parts[2])
                return ['0']
            _, _, _, low, high = INDEXED[cmd]
            if cmd == 'group':
                low = GROUP_LOW[int(parts[1])]
            return [self.set(key, parts[2], low, high)]
        if cmd in ('vol', 'temp', 'pwrvol'):
            key = 'vol.%s' % args[0] if cmd == 'vol' and len(args) == 1 else cmd
            if key not in MEASURED or (cmd != 'vol' and args):
                return ['invalid']
            if cmd != 'vol':
                self.event(2, 12 if cmd == 'pwrvol' else 13, s[key], 0)
            return ['0x%08X' % s[key]]
        if cmd == 'logrd' and not args:
            # Count, each entry, then "0". With no entries the count "0" is the whole reply:
            # USBSerial.GetLog reads no further line when the count is 0.
            return [str(len(self.log))] + (self.log + ['0'] if self.log else [])
        if cmd == 'logclr' and not args:
            self.log = []
            return ['0']
        if cmd == 'factory' and not args:
            s.update(defaults())   # settings only: versions, ID, TX power and log are kept
            return ['0']
        if cmd == 'adjust' and not args:
            s['adjust'] = 1
            self.event(0, 6, 'adjust', 1)
            return ['0']
        return self.adjustment(cmd, args)

    def adjustment(self, cmd, args):
        """Test commands of FormAdjustmentBP; all but reading rfpoweradj need adjust mode."""
        s = self.s
        if cmd in ('ledtest', 'lcdon', 'lcdoff') and len(args) == 1:
            if not s['adjust'] or args[0] not in ('0', '1'):
                return ['1']
            s[cmd] = int(args[0])
            return ['0']
        if cmd in ('rftx', 'rftxcont', 'rfrxburst') and len(args) == 2:
            ok = args[0] in '012345' and args[1] in ('0', '1') and len(args[0]) == 1
            if not s['adjust'] or not ok:
                return ['1']
            s['rf'] = '%s %s %s' % (cmd, args[0], args[1])
            return ['0']
        if cmd == 'rfpoweradj' and len(args) <= 1:
            if not args:
                return [s['rfpoweradj']]
            ok = number(args[0]) is not None and 0 <= number(args[0]) <= 255
            if not s['adjust'] or not ok:
                return ['1']
            s['rfpoweradj'] = args[0]
            return ['0']
        if cmd == 'verup' and not args:
            if not s['adjust']:
                return ['1']
            s['verup'] = 1
            return ['0']
        return ['invalid']


def main(argv):
    bp, out, err = BeltPack(), sys.stdout.buffer, sys.stderr
    it = iter(argv)
    for a in it:
        if a == '--set':
            k, v = next(it).split('=', 1)
            if k not in bp.s:
                sys.exit('unknown state name: ' + k)
            bp.s[k] = v if isinstance(bp.s[k], str) else number(v)
            if bp.s[k] is None:
                sys.exit('not a number: ' + v)
        else:
            sys.exit(__doc__)
    print('ready', file=err, flush=True)
    for raw in iter(sys.stdin.buffer.readline, b''):
        line = raw.decode('latin-1').rstrip('\r\n')
        if not line:
            continue
        replies = bp.handle(line)
        print('RX %r -> %s' % (line, ' | '.join(replies)), file=err, flush=True)
        out.write(''.join(r + '\n' for r in replies).encode('latin-1', 'replace'))
        out.flush()


if __name__ == '__main__':
    main(sys.argv[1:])
