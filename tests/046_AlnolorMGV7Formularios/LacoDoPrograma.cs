using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Utils;

namespace Tests
{
    /// <summary>
    /// Mono sends every WindowsFormsSynchronizationContext's calls to one hidden control, made on the first thread of
    /// the process that used WinForms. A program has one such thread; a test run has many, and the first may no longer
    /// run a loop, so a worker's Send (frMainUpdate's progress) and BackgroundWorker's completion would wait forever.
    /// A test that runs a program's window loop makes that control on its own thread first, as the program's start does.
    /// </summary>
    internal static class LacoDoPrograma
    {
        public static void NestaThread()
        {
            var controle = new Control();
            controle.CreateControl();
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, controle);
        }

        /// <summary>Nothing configured, as in a new process: no connection or central left by an earlier test's start.</summary>
        public static void SemConexoes()
        {
            ((Dictionary<int, string>)typeof(ControleConexoesBancos).GetField("conexoesUN", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ControleConexoesBancos.Objeto)).Clear();
            ControleConexoesBancos.Objeto.StringConexaoMatriz = null;
            InformacoesMGV.LojaCentral = null;
        }
    }
}
