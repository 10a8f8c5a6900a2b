/*
 * Reads and writes fixed-width supplier lines: columns 0-3 code, 4-103 observation and 104-383
 * data. LeLinha validates the code and data, logs an error code through LogErro and returns null
 * for rejected lines, and splits the data into five 56-character lines; EscreveLinha writes the
 * same three widths back.
 */
using System;
using System.Text.RegularExpressions;
using cloud.zalvivik.MGV.Shared.TO;
using TALNEVAN.MGV.Integracao.Arquivos.Exportacao;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using System.IO;
using TALNEVAN.MGV.Integracao.Arquivos.Log;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    public class LayoutArquivoTxFornecedor : ILayoutArquivo
    {
        #region "Propriedades"

        private LogErroImportacao FLogErro;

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

        /// <summary>
        /// When set, an observation that parses as an integer replaces Codigo, while CodigoArqTxt
        /// keeps the file's code: code "0012" with observation "345" gives Codigo "345" and
        /// CodigoArqTxt 12.
        /// </summary>
        public bool AnalisaArquivoFornecedorComCodigoNaObservacao { get; set; }
        #endregion

        #region "Métodos"

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regex = new Regex("^[0-9]+$");

            FornecedorTO fornecedorTO = new FornecedorTO();
            try
            {
                // After trimming, the code must be all digits (blank gives 51503) and at least 1
                // ("0000" gives 51512).
                fornecedorTO.Codigo = linha.PadRight(4, ' ').Substring(0, 4).Trim();

                if (!regex.IsMatch(fornecedorTO.Codigo))
                {
                    LogErro.GravaLogErro("51503", new string[] { fornecedorTO.Codigo });
                    return null;
                }

                if (Convert.ToInt32(fornecedorTO.Codigo) < 1)
                {
                    LogErro.GravaLogErro("51512", new string[] { fornecedorTO.Codigo });
                    return null;
                }

                fornecedorTO.Codigo = fornecedorTO.Codigo.TrimStart(new char[] { '0' });

                fornecedorTO.CodigoArqTxt = Convert.ToInt32(fornecedorTO.Codigo);

                fornecedorTO.Observacao = linha.PadRight(104, ' ').Substring(4, 100).TrimEnd(new char[] { ' ' });

                // A blank observation defaults to "FOR " plus the code without leading zeros, e.g.
                // "FOR 12".
                if (fornecedorTO.Observacao.Trim() == string.Empty)
                    fornecedorTO.Observacao = "FOR " + fornecedorTO.Codigo;
                else if (AnalisaArquivoFornecedorComCodigoNaObservacao)
                {
                    int codigo = 0;
                    if (int.TryParse(fornecedorTO.Observacao.Trim(), out codigo))
                        fornecedorTO.Codigo = codigo.ToString();
                }

                fornecedorTO.Dados = linha.PadRight(384, ' ').Substring(104, 280).TrimEnd(new char[] { ' ' });

                if (fornecedorTO.Dados.Trim().Length == 0)
                {
                    LogErro.GravaLogErro("51504", new string[] { fornecedorTO.Codigo });
                    return null;
                }

                // Checked after the data, so a line with both empty data and excess length reports
                // 51504. Only trailing spaces are ignored when applying the 384-character limit.
                if (linha.TrimEnd(new char[] { ' ' }).Length > 384)
                {
                    LogErro.GravaLogErro("51509", new string[] { fornecedorTO.Codigo });
                    return null;
                }

                // Five 56-character slices cover all 280 data characters, padded with spaces.
                fornecedorTO.Linha1 = fornecedorTO.Dados.PadRight(56).Substring(0, 56);
                fornecedorTO.Linha2 = fornecedorTO.Dados.PadRight(112).Substring(56, 56);
                fornecedorTO.Linha3 = fornecedorTO.Dados.PadRight(168).Substring(112, 56);
                fornecedorTO.Linha4 = fornecedorTO.Dados.PadRight(224).Substring(168, 56);
                fornecedorTO.Linha5 = fornecedorTO.Dados.PadRight(280).Substring(224, 56);
            }
            catch (ImportarException impEx)
            {
                LogErro.GravaLogErro(impEx.Message, new string[] { impEx.InfoAuxiliar });
                return null;
            }

            return fornecedorTO;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
          
            string linha = string.Empty;
            
		    // Any other TO type fails the cast with InvalidCastException.
		    FornecedorTO fornecedorTO = (FornecedorTO)TOParaTransformar; 

			 // The code is zero-padded to four digits, e.g. "12" becomes "0012".
			 string codigo = Convert.ToInt32(fornecedorTO.Codigo).ToString("0000");

			 string observacao = string.Empty;
			 // A null observation becomes 100 spaces; otherwise line breaks become spaces and the
			 // text is cut or padded to 100.
			 if(fornecedorTO.Observacao != null)
			 	observacao = fornecedorTO.Observacao.Replace("\r\n"," ").PadRight(100,' ').Substring(0,100);
			else
				observacao = observacao.PadRight(100, ' ');
			 
			 string dados = fornecedorTO.Dados.Replace("\r\n"," ").PadRight(280,' ').Substring(0,280);
			 

			 // 4 + 100 + 280 gives a 384-character line, the longest that LeLinha accepts.
			 linha = codigo + observacao + dados; 
			 
            arquivoExportacao.WriteLine(linha);
            
        }

        #endregion
    }
}
