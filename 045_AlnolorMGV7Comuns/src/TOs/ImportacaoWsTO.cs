/*
 * Describes a store's import request made through a web service: store id, date range, current
 * status, type and working data. Only LojaId and the two dates are marked as data members, while
 * status and description are excluded.
 */
using System;
using System.Runtime.Serialization;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class ImportacaoWsTO : AbstractTO
    {
        [DataMember]
        public int LojaId { get; set; }

        [DataMember]
        public DateTime DataInicial { get; set; }

        [DataMember]
        public DateTime? DataFinal { get; set; }

        [IgnoreDataMember]
        public EnumStatusImportacao StatusDaImportacao { get; set; }

        private string _descricaoTO;

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get { return _descricaoTO; }
        }
        
        public string CodigoDoEstadoDaImportacao { get; set; }

        public string Diretorio { get; set; }

        public string Chamados { get; set; }

        public ImportacaoWsTO()
        {
            // Every new request starts in Iniciada, so the status never reads as the enum's
            // default value.
            StatusDaImportacao = EnumStatusImportacao.Iniciada;
        }


        public TipoDeImportacaoEnum TipoDeImportacao { get; set; }

        /// <summary>
        /// Value 0 is taken as the MGV7 import type: it sets TipoDeImportacao and returns true. Any
        /// other value is only checked against TipoDeImportacaoEnum and never assigned, so a caller
        /// must set the property itself; for example, an undefined value returns false and the
        /// property stays as it was.
        /// </summary>
        public bool ValidaTipoDeImportacao(int tipoDeImportacao)
        {
            bool retorno = false;

            if (tipoDeImportacao == 0)
            {
                this.TipoDeImportacao = TipoDeImportacaoEnum.MGV7;
                retorno = true;
            }
            else
            {
                retorno = Enum.IsDefined(typeof(TipoDeImportacaoEnum), tipoDeImportacao);
            }

            return retorno;
        }
    }
}
