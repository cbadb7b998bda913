// Stand-in members (outside suite, not to be had here) that 007_DevExpressAIIntegration, 024_DevExpressAIIntegrationDocs,
// 026_DevExpressAIIntegrationReporting and the report parts (010, 016, 018, 037, 041) call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DevExpress.Utils {
    [AttributeUsage(AttributeTargets.All)]
    public partial class DXBrowsableAttribute : Attribute { public DXBrowsableAttribute(bool browsable) { Browsable = browsable; } public bool Browsable { get; } }
    public static partial class Guard {
        public static void ArgumentNotNull(object value, string name) { if(value == null) throw new ArgumentNullException(name); }
        public static void ArgumentIsNotNullOrEmpty(string value, string name) { if(string.IsNullOrEmpty(value)) throw new ArgumentException(name + " is null or empty.", name); }
    }
    /// <summary>Handlers held by weak references: a handler whose target was collected is dropped on Purge.</summary>
    public abstract partial class WeakEventHandler<TEventArgs, THandler> where TEventArgs : EventArgs where THandler : Delegate {
        readonly List<(WeakReference Target, System.Reflection.MethodInfo Method)> handlers = new List<(WeakReference, System.Reflection.MethodInfo)>();
        public void Add(THandler handler) { if(handler == null) return; lock(handlers) foreach(Delegate d in handler.GetInvocationList()) handlers.Add((new WeakReference(d.Target), d.Method)); }
        public void Remove(THandler handler) {
            if(handler == null) return;
            lock(handlers) foreach(Delegate d in handler.GetInvocationList()) {
                int i = handlers.FindLastIndex(h => h.Method == d.Method && ReferenceEquals(h.Target.Target, d.Target));
                if(i >= 0) handlers.RemoveAt(i);
            }
        }
        public void Purge() { lock(handlers) handlers.RemoveAll(h => !h.Method.IsStatic && !h.Target.IsAlive); }
        public void Raise(object sender, TEventArgs args) {
            (WeakReference Target, System.Reflection.MethodInfo Method)[] list;
            lock(handlers) list = handlers.ToArray();
            foreach(var h in list) {
                object target = h.Target.Target;
                if(target == null && !h.Method.IsStatic) continue;
                h.Method.Invoke(target, new object[] { sender, args });
            }
        }
    }
}

namespace DevExpress.XtraPrinting {
    /// <summary>A brick that shows a text; a renderer is not rebuilt: bricks keep what is set, nothing is drawn.</summary>
    public partial class Brick { }
    public partial class TextBrick : Brick { public TextBrick() { } public TextBrick(string text) { Text = text; } public string Text { get; set; } }
    public partial class Page { public List<Brick> Bricks { get; } = new List<Brick>(); }
    /// <summary>The pages of a built document, as bricks; text export writes the text bricks, one a line.</summary>
    public partial class PrintingSystemBase {
        public PrintingSystemBase() { Document = new Document(this); }
        public List<Page> Pages { get; } = new List<Page>();
        public Document Document { get; }
        public void ExportToText(Stream stream, TextExportOptions options) {
            var writer = new StreamWriter(stream, options?.Encoding ?? Encoding.UTF8);
            foreach(Page page in Pages)
                foreach(TextBrick brick in page.Bricks.OfType<TextBrick>())
                    writer.WriteLine(brick.Text);
            writer.Flush();
        }
    }
    public partial class PrintingSystem : PrintingSystemBase { }
    public partial class Document {
        public Document(PrintingSystemBase printingSystem) { PrintingSystem = printingSystem; }
        public PrintingSystemBase PrintingSystem { get; }
    }
}
