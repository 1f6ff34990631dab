/*
 * Starts the WPF application and prepares shared state before any window opens. The constructor
 * builds a MEF catalog from this assembly plus every DLL in the base directory, imports all
 * exported Core.Initialize parts and runs each one. OnStartup then installs default Json.NET
 * settings. A dispatcher handler catches unhandled UI exceptions and chooses by HResult between
 * silence, a localized message and an error window.
 */
namespace Main {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.ComponentModel.Composition.Hosting;
    using System.ComponentModel.Composition.Primitives;
    using System.Windows;
    
    
    /// <summary>
    /// App
    /// </summary>
    public partial class App : System.Windows.Application {
        
        /// <summary>
        /// InitializeList
        /// </summary>
        [global::System.ComponentModel.Composition.ImportManyAttribute(typeof(global::Core.Initialize))]
        public List<Core.Initialize> InitializeList { get; set; }
        
        /// <summary> 
        /// App
        /// </summary>
        public App() {
            var baseDir = AppDomain.CurrentDomain.BaseDirectory;

            // The DirectoryCatalog also scans assemblies placed beside the executable, so
            // initializers exported from those DLLs are found and run as well.
            var catalog = new AggregateCatalog(
                new AssemblyCatalog(System.Reflection.Assembly.GetExecutingAssembly()),
                new DirectoryCatalog(baseDir, "*.dll")
            );

            var container = new CompositionContainer(catalog);
            // ComposeParts fills InitializeList; the null check below skips the loop if the import
            // was left unset.
            container.ComposeParts(this);

            if (InitializeList != null)
            {
                foreach (var item in InitializeList)
                {
                    // Initializers run one after another on the UI thread, in the order
                    // composition returned them; an exception from any of them escapes the
                    // constructor.
                    item.Run();
                }
            }
        }
        
        /// <summary>
        /// Each branch marks the exception handled so the dispatcher keeps running. Two HResult
        /// values are dropped silently, one shows the localized column message, and any other opens
        /// a modal TextWindow holding the message and the stack trace.
        /// </summary>
        private void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e) {
            if (e != null) {
                if (e.Exception.HResult.Equals(-2146233086)) {
                    e.Handled = true;
                    System.Windows.MessageBox.Show(global::Main.Utils.Language.Get("Lang.ColumnExceptionInfo"));
                }
                else {
                    if (e.Exception.HResult.Equals(-2147221040)) {
                        e.Handled = true;
                    }
                    else {
                        if (e.Exception.HResult.Equals(-2147221164)) {
                            e.Handled = true;
                        }
                        else {
                            e.Handled = true;
                            Controls.TextWindow tw = new Controls.TextWindow();
                            tw.Title = global::Main.Utils.Language.Get("Lang.ErrorTips");
                            tw.Text = (global::Main.Utils.Language.Get("Lang.ExceptionTips") + (": " 
                                        + (e.Exception.Message + ("\r\n" + e.Exception.StackTrace))));
                            tw.ShowDialog();
                        }
                    }
                }
            }
            else {
                e.Handled = true;
            }
        }
        
        protected override void OnStartup(System.Windows.StartupEventArgs e) {
            base.OnStartup(e);

            // DefaultSettings is a factory that JsonConvert uses when a call passes no settings of
            // its own, so dates serialize in this 24-hour year-month-day format.
            Newtonsoft.Json.JsonConvert.DefaultSettings = () =>
            {
                var settings = new Newtonsoft.Json.JsonSerializerSettings();
                settings.DateFormatString = "yyyy-MM-dd HH:mm:ss";

                return settings;
            };
        }
    }
}
