using System;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Text;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    //Classe que implementa o layuot de arquivo de item de acordo com o layout estipulado pelo PO/UM0245(ACLaS)
    internal class LayoutArquivoItemITENSACLAS : ILayoutArquivo
    {
        #region Constantes

        /// <summary>
        /// Constantes utilizadas pelo layout de arquivo PO/UM0254 (ACLaS).
        /// </summary>
        private struct CONSTANTES
        {
            /// <summary>
            /// Label code written in the last column: 1 for items sold by weight, 2 for items sold
            /// by unit.
            /// </summary>
            public const int CODIGO_ETQ_PESO = 1;
            public const int CODIGO_ETQ_UNIDADE = 2;

            /// <summary>
            /// Unit type written in the UnitID column: 13 for unit items, 4 for weighed items.
            /// </summary>
            public const int TIPO_PRODUTO_UNIDADE = 13;
            public const int TIPO_PRODUTO_PESO = 4;
        }

        #endregion

        #region ILayoutArquivo Members

        private SqlConnection conexaoBD;

        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;

        /// <summary>
        /// Construtor de itens da balança.
        /// </summary>
        /// <param name="unidadeNegocio">Unidade de negócio a qual o item pertence</param>
        public LayoutArquivoItemITENSACLAS(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// Número da unidade de negócio da empresa.
        /// </summary>
        public int NumeroUnidadeNegocio { get; set; }

        /// <summary>
        /// Parâmetros da balança que destino da exportação.
        /// </summary>
        public ParametroBalancaTO ParametrosBalanca { get; set; }

        /// <summary>
        /// Informa se a exportação do itens será para Ftp ou para Balança.
        /// </summary>
        public bool ExportandoParaBalancaFTP { get; set; }

        /// <summary>
        /// Referência a classe de negócios de configuração de aplicação.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                // Built lazily on first use, so ConexaoBD must already be set by then; later
                // changes to ConexaoBD do not reach the cached instance.
                if (FConfiguracaoApp == null)
                {
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    FConfiguracaoApp.Conexao = ConexaoBD;
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }

        private LogErroImportacao FLogErro;
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        /// <summary>
        /// Conexão do banco de dados
        /// </summary>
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

        /// <summary>
        /// Cabeçalho do arquivo de exportação do item.
        /// </summary>
        /// <param name="arquivoExportacao">Referência ao arquivo que está sendo gerado.</param>
        internal void EscreveCabecalho(StreamWriter arquivoExportacao)
        {
            // Writes the column names once, in the same order and count as the values EscreveLinha
            // writes for each item, so the two must change together.
            string linha = string.Empty;

            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("{0}\t", "ID");
            sb.AppendFormat("{0}\t", "ItemCode");
            sb.AppendFormat("{0}\t", "DepartmentID");
            sb.AppendFormat("{0}\t", "GroupID");
            sb.AppendFormat("{0}\t", "SpeedCode");
            sb.AppendFormat("{0}\t", "Name1");
            sb.AppendFormat("{0}\t", "Name2");
            sb.AppendFormat("{0}\t", "Name3");
            sb.AppendFormat("{0}\t", "Price");
            sb.AppendFormat("{0}\t", "UnitID");
            sb.AppendFormat("{0}\t", "BarcodeType1");
            sb.AppendFormat("{0}\t", "ValidDate");
            sb.AppendFormat("{0}\t", "TareID");
            sb.AppendFormat("{0}\t", "IceID");
            sb.AppendFormat("{0}\t", "Label1ID");
            sb.AppendFormat("{0}\t", "Flag1");

            linha = sb.ToString();
            arquivoExportacao.WriteLine(linha);
        }

        /// <summary>
        /// Cached FLAG1 value, computed on first use from ParametrosBalanca and reused for every
        /// later line of this instance.
        /// </summary>
        int? _FLAG1 = null;

        /// <summary>
        /// Escreve (Exporta) o item para o arquivo.
        /// </summary>
        /// <param name="TOParaTransformar">TO do item que será exportado.</param>
        /// <param name="arquivoExportacao">Referência ao arquivo que está sendo gerado.</param>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            ItemTO to = (ItemTO)TOParaTransformar;
            string codDepartamento;
            string codItem;
            string codPlu;
            string codPluFormatado;
            string precoItem;
            string precoPromocional;
            int validade;
            string codInfoExtra;
            string codImagem;
            string codInfoNutricional;
            string checkDataValidade;
            string checkDataEmbalagem;
            string codFornecedor;
            string idLote;
            string codEspecial;
            string indUsoFracionador;
            string codTara;
            string codFracionador;
            string codCampoExtra1;
            string codCampoExtra2;
            string codConservacao;
            string codEAN13;
            string codGlaciamento;
            string[] descricoes;
            string descricao, descricao1, descricao2;
            string descricaoExtra1, descricaoExtra2;
            string codCampoExtra3;
            string codCampoExtra4;
            string codMidia;
            string codTabelaLink;

            codDepartamento = to.CodDepartamento.ToString();
            codItem = Convert.ToInt32(to.TipoVenda).ToString();
            codPlu = to.Codigo;
            // Only a zero-padded six-digit form is built here; the line writes the raw Codigo in
            // both ID and ItemCode. Codigo must parse as an integer or this throws.
            codPluFormatado = Convert.ToInt32(to.Codigo).ToString("000000");

            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                precoItem = (to.Preco * 100).ToString("000000");
                // In cents mode both prices are scaled and padded, e.g. 12.34 becomes "001234".
                // The promotional one only reaches the file if it replaces the normal one below.
                precoPromocional = (to.PrecoPromocional * 100).ToString("000000");
            }
            else
            {
                // Without cents mode the integer part is taken by splitting on the current
                // culture's decimal separator, e.g. 12,34 gives "12", padded to "000012". This
                // relies on ToString using that same culture.
                char[] separador = 
                new char[] { CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] };

                precoItem = to.Preco.ToString().Split(separador)[0];
                precoItem = precoItem.PadLeft(6, '0');

                precoPromocional = to.PrecoPromocional.ToString().Split(separador)[0];
                precoPromocional = precoPromocional.PadLeft(6, '0');
            }

            //Caculo usado para remover 1 como casas decimais quando o parametro, contar_dia estiver msrcadoe as mesmas quando for menor que 0.
            validade = to.DiasValidade;
            // When days are counted, one day is removed, so 10 becomes 9; 0 stays 0 and never goes
            // negative.
            if (ParametrosBalanca.ContarDia && validade >= 1)
                validade--;

            codInfoExtra = Convert.ToInt32(to.CodInfoExtra).ToString("000000");
            codImagem = Convert.ToInt32(to.CodImagem).ToString("0000");
            codInfoNutricional = Convert.ToInt32(to.CodInfoNutricional).ToString("000000");
            checkDataValidade = Convert.ToInt32(to.AtivaImprDataValidade).ToString();
            checkDataEmbalagem = Convert.ToInt32(to.AtivaImprDataEmbalagem).ToString();
            codFornecedor = Convert.ToInt32(to.CodFornecedor).ToString("0000");
            idLote = ItemTO.FormataLote(to.Lote);
            codEspecial = to.CodEspecial.PadRight(11, '0');
            indUsoFracionador = to.IndicadorUso.PadRight(1, '0');
            codTara = Convert.ToInt32(to.CodTara).ToString();
            codFracionador = Convert.ToInt32(to.CodFracionador).ToString("0000");
            codCampoExtra1 = Convert.ToInt32(to.CodCampoExtra1).ToString("0000");
            codCampoExtra2 = Convert.ToInt32(to.CodCampoExtra2).ToString("0000");
            codConservacao = Convert.ToInt32(to.CodConservacao).ToString("0000");
            codEAN13 = to.CodEAN.PadRight(12, '0');
            if (to.CodGlaciamento != null)
                codGlaciamento = Convert.ToInt32(to.CodGlaciamento).ToString("000000");
            else
                codGlaciamento = "000000";

            // The description holds two parts joined by "$#$". Both parts are required: without
            // the marker, indexing [1] throws.
            descricoes = to.Descricao.Split(new string[] { "$#$" }, StringSplitOptions.None);
            descricao = descricoes[0];
            descricao1 = descricoes[1];

            descricao = descricao.PadRight(25, ' ');
            descricao1 = descricao1.PadRight(25, ' ');

            // The name column uses the first description with accents removed and upper-cased,
            // after padding to 25 characters.
            descricao2 = Funcoes.RemoverAcentos(descricao, TipoRemocaoAcentuacaoEnum.PadraoASCII).ToUpper();

            // The extra description may have zero, one or two "$#$" parts; any missing part stays
            // empty and is padded to 35 spaces.
            descricoes = to.DescricaoExtra.Split(new string[] { "$#$" }, StringSplitOptions.None);
            descricaoExtra1 = string.Empty;
            descricaoExtra2 = string.Empty;

            if (descricoes.Length >= 1)
                descricaoExtra1 = descricoes[0];
            if (descricoes.Length >= 2)
                descricaoExtra2 = descricoes[1];

            descricaoExtra1 = descricaoExtra1.PadRight(35, ' '); ;
            descricaoExtra2 = descricaoExtra2.PadRight(35, ' ');

            codCampoExtra3 = Convert.ToInt32(to.CodCampoExtra3).ToString("000000");
            codCampoExtra4 = Convert.ToInt32(to.CodCampoExtra4).ToString("000000");
            codMidia = Convert.ToInt32(to.CodMidia).ToString("000000");
            codTabelaLink = Convert.ToInt32(to.SolicitaFornecedorNaBalanca).ToString();

            int valorFLAG1 = ObtemCfgFlag1();

            // The promotional price replaces the normal one only for FTP export and only when
            // UsarPrecoPromocional allows it.
            if (ExportandoParaBalancaFTP && UsarPrecoPromocional(to))
                precoItem = precoPromocional;

            //Eh unidade ou eh promocao em unidade

            int codigoEtiqueta = Convert.ToInt32(CONSTANTES.CODIGO_ETQ_PESO);
            int tipoProduto = (int)CONSTANTES.TIPO_PRODUTO_PESO;

            // Weighed items keep the weight label and type; both by-unit sale types switch to the
            // unit label and type.
            if (to.TipoVenda == TipoVendaEnum.Peso_Unidade || to.TipoVenda == TipoVendaEnum.Peso_Unidade_Desconto_Peso)
            {
                codigoEtiqueta = Convert.ToInt32(CONSTANTES.CODIGO_ETQ_UNIDADE);
                tipoProduto = Convert.ToInt32(CONSTANTES.TIPO_PRODUTO_UNIDADE);
            }

            StringBuilder sb = new StringBuilder();

            // Values follow the header order: code twice (ID, ItemCode), department twice
            // (DepartmentID, GroupID), then the names, price and the rest.
            sb.AppendFormat("{0}\t", codPlu);
            sb.AppendFormat("{0}\t", codPlu);
            sb.AppendFormat("{0}\t", codDepartamento);
            sb.AppendFormat("{0}\t", codDepartamento);
            sb.AppendFormat("{0}\t", descricao2);
            sb.AppendFormat("{0}\t", descricao);
            sb.AppendFormat("{0}\t", descricao1);
            sb.AppendFormat("{0}\t", descricaoExtra1);
            sb.AppendFormat("{0}\t", precoItem);
            sb.AppendFormat("{0}\t", tipoProduto);
            // BarcodeType1 is always written as 150.
            sb.AppendFormat("{0}\t", 150);
            sb.AppendFormat("{0}\t", validade);
            sb.AppendFormat("{0}\t", codTara);
            sb.AppendFormat("{0}\t", codGlaciamento);
            sb.AppendFormat("{0}\t", codigoEtiqueta);
            sb.AppendFormat("{0}\t", valorFLAG1);

            linha = sb.ToString();
            arquivoExportacao.WriteLine(linha);
        }

        /// <summary>
        /// Leitura de linha não suportada por este layout, que é apenas de exportação.
        /// </summary>
        /// <param name="linha">Linha que seria lida no arquivo.</param>
        /// <returns>Não retorna; a operação não é suportada.</returns>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region Métodos Auxiliares

        /// <summary>
        /// Verifica se é para ser exportado o produto em promoção como preço normal
        /// </summary>
        /// <param name="item">Dados do TO do item</param>
        /// <returns>True, caso seja para ser utilizado o preço promocional, em caso contrário, retorna false</returns>
        private bool UsarPrecoPromocional(ItemTO item)
        {
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.PrecoPromocional == PrecoPromocionalEnum.ExportarPrecoPromocional)
            {
                // The promotional price is used only when it is above zero and strictly below the
                // normal price, so it can only lower the exported price.
                if (item.PrecoPromocional > 0 && item.PrecoPromocional < item.Preco)
                    return true;
            }
            return false;
        }

        private int ObtemCfgFlag1()
        {
            if (!_FLAG1.HasValue)
            {
                // Nine-digit binary string read as base 2; with only bit 4 switchable, the result
                // depends only on AtivaImprDataValidade, and all zeros gives 0.
                string flag1 = "000000000";

                if (ParametrosBalanca.AtivaImprDataValidade)
                {
                    Funcoes.LigaDesligaBit(ref flag1, 4, true);
                }

                _FLAG1 = Convert.ToUInt16(flag1, 2);
                return _FLAG1.Value;
            }
            else
                return _FLAG1.Value;
        }

        #endregion
    }
}
