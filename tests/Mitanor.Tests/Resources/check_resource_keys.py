#!/usr/bin/env python3
"""Checks that the string resources of Mitanor.MelnoRen cover every key the tree looks up.

Usage (from the repository root):  python3 tests/Mitanor.Tests/Resources/check_resource_keys.py [-v]

Keys are gathered from:
  * literal arguments of GetRessource(...) / GetLocalizedText(...) in every .cs file;
  * the CommonResources constants the code uses (their values are read from CommonResources.cs);
  * the computed key families (prefix + enum member, constant or control name) listed below;
  * other literals that reach the resource manager: DialogFilters entries, CustomMessageBox keys,
    category group names and the resourceKey and label attributes of the parameter file.
Both PaseoClassLibrary-EN.resx and -FR.resx must hold a text for every key. The {n} placeholders
of each text must fit the arguments the code formats into it, EN and FR must use the same
placeholders, and file-dialog filter texts must be "description|pattern" pairs.
Exits with status 1 and lists the problems when a check fails.
"""
import os
import re
import sys
import xml.etree.ElementTree as ET

ROOT = os.path.abspath(os.path.join(os.path.dirname(__file__), '..', '..', '..'))
RES_DIR = os.path.join(ROOT, 'Mitanor.MelnoRen', 'src', 'Ressources')
SKIP_DIRS = {'bin', 'obj', 'out', '.git', 'tests'}

# Families whose enum is defined nowhere in the tree yet: the members are those the callers
# name, or the natural ones of the tool behind them (psservice, psshutdown, BusinessObjects).
FIXED_FAMILIES = {
    'Wrappers.PsTools.StartupTypes.': ['Automatic', 'Manual', 'Disabled'],
    'Wrappers.PsTools.ServiceStatusAction.': ['Start', 'Stop', 'Restart', 'Pause', 'Continue'],
    'Wrappers.PsTools.': ['Normal', 'Reboot', 'Shutdown', 'Logoff', 'Lock', 'Hibernate', 'Suspend', 'PowerOff'],
    'Wrappers.BusinessObjects.HTMLCharacteristic.': ['Foreground', 'Background', 'Borders', 'Graphs', 'Frames', 'FreeForm', 'Font'],
    'Wrappers.MailFormatType.': ['Default', 'Html', 'PlainText'],
    'Controls.EllipsisButton.': ['None', 'OpenFile', 'SaveFile', 'SelectDirectory', 'NetworkBrowser', 'SelectTable'],
    # Lassalle.Flow.GridStyle has the names of SettingsObjects.AddFlowGridStyle.
    'ScenarioDesigner.GridStyle.': ['Pixels', 'Lines', 'DottedLines'],
    # Handled data keys built from enum members by the wrappers (CreateHandledDataObject).
    'Output.HandledData.': ['PsTools', 'HostsRule', 'FileAttribute', 'FileName'],
}

# Families built from an enum of the tree: (prefix, enum name, extra members named by callers).
ENUM_FAMILIES = [
    ('ScenarioDesigner.Variables.Types.', 'PaseoCustomType', []),
    ('ScenarioDesigner.Info.', 'TimeUnit', []),
    ('ScenarioDesigner.Info.', 'RenameFormMode', []),
    ('ScenarioDesigner.Preferences.WrappersBarView.', 'WrappersBarView', []),
    ('ScenarioDesigner.TextSize.', 'TextSize', []),
    ('ScenarioDesigner.NoteType.', 'NoteType', []),
    ('ScenarioDesigner.LinkModelType.', 'LinkModelType', []),
]

FILTER_KEYS_RE = re.compile(r'(\.Filter\.|Filter$|\.CerFileFormat$)')
PH_RE = re.compile(r'\{(\d+)(?:[,:][^}]*)?\}')


def cs_files():
    for dp, dn, fn in os.walk(ROOT):
        dn[:] = [d for d in dn if d not in SKIP_DIRS]
        for f in fn:
            if f.endswith('.cs'):
                p = os.path.join(dp, f)
                with open(p, encoding='utf-8', errors='replace') as h:
                    yield p, h.read()


def match_paren(s, i):
    """Index of the bracket closing the one at s[i], skipping string and char literals."""
    depth, j, instr = 0, i, None
    while j < len(s):
        c = s[j]
        if instr:
            if instr == '@"':
                if c == '"':
                    if s[j + 1:j + 2] == '"':
                        j += 2
                        continue
                    instr = None
            elif c == '\\':
                j += 2
                continue
            elif c == instr:
                instr = None
        elif c == '@' and s[j + 1:j + 2] == '"':
            instr = '@"'
            j += 2
            continue
        elif c in '"\'':
            instr = c
        elif c in '([{':
            depth += 1
        elif c in ')]}':
            depth -= 1
            if depth == 0:
                return j
        j += 1
    return -1


