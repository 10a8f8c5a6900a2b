/*
 * Holds one unparsed transaction string with its date and a sent flag; DescricaoTO returns that
 * same string, so it is null until DadoOriginal is set.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    using Alnolor.MGV7.Comuns.Enums;
    using System;

    public class TransacaoBalancaRawTO : AbstractTO
    {
        #region Propriedades

        public string DadoOriginal { get; set; }

        public override string DescricaoTO
        {
            get { return this.DadoOriginal; }
        }

        public DateTime Data { get; set; }

        public bool EnviadoGlobal{get;set;}
        #endregion
    }
}
