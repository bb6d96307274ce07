// Stand-in for the GOLD parser engine (namespace com.calitha.goldparser), which no registry serves.
// It keeps the API the suite calls (CGTReader, LALRParser and its events, the token classes) and
// does the real work: a longest-match tokenizer over the grammar's terminal patterns and an LR(1)
// parser built from the grammar's rules.
//
// The real .cgt is a binary table made by the Windows-only GOLD Builder. This stand-in reads a
// plain text grammar file instead (UTF-8, one statement a line, '#' starts a comment line):
//   CaseSensitive True|False              terminal patterns match case-sensitively or not
//   StartSymbol <Name>                    the start nonterminal
//   Symbol <id> <name> <kind> [pattern]   kind: End, Error, Whitespace, Terminal, Nonterminal;
//                                         Whitespace and Terminal take a .NET regular expression
//                                         (the rest of the line) matched at the current position
//   Rule <id> <Lhs> ::= [<Rhs> ...]       symbols spelled as in their Symbol line
// Nonterminals are spelled <Name>. Whitespace tokens are skipped; where two terminals match the
// same longest text, the one declared first wins.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace com.calitha.goldparser
{
    public class Location { public int Position; }

    public class Symbol
    {
        public int Id; public string Name;
        internal SymbolKind Kind;
        internal Regex Pattern;
    }

    /// <summary>
    /// GOLD grammars can declare line and block comment symbols, but this stub has no kind for
    /// them. A Symbol line that names such a kind fails in Enum.Parse. Comments in the input are
    /// skipped only if the grammar gives them as Whitespace patterns.
    /// </summary>
    internal enum SymbolKind { Nonterminal, Terminal, Whitespace, End, Error }

    public class Rule
    {
        public int Id;
        internal Symbol Lhs;
        internal Symbol[] Rhs;
    }

    public abstract class Token { public object UserObject; }
    public class TerminalToken : Token
    {
        public Symbol Symbol; public string Text; public Location Location;
        public override string ToString() { return Text; }
    }
    public class NonterminalToken : Token
    {
        public Rule Rule; public Token[] Tokens = new Token[0];
    }
    public class TokenReadEventArgs : EventArgs { public TerminalToken Token; public bool Continue = true; }
    public class ReduceEventArgs : EventArgs { public NonterminalToken Token; public bool Continue = true; }
    public class AcceptEventArgs : EventArgs { public NonterminalToken Token; }
    public class TokenErrorEventArgs : EventArgs { public TerminalToken Token; }
    public class ParseErrorEventArgs : EventArgs { public TerminalToken UnexpectedToken; }

    public class CGTReader
    {
        private readonly List<Symbol> symbols = new List<Symbol>();
        private readonly List<Rule> rules = new List<Rule>();
        private Symbol start, end, error;
        private ParseTables tables;

        public CGTReader(Stream stream)
        {
            Dictionary<string, Symbol> byName = new Dictionary<string, Symbol>();
            bool caseSensitive = true;
            string startName = null;
            List<string> ruleLines = new List<string>();
            Dictionary<Symbol, string> patterns = new Dictionary<Symbol, string>();
            StreamReader reader = new StreamReader(stream, Encoding.UTF8);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] f = line.Split(new char[] { ' ', '\t' }, 5, StringSplitOptions.RemoveEmptyEntries);
                switch (f[0])
                {
                    case "CaseSensitive": caseSensitive = bool.Parse(f[1]); break;
                    case "StartSymbol": startName = f[1]; break;
                    case "Rule": ruleLines.Add(line); break;
                    case "Symbol":
                        Symbol s = new Symbol();
                        s.Id = int.Parse(f[1]);
                        s.Kind = (SymbolKind)Enum.Parse(typeof(SymbolKind), f[3]);
                        s.Name = f[2].Trim('<', '>');
                        if (s.Kind == SymbolKind.Terminal || s.Kind == SymbolKind.Whitespace)
                            patterns.Add(s, f[4]);
                        if (s.Kind == SymbolKind.End) end = s;
                        if (s.Kind == SymbolKind.Error) error = s;
                        symbols.Add(s);
                        byName.Add(f[2], s);
                        break;
                    default: throw new InvalidDataException("Unknown grammar statement: " + line);
                }
            }
            foreach (KeyValuePair<Symbol, string> p in patterns)
                p.Key.Pattern = new Regex(@"\G(?:" + p.Value + ")", RegexOptions.CultureInvariant
                    | (caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase));
            foreach (string ruleLine in ruleLines)
            {
                string[] f = ruleLine.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length < 4 || f[3] != "::=") throw new InvalidDataException("Bad rule: " + ruleLine);
                Rule r = new Rule();
                r.Id = int.Parse(f[1]);
                r.Lhs = Lookup(byName, f[2]);
                r.Rhs = new Symbol[f.Length - 4];
                for (int i = 4; i < f.Length; i++) r.Rhs[i - 4] = Lookup(byName, f[i]);
                rules.Add(r);
            }
            start = Lookup(byName, startName ?? "");
            if (end == null) throw new InvalidDataException("The grammar has no End symbol");
        }

        private static Symbol Lookup(Dictionary<string, Symbol> byName, string name)
        {
            Symbol s;
            if (!byName.TryGetValue(name, out s)) throw new InvalidDataException("Unknown grammar symbol: " + name);
            return s;
        }

        public LALRParser CreateNewParser()
        {
            if (tables == null) tables = new ParseTables(symbols, rules, start, end);
            return new LALRParser(tables, symbols, end, error);
        }
    }

    public class LALRParser
    {
        public enum StoreTokensMode { Always, NoUserObject, Never }
        public delegate void ReduceHandler(LALRParser parser, ReduceEventArgs args);
        public delegate void TokenReadHandler(LALRParser parser, TokenReadEventArgs args);
        public delegate void AcceptHandler(LALRParser parser, AcceptEventArgs args);
        public delegate void TokenErrorHandler(LALRParser parser, TokenErrorEventArgs args);
        public delegate void ParseErrorHandler(LALRParser parser, ParseErrorEventArgs args);
        public event ReduceHandler OnReduce;
        public event TokenReadHandler OnTokenRead;
        public event AcceptHandler OnAccept;
        public event TokenErrorHandler OnTokenError;
        public event ParseErrorHandler OnParseError;
        public bool TrimReductions;
        public StoreTokensMode StoreTokens;

        private readonly ParseTables tables;
        private readonly List<Symbol> symbols;
        private readonly Symbol end, error;

        internal LALRParser(ParseTables tables, List<Symbol> symbols, Symbol end, Symbol error)
        {
            this.tables = tables; this.symbols = symbols; this.end = end; this.error = error;
        }

        /// <summary>
        /// Parses the input. Returns the root token, or null when the input is refused or an event
        /// handler stopped the parse.
        /// </summary>
        public NonterminalToken Parse(string input)
        {
            Stack<int> states = new Stack<int>();
            Stack<Token> stack = new Stack<Token>();
            states.Push(0);
            int position = 0;
            TerminalToken lookahead = null;
            while (true)
            {
                if (lookahead == null)
                {
                    lookahead = NextToken(input, ref position);
                    if (lookahead.Symbol == error)
                    {
                        if (OnTokenError != null) OnTokenError(this, new TokenErrorEventArgs { Token = lookahead });
                        return null;
                    }
                    TokenReadEventArgs read = new TokenReadEventArgs { Token = lookahead };
                    if (OnTokenRead != null) OnTokenRead(this, read);
                    if (!read.Continue) return null;
                }
                ParseAction action;
                if (!tables.Actions[states.Peek()].TryGetValue(lookahead.Symbol.Id, out action))
                {
                    if (OnParseError != null) OnParseError(this, new ParseErrorEventArgs { UnexpectedToken = lookahead });
                    return null;
                }
                if (action.Kind == ActionKind.Shift)
                {
                    stack.Push(lookahead);
                    states.Push(action.Target);
                    lookahead = null;
                }
                else if (action.Kind == ActionKind.Accept)
                {
                    NonterminalToken root = (NonterminalToken)stack.Peek();
                    if (OnAccept != null) OnAccept(this, new AcceptEventArgs { Token = root });
                    return root;
                }
                else
                {
                    Rule rule = action.Rule;
                    Token[] children = new Token[rule.Rhs.Length];
                    for (int i = children.Length - 1; i >= 0; i--)
                    {
                        children[i] = stack.Pop();
                        states.Pop();
                    }
                    Token result;
                    if (TrimReductions && children.Length == 1 && rule.Rhs[0].Kind == SymbolKind.Nonterminal)
                        result = children[0];
                    else
                    {
                        NonterminalToken token = new NonterminalToken { Rule = rule, Tokens = children };
                        ReduceEventArgs reduce = new ReduceEventArgs { Token = token };
                        if (OnReduce != null) OnReduce(this, reduce);
                        if (!reduce.Continue) return null;
                        if (StoreTokens == StoreTokensMode.Never
                            || (StoreTokens == StoreTokensMode.NoUserObject && token.UserObject != null))
                            token.Tokens = new Token[0];
                        result = token;
                    }
                    stack.Push(result);
                    states.Push(tables.Gotos[states.Peek()][rule.Lhs.Id]);
                }
            }
        }

        // Longest match over the terminal patterns from position; whitespace is skipped. A text
        // no pattern matches gives a token of the Error symbol holding its first character.
        private TerminalToken NextToken(string input, ref int position)
        {
            while (true)
            {
                TerminalToken token = new TerminalToken { Location = new Location { Position = position } };
                if (position >= input.Length)
                {
                    token.Symbol = end; token.Text = string.Empty;
                    return token;
                }
                int bestLength = 0;
                foreach (Symbol s in symbols)
                {
                    if (s.Pattern == null) continue;
                    Match m = s.Pattern.Match(input, position);
                    if (m.Success && m.Length > bestLength) { bestLength = m.Length; token.Symbol = s; }
                }
                if (bestLength == 0)
                {
                    token.Symbol = error; token.Text = input.Substring(position, 1);
                    return token;
                }
                token.Text = input.Substring(position, bestLength);
                position += bestLength;
                if (token.Symbol.Kind != SymbolKind.Whitespace) return token;
            }
        }
    }

    internal enum ActionKind { Shift, Reduce, Accept }

    internal class ParseAction
    {
        public ActionKind Kind; public int Target; public Rule Rule;
        public override string ToString() { return Kind == ActionKind.Reduce ? "reduce rule " + Rule.Id : Kind + " " + Target; }
    }

    /// <summary>
    /// Canonical LR(1) tables: Actions[state][terminal id], Gotos[state][nonterminal id].
    /// A grammar that is not LR(1) is refused with its first conflict.
    /// </summary>
    internal class ParseTables
    {
        public readonly List<Dictionary<int, ParseAction>> Actions = new List<Dictionary<int, ParseAction>>();
        public readonly List<Dictionary<int, int>> Gotos = new List<Dictionary<int, int>>();

        private struct Item
        {
            public int Rule, Dot, Lookahead;
            public Item(int rule, int dot, int lookahead) { Rule = rule; Dot = dot; Lookahead = lookahead; }
        }

        private readonly List<Rule> rules;
        private readonly Dictionary<int, HashSet<int>> first = new Dictionary<int, HashSet<int>>();
        private readonly HashSet<int> nullable = new HashSet<int>();

        public ParseTables(List<Symbol> symbols, List<Rule> grammarRules, Symbol start, Symbol end)
        {
            rules = new List<Rule>(grammarRules);
            Rule augmented = new Rule { Id = -1, Lhs = null, Rhs = new Symbol[] { start } };
            rules.Add(augmented);
            ComputeFirst(symbols);

            List<HashSet<Item>> states = new List<HashSet<Item>>();
            Dictionary<string, int> index = new Dictionary<string, int>();
            HashSet<Item> initial = Closure(new HashSet<Item> { new Item(rules.Count - 1, 0, end.Id) });
            states.Add(initial);
            index.Add(Key(initial), 0);
            for (int s = 0; s < states.Count; s++)
            {
                Dictionary<int, ParseAction> actions = new Dictionary<int, ParseAction>();
                Dictionary<int, int> gotos = new Dictionary<int, int>();
                Dictionary<Symbol, HashSet<Item>> moves = new Dictionary<Symbol, HashSet<Item>>();
                foreach (Item item in states[s])
                {
                    Rule r = rules[item.Rule];
                    if (item.Dot < r.Rhs.Length)
                    {
                        Symbol next = r.Rhs[item.Dot];
                        HashSet<Item> kernel;
                        if (!moves.TryGetValue(next, out kernel)) moves.Add(next, kernel = new HashSet<Item>());
                        kernel.Add(new Item(item.Rule, item.Dot + 1, item.Lookahead));
                    }
                    else if (r == augmented)
                        Add(actions, s, item.Lookahead, new ParseAction { Kind = ActionKind.Accept });
                    else
                        Add(actions, s, item.Lookahead, new ParseAction { Kind = ActionKind.Reduce, Rule = r });
                }
                foreach (KeyValuePair<Symbol, HashSet<Item>> move in moves)
                {
                    HashSet<Item> target = Closure(move.Value);
                    string key = Key(target);
                    int t;
                    if (!index.TryGetValue(key, out t))
                    {
                        t = states.Count;
                        states.Add(target);
                        index.Add(key, t);
                    }
                    if (move.Key.Kind == SymbolKind.Nonterminal) gotos[move.Key.Id] = t;
                    else Add(actions, s, move.Key.Id, new ParseAction { Kind = ActionKind.Shift, Target = t });
                }
                Actions.Add(actions);
                Gotos.Add(gotos);
            }
        }

        private static void Add(Dictionary<int, ParseAction> actions, int state, int symbol, ParseAction action)
        {
            ParseAction other;
            if (actions.TryGetValue(symbol, out other))
                throw new InvalidDataException(string.Format("Grammar conflict in state {0} on symbol {1}: {2} / {3}", state, symbol, other, action));
            actions.Add(symbol, action);
        }

        private static string Key(HashSet<Item> items)
        {
            List<string> parts = new List<string>();
            foreach (Item i in items) parts.Add(i.Rule + "." + i.Dot + "." + i.Lookahead);
            parts.Sort(StringComparer.Ordinal);
            return string.Join(";", parts.ToArray());
        }

        private void ComputeFirst(List<Symbol> symbols)
        {
            foreach (Symbol s in symbols)
                first[s.Id] = s.Kind == SymbolKind.Nonterminal ? new HashSet<int>() : new HashSet<int> { s.Id };
            bool changed = true;
            while (changed)
            {
                changed = false;
                foreach (Rule r in rules)
                {
                    if (r.Lhs == null) continue;
                    HashSet<int> lhs = first[r.Lhs.Id];
                    bool allNullable = true;
                    foreach (Symbol s in r.Rhs)
                    {
                        foreach (int t in first[s.Id]) changed |= lhs.Add(t);
                        if (!nullable.Contains(s.Id)) { allNullable = false; break; }
                    }
                    if (allNullable) changed |= nullable.Add(r.Lhs.Id);
                }
            }
        }

        private HashSet<Item> Closure(HashSet<Item> kernel)
        {
            HashSet<Item> items = new HashSet<Item>(kernel);
            Queue<Item> work = new Queue<Item>(kernel);
            while (work.Count > 0)
            {
                Item item = work.Dequeue();
                Rule r = rules[item.Rule];
                if (item.Dot >= r.Rhs.Length || r.Rhs[item.Dot].Kind != SymbolKind.Nonterminal) continue;
                // Lookaheads: FIRST of what follows the nonterminal, then the item's own
                // lookahead when all of that can be empty.
                HashSet<int> lookaheads = new HashSet<int>();
                bool restNullable = true;
                for (int i = item.Dot + 1; i < r.Rhs.Length && restNullable; i++)
                {
                    lookaheads.UnionWith(first[r.Rhs[i].Id]);
                    restNullable = nullable.Contains(r.Rhs[i].Id);
                }
                if (restNullable) lookaheads.Add(item.Lookahead);
                for (int k = 0; k < rules.Count; k++)
                {
                    if (rules[k].Lhs != r.Rhs[item.Dot]) continue;
                    foreach (int la in lookaheads)
                    {
                        Item added = new Item(k, 0, la);
                        if (items.Add(added)) work.Enqueue(added);
                    }
                }
            }
            return items;
        }
    }
}
