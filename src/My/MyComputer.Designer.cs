using Microsoft.VisualBasic.Devices;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace ExcelFileBO.My {
    [GeneratedCode("MyTemplate", "8.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class MyComputer : Computer {
        [DebuggerHidden()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public MyComputer() : base() {
        }
    }
}
