/*
 * Holds one serializable record extending PadraoMITVO with CodigoMIT, Tipo,
 * SequencialDepartamento, SequencialBalanca and a message, each stored in a private field behind a
 * plain get/set property with no validation or range checks.
 */
using cloud.zalvivik.comuns.portable;
using System;

namespace cloud.zalvivik.MGV.Shared.VO
{
    /// <summary>
    /// With formatter-based serialization, the private backing fields are what get written, not the
    /// properties.
    /// </summary>
    [Serializable]
    public class MITControleSenhasVO : PadraoMITVO
    {
        private int _Tipo;
        private int _SequencialDepartamento;
        private int _SequencialBalanca;
        private string _Mensagem;
        private int _CodigoMIT;

        #region Construtor

        /// <summary>
        /// Sets nothing beyond the base constructor, so every int starts at 0 and Mensagem starts
        /// null.
        /// </summary>
        public MITControleSenhasVO() : base()
        {

        }

        #endregion

        #region Propriedades

        public int CodigoMIT { get => _CodigoMIT; set => _CodigoMIT = value; }
        public int Tipo { get => _Tipo; set => _Tipo = value; }
        public int SequencialDepartamento { get => _SequencialDepartamento; set => _SequencialDepartamento = value; }
        public int SequencialBalanca { get => _SequencialBalanca; set => _SequencialBalanca = value; }
        public string Mensagem { get => _Mensagem; set => _Mensagem = value; }

        #endregion
    }
}
