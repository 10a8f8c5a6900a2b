using cloud.zalvivik.MGV.Shared;
using cloud.zalvivik.MGV.Shared.TO;
using System;
using System.IO;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Log;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    /// <summary>
    /// Glaciamento Item
    /// Item do View traz percentuais diferentes
    /// No layout somente enviamos o primeiro (por limitações do ERP)
    /// Detalhes no mapeamento das interfaces Atalho (JDE) x View x VB-REG
    /// </summary>
    public class LayoutArquivoGlaciamentoItem : ILayoutArquivo
    {
        #region Atributos

        LogErroImportacao FLogErro;

        private int _numeroUnidadeNegocio;

        #endregion

        #region Propriedades

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        #endregion

        #region Métodos

        public LayoutArquivoGlaciamentoItem(int numeroUnidadeNegocio)
        {
            _numeroUnidadeNegocio = numeroUnidadeNegocio;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            // The percentage is held as a fraction and written as four digits after scaling by
            // 100. For example, 0.12 becomes "0012".
            PercentualGlaciamentoTO glac = (PercentualGlaciamentoTO)TOParaTransformar;

            string idGlaciamento = Convert.ToInt32(glac.Codigo).ToString("000000");
            string percentualGlaciamento = ((float)glac.Percentual * 100f).ToString("0000"); // Somente o primeiro necessário
            // The description is "Glaciamento " plus the 6-digit id (18 characters), padded to 20.
            // The whole line is 6 + 4 + 20 = 30 characters.
            string dsGlaciamento = string.Format("Glaciamento {0}", idGlaciamento).PadRight(20, ' ');

            string linha = idGlaciamento + percentualGlaciamento + dsGlaciamento;

            arquivoExportacao.WriteLine(linha);
        }

        /// <summary>
        /// Reading this layout is not supported, so this always returns null.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            return null;
        }

        #endregion
    }
}