def split_args(a):
    out, depth, cur, j, instr = [], 0, '', 0, None
    while j < len(a):
        c = a[j]
        if instr:
            cur += c
            if instr == '@"':
                if c == '"':
                    if a[j + 1:j + 2] == '"':
                        cur += '"'
                        j += 2
                        continue
                    instr = None
            elif c == '\\':
                cur += a[j + 1:j + 2]
                j += 2
                continue
            elif c == instr:
                instr = None
        else:
            if c == '@' and a[j + 1:j + 2] == '"':
                instr = '@"'
                cur += '@"'
                j += 2
                continue
            if c in '"\'':
                instr = c
            if c in '([{':
                depth += 1
            if c in ')]}':
                depth -= 1
            if c == ',' and depth == 0:
                out.append(cur.strip())
                cur = ''
                j += 1
                continue
            cur += c
        j += 1
    if cur.strip():
        out.append(cur.strip())
    return out


LIT = re.compile(r'^@?"((?:[^"\\]|\\.|"")*)"$')
CALL = re.compile(r'\b(GetRessource|GetLocalizedText)\s*\(')


def read_common_resources():
    with open(os.path.join(RES_DIR, 'CommonResources.cs'), encoding='utf-8') as h:
        return dict(re.findall(r'const\s+string\s+(\w+)\s*=\s*"([^"]*)"', h.read()))


def harvest(sources, common):
    keys = {}          # key -> set of where it is used
    nargs = {}         # key -> set of argument counts given to string.Format
    problems = []

    def add(k, where):
        keys.setdefault(k, set()).add(where)

    for p, s in sources:
        rel = os.path.relpath(p, ROOT)
        for m in CALL.finditer(s):
            ls = s.rfind('\n', 0, m.start()) + 1
            if '//' in s[ls:m.start()]:
                continue
            op = m.end() - 1
            a = s[op + 1:match_paren(s, op)].strip()
            lm = LIT.match(a)
            cm = re.match(r'^CommonResources\.(\w+)$', a)
            if lm:
                key = lm.group(1)
            elif cm:
                if cm.group(1) not in common:
                    problems.append('CommonResources.%s is used in %s but not defined' % (cm.group(1), rel))
                    continue
                key = common[cm.group(1)]
            else:
                continue
            line = s.count('\n', 0, m.start()) + 1
            add(key, '%s:%d' % (rel, line))
            # Is the looked-up text the format string of an enclosing Format call?
            st = m.start()
            while st > 0 and (s[st - 1].isalnum() or s[st - 1] in '._'):
                st -= 1
            before = s[:st].rstrip()
            fm = re.search(r'\b(?:Format|AppendFormat)\s*\($', before)
            if fm:
                opn = len(before) - 1
                n = len(split_args(s[opn + 1:match_paren(s, opn)])) - 1
                nargs.setdefault(key, set()).add(n)
            else:
                # "var = ...GetRessource(key);" followed by string.Format(var, ...)
                am = re.match(r'\s*(?:[\w.<>\[\]]+\s+)?(\w+)\s*=\s*$', s[ls:st])
                if am:
                    rest = s[m.end():]
                    rest = '\n'.join(rest.split('\n')[1:25])
                    fm2 = re.search(r'Format\s*\(\s*' + re.escape(am.group(1)) + r'\s*,', rest)
                    if fm2:
                        opn = fm2.end() - len(fm2.group(0)) + fm2.group(0).index('(')
                        n = len(split_args(rest[opn + 1:match_paren(rest, opn)])) - 1
                        nargs.setdefault(key, set()).add(n)

        # Literals that reach the resource manager through other members.
        for m in re.finditer(r'DialogFilters\s*=\s*new\s*(?:string)?\s*\[\s*\]\s*\{([^}]*)\}', s):
            for k in re.findall(r'"([^"]*)"', m.group(1)):
                if re.match(r'^[A-Z]\w*(\.\w+)+$', k):
                    add(k, rel + ' (DialogFilters)')
        for m in re.finditer(r'this\.dialogFilters\s*=\s*new\s*string\s*\[\s*\]\s*\{([^}]*)\}', s):
            for k in re.findall(r'"([^"]*)"', m.group(1)):
                add(k, rel + ' (default DialogFilters)')
        for m in re.finditer(r'CommonDialogTitleRessourceKey\s*=\s*"([^"]+)"', s):
            add(m.group(1), rel + ' (dialog title)')
        for m in re.finditer(r'CustomMessageBox\.Show\s*\(\s*"([^"]+)"', s):
            add(m.group(1), rel + ' (CustomMessageBox)')
        for m in re.finditer(r'AddGroup\s*\(\s*\d+\s*,\s*"([A-Z]\w*(?:\.\w+)+)"\s*\)', s):
            add(m.group(1), rel + ' (category group)')
    return keys, nargs, problems


def enum_members(sources, name):
    for p, s in sources:
        m = re.search(r'\benum\s+' + name + r'\b[^{]*\{', s)
        if m:
            body = s[m.end():match_paren(s, m.end() - 1)]
            body = re.sub(r'//[^\n]*|\[[^\]]*\]', '', body)
            return [re.match(r'\s*(\w+)', x).group(1) for x in body.split(',') if re.match(r'\s*\w+', x)]
    return None


