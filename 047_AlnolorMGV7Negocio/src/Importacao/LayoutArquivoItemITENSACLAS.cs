using System;
using System.Text;
using System.IO;
using System.Globalization;
using Alnolor.MGV7.Comuns.TOs;
using System.Security.Permissions;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio.Persistencia;
using System.Data.SqlClient;

namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Export-only layout: writes one tab-separated header and one tab-separated line per item, 16
    /// columns each, and rejects reading. Every line ends with a trailing tab after its last
    /// column.
    /// </summary>
    internal class LayoutArquivoItemITENSACLAS : ILayoutArquivo
    {
        #region Constantes

        private struct CONSTANTES
        {
            /// <summary>
            /// Código da etiqueta de produto de peso no DT
            /// </summary>
            public const int CODIGO_ETQ_PESO = 1;

            /// <summary>
            /// Código da etiqueta de produto de unidade no DT
            /// </summary>
            public const int CODIGO_ETQ_UNIDADE = 2;

            /// <summary>
            /// Tipo de Produto do Item para Produto por unidade na balança Prix3
            /// </summary>
            public const int TIPO_PRODUTO_UNIDADE = 13; //pesavel = 4 / unitario = 13

            /// <summary>
            /// Tipo de Produto do Item para Produto por peso na balança Prix3
            /// </summary>
            public const int TIPO_PRODUTO_PESO = 4; //pesavel = 4 / unitario = 13
        }

        #endregion

        #region Construtor

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="unidadeNegocio">Unidade de Negócio onde os dados serão gravados.</param>
        public LayoutArquivoItemITENSACLAS(int unidadeNegocio)
        {
            // The business unit is fixed at construction and is also used to load the application
            // configuration on first access to ConfiguracaoApp.
            NumeroUnidadeNegocio = unidadeNegocio;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Objeto que representa a conexão com o banco de dados
        /// </summary>
        private SqlConnection conexaoBD;
        public SqlConnection ConexaoBD
        {
            get { return this.conexaoBD; }
            set { this.conexaoBD = value; }
        }

        /// <summary>
        /// Unidade de Negócio atual
        /// </summary>
        public int NumeroUnidadeNegocio { get; set; }

        /// <summary>
        /// Propriedade que contém as configurações de parametros de configurações de balança.
        /// Muito útil para verificar que regiões devem ser carregados, se Nome1X, Nome2X, etc.
        /// </summary>        
        public ParametroBalancaTO ParametrosBalanca { get; set; }

        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp = null;
        /// <summary>
        /// Propriedades e configurações de Sistema
        /// </summary>
        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                if (FConfiguracaoApp == null)
                {
                    // Loaded once, on first use; ConexaoBD must already be set by then, because
                    // later changes to the connection are not passed to the cached object.
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio);
                    FConfiguracaoApp.Conexao = this.ConexaoBD;
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }

        #endregion

        #region ILayoutArquivo Members

        /// <summary>
        /// Escreve o cabeçalho do arquivo de itens
        /// </summary>
        /// <param name="arquivoExportacao"></param>
        internal void EscreveCabecalho(StreamWriter arquivoExportacao)
        {
            string linhaDados = string.Empty;
            //grava as colunas do arquivo de exportação
            StringBuilder linha = new StringBuilder();

            // The column order here must match the order of AppendFormat calls in EscreveLinha,
            // since the file is positional by tab.
            linha.AppendFormat("{0}\t", "ID");
            linha.AppendFormat("{0}\t", "ItemCode");
            linha.AppendFormat("{0}\t", "DepartmentID");
            linha.AppendFormat("{0}\t", "GroupID");
            linha.AppendFormat("{0}\t", "SpeedCode");
            linha.AppendFormat("{0}\t", "Name1");
            linha.AppendFormat("{0}\t", "Name2");
            linha.AppendFormat("{0}\t", "Name3");
            linha.AppendFormat("{0}\t", "Price");
            linha.AppendFormat("{0}\t", "UnitID");
            linha.AppendFormat("{0}\t", "BarcodeType1");
            linha.AppendFormat("{0}\t", "ValidDate");
            linha.AppendFormat("{0}\t", "TareID");
            linha.AppendFormat("{0}\t", "IceID");
            linha.AppendFormat("{0}\t", "Label1ID");
            linha.AppendFormat("{0}\t", "Flag1");
            linhaDados = linha.ToString();
            arquivoExportacao.WriteLine(linhaDados);
        }

        public bool ExportandoParaBalancaFTP { get; set; }

        private LogErroImportacao FLogErro = null;
        public LogErroImportacao LogErro
        {
            get
            {
                return this.FLogErro;
            }
            set
            {
                this.FLogErro = value;
            }
        }

        /// <summary>
        /// Escreve a linha de remessa
        /// </summary>
        /// <param name="TOParaTransformar">objeto a ser transformado</param>
        /// <param name="arquivoExportacao">contem o endereco do arquivo</param>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linhaDados = string.Empty;
            // The cast throws InvalidCastException if anything other than an ItemTO is passed.
            ItemTO lLinha = (ItemTO)TOParaTransformar;

            //campo do codigo do departamento
            string codigoDepartamento = lLinha.CodDepartamento.ToString();

            //campo do codigo do grupo
            int tipoItemInt = Convert.ToInt32(lLinha.TipoVenda);
            string codigoGrupo = "" + tipoItemInt;

            String codigoInterno = lLinha.Codigo;
            // Codigo must be numeric text; Convert.ToInt32 throws FormatException on anything
            // else, even though only codigoInterno is written to the file.
            string codigoNoGrupo = Convert.ToInt32(lLinha.Codigo).ToString("000000");

            // Tratando os preços
            string precoTexto = "";
            string precoPromocTexto = "";

            // With cents enabled both prices are scaled by 100 and zero-padded, e.g. 2.50 becomes
            // "000250".
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                precoTexto = (lLinha.Preco * 100).ToString("000000");
                precoPromocTexto = (lLinha.PrecoPromocional * 100).ToString("000000");
            }
            else
            {
                // Only the first character of the current culture's decimal separator is used, so
                // the result depends on the thread culture.
                char[] pontoVirgula = { NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0] };
                //O preco esta vindo sem o inteiro. Ex: preco = 200 vem como '000200'.
                precoTexto = lLinha.Preco.ToString().Split(pontoVirgula)[0];
                // Only the integer part survives, padded to six digits, e.g. "200,00" becomes
                // "200" and then "000200". Longer values are not truncated.
                precoTexto = precoTexto.PadLeft(6, '0');

                //preco promocional
                precoPromocTexto = lLinha.PrecoPromocional.ToString().Split(pontoVirgula)[0];
                precoPromocTexto = precoPromocTexto.PadLeft(6, '0');
            }

            var diasValidadeAjustado = lLinha.DiasValidade;
            // When days are counted, the value is reduced by one, e.g. 10 days becomes 9; zero or
            // negative values are left unchanged.
            if (ParametrosBalanca.ContarDia && (diasValidadeAjustado >= 1))
            {
                diasValidadeAjustado--;
            }

            // Dados de código de infoextra do produto
            string codigoInfoExtra = Convert.ToInt32(lLinha.CodInfoExtra).ToString("000000");

            // Dados de imagem no display da balança
            string codigoImagemDisplay = Convert.ToInt32(lLinha.CodImagem).ToString("0000");

            // Dados do codigo de info. nutricional
            string codigoInfoNutri = Convert.ToInt32(lLinha.CodInfoNutricional).ToString("000000");

            //Flag para imp data de validade na etiqueta
            string flgExibeDataValidade = Convert.ToInt32(lLinha.AtivaImprDataValidade).ToString();

            //Flag para imp data de embalagem na etiqueta
            string flgExibeDataEmbalagem = Convert.ToInt32(lLinha.AtivaImprDataEmbalagem).ToString();


            // Dados do codigo do fornecedor
            string codigoFornecedor = Convert.ToInt32(lLinha.CodFornecedor).ToString("0000");

            // Dados do lote do produto
            string lote = lLinha.Lote;
            lote = ItemTO.FormataLote(lote);

            // Codigo especial para emissor de cupom fiscal
            string codigoEspecial = lLinha.CodEspecial.PadRight(11, '0');

            // Indicador de uso
            string camposExibigon1 = lLinha.IndicadorUso.PadRight(1, '0');


            //------------------------------------------

            // Tabela de Tara
            string codigoTara = Convert.ToInt32(lLinha.CodTara).ToString();

            // Tabela de Fracionador
            string codigoFracionador = Convert.ToInt32(lLinha.CodFracionador).ToString("0000");

            // Tabela de Campo Extra1
            string codigoCampoExtra1 = Convert.ToInt32(lLinha.CodCampoExtra1).ToString("0000");

            // Tabela de Campo Extra2
            string codigoCampoExtra2 = Convert.ToInt32(lLinha.CodCampoExtra2).ToString("0000");

            // Tabela de Conservação
            string codigoConservacao = Convert.ToInt32(lLinha.CodConservacao).ToString("0000");

            // Tabela de Codigo EAN 
            string codigoEAN = lLinha.CodEAN.PadRight(12, '0');

            // Tabela de Glaciamento
            string codigoGlaciamento;
            // A null glazing code is written as "000000" rather than passed to Convert.ToInt32.
            if (lLinha.CodGlaciamento != null)
                codigoGlaciamento = Convert.ToInt32(lLinha.CodGlaciamento).ToString("000000");
            else
                codigoGlaciamento = "000000";

            //-----------------------------------

            //Campos de texto (nomes)
            //buscando os textos 
            string[] delimitador = { "$#$" };
            // Descricao must contain at least one "$#$" separator, otherwise saida[1] throws
            // IndexOutOfRangeException; a null Descricao throws NullReferenceException.
            string[] saida = lLinha.Descricao.Split(delimitador, StringSplitOptions.None);
            string nomeLinha1 = saida[0];
            string nomeLinha2 = saida[1];

            // PadRight only fills up to 25 characters and never cuts longer names, so the column
            // width is not guaranteed.
            nomeLinha1 = nomeLinha1.PadRight(25, ' ');
            nomeLinha2 = nomeLinha2.PadRight(25, ' ');
            // The first column holds the uppercased, accent-free version of name line 1; the
            // padded originals follow as Name2 and Name3.
            string nome1Texto = Funcoes.RemoverAcentos(nomeLinha1, TipoRemocaoAcentuacaoEnum.Completa).ToUpper();

            saida = lLinha.DescricaoExtra.Split(delimitador, StringSplitOptions.None);
            string textoInfoExtra = string.Empty;
            string textoInfoExtra2 = string.Empty;

            // Split always returns at least one element, so this check always holds; the second
            // text is empty when there is no separator.
            if (saida.Length >= 1)
                textoInfoExtra = saida[0];
            if (saida.Length >= 2)
                textoInfoExtra2 = saida[1];

            textoInfoExtra = textoInfoExtra.PadRight(35, ' ');
            textoInfoExtra2 = textoInfoExtra2.PadRight(35, ' ');

            // Dados dos campos extra 3 e 4, da mídia e do fornecedor na balança
            string codigoFabricanteCarcaca = Convert.ToInt32(lLinha.CodCampoExtra3).ToString("000000");
            string codigoCampoExtra4 = Convert.ToInt32(lLinha.CodCampoExtra4).ToString("000000");
            string codigoMidia = Convert.ToInt32(lLinha.CodMidia).ToString("000000");
            string solicitarFornecedor = Convert.ToInt32(lLinha.SolicitaFornecedorNaBalanca).ToString();

            int cfgFlag1 = ObtemCfgFlag1();

            // The promotional price replaces the normal price only for FTP exports and only when
            // UsarPrecoPromocional allows it.
            if (this.ExportandoParaBalancaFTP)
            {
                if (UsarPrecoPromocional(lLinha))
                {
                    precoTexto = precoPromocTexto;
                }
            }

            // Determinando o tipo do código do produto
            int codType = CONSTANTES.TIPO_PRODUTO_PESO;
            int tipoEtiqueta = CONSTANTES.CODIGO_ETQ_PESO;
            // Unit and salad/buffet items share the unit product type and unit label; every other
            // sale type is exported as weighed.
            if (lLinha.TipoVenda == TipoVendaEnum.Unidade || lLinha.TipoVenda == TipoVendaEnum.SaladaBuffet)
            {
                codType = CONSTANTES.TIPO_PRODUTO_UNIDADE;
                tipoEtiqueta = CONSTANTES.CODIGO_ETQ_UNIDADE;
            }

            StringBuilder lin = new StringBuilder();
            // The internal code fills both ID and ItemCode, and the department fills both
            // DepartmentID and GroupID.
            lin.AppendFormat("{0}\t", codigoInterno);
            lin.AppendFormat("{0}\t", codigoInterno);
            lin.AppendFormat("{0}\t", codigoDepartamento);
            lin.AppendFormat("{0}\t", codigoDepartamento);
            lin.AppendFormat("{0}\t", nome1Texto);
            lin.AppendFormat("{0}\t", nomeLinha1);
            lin.AppendFormat("{0}\t", nomeLinha2);
            // Description extra line 1 is written under the Name3 header, after the two name
            // lines.
            lin.AppendFormat("{0}\t", textoInfoExtra);
            lin.AppendFormat("{0}\t", precoTexto);
            lin.AppendFormat("{0}\t", codType);
            // The BarcodeType1 column is always 150 for every item.
            lin.AppendFormat("{0}\t", 150);
            lin.AppendFormat("{0}\t", diasValidadeAjustado);
            lin.AppendFormat("{0}\t", codigoTara);
            lin.AppendFormat("{0}\t", codigoGlaciamento);
            lin.AppendFormat("{0}\t", tipoEtiqueta);
            lin.AppendFormat("{0}\t", cfgFlag1);
            linhaDados = lin.ToString();

            arquivoExportacao.WriteLine(linhaDados);
        }

        /// <summary>
        /// Leitura não suportada por este layout, que é apenas de exportação.
        /// </summary>
        /// <param name="linha">Linha do arquivo</param>
        /// <param name="unidadeNegocio">Unidade de Negócio dos dados que estão sendo importados.</param>
        /// <returns></returns>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            throw new NotSupportedException();
        }


        #endregion

        #region Métodos/funções auxiliares

        private bool UsarPrecoPromocional(ItemTO item)
        {
            // The promotional price applies only when it is enabled in the configuration, is
            // positive, and is strictly lower than the regular price.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.PrecoPromocional == PrecoPromocionalEnum.Sim &&
                item.PrecoPromocional > 0 &&
                item.PrecoPromocional < item.Preco)
                return true;
            else
                return false;
        }

        private int? _FLAG1 = null;
        /// <summary>
        /// Cached for the life of this instance, so any change to ParametrosBalanca after the first
        /// line is not reflected.
        /// </summary>
        private int ObtemCfgFlag1()
        {
            if (!_FLAG1.HasValue)
            {
                string auxiliar = "000000000";

                //ligando o bit para imprimir a data de validade nas etiquetas
                if(ParametrosBalanca.AtivaImprDataValidade)
                    Funcoes.LigaDesligaBit(ref auxiliar, 4, true);

                // Parses the nine-character string as base 2; with no bit set the result is 0.
                _FLAG1 = Convert.ToUInt16(auxiliar, 2);
            }

            return _FLAG1.Value;
        }
        #endregion
    }
}
