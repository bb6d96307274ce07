// Stand-in for the GOLD parser engine (namespace com.calitha.goldparser), which no registry serves.
// SKELETON: API only, the parse is written next.
using System;
using System.IO;

namespace com.calitha.goldparser
{
    public class Location { public int Position; }
    public class Symbol { public int Id; public string Name; }
    public class Rule { public int Id; }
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
        public CGTReader(Stream stream) { }
        public LALRParser CreateNewParser() { return new LALRParser(); }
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
        public NonterminalToken Parse(string input) { throw new NotImplementedException(); }
    }
}
