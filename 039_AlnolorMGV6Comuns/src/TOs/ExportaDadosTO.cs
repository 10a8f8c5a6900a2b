/*
 * Defines two transfer objects. ImportacaoWsTO describes an import run for a store over a date
 * range whose end may be left open. Its status starts at Iniciada, and only LojaId, DataInicial
 * and DataFinal carry DataMember. FornecedorItemTO pairs a supplier code with an item code, both
 * starting at 0.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class ImportacaoWsTO : AbstractTO
    {
        public ImportacaoWsTO()
        {
            StatusDaImportacao = EnumStatusImportacao.Iniciada;
        }


        [DataMemberAttribute()]
        public int LojaId { get; set; }

        [DataMemberAttribute()]
        public DateTime DataInicial { get; set; }

        [DataMemberAttribute()]
        public DateTime? DataFinal { get; set; }

        [IgnoreDataMemberAttribute()]
        public EnumStatusImportacao StatusDaImportacao { get; set; }

        string _descricaoTO;

        [IgnoreDataMemberAttribute()]
        public override string DescricaoTO
        {
            get { return this._descricaoTO; }
        }
        
        public string CodigoDoEstadoDaImportacao { get; set; }

        public string Diretorio { get; set; }
        public string Chamados { get; set; }

        public TipoDeImportacaoEnum TipoDeImportacao { get; set; }

        /// <summary>
        /// Zero counts as valid and also sets TipoDeImportacao to MGV6. Any other value is only
        /// checked against TipoDeImportacaoEnum and leaves TipoDeImportacao unchanged, so callers
        /// must assign it themselves. For example, 0 gives true and MGV6, while a value not in the
        /// enum gives false.
        /// </summary>
        public bool ValidaTipoDeImportacao(Int32 tipoDeImportacao)
        {
            bool OK = false;

            if (tipoDeImportacao == 0)
            {
                TipoDeImportacao = TipoDeImportacaoEnum.MGV6;
                OK = true;
            }else
            {
                OK = Enum.IsDefined(typeof(TipoDeImportacaoEnum), tipoDeImportacao);
            }

            return OK;
        }
    }

    [Serializable()]
    public class FornecedorItemTO : AbstractTO
    {
        private int _codigoFornecedor = 0;
        public int CodigoDoFornecedor
        {
            get { return _codigoFornecedor; }
            set { _codigoFornecedor = value; }
        }

        private int _codigoItem = 0;
        public int CodigoItem
        {
            get { return _codigoItem; }
            set { _codigoItem = value; }
        }
        public override string DescricaoTO
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
    }
}
