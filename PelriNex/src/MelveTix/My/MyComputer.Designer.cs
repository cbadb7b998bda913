using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace MelveTix.My
{
    [GeneratedCode("MyTemplate", "8.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class MyComputer : Microsoft.VisualBasic.Devices.Computer
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerHidden]
        public MyComputer()
        {
        }
    }
}