def families(sources):
    fam = {}
    src = dict(sources)

    def add(k, where):
        fam.setdefault(k, set()).add(where)

    fc = src[os.path.join(ROOT, 'Mitanor.MelnoRen', 'src', 'ToolBox', 'FunctionContextCollection.cs')]
    for n in re.findall(r'new FunctionContext\("(\w+)"', fc):
        add('Formula.Help.' + n, 'FunctionContextCollection')
    hd = src[os.path.join(ROOT, 'Mitanor.MelnoRen', 'src', 'PaseoComponents', 'BaseClasses', 'HandledDataBuilder.cs')]
    for n in re.findall(r'const\s+String\s+OUTPUT_\w+\s*=\s*"(\w+)"', hd):
        add('Output.HandledData.' + n, 'HandledDataBuilder')
    nw = src[os.path.join(ROOT, 'Mitanor.Controls', 'src', 'CommonForms', 'frmNewWrapperBase.cs')]
    for n in re.findall(r'const\s+string\s+TREENODE_\w+\s*=\s*"(\w+)"', nw):
        add('Wrappers.Tabs.' + n, 'frmNewWrapperBase')
    for p, s in sources:
        if os.path.basename(p).startswith('frmWelcomeScreen'):
            for kind, n in re.findall(r'\.(lnk|lbl)(\w+)\.Name\s*=', s):
                add('WelcomeScreen.%s.%s' % ('Links' if kind == 'lnk' else 'Labels', n), os.path.basename(p))
    for prefix, members in FIXED_FAMILIES.items():
        for n in members:
            add(prefix + n, 'fixed family')
    for prefix, enum, extra in ENUM_FAMILIES:
        members = enum_members(sources, enum)
        if members is None:
            raise SystemExit('enum %s not found' % enum)
        for n in members + extra:
            add(prefix + n, 'enum ' + enum)
    params = os.path.join(ROOT, 'home', 'PaseoParams.xml')
    if os.path.exists(params):
        for g in ET.parse(params).getroot().iter('Group'):
            if g.get('resourceKey'):
                add(g.get('resourceKey'), 'PaseoParams.xml')
            for prm in g.iter('Parameter'):
                if prm.get('label'):
                    add(prm.get('label'), 'PaseoParams.xml')
    return fam


def read_resx(name):
    texts = {}
    for d in ET.parse(os.path.join(RES_DIR, name)).getroot().findall('data'):
        v = d.find('value')
        texts[d.get('name')] = v.text or '' if v is not None else ''
    return texts


def main():
    verbose = '-v' in sys.argv
    sources = list(cs_files())
    common = read_common_resources()
    keys, nargs, problems = harvest(sources, common)
    for k, w in families(sources).items():
        keys.setdefault(k, set()).update(w)
    langs = {'EN': read_resx('PaseoClassLibrary-EN.resx'), 'FR': read_resx('PaseoClassLibrary-FR.resx')}

    for k in sorted(keys):
        for lang, texts in langs.items():
            if k not in texts:
                problems.append('%s: no %s text (used at %s)' % (k, lang, sorted(keys[k])[0]))
    for k in sorted(set(langs['EN']) | set(langs['FR'])):
        en, fr = langs['EN'].get(k), langs['FR'].get(k)
        if en is None or fr is None:
            continue
        phs = {lang: {int(x) for x in PH_RE.findall(t)} for lang, t in (('EN', en), ('FR', fr))}
        if phs['EN'] != phs['FR']:
            problems.append('%s: EN uses %s but FR uses %s' % (k, sorted(phs['EN']), sorted(phs['FR'])))
        for lang, t in (('EN', en), ('FR', fr)):
            stray = re.sub(PH_RE, '', t)
            if k in nargs and ('{' in stray or '}' in stray):
                problems.append('%s %s: braces other than placeholders break string.Format' % (k, lang))
            used = phs[lang]
            if k in nargs:
                n = min(nargs[k])
                if used and max(used) >= n:
                    problems.append('%s %s: uses {%d} but the code formats %d argument(s)' % (k, lang, max(used), n))
                if not used and n > 0:
                    problems.append('%s %s: the code formats %d argument(s) that the text never shows' % (k, lang, n))
            elif used and k in keys:
                problems.append('%s %s: has placeholders but the code does not format it' % (k, lang))
            if FILTER_KEYS_RE.search(k) and (t.count('|') % 2 != 1):
                problems.append('%s %s: a file filter must be "description|pattern" pairs' % (k, lang))
            if t.strip() == '' and not k.endswith('.None'):
                problems.append('%s %s: empty text' % (k, lang))

    unused = sorted(set(langs['EN']) - set(keys))
    print('%d keys used by the tree, %d EN texts, %d FR texts, %d texts not looked up by the code'
          % (len(keys), len(langs['EN']), len(langs['FR']), len(unused)))
    if verbose and unused:
        print('not looked up: ' + ', '.join(unused))
    for p in problems:
        print('PROBLEM: ' + p)
    return 1 if problems else 0


if __name__ == '__main__':
    sys.exit(main())
