using System;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.TOs;
using System.IO;
using Alnolor.MGV6.Comuns.Exceptions;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Layout: 12 blank characters, 6-digit item code, 6-digit file code, 280 characters of data,
    /// and a closing "@".
    /// </summary>
    internal class LayoutArquivoRecFornecedor : ILayoutArquivo
    {
        private LogErroImportacao FLogErro;
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        private SqlConnection conexaoBD;
        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex rgx = new Regex("^[0-9]+$");
            FornecedorTO fornecedor = new FornecedorTO();
            try
            {

                //A partir do layout 014 = 12  - CodInt
                //A partir do layout 015 a regra dos campos nulos mudou, contemplando também os campos CodIntra.
                string camposNaoUtilizados = linha.PadRight(12, ' ').Substring(0, 12);

                // The first 12 characters must be blank; any content rejects the line.
                if (camposNaoUtilizados.Trim().Length > 0)
                {
                    throw new ImportarException("51508", string.Empty);
                }

                string codigoItemRecForn = linha.PadRight(24, ' ').Substring(12, 6).TrimEnd(new char[] { ' ' });
                string codigoArqTxt = linha.PadRight(24, ' ').Substring(18, 6).TrimEnd(new char[] { ' ' });

                //verifica se os campos de código do itemRecFornecedor e código de arquivo só contém números
                if (!rgx.IsMatch(codigoItemRecForn))
                {
                    throw new ImportarException("51503", codigoItemRecForn);
                }
                if (!rgx.IsMatch(codigoArqTxt))
                {
                    throw new ImportarException("51503", codigoArqTxt);
                }

                //verifica se os campos possuem 6 dígitos
                if (codigoItemRecForn.Length < 6)
                {
                    throw new ImportarException("51502", codigoItemRecForn);
                }
                if (codigoArqTxt.Length < 6)
                {
                    throw new ImportarException("51502", codigoArqTxt);
                }

                //A partir do layout 015 agora o checksum com o codIntra e codIntraFornecedor se tornou obrigatório
                linha = linha.TrimEnd(new char[] { ' ' });
                if (linha.Substring(linha.Length - 1, 1) != "@")
                {
                    throw new ImportarException("51510", codigoArqTxt);
                }

                linha = linha.TrimEnd(new char[] { ' ' }).Substring(0, linha.Length - 1);

                // Without the "@", at most 304 characters: 24 of header plus 280 of data.
                if (linha.TrimEnd(new char[] { ' ' }).Length > 304)
                {
                    throw new ImportarException("51509", codigoArqTxt);
                }

                fornecedor.CodigoItemRecForn = Convert.ToInt32(codigoItemRecForn);
                fornecedor.CodigoArqTxt = Convert.ToInt32(codigoArqTxt);
                // The line is padded to 304 so Substring(24, 280) is valid for a short data field.
                fornecedor.Dados = linha.PadRight(304, ' ').Substring(24, 280).TrimEnd(new char[] { ' ' });
                               
            }
            catch (ImportarException erroImportacao)
            {
                LogErro.GravaLogErro(erroImportacao.Message, erroImportacao.InfoAuxiliar);
                return null;
            }

            return fornecedor;

        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linhaExportada = string.Empty;

            FornecedorTO fornecedor = (FornecedorTO)TOParaTransformar;

            //A partir do layout 014 = 12 CamposNaoUtilizados
            //Para compatibilização o Alnolor Client faz a exportação de um registro com os dados do fornecedor, para poder fazer o mesmo procedimento que a importação ele opta por exportar um registro, na tabela ITEM_REC_FORNECEDOR, que o codigo item esta com "null", pois é isso que o sistema espera para poder compatibilizar a tabela corretamente.
            
            string camposNaoUtilizados = "".PadRight(12);
            // "000000" is the item code used when the supplier has no associated items.
            string codigoItemRecForn = "000000";
            string codigoArqTxt = fornecedor.CodigoArqTxt.ToString("000000");

            // Data is padded or cut to exactly 280 characters so the "@" lands at the same
            // position on every line.
            string fornecedores = fornecedor.Dados.PadRight(280, ' ').Substring(0, 280);

            // One line is written for each associated item. Without items, one line with item code
            // "000000" is written instead.
            if (fornecedor.ListaDeItensAssociados != null && fornecedor.ListaDeItensAssociados.Count > 0)
            {
                //Se o fornecedor estiver associado a um item ele exporta o CodigoItem
                foreach (FornecedorItemTO forn in fornecedor.ListaDeItensAssociados)
                {
                    codigoItemRecForn = forn.CodigoItem.ToString("000000");

                    linhaExportada = camposNaoUtilizados + codigoItemRecForn + codigoArqTxt + fornecedores + "@";

                    arquivoExportacao.WriteLine(linhaExportada);
                }
            }
            else
            {
                //Se o fornecedor não estiver associado a um item ele exporta codigoItem = null
                linhaExportada = camposNaoUtilizados + codigoItemRecForn + codigoArqTxt + fornecedores + "@";

                arquivoExportacao.WriteLine(linhaExportada);
                
            }
        }
    }
}
