using System.Diagnostics;
using Microsoft.VisualBasic.ApplicationServices;
using System.ComponentModel;
using System.CodeDom.Compiler;

namespace ExcelFileBO.My {
    [EditorBrowsable(EditorBrowsableState.Never)]
    [GeneratedCode("MyTemplate", "8.0.0.0")]
    internal class MyApplication : ApplicationBase {
        [DebuggerNonUserCode]
        public MyApplication() {
        }
    }
}
