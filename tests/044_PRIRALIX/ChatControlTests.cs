using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Izix;
using Microsoft.Web.WebView2.WinForms;
using PRIRALIX.Izix.WindowsForms.UserControls;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Izix chat window (046's frIzixChat over 044's ChatControl, on the WebView2 stand-in) shows a chat turn's answer on its
    /// page: with labels offered and none chosen, the answer is the label the model picks for the question.
    /// </summary>
    [Collection("047")]
    public class ChatControlTests
    {
        private static T Campo<T>(object objeto, string nome)
        {
            return (T)objeto.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objeto);
        }

        /// <summary>
        /// Under Mono every WinForms synchronization context posts to one control, made on the first thread of the process that made
        /// a control: in the program, its main window's thread; in a test run, another test's thread, long ended. The calling thread,
        /// which runs a message loop, takes the main thread's place.
        /// </summary>
        internal static void ContinuacoesNaThreadDaJanela()
        {
            Control controle = new Control();
            controle.CreateControl();
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic)?.SetValue(null, controle);
        }

        [Fact]
        public void PerguntaNoChatLevaAPaginaOTopicoQueOModeloEscolheu()
        {
            using (var sql = new ServidorSqlSubstituto())
            using (var openAI = OpenAILocal.Inicia(corpo => corpo.Contains("categorizar") ? "Balanças" : "A picanha custa 59,90 o quilo."))
            {
                var rotulos = new Dictionary<string, Dictionary<long, string>> { { "Produtos", new Dictionary<long, string> { { 7, "Balanças" } } } };
                IzixControllerTests.IzixLicenciado(sql, openAI, rotulos, out string central, out string matrizAnterior);
                string resposta = null;
                try
                {
                    // As the main window's Izix button opens it: its own STA thread and message loop, beside the main window's thread.
                    Thread principal = new Thread(() =>
                    {
                        ContinuacoesNaThreadDaJanela();
                        Thread janela = new Thread(() =>
                        {
                            using (frIzixChat chat = new frIzixChat())
                            using (System.Windows.Forms.Timer passos = new System.Windows.Forms.Timer { Interval = 200 })
                            {
                                DateTime limite = DateTime.Now.AddSeconds(60);
                                int passo = 0;
                                passos.Tick += (s, e) =>
                                {
                                    WebView2 pagina = Campo<WebView2>(Campo<ChatControl>(chat, "chatControl1"), "webView21");
                                    // What the page's script does: it reopens the user's conversation (label 5, which the licensed installation
                                    // opened and the portal no longer offers, so no label is chosen), then sends the question typed.
                                    if (passo == 0 && pagina.Pagina != null)
                                    {
                                        ((JsInterop)pagina.CoreWebView2.ObjetosHost["interop"]).HandleRecarregarConversa("5");
                                        passo = 1;
                                    }
                                    else if (passo == 1 && pagina.Scripts.Contains("mensagensJaRecarregadas();"))
                                    {
                                        ((JsInterop)pagina.CoreWebView2.ObjetosHost["interop"]).HandleUserPrompt("Quanto custa a picanha?");
                                        passo = 2;
                                    }
                                    else if (passo == 2)
                                        resposta = pagina.Scripts.FirstOrDefault(script => script.StartsWith("mudarTopicosAtivos("));
                                    if (resposta != null || DateTime.Now > limite)
                                    {
                                        passos.Stop();
                                        chat.Close();
                                    }
                                };
                                passos.Start();
                                Application.Run(chat);
                            }
                        });
                        janela.SetApartmentState(ApartmentState.STA);
                        janela.Start();
                        while (janela.IsAlive)
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                    });
                    principal.SetApartmentState(ApartmentState.STA);
                    principal.IsBackground = true;
                    principal.Start();
                    Assert.True(principal.Join(TimeSpan.FromSeconds(90)), "the chat window did not close");
                }
                finally
                {
                    IzixControllerTests.Restaura(matrizAnterior);
                }

                // The model picks the label of the question, and the page is told to switch to it and ask again.
                Assert.Equal("mudarTopicosAtivos('{\"7\":\"Balanças\"}', 'Quanto custa a picanha?');", resposta);
            }
        }
    }
}
