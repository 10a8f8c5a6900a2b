// Stand-in for the WebView2 browser control (Microsoft.Web.WebView2.WinForms and .Core), which cannot run under Mono: it renders
// nothing and runs no script. It holds the page it is given and the scripts the program asks that page to run, keeps the objects
// the program hands to the page's script, and raises the events the program waits for.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control, ISupportInitialize
    {
        public bool AllowExternalDrop { get; set; }

        public CoreWebView2CreationProperties CreationProperties { get; set; }

        public Color DefaultBackgroundColor { get; set; }

        public double ZoomFactor { get; set; } = 1;

        /// <summary>Endereço navegado (nada é baixado).</summary>
        public Uri Source { get; set; }

        public CoreWebView2 CoreWebView2 { get; private set; }

        /// <summary>Página dada por NavigateToString.</summary>
        public string Pagina { get; private set; }

        /// <summary>Scripts que o programa pediu à página atual, na ordem.</summary>
        public List<string> Scripts { get; } = new List<string>();

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null)
                CoreWebView2 = new CoreWebView2();
            return Task.FromResult(0);
        }

        /// <summary>Guarda a página e, como o navegador, avisa o fim da navegação depois que a chamada retorna.</summary>
        public void NavigateToString(string htmlContent)
        {
            Pagina = htmlContent;
            Scripts.Clear();
            if (IsHandleCreated)
                BeginInvoke(new Action(CoreWebView2.NavegacaoConcluida));
            else
                CoreWebView2.NavegacaoConcluida();
        }

        /// <summary>Guarda o script; o resultado é o de um script que não devolve valor.</summary>
        public Task<string> ExecuteScriptAsync(string script)
        {
            Scripts.Add(script);
            return Task.FromResult("null");
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        /// <summary>Objetos que o script da página alcança por chrome.webview.hostObjects.&lt;nome&gt;.</summary>
        public Dictionary<string, object> ObjetosHost { get; } = new Dictionary<string, object>();

        public void AddHostObjectToScript(string name, object rawObject)
        {
            ObjetosHost[name] = rawObject;
        }

        internal void NavegacaoConcluida()
        {
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs());
        }
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
    }

    public class CoreWebView2Environment
    {
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null, CoreWebView2EnvironmentOptions options = null)
        {
            return Task.FromResult(new CoreWebView2Environment());
        }
    }

    public class CoreWebView2EnvironmentOptions
    {
    }

    public class CoreWebView2CreationProperties
    {
    }
}
