using System;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.Atributos
{
    /// <summary>
    /// Atributo para informar se um item do menu deve ser enviado na configuração da interface
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnvioNaConfiguracao : Attribute
    {
        #region Prorpiedades

        /// <summary>
        /// Read by whatever code decides which menu items go into the interface configuration. This
        /// class itself only stores the flag.
        /// </summary>
        public bool EnviadoNaConfiguracao { get; set; }

        #endregion
        /// <summary>
        /// Construtor que obriga a passar o valor do atributo em sua inicialização.
        /// </summary>
        /// <param name="valor">Valor booleano do atributo.</param>
        public EnvioNaConfiguracao(bool valor)
            : base()
        {
            EnviadoNaConfiguracao = valor;
        }
    }
}
