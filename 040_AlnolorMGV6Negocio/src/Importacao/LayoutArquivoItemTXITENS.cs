using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.IO;
using System.Globalization;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Classe que vai importar o arquivo de Itens no formato TXITENS.
    /// </summary>
    internal class LayoutArquivoItemTXITENS : ILayoutArquivo
    {
        #region CONSTANTES
        public struct CONSTANTES
        {
            public const int TOTAL_BYTES_LINHA_IE = 50;
            public const int TOTAL_BYTES_LINHA_IE_EXP = 56;
        }
        #endregion CONSTANTES

        #region PROPRIEDADES
        /// <summary>
        /// Este campo é responsável pela manipulação dos logs de erro do sistema.
        /// </summary>
        LogErroImportacao FLogErro;
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        /// <summary>
        /// Este campo é responsável ela conexão.
        /// </summary>
        SqlConnection conexaoBD = null;
        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }

        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp = null;
        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                if (FConfiguracaoApp == null)
                {
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    FConfiguracaoApp.Conexao = ConexaoBD;
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }

        public int NumeroUnidadeNegocio { get; set; }
        #endregion PROPRIEDADES

        #region MÉTODOS

        internal IDictionary<string, AbstractTO> ListaItensCadastrados = null;

        #region CONSTRUTORES
        /// <summary>
        /// Construtor que recebe o código da unidade.
        /// </summary>
        /// <param name="unidadeNegocio">Código da unidade.</param>
        public LayoutArquivoItemTXITENS(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        }
        #endregion CONSTRUTORES

        /// <summary>
        /// Adds the item's own department to its association list only when it is not already
        /// there, so re-reading an item that is already registered never adds the same department
        /// twice.
        /// </summary>
        private void PreencheListaDepartamento(ItemTO itemTO)
        {
            DeptosItemTO deptoItemTo = itemTO.ListaDeptosAssociados.Find(obj => obj.CodigoDepto == itemTO.CodDepartamento);
            if (deptoItemTo == null)
            {
                deptoItemTo = new DeptosItemTO();
                deptoItemTo.CodigoDepto = itemTO.CodDepartamento;
                deptoItemTo.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                itemTO.ListaDeptosAssociados.Add(deptoItemTo);
            }
        }

        /// <summary>
        /// Converte uma linha de um arquivo para um TO do item, se necessário traduz algum
        /// atributo, como por exemplo, a informação extra em memória é migrada para longa.
        /// Não pode ser utilizado para informação extra em longa, pois necessita ter uma
        /// associação dentro deste método.
        /// </summary>
        /// <param name="linha">Linha lida do arquivo de dados.</param>
        /// <returns>Item não serializado.</returns>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regex = new Regex(@"^[0-9]+$");                 // expressão regular para testar a entrada
            ItemTO itemTO = new ItemTO();                         // TO para devolver
            int integer = 0;

            try
            {
                // The code is columns 5 to 10. Padding to 11 first keeps Substring from throwing
                // on a short line, so a short line gives an empty or partial code instead.
                itemTO.Codigo = (linha.PadRight(11, ' ')).Substring(5, 6).Trim();
                // The code is normalized through int so that "000123" and "123" find the same
                // registered item. A code that is not numeric is rejected here as an invalid code.
                int codigoNumerico;
                if (!int.TryParse(itemTO.Codigo, out codigoNumerico))
                    throw new ImportarException("55501", itemTO.Codigo);
                string codigoItem = codigoNumerico.ToString();
                if (ListaItensCadastrados.ContainsKey(codigoItem))
                {
                    // An item that is already registered starts from a copy of its stored data.
                    // Fields that this layout does not carry, such as the linked extra text, keep
                    // their current values.
                    itemTO = ((ItemTO)ListaItensCadastrados[codigoItem]).CopiaTO();
                }
                itemTO.Ativo = true;

                //Validações da Chave primária da tabela.

                // Verifica o Código
                if (!regex.IsMatch(itemTO.Codigo))
                    throw new ImportarException("55501", itemTO.Codigo);
                // A full line is 320 characters: 70 of fixed fields plus 250 of long description.
                // Anything longer is rejected.
                if(linha.Length > 320)
                    throw new ImportarException("55557", itemTO.Codigo);

                //Verifica o Código do Departamento
                string codigoDeptWum = (linha.PadRight(4, ' ')).Substring(0, 2).Trim();
                // Trim removes blanks, so a department of "5 " or "  " has fewer than 2 digits and
                // is rejected as missing.
                if (codigoDeptWum == null || codigoDeptWum.Length < 2)
                    throw new ImportarException("55502", itemTO.Codigo);
                
                if(!regex.IsMatch(codigoDeptWum))
                    throw new ImportarException("55503", itemTO.Codigo);

                itemTO.CodDepartamento = Convert.ToInt32(codigoDeptWum);
                PreencheListaDepartamento(itemTO);
                

                // Verifica o Código de Etiqueta / Informação Extra em memória
                string codigoEtiqueta = (linha.PadRight(4, ' ')).Substring(2, 2).Trim();
                if (codigoEtiqueta == null || codigoEtiqueta.Length < 2)
                    throw new ImportarException("55524", itemTO.Codigo);

                if(!regex.IsMatch(codigoEtiqueta))
                    throw new ImportarException("55525", itemTO.Codigo);

                itemTO.CodEtiqueta = Convert.ToInt32(codigoEtiqueta);
                

                // Verifica o Tipo de Venda
                string tipoVenda = (linha.PadRight(5, ' ')).Substring(4, 1).Trim();
                if (tipoVenda == null || tipoVenda.Length < 1)
                    throw new ImportarException("55504", itemTO.Codigo);

                if (!regex.IsMatch(tipoVenda))
                    throw new ImportarException("55505", itemTO.Codigo);
                
                integer = Convert.ToInt32(tipoVenda);

                // The sale type accepts only the values 0 to 5. Any other digit is logged with the
                // same message as an empty field.
                if (integer < 0 || integer > 5)
                {
                    throw new ImportarException("55504", itemTO.Codigo);
                }

                itemTO.TipoVenda = (TipoVendaEnum)integer;

                //Verifica o Preço do produto.
                string precoUnitario = (linha.PadRight(17, ' ')).Substring(11, 6).Trim();
                // The price has to fill all 6 columns with digits, for example "001250". It is
                // stored as a whole number here. Any cents scaling is applied only on export.
                if (precoUnitario == null || precoUnitario.Length < 6)
                    throw new ImportarException("55506", itemTO.Codigo);

                if (!regex.IsMatch(precoUnitario))
                    throw new ImportarException("55507", itemTO.Codigo);

                itemTO.Preco = Convert.ToDecimal(precoUnitario);
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                    itemTO.PrecoPromocional *= 100;


                //Verifica a quantidade de dias de validade do produto.
                string diasValidade = (linha.PadRight(20, ' ')).Substring(17, 3).Trim();

                // The shelf life needs all 3 digits, for example "030" for 30 days.
                if (diasValidade == null || diasValidade.Length < 3)
                    throw new ImportarException("55509", itemTO.Codigo);

                if (!regex.IsMatch(diasValidade))
                    throw new ImportarException("55510", itemTO.Codigo);

                itemTO.DiasValidade = Convert.ToInt32(diasValidade);

                //Verifica a descrição padrão e a adicional.
                itemTO.Descricao = (linha.PadRight(45, ' ')).Substring(20, 25).Trim();
                // "$#$" joins the standard and the additional description in one field.
                // EscreveLinha splits on the same marker, so both places must use the same
                // separator.
                itemTO.Descricao += "$#$";
                itemTO.Descricao += (linha.PadRight(70, ' ')).Substring(45, 25).Trim();
                // The line is rejected only when both descriptions are blank. One of them is
                // enough.
                if (itemTO.Descricao.Replace("$#$", string.Empty).Length < 1)
                    throw new ImportarException("55511", itemTO.Codigo);
                
                // Columns 70 to 319 hold the long text. Padding to 332 keeps Substring(70, 250)
                // inside the string bounds. Text of a single character is ignored.
                string descricaoLonga = (linha.PadRight(332, ' ')).Substring(70, 250).Trim();
                if (descricaoLonga.Length > 1)
                {
                    itemTO.InformacaoExtraDescricao = descricaoLonga;
                }

                //Ativa a impressão da data de embalagem
                itemTO.AtivaImprDataEmbalagem = true;

                //Ativa a impressão da data de validade
                itemTO.AtivaImprDataValidade = true;

                // The usage indicator is set only when the application configuration turns it on.
                // Otherwise the copied or default value stays.
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.UtilizaIndicadorUso)
                {
                    itemTO.IndicadorUso = 1.ToString();
                }
            }
            catch (ImportarException impEx)
            {
                // Each rejected line is logged and returned as null, so the caller skips it and
                // goes on with the rest of the file.
                LogErro.GravaLogErro(impEx.Message, impEx.InfoAuxiliar);
                return null;
            }
            return itemTO;
        }

        /// <summary>
        /// Escreve uma linha no arquivo de exportação.
        /// </summary>
        /// <param name="TOParaTransformar">TO a serializar.</param>
        /// <param name="arquivoExportacao">Representa o arquivo de exportação.</param>
        public void EscreveLinha(AbstractTO TOParaTransformar, System.IO.StreamWriter arquivoExportacao)
        {
            try
            {
                string exportacao = string.Empty;
                InformacaoExtraNegocio novoNegocio = new InformacaoExtraNegocio(NumeroUnidadeNegocio);
                InformacaoExtraTO informacaoExtraTO;

                ItemTO item = (ItemTO)TOParaTransformar;

                //Departamento
                string valorDepartamento = item.CodDepartamento.ToString("00");

                //Etiqueta
                string valorEtiqueta = "00";

                //Tipo de Venda
                string valorTipoVenda = ((int)item.TipoVenda).ToString();

                //Código Item
                string valorCodigo = (Convert.ToInt32(item.Codigo)).ToString("000000");

                //Preco 
                string valorPreco;
                // When the configuration works in cents, the price is multiplied by 100, so 12.50
                // becomes "001250". Otherwise the decimal part is cut at the current culture's
                // separator, so 12.50 becomes "000012".
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                {
                    valorPreco = (item.Preco * 100).ToString("000000");
                }
                else
                {
                    valorPreco = item.Preco.ToString().Split(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0])[0];
                    valorPreco = valorPreco.PadLeft(6, '0');
                }

                //Dias de Validade.
                string valorDiasValidade = item.DiasValidade.ToString("000");

                //Descrições
                string[] descricoes = item.Descricao.Split(new string[] { "$#$" }, StringSplitOptions.None);
                string descricaoPadrao = descricoes[0];
                // This requires the "$#$" marker that LeLinha adds. A description without the
                // marker makes descricoes[1] throw.
                string descricaoAdicional = descricoes[1];

                descricaoPadrao = descricaoPadrao.PadRight(25, ' ');
                descricaoAdicional = descricaoAdicional.PadRight(25, ' ');

                //Informação Extra 1,2,3,4,5
                informacaoExtraTO = novoNegocio.SelecionaPorCodigo(Convert.ToInt32(item.CodInfoExtra));
                string valorIE_Linha1 = RecuperaLinhaInfoExtra(informacaoExtraTO, 1);
                string valorIE_Linha2 = RecuperaLinhaInfoExtra(informacaoExtraTO, 2);
                string valorIE_Linha3 = RecuperaLinhaInfoExtra(informacaoExtraTO, 3);
                string valorIE_Linha4 = RecuperaLinhaInfoExtra(informacaoExtraTO, 4);
                string valorIE_Linha5 = RecuperaLinhaInfoExtra(informacaoExtraTO, 5);

                // Every part is fixed width. 2+2+1+6+6+3+25+25 gives 70, and 5 info lines of 50
                // give 250, so each record is 320 characters.
                exportacao = valorDepartamento                      //00 Departamento
                         + valorEtiqueta                            //00 Etiqueta
                         + valorTipoVenda                           //0 Tipo de Venda
                         + valorCodigo                              //000000 Código de Item
                         + valorPreco                               //000000 Preço
                         + valorDiasValidade                        //000 Dias de Validade
                         + descricaoPadrao                          //25 Descrição Padrão
                         + descricaoAdicional                       //25 Descrição Adicional
                         + valorIE_Linha1                           //50 Informação Extra Linha 1
                         + valorIE_Linha2                           //50 Informação Extra Linha 2
                         + valorIE_Linha3                           //50 Informação Extra Linha 3
                         + valorIE_Linha4                           //50 Informação Extra Linha 4
                         + valorIE_Linha5;                          //50 Informação Extra Linha 5

                //320 Caracteres
                arquivoExportacao.WriteLine(exportacao);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Stored extra text is kept in 56-character lines. Line n starts at 56*(n-1). For n=2 that
        /// is the range 56 to 111. Each line is trimmed and then cut or padded to exactly 50
        /// characters for the file.
        /// </summary>
        private string RecuperaLinhaInfoExtra(InformacaoExtraTO infoExtra, int numeroDaLinha)
        {
            int inicio = (56 * numeroDaLinha) - 56;
            int fim = (56 * numeroDaLinha) - 1;

            string atributoIETratado = String.Empty.PadRight(50, ' ');

            // A line that starts past the end of the stored text stays as 50 blanks.
            if (inicio <= infoExtra.InformacaoExtra.Length)
            {
                if (fim < infoExtra.InformacaoExtra.Length)
                {
                    atributoIETratado = infoExtra.InformacaoExtra.PadRight(56).Substring(inicio, 56).Trim();
                    if (atributoIETratado.Length > 50)
                        atributoIETratado = atributoIETratado.Substring(0, 50).PadRight(50, ' ');
                    else
                        atributoIETratado = atributoIETratado.PadRight(50, ' ');
                }
                else
                {
                    // The last line may be partial. It runs from its start to the end of the text.
                    // Text longer than 50 after trimming is cut, and shorter text is padded.
                    atributoIETratado = infoExtra.InformacaoExtra.Substring(inicio).Trim();
                    atributoIETratado = (atributoIETratado.Length > 50 ? atributoIETratado.Substring(0, 50) : atributoIETratado).PadRight(50);
                }
            }
            return atributoIETratado;
        }


        #endregion MÉTODOS
    }
}
