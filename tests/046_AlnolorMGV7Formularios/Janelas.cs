using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Acts on the windows a program opens while a test runs its window loop: each named window gets its action once it
    /// is shown, message boxes are answered (Yes where asked) and noted, other dialogs are closed. A run that stops on the
    /// way is noted among the messages, and from then on every window is closed: under Mono an exception thrown from a timer's tick
    /// goes to the program's thread-exception handler and does not end the modal loops.
    /// </summary>
    internal class Janelas : IDisposable
    {
        private readonly Dictionary<string, Action<Form>> acoes = new Dictionary<string, Action<Form>>();
        private readonly HashSet<Form> vistas = new HashSet<Form>();
        private readonly Timer relogio = new Timer { Interval = 200 };
        private readonly Type principal;
        private bool agindo;
        private readonly System.Diagnostics.Stopwatch tempo = System.Diagnostics.Stopwatch.StartNew();
        public readonly List<string> Abertas = new List<string>();
        public readonly List<string> Mensagens = new List<string>();
        /// <summary>Questions with OK and Cancel are answered OK (they are closed otherwise).</summary>
        public bool RespondeOK;
        private const string Esgotado = "tempo esgotado";

        /// <param name="principal">The program's main window, left open for the test to act on.</param>
        public Janelas(Type principal)
        {
            this.principal = principal;
            relogio.Tick += (s, e) => Verifica();
            relogio.Start();
        }

        public void Ao(string janela, Action<Form> acao)
        {
            acoes[janela] = acao;
        }

        /// <summary>A form's field (a control, a business object…) by its name, from the form's class or its bases.</summary>
        public static object Campo(object objeto, string nome)
        {
            for (Type tipo = objeto.GetType(); tipo != null; tipo = tipo.BaseType)
            {
                FieldInfo campo = tipo.GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (campo != null)
                    return campo.GetValue(objeto);
            }
            return null;
        }

        public static void Texto(Form form, string campo, string texto)
        {
            ((Control)Campo(form, campo)).Text = texto;
        }

        public static void Clica(Form form, string botao)
        {
            ((Button)Campo(form, botao)).PerformClick();
        }

        private void Verifica()
        {
            List<Form> abertas = Application.OpenForms.Cast<Form>().ToList();
            if (tempo.Elapsed.TotalMinutes > 3)
            {
                if (!Mensagens.Contains(Esgotado))
                    Mensagens.Add(Esgotado);
                foreach (Form janela in Enumerable.Reverse(abertas))
                    janela.Close();
                return;
            }
            bool caixa = false;
            foreach (Form caixaMensagem in abertas.Where(f => f.GetType().Name.Contains("MessageBox")))
            {
                caixa = true;
                if (vistas.Add(caixaMensagem))
                    Mensagens.Add(Convert.ToString(Campo(caixaMensagem, "msgbox_text")));
                Button sim = caixaMensagem.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.Text.Contains("Yes") || b.Text.Contains("Sim") || (RespondeOK && (b.DialogResult == DialogResult.OK || b.Text == "OK")));
                if (sim != null) sim.PerformClick(); else caixaMensagem.Close();
            }
            // a window still loading may be showing a message; it is acted on once it is idle
            if (caixa || agindo)
                return;
            foreach (Form janela in abertas.Where(f => f.Visible && f.GetType() != principal && !f.GetType().Name.Contains("MessageBox")))
            {
                if (!vistas.Add(janela))
                    continue;
                Abertas.Add(janela.GetType().Name);
                Action<Form> acao;
                if (!acoes.TryGetValue(janela.GetType().Name, out acao))
                {
                    if (janela.Modal) janela.Close();
                    continue;
                }
                // a window left to run on its own (a splash that closes itself)
                if (acao == null)
                    continue;
                agindo = true;
                janela.BeginInvoke((Action)(() =>
                {
                    agindo = false;
                    acao(janela);
                    if (!janela.IsDisposed && janela.Visible && janela.Modal)
                        janela.Close();
                }));
                return;
            }
        }

        public void Dispose()
        {
            relogio.Dispose();
        }
    }
}
