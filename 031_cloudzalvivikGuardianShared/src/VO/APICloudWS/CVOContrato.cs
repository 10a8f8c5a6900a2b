/*
 * Carries a record with a code, description, total value, alert-start value, state text, current
 * balance and entry-type number. It stores these as given and does not relate SaldoAtual to Valor
 * or ValorInicioAlerta itself.
 */
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOContrato
    {
        #region Atributos

        private string _codigo;
        private string _descricao;
        /// <summary>
        /// Amounts use decimal, which keeps base-10 values such as 0.1 exact, unlike double.
        /// </summary>
        private decimal _valor;
        private decimal _valorInicioAlerta;
        /// <summary>
        /// Text here, whereas CVODocumento keeps its Estado as an int.
        /// </summary>
        private string _estado;
        private decimal _saldoAtual;
        /// <summary>
        /// Plain int; this class defines no set of allowed values for it.
        /// </summary>
        private int _tipoLancamento;

        #endregion

        #region Contrutor
        public CVOContrato()
        {

        }
        #endregion

        #region Propriedades

        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        [DataMember]
        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        [DataMember]
        public decimal Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

        [DataMember]
        public decimal ValorInicioAlerta
        {
            get { return _valorInicioAlerta; }
            set { _valorInicioAlerta = value; }
        }

        [DataMember]
        public string Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        [DataMember]
        public decimal SaldoAtual
        {
            get { return _saldoAtual; }
            set { _saldoAtual = value; }
        }

        [DataMember]
        public int TipoLancamento
        {
            get { return _tipoLancamento; }
            set { _tipoLancamento = value; }
        }
        #endregion
    }
}
