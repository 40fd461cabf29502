// Stand-in for the WinUI XAML compiler, used only on non-Windows builds (XamlStandIn.targets wires it in;
// on Windows the real XAML compiler runs and this generator is not referenced). For each .xaml with x:Class it
// emits what the XAML compiler's .g.i.cs gives the code-behind: the partial class with the root element's base
// type, one typed field per x:Name (outside templates), InitializeComponent (LoadComponent, then FindName per
// field), and never-called methods whose code makes the C# compiler check every x:Bind path, function and event
// and every event-handler name against the classes (relative to the class outside templates, to the nearest
// x:DataType inside them). #line directives point those checks at the .xaml line. Shapes it does not
// understand are skipped rather than reported.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.Diagnostics;

namespace XamlStandIn;

[Generator(LanguageNames.CSharp)]
public sealed class XamlStandInGenerator : IIncrementalGenerator
{
    static readonly DiagnosticDescriptor BadXaml = new("XSI001", "XAML cannot be read",
        "{0} cannot be read as XAML: {1}", "XamlStandIn", DiagnosticSeverity.Error, true);
    static readonly DiagnosticDescriptor NoRootType = new("XSI002", "XAML root type not found",
        "{0}: root element '{1}' names no known type; the class gets no base type from the XAML", "XamlStandIn", DiagnosticSeverity.Warning, true);
    static readonly DiagnosticDescriptor Failed = new("XSI003", "XAML stand-in failed",
        "{0}: the XAML stand-in generator failed: {1}", "XamlStandIn", DiagnosticSeverity.Warning, true);

    public void Initialize(IncrementalGeneratorInitializationContext context)
    {
        var files = context.AdditionalTextsProvider
            .Where(t => t.Path.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase))
            .Combine(context.AnalyzerConfigOptionsProvider)
            .Select((p, _) => (Text: p.Left, Uri: UriPath(p.Left.Path, p.Right.GetOptions(p.Left), p.Right.GlobalOptions)));
        context.RegisterSourceOutput(files.Combine(context.CompilationProvider), (spc, p) =>
        {
            var (file, uri) = p.Left;
            try
            {
                var text = file.GetText(spc.CancellationToken)?.ToString();
                if (text == null) return;
                var gen = new XamlFile(p.Right, file.Path, text);
                var source = gen.Generate(uri);
                if (gen.UnknownRoot != null)
                    spc.ReportDiagnostic(Diagnostic.Create(NoRootType, Location.None, file.Path, gen.UnknownRoot));
                if (source != null)
                    spc.AddSource(HintName(uri, file.Path), source);
            }
            catch (XmlException e)
            {
                spc.ReportDiagnostic(Diagnostic.Create(BadXaml, Location.None, file.Path, e.Message));
            }
            catch (Exception e) when (e is not OperationCanceledException)
            {
                spc.ReportDiagnostic(Diagnostic.Create(Failed, Location.None, file.Path, e.Message));
            }
        });
    }

    // The ms-appx path the XAML compiler uses: the item's Link, else its path relative to the project.
    static string UriPath(string path, AnalyzerConfigOptions item, AnalyzerConfigOptions global)
    {
        if (item.TryGetValue("build_metadata.AdditionalFiles.Link", out var link) && !string.IsNullOrWhiteSpace(link))
            return link.Replace('\\', '/');
        if (global.TryGetValue("build_property.MSBuildProjectDirectory", out var dir) && !string.IsNullOrWhiteSpace(dir))
        {
            var rel = new Uri(dir.TrimEnd('/', '\\') + "/").MakeRelativeUri(new Uri(path));
            return Uri.UnescapeDataString(rel.ToString()).Replace('\\', '/');
        }
        return Path.GetFileName(path);
    }

    static string HintName(string uri, string path)
    {
        uint h = 2166136261;
        foreach (var c in path) h = (h ^ c) * 16777619;
        var safe = new string(uri.Select(c => char.IsLetterOrDigit(c) ? c : '_').ToArray());
        return $"{safe}_{h:x8}.g.cs";
    }
}

