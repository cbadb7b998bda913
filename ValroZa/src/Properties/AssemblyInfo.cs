using System.Reflection;
using System.Runtime.CompilerServices;

// Missing from the first commit: the tool's name, as its own texts give it (GlobalUtil.Titulo_Sistema).
[assembly: AssemblyProduct("BrinoBex")]
[assembly: AssemblyTitle("BrinoBex")]
[assembly: InternalsVisibleTo("ValroZa.Tests")]
