using System.Resources;
using System.ComponentModel;
using System.CodeDom.Compiler;
using Microsoft.VisualBasic;

namespace MelveTix.My
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [GeneratedCode("MyTemplate", "8.0.0.0")]
    internal class MyApplication : Microsoft.VisualBasic.ApplicationServices.ApplicationBase
    {
        public MyApplication()
        {
        }
    }
}
