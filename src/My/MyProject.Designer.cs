using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.MyServices.Internal;
using Microsoft.VisualBasic;

namespace ExcelFileBO.My {
    [GeneratedCode("MyTemplate", "8.0.0.0")]
    [HideModuleName()]
    [StandardModule()]
    internal static class MyProject {
        private readonly static ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();

        [System.ComponentModel.Design.HelpKeyword("My.Computer")]
        internal static MyComputer Computer {
            [DebuggerHidden()]
            get {
                return m_ComputerObjectProvider.GetInstance;
            }
        }
        private readonly static ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<MyApplication>();

        [System.ComponentModel.Design.HelpKeyword("My.Application")]
        internal static MyApplication Application {
            [DebuggerHidden()]
            get {
                return m_AppObjectProvider.GetInstance;
            }
        }
        private readonly static ThreadSafeObjectProvider<User> m_UserObjectProvider = new ThreadSafeObjectProvider<User>();

        [System.ComponentModel.Design.HelpKeyword("My.User")]
        internal static User User {
            [DebuggerHidden()]
            get {
                return m_UserObjectProvider.GetInstance;
            }
        }
        private readonly static ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyWebServices>();

        [System.ComponentModel.Design.HelpKeyword("My.WebServices")]
        internal static MyWebServices WebServices {
            [DebuggerHidden()]
            get {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        sealed internal class MyWebServices {
             
            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public override bool Equals(object o) {
                return base.Equals(RuntimeHelpers.GetObjectValue(o));
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public override int GetHashCode() {
                return base.GetHashCode();
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            internal new Type GetType() {
                return typeof(MyWebServices);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public override string ToString() {
                return base.ToString();
            }

            [DebuggerHidden()]
            private static T Create__Instance__<T>(T instance) where T : new() {
                if (instance == null)
                    return new T();
                else
                    return instance;
            }

            [DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance) {
                instance = default(T);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public MyWebServices() {
            }
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        sealed internal class ThreadSafeObjectProvider<T> where T : new() {
            private readonly ContextValue<T> m_Context;

            internal T GetInstance {
                [DebuggerHidden()]
                get {
                    if (m_Context.Value == null)
                        m_Context.Value = new T();
                    return m_Context.Value;
                }
            }

            [DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public ThreadSafeObjectProvider() {
                m_Context = new ContextValue<T>();
            }
        }
    }
}
