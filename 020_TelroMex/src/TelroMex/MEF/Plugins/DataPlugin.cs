/*
 * Exposes date and time helpers as Semantic Kernel functions, each computed from DateTime.Now at
 * the moment of the call: the current moment, the start of yesterday, the last second of today or
 * tomorrow, and shifts by whole days or hours. The class is exported through MEF, and
 * GetPluginObject produces configured copies. The two overrides at the end hand error reports and
 * authorization checks to this class's events.
 */
using System;
using System.ComponentModel.Composition;
using LanviNia.MEF.Plugins;
using Microsoft.SemanticKernel;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;

namespace TelroMex.MEF.Plugins
{
    /// <summary>
    /// Without an importing constructor, MEF builds the exported instance with the parameterless
    /// constructor.
    /// </summary>
    [Export(typeof(IPluginIzixInterface))]
    public class DataPlugin : BaseMGV7Plugin, IPluginIzixInterface
    {
        #region Events
        public event Action<string, string, Exception> OnPluginError;
        public event RequisitarAutorizacaoHandler OnRequisitarAutorizacao;
        #endregion
        #region Construtor

        public DataPlugin()
        { }
        public DataPlugin(object pluginParameter) : base(pluginParameter) { }

        /// <summary>
        /// Returns a new instance bound to pluginParameter and leaves this one unchanged.
        /// </summary>
        public object GetPluginObject(object pluginParameter)
        {
            return new DataPlugin(pluginParameter);
        }

        #endregion

        #region Metodos de Retorno de Data Hora
        [KernelFunction]
        public DateTime RetornaDataAtualEmUTC()
        {
            return DateTime.Now;
        }

        [KernelFunction]
        public DateTime RetornaDataOntemEmUTC()
        {
            // Example: at 14:25:10 on day 10, the first step gives 14:25:10 on day 9, and the next
            // steps subtract 14 h, 25 min and 10 s, which gives 00:00:00 on day 9.
            var data = DateTime.Now.AddDays(-1);
            data = data.AddHours((data.Hour * -1));
            data = data.AddMinutes((data.Minute * -1));
            data = data.AddSeconds((data.Second * -1));
            return data;
        }

        [KernelFunction]
        public DateTime RetornaDataHojeEmUTC()
        {
            var data = DateTime.Now;
            // Adds the time left until 23:59:59. For example, 14:25:10 plus 9 h, 34 min and 49 s
            // gives 23:59:59 today.
            data = data.AddHours((23 - data.Hour));
            data = data.AddMinutes((59 - data.Minute));
            data = data.AddSeconds((59 - data.Second));
            return data;
        }

        [KernelFunction]
        public DateTime RetornaDataAmanhaEmUTC()
        {
            // Works like RetornaDataHojeEmUTC but starts one day later, so it yields 23:59:59
            // tomorrow.
            var data = DateTime.Now.AddDays(1);
            data = data.AddHours((23 - data.Hour));
            data = data.AddMinutes((59 - data.Minute));
            data = data.AddSeconds((59 - data.Second));
            return data;
        }

        [KernelFunction]
        public DateTime SubtrairDiasDataAtualEmUTC(int quantidadeDias)
        {
            // A negative quantidadeDias moves the result forward; for example, -2 gives two days
            // ahead.
            return DateTime.Now.AddDays(quantidadeDias * -1);
        }

        [KernelFunction]
        public DateTime SubtrairHorasDataAtualEmUTC(int quantidadeHoras)
        {
            return DateTime.Now.AddHours(quantidadeHoras * -1);
        }

        [KernelFunction]
        public DateTime SomarDiasDataAtualEmUTC(int quantidadeDias)
        {
            return DateTime.Now.AddDays(quantidadeDias);
        }

        [KernelFunction]
        public DateTime SomarHorasDataAtualEmUTC(int quantidadeHoras)
        {
            return DateTime.Now.AddHours(quantidadeHoras);
        }

        #endregion

        #region Métodos Abstratos Base de Plugin
        /// <summary>
        /// With no subscriber, the error report is dropped.
        /// </summary>
        protected override void RaisePluginError(string msg, string detalhes, Exception err)
        {
            OnPluginError?.Invoke(msg, detalhes, err);
        }

       


        /// <summary>
        /// Starts from false, so with no subscriber authorization is denied.
        /// </summary>
        protected override bool VerificarAutorizacaoPluginMetodoPluginBase(string pluginName, string metodo, object arguments)
        {
            bool retorno = false;
            // Each handler answers through the ref argument; with several subscribers, each one
            // sees the previous value and the last one decides.
            OnRequisitarAutorizacao?.Invoke(pluginName, metodo, arguments, ref retorno);
            return retorno;
        }
        #endregion
    }
}
