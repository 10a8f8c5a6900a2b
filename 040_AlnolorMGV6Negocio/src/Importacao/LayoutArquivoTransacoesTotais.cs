/*
 * Exports transaction totals per operator and item, one line each, with fixed-width fields each
 * followed by the separator from the constructor. LeLinha throws, because this layout is only
 * written.
 */
using System;
using System.Data.SqlClient;
using System.IO;

using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;


namespace Alnolor.MGV6.Negocio.Importacao
{
    class LayoutArquivoTransacoesTotais : ILayoutArquivo
    {
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;
        private string caractereSeparador;

        public LogErroImportacao LogErro
        {
            get
            {
                return FLogErro;
            }
            set
            {
                FLogErro = value;
            }
        }
        public SqlConnection ConexaoBD
        {
            get
            {
                return conexaoBD;
            }
            set
            {
                conexaoBD = value;
            }
        }
        public string CaractereSeparador
        {
            get
            {
                return caractereSeparador;
            }
        }

        public LayoutArquivoTransacoesTotais(string caractereSeparador)
        {
            this.caractereSeparador = caractereSeparador;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string stLinha = string.Empty;

            ExportaTransacoesTotaisTO transTotalTO = (ExportaTransacoesTotaisTO)TOParaTransformar;

            // Day, month and year are written together as ddMMyy, with a single separator after
            // the year. The year has 2000 subtracted, so only years from 2000 to 2099 give exactly
            // two digits.
            string dia = transTotalTO.Dia.ToString("00");
            string mes = transTotalTO.Mes.ToString("00");
            string ano = (transTotalTO.Ano - 2000).ToString("00") + caractereSeparador;
            string codOperador = transTotalTO.CodigoOperador.ToString("000") + caractereSeparador;
            // The operator name is forced to 12 characters, and the item description to 25.
            string operador = transTotalTO.OperadorNome.PadRight(12, ' ').Substring(0, 12) + caractereSeparador;
            string tipoVendaItem = transTotalTO.TipoVendaItem.ToString() + caractereSeparador;
            string codigoItem = transTotalTO.CodigoItem.ToString("000000") + caractereSeparador;
            string descritivo = transTotalTO.DescricaoItem.PadRight(25, ' ').Substring(0, 25) + caractereSeparador;
            string qtdeTransacoes = transTotalTO.QtdeTransacoes.ToString("000000") + caractereSeparador;

            string qtdOuPeso;
            // Sale types 1 and 5 write the summed quantity as six digits. Other types write the
            // summed weight with three decimals, using the current culture's format.
            if ((transTotalTO.TipoVendaItem == 1) || (transTotalTO.TipoVendaItem == 5))
                qtdOuPeso = transTotalTO.QtdeSomada.ToString("000000") + caractereSeparador;
            else
                qtdOuPeso = transTotalTO.PesoSomado.ToString("00.000") + caractereSeparador;
            // The total price has at least four integer digits and exactly two decimals; larger
            // values print more integer digits.
            string valorTransacoes = transTotalTO.PrecoTotalSomado.ToString("0000.00") + caractereSeparador;

            stLinha = dia + mes + ano + codOperador + operador + tipoVendaItem + codigoItem + descritivo + qtdeTransacoes + qtdOuPeso + valorTransacoes;
            arquivoExportacao.WriteLine(stLinha);
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            throw new Exception("Só exportação...");
        }
    }
}
