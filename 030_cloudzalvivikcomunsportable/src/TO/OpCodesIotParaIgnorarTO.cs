using System.Collections.Generic;
using System.Linq;

namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Objeto para tratar opCodes através de values, tipo e aplicação.
    /// </summary>
    public class OpcodesIotParaIgnorarTO
    {
        #region Construtor
        /// <summary>
        /// Construtor Padrão.
        /// </summary>
        public OpcodesIotParaIgnorarTO()
        {

        }

        #endregion

        /// <summary>
        /// There are no JsonProperty attributes here, so JSON keys follow the C# property names as
        /// written.
        /// </summary>
        string opCode;
        string tipo;
        int[] aplicacoes;
        /// <summary>
        /// This is a lazy cache built from Aplicacoes on the first read of AplicacoesHs.
        /// </summary>
        HashSet<string> aplicacoesHs = null;

        /// <summary>
        /// Identifica o opcode do sinal enviado pelo IHM
        /// </summary>
        public string OpCode
        {
            get { return opCode; }
            set { opCode = value; }
        }

        /// <summary>
        /// Identifica o tipo que está sendo tratado exemplo cameras, módulos e periféricos
        /// </summary>
        public string Tipo
        {
            get { return tipo; }
            set { tipo = value; }
        }

        /// <summary>
        /// Identifica oque deverá ser tratado como ofuscação na visualização do tempo real.
        /// </summary>
        public int[] Aplicacoes
        {
            get { return aplicacoes; }
            set { aplicacoes = value; }
        }

        /// <summary>
        /// Hash Set de aplicações a serem exibidas no tempo real
        /// </summary>
        public HashSet<string> AplicacoesHs
        {
            get
            {
                // The set is built only once. Assigning Aplicacoes after the first read is not
                // reflected in AplicacoesHs.
                if (aplicacoesHs == null)
                {
                    // A null Aplicacoes gives an empty set. Duplicates collapse and the values
                    // become text, e.g. [3, 7, 3] gives {"3", "7"}.
                    aplicacoesHs = new HashSet<string>(Aplicacoes?.ToList().ConvertAll(p => p.ToString()) ?? new List<string>());
                }
                return aplicacoesHs;
            }
        }

    }

}