// One .xaml file: walks the element tree once, collecting fields and checks, then writes the partial class.
sealed class XamlFile
{
    const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
    static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
    static readonly string[] UiNamespaces =
    {
        "Microsoft.UI.Xaml.Controls", "Microsoft.UI.Xaml", "Microsoft.UI.Xaml.Controls.Primitives", "Microsoft.UI.Xaml.Shapes",
        "Microsoft.UI.Xaml.Media", "Microsoft.UI.Xaml.Media.Animation", "Microsoft.UI.Xaml.Media.Imaging", "Microsoft.UI.Xaml.Media.Media3D",
        "Microsoft.UI.Xaml.Documents", "Microsoft.UI.Xaml.Input", "Microsoft.UI.Xaml.Data", "Microsoft.UI.Xaml.Automation",
        "Microsoft.UI.Xaml.Navigation", "Microsoft.UI.Xaml.Markup",
    };
    static readonly Dictionary<string, string> XTypes = new()
    {
        ["String"] = "string", ["Double"] = "double", ["Int32"] = "int", ["Int64"] = "long", ["Single"] = "float",
        ["Boolean"] = "bool", ["Object"] = "object", ["Char"] = "char", ["Byte"] = "byte", ["TimeSpan"] = "global::System.TimeSpan",
        ["Uri"] = "global::System.Uri",
    };
    static readonly HashSet<string> TemplateNames = new() { "DataTemplate", "ControlTemplate", "ItemsPanelTemplate" };

    readonly Compilation _compilation;
    readonly string _path;
    readonly string _text;
    readonly List<(string Name, string Type, string Modifier, bool Deferred)> _fields = new();
    readonly Dictionary<string, List<string>> _checks = new(); // "" = the class itself, else the x:DataType
    readonly HashSet<string> _seen = new();
    public string? UnknownRoot;

    public XamlFile(Compilation compilation, string path, string text) { _compilation = compilation; _path = path; _text = text; }

