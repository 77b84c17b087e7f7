namespace VPCPOS.My {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ComponentModel.Design;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.VisualBasic.ApplicationServices;
    using System.Runtime.InteropServices;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0"), System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never), StandardModule, HideModuleName()]
    sealed class MyProject {
        private static readonly ThreadSafeObjectProvider<global::VPCPOS.My.MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<global::VPCPOS.My.MyComputer>();

        [System.Diagnostics.DebuggerHidden()]
        [HelpKeywordAttribute("My.Computer")]
        internal static global::VPCPOS.My.MyComputer Computer {
            get {
                return m_ComputerObjectProvider.GetInstance;
            }
        }

        private static readonly ThreadSafeObjectProvider<global::VPCPOS.My.MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<global::VPCPOS.My.MyApplication>();

        [System.Diagnostics.DebuggerHidden()]
        [HelpKeywordAttribute("My.Application")]
        internal static global::VPCPOS.My.MyApplication Application {
            get {
                return m_AppObjectProvider.GetInstance;
            }
        }

        private static readonly ThreadSafeObjectProvider<User> m_UserObjectProvider = new ThreadSafeObjectProvider<User>();

        [System.Diagnostics.DebuggerHidden()]
        [HelpKeywordAttribute("My.User")]
        internal static User User {
            get {
                return m_UserObjectProvider.GetInstance;
            }
        }

        [MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed class MyWebServices {
            [System.Diagnostics.DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override bool Equals(object o) {
                return base.Equals(RuntimeHelpers.GetObjectValue(o));
            }
            [System.Diagnostics.DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            [System.Diagnostics.DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            internal new System.Type GetType() {
                return typeof(MyWebServices);
            }
            [System.Diagnostics.DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override string ToString() {
                return base.ToString();
            }

            [System.Diagnostics.DebuggerHidden()]
            private static T Create__Instance__<T>(T instance) where T : new() {
                if (instance == null) {
                    return new T();
                }
                else {
                    return instance;
                }
            }

            [System.Diagnostics.DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance) {
                instance = default(T);
            }
        }

        private static readonly ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyWebServices>();

        [System.Diagnostics.DebuggerHidden()]
        [HelpKeywordAttribute("My.WebServices")]
        internal static MyWebServices WebServices {
            get {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        sealed internal class ThreadSafeObjectProvider<T> where T : new() {
            readonly Microsoft.VisualBasic.MyServices.Internal.ContextValue<T> m_Context;

            [System.Diagnostics.DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public ThreadSafeObjectProvider() {
                m_Context = new Microsoft.VisualBasic.MyServices.Internal.ContextValue<T>();
            }
            internal T GetInstance {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    T Instance = m_Context.Value;
                    if (Instance == null) {
                        Instance = new T();
                        m_Context.Value = Instance;
                    }
                    return Instance;
                }
            }
        }
    }
}