    public string? Generate(string uri)
    {
        var root = XDocument.Parse(_text, LoadOptions.SetLineInfo).Root;
        var cls = (string?)root?.Attribute(X + "Class");
        if (root == null || string.IsNullOrWhiteSpace(cls)) return null;
        var (rootSym, rootType, known) = ResolveElement(root.Name);
        if (rootType == null && known) UnknownRoot = root.Name.LocalName;
        Visit(root, isRoot: true, inTemplate: false, scope: "", deferred: false, inResources: false);

        bool Is(string type) => DerivesFrom(rootSym, "Microsoft.UI.Xaml." + type) || root.Name.LocalName == type;
        var finder = Is("Window") ? "((global::Microsoft.UI.Xaml.FrameworkElement)this.Content).FindName(\"{0}\")"
            : Is("ResourceDictionary") ? "this[\"{0}\"]"
            : Is("Application") ? "this.Resources[\"{0}\"]"
            : "this.FindName(\"{0}\")";

        var dot = cls!.Trim().LastIndexOf('.');
        var ns = dot > 0 ? cls.Trim().Substring(0, dot) : null;
        var name = cls.Trim().Substring(dot + 1);
        var sb = new StringBuilder();
        sb.AppendLine("// <auto-generated/> by XamlStandIn, the stand-in for the WinUI XAML compiler on non-Windows builds.");
        sb.AppendLine("#nullable disable").AppendLine("#pragma warning disable");
        if (ns != null) sb.AppendLine($"namespace {ns}").AppendLine("{");
        sb.AppendLine($"    partial class {name}{(rootType != null ? " : " + rootType : "")}").AppendLine("    {");
        foreach (var f in _fields) sb.AppendLine($"        {f.Modifier} {f.Type} {Id(f.Name)};");
        sb.AppendLine("        private bool _contentLoaded;");
        sb.AppendLine("        public void InitializeComponent()").AppendLine("        {");
        sb.AppendLine("            if (_contentLoaded) return;").AppendLine("            _contentLoaded = true;");
        sb.AppendLine($"            global::Microsoft.UI.Xaml.Application.LoadComponent(this, new global::System.Uri({Lit("ms-appx:///" + uri.TrimStart('/'))}));");
        foreach (var f in _fields.Where(f => !f.Deferred))
            sb.AppendLine($"            {Id(f.Name)} = ({f.Type}){string.Format(finder, f.Name)};");
        sb.AppendLine("        }");
        var n = 0;
        foreach (var scope in _checks)
        {
            sb.AppendLine(scope.Key == "" ? $"        private void __XamlStandInCheck{n++}()"
                : $"        private static void __XamlStandInCheck{n++}({scope.Key} __x)").AppendLine("        {");
            foreach (var line in scope.Value) sb.AppendLine(line);
            sb.AppendLine("#line default").AppendLine("        }");
        }
        sb.AppendLine("    }");
        if (ns != null) sb.AppendLine("}");
        return sb.ToString();
    }

    void Visit(XElement e, bool isRoot, bool inTemplate, string? scope, bool deferred, bool inResources)
    {
        var local = e.Name.LocalName;
        if (local.IndexOf('.') >= 0) // property element such as <Grid.Resources>: no type of its own
        {
            foreach (var c in e.Elements()) Visit(c, false, inTemplate, scope, deferred, inResources || local.EndsWith(".Resources"));
            return;
        }
        var (sym, type, known) = ResolveElement(e.Name);
        if (!known) return; // design-time or other ignorable namespace
        if (TemplateNames.Contains(local) || DerivesFrom(sym, "Microsoft.UI.Xaml.FrameworkTemplate")) { inTemplate = true; scope = null; }
        if (inTemplate && (string?)e.Attribute(X + "DataType") is { } dataType) scope = ResolveTypeRef(dataType, e);
        deferred |= e.Attribute(X + "Load") != null || e.Attribute(X + "DeferLoadStrategy") != null;

        var fieldName = (string?)e.Attribute(X + "Name")
            ?? (DerivesFrom(sym, "Microsoft.UI.Xaml.FrameworkElement") ? (string?)e.Attribute("Name") : null);
        if (!isRoot && !inTemplate && fieldName != null && SyntaxFacts.IsValidIdentifier(fieldName) && _fields.All(f => f.Name != fieldName))
        {
            var mod = ((string?)e.Attribute(X + "FieldModifier"))?.Trim().ToLowerInvariant() switch
            {
                "public" => "public", "internal" or "notpublic" => "internal", "protected" => "protected", _ => "private",
            };
            _fields.Add((fieldName, type ?? (inResources ? "object" : "global::Microsoft.UI.Xaml.FrameworkElement"), mod, deferred));
        }

        foreach (var a in e.Attributes())
        {
            if (a.IsNamespaceDeclaration || (a.Name.NamespaceName != "" && a.Name.NamespaceName.Split('?')[0] != Presentation)) continue;
            var line = ((IXmlLineInfo)a).LineNumber;
            var value = a.Value.Trim();
            if (BindBody(value, e) is { } body)
            {
                if (scope != null) CheckBind(body, scope, e, line);
            }
            else if (sym is { IsReferenceType: true } && SyntaxFacts.IsValidIdentifier(value)
                     && FindMember(sym, a.Name.LocalName) is IEventSymbol)
            {
                Add("", line, $"(({type})null).{Id(a.Name.LocalName)} += {Id(value)};");
            }
        }
        foreach (var c in e.Elements()) Visit(c, false, inTemplate, scope, deferred, inResources);
    }

    // "{x:Bind ...}" → the text between "Bind" and the closing brace, else null.
    static string? BindBody(string value, XElement e)
    {
        if (!value.StartsWith("{") || !value.EndsWith("}") || value.StartsWith("{}")) return null;
        var inner = value.Substring(1, value.Length - 2).TrimStart();
        var colon = inner.IndexOf(':');
        if (colon <= 0 || !inner.Substring(colon + 1).StartsWith("Bind")) return null;
        var rest = inner.Substring(colon + 5);
        if (rest.Length > 0 && !char.IsWhiteSpace(rest[0])) return null;
        return e.GetNamespaceOfPrefix(inner.Substring(0, colon)) == X ? rest : null;
    }

    void CheckBind(string body, string scope, XElement e, int line)
    {
        foreach (var arg in SplitTopLevel(body))
        {
            var eq = IndexOfTopLevel(arg, '=');
            var key = eq > 0 ? arg.Substring(0, eq).Trim() : null;
            if (key != null && !SyntaxFacts.IsValidIdentifier(key)) key = null;
            var path = key == null ? arg : key is "Path" or "BindBack" ? arg.Substring(eq + 1) : null;
            if (string.IsNullOrWhiteSpace(path)) continue;
            var node = new PathParser(this, path!.Trim(), e).Parse();
            if (node != null) Check(node, scope, e, line);
        }
    }

    // ---- x:Bind path → C# ----
    sealed class N
    {
        public string K = ""; // root, static, member, index, cast, call, attached, lit
        public N? T; public string Name = ""; public string? Type; public List<N> Args = new();
    }

    // A C# expression for the node's value, or null where the path gives none (calls, literals, attached).
    string? Val(N n, string scope, XElement e) => n.K switch
    {
        "root" => scope == "" ? "" : "__x",
        "static" => n.Type,
        "member" => Val(n.T!, scope, e) is { } t ? (t == "" ? Id(n.Name) : t + "." + Id(n.Name)) : null,
        "index" => Val(n.T!, scope, e) is { Length: > 0 } t ? t + "[" + n.Name + "]" : null,
        "cast" => n.Type != null && Val(n.T!, scope, e) is { Length: > 0 } t ? "((" + n.Type + ")" + t + ")" : null,
        "attached" => n.Type != null && FindMember(TypeSymbol(n.Type), n.Name) != null && Val(n.T!, scope, e) is { Length: > 0 } t
            ? "((" + n.Type + ")" + t + ")." + Id(n.Name) : null,
        _ => null,
    };

    static bool Simple(N n) => n.K is "root" or "static" || (n.K == "member" && Simple(n.T!));

    void Check(N n, string scope, XElement e, int line)
    {
        switch (n.K)
        {
            case "member":
                if (Val(n.T!, scope, e) is not { } t) { Check(n.T!, scope, e, line); return; }
                Add(scope, line, Simple(n) ? $"_ = nameof({Val(n, scope, e)});" : $"{{ var __v = {t}; _ = nameof(__v.{Id(n.Name)}); }}");
                return;
            case "index":
            case "cast":
                if (Val(n, scope, e) is { } v) Add(scope, line, $"_ = {v};");
                else Check(n.T!, scope, e, line);
                return;
            case "call":
                Check(n.T!, scope, e, line);
                foreach (var a in n.Args) Check(a, scope, e, line);
                return;
            case "attached":
                Check(n.T!, scope, e, line);
                if (n.Type == null) return;
                var sym = TypeSymbol(n.Type);
                var member = sym != null && FindMember(sym, n.Name) == null && FindMember(sym, "Get" + n.Name) != null ? "Get" + n.Name : n.Name;
                Add(scope, line, $"_ = nameof({n.Type}.{Id(member)});");
                return;
        }
    }

    void Add(string scope, int line, string statement)
    {
        if (!_seen.Add(scope + "|" + statement)) return;
        if (!_checks.TryGetValue(scope, out var list)) _checks[scope] = list = new List<string>();
        list.Add($"#line {line} {Lit(_path)}\n            {statement}");
    }

    sealed class PathParser
    {
        readonly List<(char K, string S)> _t = new(); // K: i = identifier (may hold a prefix), l = literal, else punctuation
        readonly XamlFile _owner;
        readonly XElement _e;
        int _p;
        bool _bad;

        public PathParser(XamlFile owner, string s, XElement e)
        {
            _owner = owner; _e = e;
            for (var i = 0; i < s.Length && !_bad;)
            {
                var c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                var start = i;
                if (char.IsLetter(c) || c == '_')
                {
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_')) i++;
                    if (i + 1 < s.Length && s[i] == ':' && (char.IsLetter(s[i + 1]) || s[i + 1] == '_'))
                        for (i++; i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_'); i++) { }
                    _t.Add(('i', s.Substring(start, i - start)));
                }
                else if (char.IsDigit(c) || (c == '-' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    for (i++; i < s.Length && (char.IsDigit(s[i]) || (s[i] == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1]))); i++) { }
                    _t.Add(('l', s.Substring(start, i - start)));
                }
                else if (c == '\'' || c == '"')
                {
                    var end = s.IndexOf(c, i + 1);
                    if (end < 0) { _bad = true; break; }
                    _t.Add(('l', Lit(s.Substring(i + 1, end - i - 1))));
                    i = end + 1;
                }
                else if (".()[],".IndexOf(c) >= 0) { _t.Add((c, c.ToString())); i++; }
                else _bad = true;
            }
        }

        public N? Parse()
        {
            if (_bad || _t.Count == 0) return null;
            var n = Expr();
            return n != null && _p == _t.Count ? n : null;
        }

        char Peek(int o = 0) => _p + o < _t.Count ? _t[_p + o].K : '\0';
        bool Accept(char k) { if (Peek() != k) return false; _p++; return true; }

        N? Expr()
        {
            var n = Primary();
            while (n != null)
            {
                if (Accept('.'))
                {
                    if (Accept('('))
                    {
                        if (Peek() != 'i' || Peek(1) != '.' || Peek(2) != 'i' || Peek(3) != ')') return null;
                        var type = _t[_p].S; var name = _t[_p + 2].S; _p += 4;
                        n = new N { K = "attached", T = n, Type = TypeRef(type, _e), Name = name };
                    }
                    else if (Peek() == 'i' && _t[_p].S.IndexOf(':') < 0) n = new N { K = "member", T = n, Name = _t[_p++].S };
                    else return null;
                }
                else if (Accept('['))
                {
                    if (Peek() != 'l' || Peek(1) != ']') return null;
                    n = new N { K = "index", T = n, Name = _t[_p].S }; _p += 2;
                }
                else if (Accept('('))
                {
                    var call = new N { K = "call", T = n };
                    if (!Accept(')'))
                    {
                        do { if (Expr() is { } a) call.Args.Add(a); else return null; } while (Accept(','));
                        if (!Accept(')')) return null;
                    }
                    n = call;
                }
                else break;
            }
            return n;
        }

        N? Primary()
        {
            if (Accept('('))
            {
                if (Peek() == 'i' && Peek(1) == ')' && (Peek(2) == 'i' || Peek(2) == '('))
                {
                    var type = TypeRef(_t[_p].S, _e); _p += 2;
                    return Expr() is { } inner ? new N { K = "cast", T = inner, Type = type } : null;
                }
                var n = Expr();
                return n != null && Accept(')') ? n : null;
            }
            if (Peek() == 'l') { _p++; return new N { K = "lit" }; }
            if (Peek() != 'i') return null;
            var s = _t[_p++].S;
            var colon = s.IndexOf(':');
            if (colon < 0) return new N { K = "member", T = new N { K = "root" }, Name = s };
            if (_e.GetNamespaceOfPrefix(s.Substring(0, colon)) == X && s.Substring(colon + 1) is "Null" or "True" or "False")
                return new N { K = "lit" };
            var t = TypeRef(s, _e);
            return t != null ? new N { K = "static", Type = t } : null;
        }

        string? TypeRef(string s, XElement e) => _owner.ResolveTypeRef(s, e);
    }

    // ---- types ----
    string? ResolveTypeRef(string qname, XElement e)
    {
        var colon = qname.IndexOf(':');
        var ns = colon < 0 ? e.GetDefaultNamespace() : e.GetNamespaceOfPrefix(qname.Substring(0, colon).Trim());
        return ns == null ? null : ResolveElement(ns + qname.Substring(colon + 1).Trim()).Type;
    }

    // (symbol if found, C# type name if it can be named, whether the namespace is one XAML types live in)
    (INamedTypeSymbol? Sym, string? Type, bool Known) ResolveElement(XName name)
    {
        var ns = name.NamespaceName;
        var q = ns.IndexOf('?'); // conditional namespace: "...?IsApiContractPresent(...)"
        if (q >= 0) ns = ns.Substring(0, q);
        var local = name.LocalName;
        if (!SyntaxFacts.IsValidIdentifier(local)) return (null, null, false);
        if (ns == Presentation)
        {
            foreach (var uiNs in UiNamespaces)
                if (TypeSymbol(uiNs + "." + local) is { } s) return (s, "global::" + uiNs + "." + local, true);
            return (null, null, true);
        }
        if (ns == X.NamespaceName)
            return XTypes.TryGetValue(local, out var xt) ? (TypeSymbol(xt), xt, true) : (null, null, true);
        string? clr = ns.StartsWith("using:") ? ns.Substring(6)
            : ns.StartsWith("clr-namespace:") ? ns.Substring(14).Split(';')[0] : null;
        if (clr == null) return (null, null, false);
        clr = clr.Trim();
        return (TypeSymbol(clr + "." + local), clr.Length > 0 ? "global::" + clr + "." + local : "global::" + local, true);
    }

    INamedTypeSymbol? TypeSymbol(string? name)
    {
        if (name == null) return null;
        name = name.StartsWith("global::") ? name.Substring(8) : name switch
        {
            "string" => "System.String", "double" => "System.Double", "int" => "System.Int32", "long" => "System.Int64",
            "float" => "System.Single", "bool" => "System.Boolean", "object" => "System.Object", "char" => "System.Char",
            "byte" => "System.Byte", _ => name,
        };
        return _compilation.GetTypeByMetadataName(name) ?? _compilation.GetTypesByMetadataName(name).FirstOrDefault();
    }

    static bool DerivesFrom(INamedTypeSymbol? t, string fullName)
    {
        for (; t != null; t = t.BaseType)
            if (t.ToDisplayString() == fullName) return true;
        return false;
    }

    static ISymbol? FindMember(INamedTypeSymbol? t, string name)
    {
        if (t == null) return null;
        foreach (var type in t.TypeKind == TypeKind.Interface ? new[] { t }.Concat(t.AllInterfaces) : Bases(t))
            if (type.GetMembers(name).FirstOrDefault() is { } m) return m;
        return null;
    }

    static IEnumerable<INamedTypeSymbol> Bases(INamedTypeSymbol? t) { for (; t != null; t = t.BaseType) yield return t; }

    // ---- text ----
    static string Id(string name) => SyntaxFacts.GetKeywordKind(name) != SyntaxKind.None ? "@" + name : name;
    static string Lit(string s) => SymbolDisplay.FormatLiteral(s, true);

    static IEnumerable<string> SplitTopLevel(string s)
    {
        int depth = 0, start = 0; char quote = '\0';
        for (var i = 0; i < s.Length; i++)
        {
            var c = s[i];
            if (quote != '\0') { if (c == quote) quote = '\0'; }
            else if (c == '\'' || c == '"') quote = c;
            else if (c is '{' or '(' or '[') depth++;
            else if (c is '}' or ')' or ']') depth--;
            else if (c == ',' && depth == 0) { yield return s.Substring(start, i - start); start = i + 1; }
        }
        yield return s.Substring(start);
    }

    static int IndexOfTopLevel(string s, char ch)
    {
        int depth = 0; char quote = '\0';
        for (var i = 0; i < s.Length; i++)
        {
            var c = s[i];
            if (quote != '\0') { if (c == quote) quote = '\0'; }
            else if (c == '\'' || c == '"') quote = c;
            else if (c is '{' or '(' or '[') depth++;
            else if (c is '}' or ')' or ']') depth--;
            else if (c == ch && depth == 0) return i;
        }
        return -1;
    }
}
