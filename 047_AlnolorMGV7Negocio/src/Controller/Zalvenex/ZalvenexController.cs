/*
 * Imports product data from two fixed-layout text files into the scale's item tables for one
 * business unit. RealizaImportacaoPcol reads each line, takes the record type from its first two
 * characters and hands the line to ProcessaLinhaPCOL. Depending on the type, the line is mapped
 * onto a byte structure and then creates or updates an item, deletes one, or fills side tables
 * linked to the item through nullable codes: ingredients, manufacturer, packer, storage, legal
 * name, sanitary registration and nutrition. RealizaImportacaoPV updates only the price and shelf
 * life of existing items. Both loops collect exceptions per line instead of stopping, drive the
 * shared progress bar and import status object, and in a finally block log every error plus a
 * summary. Instance state lasts across the lines of a run: the current store, the department cache
 * and the partial ingredient texts, so detail records depend on items and earlier lines already
 * processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Negocio.Persistencia;
using System.IO;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns;

namespace Alnolor.MGV7.Negocio.Controller.Zalvenex
{
    /// <summary>
    /// Holds state for one import run. UnidadeNegocio must be set before either import method is
    /// called, because every business object is opened with it, and LojaAtual is loaded at the
    /// start of the product import. The private fields act as caches across lines: ingredientes
    /// keeps up to three ingredient parts per full EAN, deptos keeps department codes already
    /// confirmed, and registrosDesconhecidos gathers lines with an unhandled record type. Nothing
    /// in the class clears them, so reusing one instance for another file carries them over.
    /// </summary>
    internal class ZalvenexController
    {
        /// <summary>
        /// Mantém a referência da unidade de negócio com a qual o ZALVENEX foi instanciado.
        /// </summary>
        public int UnidadeNegocio { get; set; }

        /// <summary>
        /// Guarda a loja que está sendo usada pela unidade de negócio.
        /// </summary>
        public LojaTO LojaAtual { get; private set; }
        
        /// <summary>
        /// Lista dos dicionários utilizados no processo de importação de ingredientes por EAN
        /// </summary>
        private Dictionary<string, string[]> ingredientes = new Dictionary<string, string[]>();

        /// <summary>
        /// Guarda os departamentos que foram criados para não ficar fazendo o select toda vez que importar um produto
        /// </summary>
        private List<Int32> deptos = new List<Int32>();

        /// <summary>
        /// Esta lista guarda os registros desconhecidos para que sejam cadastrados na devida hora.
        /// </summary>
        private List<string> registrosDesconhecidos = new List<string>();        

        #region Constantes
        /// <summary>
        /// Declaração de constantes para esta classe.
        /// </summary>
        private struct CONSTANTES
        {            
            /// <summary>
            /// Indica qual caracter existe no registro do PCOL que diz se o produto é pesado ou não.
            /// </summary>
            public const byte PRODUTO_PESADO = 49;

            /// <summary>
            /// Indica o tamanho da linha de impressão do produto no orgão.
            /// </summary>
            public const int TAMANHO_LINHA_TEXTO = 54;

            /// <summary>
            /// Indica o tamanho da linha de impressão do produto no orgão.
            /// </summary>
            public const int TAMANHO_LINHA_OFICIAL = TAMANHO_LINHA_TEXTO + 2;

            /// <summary>
            /// A linha que indica o término da importação
            /// </summary>
            public const int TAG_TERMINIMO_IMPORTACAO = 110040;
            
            /// <summary>
            /// Constante com o tamanho da linha do arquivo de importação do NOVPLUS.
            /// </summary>
            public const int TAMANHO_LINHA_NOVPLUS = 311;
        }
        #endregion
        
        /// <summary>
        /// Returns the translated label for the product file. The same text is given to the import
        /// status as the file name and to the closing summary log line.
        /// </summary>
        protected string ArquivoPCOL()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            return traducao.TraduzTag(Convert.ToInt32("114702"));
        }

        /// <summary>
        /// Realiza a importação do PCOL
        /// </summary>
        /// <param name="arquivo">Arquivo que esta sendo importado</param>
        /// <param name="qtdLinhasArquivo">Quantidade de linhas do arquivo que esta sendo importado</param>
        internal RetornoProcessamentoZalvenex RealizaImportacaoPcol(StreamReader arquivo, int qtdLinhasArquivo, EstadoImportacaoNegocio estadoImportacaoNegocio, bool habilitaLeituraNovPlus = false)
        {
            // Loaded before any line is read because AdicionaFracionador, reached from type 08
            // lines carrying the P flag, prints this store's name and address.
            this.LojaAtual = LojaNegocio.RetornaLoja(UnidadeNegocio);

            // Start time used for the elapsed seconds that InformaTerminoImportacao reports.
            DateTime inicioImportacao = DateTime.Now;

            RetornoProcessamentoZalvenex ret = new RetornoProcessamentoZalvenex();

            // Starts as success. Any rejected line or caught exception turns it false, but
            // processing always continues with the next line.
            ret.Sucesso = true;

            // The bar is sized from the caller's line count. Only lines processed without an
            // exception advance it and the status counter below.
            BarraProgresso.CalculaIncremento(qtdLinhasArquivo);


            BarraProgresso.ExibeProgresso("114700");
            BarraProgresso.SetByPassBarraProgresso(false);


            // Totals for the summary log. contSucesso counts type 03 and 05 lines whose handler
            // returned true, and contFalha counts type 03 and 05 lines that threw. Other record
            // types never change either count.
            int contSucesso = 0;
            int contFalha = 0;
            try
            {
                // Registered inside the try so that the finally block still closes the progress
                // bar and writes the summary if this call throws; such an exception then reaches
                // the caller after that logging.
                estadoImportacaoNegocio.IniciaNovoArquivo(ArquivoPCOL(), qtdLinhasArquivo, "114700");
                string linha;                
                while ((linha = arquivo.ReadLine()) != null)
                {
                    // Empty and single-character lines have no record type. They are reported as
                    // errors, but they are not counted in contFalha and do not advance the
                    // progress bar.
                    if (linha.Length < 2)
                    {
                        ret.Sucesso = false;
                        ret.Erros.Add(new Exception("Linha com conteúdo desconhecido - " + linha));
                    }
                    else
                    {
                        // The first two characters give the record type. Non-numeric characters
                        // make Convert throw inside the inner try, so the line is logged as an error.
                        // The finally block still logs the errors and the totals.
                        EnumTipoRegistroPCOL tipoRegistro = default(EnumTipoRegistroPCOL);
                        try
                        {
                            tipoRegistro = (EnumTipoRegistroPCOL)Convert.ToInt32(linha.Substring(0, 2));
                            // ProcessaLinhaPCOL also returns true for types 06, 07 and 08, so this
                            // type check keeps the success count limited to product records.
                            if (ProcessaLinhaPCOL(tipoRegistro, linha, habilitaLeituraNovPlus))
                            {
                                if (tipoRegistro == EnumTipoRegistroPCOL.RegistroProduto03 || tipoRegistro == EnumTipoRegistroPCOL.RegistroProduto05) contSucesso++;
                            }

                            BarraProgresso.IncrementaProgresso();                            
                            estadoImportacaoNegocio.IncrementaProcesso();
                        }
                        catch (Exception ex)
                        {
                            // If converting the first two characters failed, tipoRegistro still
                            // holds its default value. Whether such a line counts as a failure
                            // therefore depends on that default, not on the line's content.
                            if (tipoRegistro == EnumTipoRegistroPCOL.RegistroProduto03 || tipoRegistro == EnumTipoRegistroPCOL.RegistroProduto05) contFalha++;
                            ret.Sucesso = false;
                            ret.Erros.Add(ex);
                        }
                    }
                }
            }
            finally
            {
                //Grava os erros
                foreach (var err in ret.Erros) GravaLogErroZalvenex(err, UnidadeNegocio);
                // Runs whether the loop ended normally or an exception escaped the try, after
                // every collected error has been written to the log.
                BarraProgresso.FinalizaProgresso();
                InformaTerminoImportacao(ArquivoPCOL(), inicioImportacao, contSucesso, contFalha); // Informa o término da importação.
            }

            // The caller receives the error list even though each error was already logged in the
            // finally block.
            return ret;
        }

        /// <summary>
        /// Grava o LOG de erros da importação.
        /// </summary>
        private void GravaLogErroZalvenex(Exception err, int numeroUnidadeNegocio)
        {
            // Data-validation exceptions carry a translated message, which is logged in place of
            // Message. Any other exception is logged with its plain message.
            if (err is Comuns.Exceptions.DadosInvalidosException)
                LoggerApp.GeraLog((err as Comuns.Exceptions.DadosInvalidosException).MensagemTraduzida, Componentes.Logger.CategoriaLogAplicacao.Zalvenex, false, true);
            else
                LoggerApp.GeraLog(err.Message, Componentes.Logger.CategoriaLogAplicacao.Zalvenex, false, true);
        }

        private void InformaTerminoImportacao(string arquivo, DateTime dataInicio, int qtdItensSucesso, int qtdItensFalha)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            string figura = traducao.TraduzTag(CONSTANTES.TAG_TERMINIMO_IMPORTACAO);
            // Fills the translated summary template with five values, in this order: file label,
            // business unit, elapsed seconds as a double, success count and failure count.
            figura = String.Format(figura, arquivo, this.UnidadeNegocio, DateTime.Now.Subtract(dataInicio).TotalSeconds, qtdItensSucesso, qtdItensFalha);
            LoggerApp.GeraLog(figura, Componentes.Logger.CategoriaLogAplicacao.Zalvenex, false, true);
        }

        /// <summary>
        /// Dispatches one line by record type and reports whether the handler treated it as a
        /// relevant record. The caller uses the result only for types 03 and 05.
        /// </summary>
        private bool ProcessaLinhaPCOL(EnumTipoRegistroPCOL tipoRegistro, string linha, bool habilitaLeituraNovPlus = false)
        {
            bool produtoProcessado = false;

            switch (tipoRegistro)
            {
                // Type 02 removes the scale item named by the line.
                case EnumTipoRegistroPCOL.ExclusaoProduto02:
                    produtoProcessado = FazExclusaoRegistroProduto02(linha);
                    break;
                case EnumTipoRegistroPCOL.RegistroProduto03:
                    produtoProcessado = FazImportacaoRegistroProduto03(linha);
                    break;
                case EnumTipoRegistroPCOL.RegistroProduto05:
                    // The wider 05 layout is used only when the caller enables it and the line has
                    // at least 311 characters. A shorter line falls back to the standard 05 layout
                    // even when the flag is on.
                    if (habilitaLeituraNovPlus && linha.Length >= CONSTANTES.TAMANHO_LINHA_NOVPLUS)
                        produtoProcessado = FazImportacaoRegistroProduto05NovPlus(linha);
                    else
                        produtoProcessado = FazImportacaoRegistroProduto05PCOL(linha);
                    break;
                // Types 06, 07 and 08 return nothing themselves and always report true. They only
                // update items that already exist.
                case EnumTipoRegistroPCOL.RegistroInstrucoes06:
                    FazImportacaoRegistroInstrucoes06(linha);
                    produtoProcessado = true;
                    break;
                case EnumTipoRegistroPCOL.RegistroInfNutril07:
                    FazImportacaoRegistroInfNutril07(linha);
                    produtoProcessado = true;
                    break;
                case EnumTipoRegistroPCOL.RegistroInfProduto08:
                    FazImportacaoRegistroInfProduto08(linha);
                    produtoProcessado = true;
                    break;
                // Unrecognised record types are kept in registrosDesconhecidos and reported as not
                // processed, without adding an error.
                default:
                    registrosDesconhecidos.Add(linha);
                    break;
            }
            return produtoProcessado;
        }

        /// <summary>
        /// Type 03 only enriches an item that already exists under the PLU; it never creates one.
        /// It returns true as soon as the EAN has 24 at positions 5 and 6, even when the PLU is
        /// 00000 or no item matches.
        /// </summary>
        private bool FazImportacaoRegistroProduto03(string linha)
        {
            bool produtoProcessado = false;
            EstruturasZalvenex.REGISTRO_PRODUTO_03 registro03 = new EstruturasZalvenex.REGISTRO_PRODUTO_03();
            object obj = registro03;
            // The struct is boxed into obj so that ByteArrayToStructure can replace it through the
            // ref parameter. It is then unboxed back before its fields are read as text with
            // ConvertByteListToString.
            Metodos.ByteArrayToStructure(Metodos.ConvertStringToByteList(linha), ref obj);
            registro03 = (EstruturasZalvenex.REGISTRO_PRODUTO_03)obj;
            string codigoEAN = Metodos.ConvertByteListToString(registro03.EAN);

            //Verifica se é um registro de produto detalhado 
            if (codigoEAN.Substring(5, 2) == "24")
            {
                produtoProcessado = true;
                // For example, with EAN 1234524007890, Substring(5, 2) is 24 and Substring(7, 5)
                // gives PLU 00789, which is then looked up in ITN_CODIGO. A PLU of 00000 is
                // treated as no item.
                string codigoPLU = codigoEAN.Substring(7, 5);
                if (codigoPLU != "00000")
                {
                    using (ItemNegocio negocioItem = new ItemNegocio(UnidadeNegocio))
                    {
                        if (negocioItem.Localiza("ITN_CODIGO", codigoPLU))
                        {
                            // Each Adiciona method saves its side-table row immediately and
                            // returns that row's code. For empty text it returns null, which
                            // clears the link on the item.
                            negocioItem.CodInfoExtra = AdicionaIngredientes(negocioItem.Codigo, Metodos.ConvertByteListToString(registro03.Ingredientes).Trim());
                            // The address joins Direccion1, Direccion2 and Pais with single spaces
                            // and trims only the ends. An empty middle part therefore leaves two
                            // spaces, as in 'A  B'.
                            negocioItem.CodFornecedor = AdicionaFabricante(negocioItem.Codigo, Metodos.ConvertByteListToString(registro03.Fabricante).Trim(), $"{Metodos.ConvertByteListToString(registro03.Direccion1).Trim()} {Metodos.ConvertByteListToString(registro03.Direccion2).Trim()} {Metodos.ConvertByteListToString(registro03.Pais).Trim()}".Trim());
                            negocioItem.CodConservacao = AdicionaConservacao(negocioItem.Codigo, Metodos.ConvertByteListToString(registro03.Conservese).Trim());
                            negocioItem.CodCampoExtra2 = AdicionaRegistroSanitario(negocioItem.Codigo, Metodos.ConvertByteListToString(registro03.RegistroSanitario).Trim());
                            // Convert.ToInt32 throws on a blank or non-numeric field. The
                            // side-table rows saved just above stay written, but the item itself
                            // is not saved for that line.
                            negocioItem.DiasValidade = Convert.ToInt32(Metodos.ConvertByteListToString(registro03.DiasCaducidad));
                            negocioItem.Salva();
                        }
                    }
                }
            }
            return produtoProcessado;
        }

        /// <summary>
        /// Stores the legal-name text in the extra-field-1 table and returns its code, or null for
        /// empty text. The row is found by its observation field holding the item code, so a
        /// repeated import overwrites it. A new row gets the code of the record Ultimo lands on
        /// plus one, or 1 when the table is empty.
        /// </summary>
        private int? AdicionaDenominacaoLegal(string codigo, string denominacaoLegal)
        {
            int? ret = null;
            if (!string.IsNullOrEmpty(denominacaoLegal))
            {
                string linhasFormatadas = GeraLinhasFormatadas(denominacaoLegal);
                using (CampoExtra1Negocio negocioCE1 = new CampoExtra1Negocio(UnidadeNegocio))
                {
                    if (!negocioCE1.Localiza("CE1_OBSERVACAO", codigo))
                    {
                        int contadorCE1 = 1;
                        if (negocioCE1.QuantidadeRegistros() != 0)
                        {
                            negocioCE1.Ultimo();
                            // For example, if Ultimo lands on a row with code 41, the new row gets
                            // code 42. A non-numeric code on that row makes Convert throw and the
                            // line fail.
                            contadorCE1 = Convert.ToInt32(negocioCE1.Codigo) + 1;
                        }
                        negocioCE1.Novo();
                        negocioCE1.Codigo = contadorCE1.ToString();
                        negocioCE1.Observacao = codigo;
                    }
                    negocioCE1.Dados = linhasFormatadas;
                    negocioCE1.Salva();
                    // The code is read after saving, so it is the existing row's code on an update
                    // and the new counter on an insert.
                    ret = Convert.ToInt32(negocioCE1.Codigo);
                }
            }
            return ret;
        }

        /// <summary>
        /// Uses the same storage pattern as AdicionaDenominacaoLegal, in the extra-field-2 table.
        /// With possuiCaractereSinalizador, which type 08 lines pass, the first character picks the
        /// printed prefix and is always removed.
        /// </summary>
        private int? AdicionaRegistroSanitario(string codigo, string registroSanitario, bool possuiCaractereSinalizador = false)
        {
            int? ret = null;
            string conteudoRegistro = registroSanitario;
            if (!string.IsNullOrEmpty(conteudoRegistro))
            {
                if (possuiCaractereSinalizador)
                {
                    // For example, 'r12345' gives 'REGISTRO SANITARIO: 12345' because the flag is
                    // upper-cased before the switch, while 'X12345' just loses the X. A
                    // one-character value leaves an empty remainder after the prefix.
                    string valorDoRegistro = conteudoRegistro.Substring(1);
                    switch (conteudoRegistro[0].ToString().ToUpper())
                    {
                        case "R":
                            conteudoRegistro = "REGISTRO SANITARIO: " + valorDoRegistro;
                            break;
                        case "N":
                            conteudoRegistro = "NOTIFICACIÓN SANITARIA: " + valorDoRegistro;
                            break;
                        case "P":
                            conteudoRegistro = "PERMISO SANITARIO: " + valorDoRegistro;
                            break;
                        default:
                            conteudoRegistro = valorDoRegistro;
                            break;
                    }
                }
                conteudoRegistro = GeraLinhasFormatadas(conteudoRegistro);
                using (CampoExtra2Negocio negocioCE2 = new CampoExtra2Negocio(UnidadeNegocio))
                {
                    if (!negocioCE2.Localiza("CE2_OBSERVACAO", codigo))
                    {
                        int contadorCE2 = 1;
                        if (negocioCE2.QuantidadeRegistros() != 0)
                        {
                            negocioCE2.Ultimo();
                            contadorCE2 = Convert.ToInt32(negocioCE2.Codigo) + 1;
                        }
                        negocioCE2.Novo();
                        negocioCE2.Codigo = contadorCE2.ToString();
                        negocioCE2.Observacao = codigo;
                    }
                    negocioCE2.Dados = conteudoRegistro;
                    negocioCE2.Salva();
                    ret = Convert.ToInt32(negocioCE2.Codigo);
                }
            }
            return ret;
        }

        /// <summary>
        /// The storage text always starts with 'CONSERVESE: '. Empty input returns null and writes
        /// nothing. Rows are matched by the item code and numbered in the same way as the other
        /// side tables.
        /// </summary>
        private int? AdicionaConservacao(string codigo, string conservacao)
        {
            int? ret = null;
            if (!string.IsNullOrEmpty(conservacao))
            {
                string conteudoConservacao = "CONSERVESE: " + conservacao;                
                conteudoConservacao = GeraLinhasFormatadas(conteudoConservacao);

                using (ConservacaoNegocio negocioCNS = new ConservacaoNegocio(UnidadeNegocio))
                {
                    if (!negocioCNS.Localiza("CNS_OBSERVACAO", codigo))
                    {
                        int contaCNS = 1;
                        if (negocioCNS.QuantidadeRegistros() != 0)
                        {
                            negocioCNS.Ultimo();
                            contaCNS = Convert.ToInt32(negocioCNS.Codigo) + 1;
                        }
                        negocioCNS.Novo();
                        negocioCNS.Codigo = contaCNS.ToString();
                        negocioCNS.Observacao = codigo;
                    }
                    negocioCNS.Dados = conteudoConservacao;
                    negocioCNS.Salva();
                    ret = Convert.ToInt32(negocioCNS.Codigo);
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds the manufacturer block from the name padded to 54 characters followed by the
        /// address padded to 54, then wraps the result. Either field alone is enough to write a
        /// row. A new row's counter is also stored in CodigoArqTxt.
        /// </summary>
        private int? AdicionaFabricante(string codigo, string fabricante, string enderecoFabricante, bool possuiCaractereSinalizador = false)
        {
            int? ret = null;
            string conteudoFabricante = fabricante;
            string enderecoDoFabricante = enderecoFabricante;
            if (!string.IsNullOrEmpty(conteudoFabricante) || !string.IsNullOrEmpty(enderecoDoFabricante))
            {
                if (possuiCaractereSinalizador && conteudoFabricante.Length > 0)
                {
                    // When the flag character is expected, the first character of the name selects
                    // a printed prefix and is then dropped. If only the address is filled in, the
                    // name is left empty.
                    string valorDoFabricante = conteudoFabricante.Substring(1);
                    switch (conteudoFabricante[0].ToString().ToUpper())
                    {
                        case "I":
                            conteudoFabricante = "IMPORTADO POR: " + valorDoFabricante;
                            break;
                        case "F":
                            conteudoFabricante = "FABRICADO POR:  " + valorDoFabricante;
                            break;
                        default:
                            conteudoFabricante = valorDoFabricante;
                            break;
                    }
                }
                // For example, a 10-character name gets 44 spaces before the address. A name
                // longer than 54 characters is not cut, so the address follows it directly.
                conteudoFabricante = GeraLinhasFormatadas(conteudoFabricante.PadRight(54) + enderecoDoFabricante.PadRight(54));
                using (FornecedorNegocio negocioFornecedor = new FornecedorNegocio(UnidadeNegocio))
                {
                    if (!negocioFornecedor.Localiza("FRN_OBSERVACAO", codigo))
                    {
                        int contaFRN = 1;
                        if (negocioFornecedor.QuantidadeRegistros() != 0)
                        {
                            negocioFornecedor.Ultimo();
                            contaFRN = Convert.ToInt32(negocioFornecedor.Codigo) + 1;
                        }
                        negocioFornecedor.Novo();
                        negocioFornecedor.Codigo = contaFRN.ToString();
                        negocioFornecedor.CodigoArqTxt = contaFRN;
                        negocioFornecedor.Observacao = codigo;
                    }
                    negocioFornecedor.Dados = conteudoFabricante;
                    negocioFornecedor.Salva();
                    ret = Convert.ToInt32(negocioFornecedor.Codigo);
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds the packer block in the same way as AdicionaFabricante, but in the fracionador
        /// table. The P flag ignores the file's packer text and address and prints LojaAtual's name
        /// and address instead, so LojaAtual must already be loaded.
        /// </summary>
        private int? AdicionaFracionador(string codigo, string fracionador, string enderecoFracionador, bool possuiCaractereSinalizador = false)
        {
            int? ret = null;
            string conteudoFracionador = fracionador;
            string enderecoDoFracionador = enderecoFracionador;
            if (!string.IsNullOrEmpty(conteudoFracionador) || !string.IsNullOrEmpty(enderecoDoFracionador))
            {
                // The flag is read only when the name is non-empty. An address with no name is
                // stored without any prefix.
                if (possuiCaractereSinalizador && conteudoFracionador.Length > 0)
                {
                    string valorDoFracionador = conteudoFracionador.Substring(1);
                    switch (conteudoFracionador[0].ToString().ToUpper())
                    {
                        case "E":
                            conteudoFracionador = "EMPACADO POR: " + valorDoFracionador;
                            break;
                        case "P":
                            conteudoFracionador = "FRACCIONADO POR: " + LojaAtual.Nome;
                            enderecoDoFracionador = LojaAtual.Endereco;
                            break;
                        case "R":
                            conteudoFracionador = "REEMPACADO POR: " + valorDoFracionador;
                            break;                        
                        case "F":
                            conteudoFracionador = "FABRICADO POR:  " + valorDoFracionador;
                            break;
                        default:
                            conteudoFracionador = valorDoFracionador;
                            break;
                    }
                }
                conteudoFracionador = GeraLinhasFormatadas(conteudoFracionador.PadRight(54) + enderecoDoFracionador.PadRight(54));
                using (FracionadorNegocio negocioFracionador = new FracionadorNegocio(UnidadeNegocio))
                {
                    if (!negocioFracionador.Localiza("FRC_OBSERVACAO", codigo))
                    {
                        int contaFRC = 1;
                        if (negocioFracionador.QuantidadeRegistros() != 0)
                        {
                            negocioFracionador.Ultimo();
                            contaFRC = Convert.ToInt32(negocioFracionador.Codigo) + 1;
                        }
                        negocioFracionador.Novo();
                        negocioFracionador.Codigo = contaFRC.ToString();
                        negocioFracionador.Observacao = codigo;
                    }

                    //Atualiza a informação que já existe no atual, ou para a informação do criado
                    negocioFracionador.Dados = conteudoFracionador;
                    negocioFracionador.Salva();
                    ret = Convert.ToInt32(negocioFracionador.Codigo);
                }
            }
            return ret;
        }

        /// <summary>
        /// Unlike the other side tables, the extra-information row is keyed by the item code
        /// itself, and that code is returned as an int. Type 03 calls this with ingredients only,
        /// and type 06 calls it with ingredients and usage instructions. Each call replaces the
        /// whole stored text.
        /// </summary>
        private int? AdicionaIngredientes(string codigo, string ingredientes, string instrucoesDeUso="")
        {
            int? ret = null;
            if (!string.IsNullOrEmpty(ingredientes) || !string.IsNullOrEmpty(instrucoesDeUso))
            {                
                // The ingredients prefix is added even when only instructions are present, so such
                // a row starts with an otherwise empty 'INGREDIENTES: ' line.
                string conteudoIngrediente = GeraLinhasIngredientesFormatadas("INGREDIENTES: " + ingredientes);
                string conteudoInstrucao = string.Empty;

                if (!string.IsNullOrEmpty(instrucoesDeUso)) conteudoInstrucao = GeraLinhasFormatadas("INSTRUCCIONES DE USO: " + instrucoesDeUso);   
                
                // The ingredient lines are padded to 728 characters so the instructions start at a
                // fixed offset. If the ingredient block is already longer, PadRight adds nothing
                // and the instructions follow right after it.
                conteudoIngrediente = conteudoIngrediente.PadRight(728) + conteudoInstrucao;

                using (InformacaoExtraNegocio negocioIET = new InformacaoExtraNegocio(UnidadeNegocio))
                {
                    if (!negocioIET.Localiza("IET_CODIGO", codigo)) negocioIET.Novo();
                    negocioIET.Codigo = codigo;
                    negocioIET.InformacaoExtra = conteudoIngrediente;
                    negocioIET.Salva();
                }
                // Convert.ToInt32 throws for a non-numeric item code, and by then the row has
                // already been saved.
                ret = Convert.ToInt32(codigo);
            }
            return ret;
        }

        /// <summary>
        /// Formata a mensagem passada para ter uma formatacao de linha padrão.
        /// </summary>
        private string GeraLinhasFormatadas(string conteudoRecebido)
        {
            // Splits the text with CriaLinhasTratandoVirgula for a width of 54 and ends each piece
            // with CRLF. PreencheEspacoBrancoDireitaLinha then pads to 56, which is the text width
            // plus the two CRLF characters.
            string[] mensagens = Formatacao.CriaLinhasTratandoVirgula(conteudoRecebido, CONSTANTES.TAMANHO_LINHA_TEXTO);
            string parteParaBalanca = string.Empty;
            foreach (string m in mensagens)
                parteParaBalanca += m + "\r\n";

            parteParaBalanca = Formatacao.PreencheEspacoBrancoDireitaLinha(parteParaBalanca, CONSTANTES.TAMANHO_LINHA_OFICIAL, "\r\n");

            return parteParaBalanca;
        }       

        /// <summary>
        /// Formata a mensagem de ingredientes passada para ter uma formatacao de linha padrão.
        /// </summary>
        private string GeraLinhasIngredientesFormatadas(string conteudoRecebido)
        {
            string[] mensagens = Formatacao.CriaLinhasTratandoVirgula(conteudoRecebido, CONSTANTES.TAMANHO_LINHA_TEXTO);
            string parteParaBalanca = string.Empty;
            // Up to four wrapped lines are kept as they are. Beyond that, lines five onward are
            // trimmed, joined with spaces behind 'CONT. INGREDIENTES: ' and wrapped again, so the
            // continuation is reflowed as one paragraph.
            if (mensagens.Length > 4)
            {
                //Insere as 4 primeiras linhas
                for (int i = 0; i < 4; i++) parteParaBalanca += mensagens[i] + "\r\n";

                string conteudoRestante = "CONT. INGREDIENTES: ";
                //Reagrupa o restante do ingrediente para ficar formatado de uma forma mais fácil de visualizar.
                for (int i = 4; i < mensagens.Length; i++) conteudoRestante += mensagens[i].Trim() + " ";

                mensagens = Formatacao.CriaLinhasTratandoVirgula(conteudoRestante, CONSTANTES.TAMANHO_LINHA_TEXTO);
                foreach (string m in mensagens) parteParaBalanca += m + "\r\n";
            }
            else
            {
                foreach (string m in mensagens) parteParaBalanca += m + "\r\n";
            }

            parteParaBalanca = Formatacao.PreencheEspacoBrancoDireitaLinha(parteParaBalanca, CONSTANTES.TAMANHO_LINHA_OFICIAL, "\r\n");
            return parteParaBalanca;
        }

        /// <summary>
        /// A type 02 line is read with the type 05 structure. Only weighed products, where
        /// UnidadVenta equals PRODUTO_PESADO, that have 24 at EAN positions 5 and 6 and a non-zero
        /// PLU are considered, and only those return true. Only the item row is removed here.
        /// </summary>
        private bool FazExclusaoRegistroProduto02(string linha)
        {
            bool produtoProcessado = false;
            EstruturasZalvenex.REGISTRO_PRODUTO_05 registro05 = new EstruturasZalvenex.REGISTRO_PRODUTO_05();
            object obj = registro05;
            Metodos.ByteArrayToStructure(Metodos.ConvertStringToByteList(linha), ref obj);
            registro05 = (EstruturasZalvenex.REGISTRO_PRODUTO_05)obj;

            //Verifica se o produto é pesado para importar ou não.
            if (registro05.UnidadVenta == CONSTANTES.PRODUTO_PESADO)
            {
                string codigoEAN = Metodos.ConvertByteListToString(registro05.EAN);
                //Verifica se é um registro de produto detalhado 
                if (codigoEAN.Substring(5, 2) == "24")
                {
                    string codigoPLU = codigoEAN.Substring(7, 5);
                    if (codigoPLU != "00000")
                    {
                        // The result is true even when no item with that PLU exists and nothing is
                        // deleted.
                        produtoProcessado = true;
                        using (ItemNegocio negocioItem = new ItemNegocio(UnidadeNegocio))
                        {
                            if (negocioItem.Localiza("ITN_CODIGO", codigoPLU))
                            {
                                negocioItem.Exclui();
                            }
                        }
                    }
                }
            }
            return produtoProcessado;
        }

        /// <summary>
        /// Deletes each side-table row the given item links to, one nullable code at a time. Codes
        /// without a value are skipped, and a code that Localiza does not find is ignored.
        /// </summary>
        private void FazExclusaoDadosProduto(ItemNegocio item)
        {
            if (item.CodCampoExtra1.HasValue)
            {
                using (CampoExtra1Negocio negocioCE1 = new CampoExtra1Negocio(UnidadeNegocio))
                {
                    if (negocioCE1.Localiza("CE1_CODIGO", item.CodCampoExtra1.ToString()))
                        negocioCE1.Exclui();
                }
            }
            if (item.CodCampoExtra2.HasValue)
            {
                using (CampoExtra2Negocio negocioCE2 = new CampoExtra2Negocio(UnidadeNegocio))
                {
                    if (negocioCE2.Localiza("CE2_CODIGO", item.CodCampoExtra2.ToString()))
                        negocioCE2.Exclui();
                }
            }
            if (item.CodInfoExtra.HasValue)
            {
                using (InformacaoExtraNegocio negocioIET = new InformacaoExtraNegocio(UnidadeNegocio))
                {
                    if (negocioIET.Localiza("IET_CODIGO", item.CodInfoExtra.ToString()))
                        negocioIET.Exclui();
                }
            }
            if (item.CodInfoNutricional.HasValue)
            {
                using (InformacaoNutricional_333_2011Negocio negocioIN = new InformacaoNutricional_333_2011Negocio(UnidadeNegocio))
                {
                    if (negocioIN.Localiza("IN_CODIGO", item.CodInfoNutricional.ToString()))
                        negocioIN.Exclui();
                }
            }
            if (item.CodFornecedor.HasValue)
            {
                using (FornecedorNegocio negocioFornecedor = new FornecedorNegocio(UnidadeNegocio))
                {
                    if (negocioFornecedor.Localiza("FRN_CODIGO", item.CodFornecedor.ToString()))
                        negocioFornecedor.Exclui();
                }
            }
            if (item.CodFracionador.HasValue)
            {
                using (FracionadorNegocio negocioFracionador = new FracionadorNegocio(UnidadeNegocio))
                {
                    if (negocioFracionador.Localiza("FRC_CODIGO", item.CodFracionador.ToString()))
                        negocioFracionador.Exclui();
                }
            }
            if (item.CodConservacao.HasValue)
            {
                using (ConservacaoNegocio negocioConservacao = new ConservacaoNegocio(UnidadeNegocio))
                {
                    if (negocioConservacao.Localiza("CNS_CODIGO", item.CodConservacao.ToString()))
                        negocioConservacao.Exclui();
                }
            }
        }

        /// <summary>
        /// Creates or updates a weighed item from the wider 05 layout. It takes the same steps as
        /// FazImportacaoRegistroProduto05PCOL, but reads PesoVariable, PLU and Dependencia in place
        /// of UnidadVenta, Plu and CodigoDeDependencia.
        /// </summary>
        private bool FazImportacaoRegistroProduto05NovPlus(string linha)
        {
            bool produtoProcessado = false;
            EstruturasZalvenex.REGISTRO_PRODUTO_05_NOV_PLUS registro05NOVPLUS = new EstruturasZalvenex.REGISTRO_PRODUTO_05_NOV_PLUS();
            object obj = registro05NOVPLUS;
            Metodos.ByteArrayToStructure(Metodos.ConvertStringToByteList(linha), ref obj);
            registro05NOVPLUS = (EstruturasZalvenex.REGISTRO_PRODUTO_05_NOV_PLUS)obj;

            //Verifica se o produto é pesado para importar ou não.
            if (registro05NOVPLUS.PesoVariable == CONSTANTES.PRODUTO_PESADO)
            {
                string codigoEAN = Metodos.ConvertByteListToString(registro05NOVPLUS.EAN);
                //Verifica se é um registro de produto detalhado 
                if (codigoEAN.Substring(5, 2) == "24")
                {
                    // True is set before the PLU check, so a PLU of 00000 still counts as a
                    // success without writing an item. The department is still ensured in that
                    // case.
                    produtoProcessado = true;
                    int codDepartamento = Convert.ToInt32(Metodos.ConvertByteListToString(registro05NOVPLUS.Sublinea));
                    GaranteExistenciaDepartamento(codDepartamento);

                    string codigoPLU = codigoEAN.Substring(7, 5);
                    if (codigoPLU != "00000")
                    {
                        string infoPLU = Metodos.ConvertByteListToString(registro05NOVPLUS.PLU);
                        string infoDependencia = Metodos.ConvertByteListToString(registro05NOVPLUS.Dependencia);
                        string conteudoDependenciaPlu = string.Format("PLU: {0}   DEP: {1}", infoPLU, infoDependencia);
                        using (ItemNegocio negocioItem = new ItemNegocio(UnidadeNegocio))
                        {
                            if (!negocioItem.Localiza("ITN_CODIGO", codigoPLU)) negocioItem.Novo();
                            negocioItem.Codigo = codigoPLU;
                            negocioItem.IndicadorUso = "4";//Produto de controle da balanca
                            // The description and the PLU and dependency line are joined with $#$,
                            // for example 'QUESO' + '$#$' + 'PLU: 123   DEP: 45'.
                            negocioItem.Descricao = Metodos.ConvertByteListToString(registro05NOVPLUS.Descripcion) + "$#$" + conteudoDependenciaPlu;
                            // Validity is reset to 0 here. In this class it is set afterwards only
                            // by type 03, type 08 or price-file lines for the same PLU.
                            negocioItem.DiasValidade = 0;
                            negocioItem.Preco = Convert.ToDecimal(Metodos.ConvertByteListToString(registro05NOVPLUS.PrecioVenta));
                            negocioItem.CodDepartamento = codDepartamento;
                            // Only the first 12 EAN characters are stored; for example,
                            // 1234524007890 becomes 123452400789.
                            negocioItem.CodEAN = codigoEAN.Substring(0, 12);
                            negocioItem.InfoPlu1 = infoPLU;
                            negocioItem.InfoPlu2 = infoDependencia;
                            negocioItem.Salva();
                        }
                    }
                }
            }
            return produtoProcessado;
        }

        /// <summary>
        /// Standard 05 handler for weighed products with 24 at EAN positions 5 and 6. It creates
        /// the item when Localiza finds no match and otherwise overwrites the existing one.
        /// </summary>
        private bool FazImportacaoRegistroProduto05PCOL(string linha)
        {
            bool produtoProcessado = false;
            EstruturasZalvenex.REGISTRO_PRODUTO_05 registro05 = new EstruturasZalvenex.REGISTRO_PRODUTO_05();
            object obj = registro05;
            Metodos.ByteArrayToStructure(Metodos.ConvertStringToByteList(linha), ref obj);
            registro05 = (EstruturasZalvenex.REGISTRO_PRODUTO_05)obj;

            //Verifica se o produto é pesado para importar ou não.
            if (registro05.UnidadVenta == CONSTANTES.PRODUTO_PESADO)
            {
                string codigoEAN = Metodos.ConvertByteListToString(registro05.EAN);
                //Verifica se é um registro de produto detalhado 
                if (codigoEAN.Substring(5, 2) == "24")
                {
                    produtoProcessado = true;
                    // Sublinea must be numeric, or Convert throws and the line fails before any
                    // department or item is written.
                    int codDepartamento = Convert.ToInt32(Metodos.ConvertByteListToString(registro05.Sublinea));
                    GaranteExistenciaDepartamento(codDepartamento);

                    string codigoPLU = codigoEAN.Substring(7, 5);
                    if (codigoPLU != "00000")
                    {
                        string infoPLU = Metodos.ConvertByteListToString(registro05.Plu);
                        string infoDependencia = Metodos.ConvertByteListToString(registro05.CodigoDeDependencia);
                        string conteudoDependenciaPlu = string.Format("PLU: {0}   DEP: {1}", infoPLU, infoDependencia);
                        using (ItemNegocio negocioItem = new ItemNegocio(UnidadeNegocio))
                        {
                            if (!negocioItem.Localiza("ITN_CODIGO", codigoPLU)) negocioItem.Novo();
                            negocioItem.Codigo = codigoPLU;
                            negocioItem.IndicadorUso = "4";//Produto de controle da balanca
                            negocioItem.Descricao = Metodos.ConvertByteListToString(registro05.Descripcion) + "$#$" + conteudoDependenciaPlu;
                            negocioItem.DiasValidade = 0;
                            // Convert.ToDecimal uses the current culture, so the price text must
                            // match its number format.
                            negocioItem.Preco = Convert.ToDecimal(Metodos.ConvertByteListToString(registro05.PrecioVenta));
                            negocioItem.CodDepartamento = codDepartamento;
                            negocioItem.CodEAN = codigoEAN.Substring(0, 12);
                            negocioItem.InfoPlu1 = infoPLU;
                            negocioItem.InfoPlu2 = infoDependencia;
                            negocioItem.Salva();
                        }
                    }
                }
            }
            return produtoProcessado;
        }

        /// <summary>
        /// Makes sure a department row exists before items reference it, creating one with the
        /// number as both code and description. A code is cached in deptos only when it is found or
        /// saved, so a failed save is retried on the next line with that department.
        /// </summary>
        private void GaranteExistenciaDepartamento(int depto)
        {
            if (!deptos.Contains(depto))
            {
                using (DepartamentoNegocio negocioDepartamento = new DepartamentoNegocio(UnidadeNegocio))
                {
                    if (!negocioDepartamento.Localiza("DPT_CODIGO", depto.ToString()))
                    {
                        negocioDepartamento.Novo();
                        negocioDepartamento.Codigo = depto.ToString();
                        negocioDepartamento.Descricao = depto.ToString();
                        if (negocioDepartamento.Salva()) deptos.Add(depto);
                    }
                    else deptos.Add(depto);
                }
            }
        }

        /// <summary>
        /// Type 06 lines carry one of up to three ingredient parts per EAN, plus usage
        /// instructions. The parts are kept in ingredientes across lines, so after each part the
        /// whole known text is rebuilt and saved, and the last part seen produces the complete
        /// text.
        /// </summary>
        private void FazImportacaoRegistroInstrucoes06(string linha)
        {
            EstruturasZalvenex.REGISTRO_INSTRUCIONES_06 registro06 = new EstruturasZalvenex.REGISTRO_INSTRUCIONES_06();
            object obj = registro06;
            Metodos.ByteArrayToStructure(Metodos.ConvertStringToByteList(linha), ref obj);
            registro06 = (EstruturasZalvenex.REGISTRO_INSTRUCIONES_06)obj;
            string codigoEAN = Metodos.ConvertByteListToString(registro06.EAN);
            //Verifica se é um registro de produto detalhado 
            if (codigoEAN.Substring(5, 2) == "24")
            {
                string codigoPLU = codigoEAN.Substring(7, 5);
                if (codigoPLU != "00000")
                {
                    // For example, Consecutivo '2' (byte 50) gives index 1. Only the characters
                    // '1' to '3' fit the three-slot array.
                    int posicaoIngrediente = registro06.Consecutivo - 48 - 1;// 48 corresponde ao numero 0 na tabela ascii e o 1 a posição inicial do array
                    if (!ingredientes.ContainsKey(codigoEAN)) ingredientes.Add(codigoEAN, new string[] { string.Empty, string.Empty, string.Empty });
                    ingredientes[codigoEAN][posicaoIngrediente] = Metodos.ConvertByteListToString(registro06.OtrosIngredientes);
                    string conteudo = string.Empty;
                    // Parts are trimmed and joined with no separator. A word split across two
                    // parts is rejoined, but the space at a boundary between two words is dropped.
                    foreach (string linhaOutroIngrediente in ingredientes[codigoEAN]) conteudo += linhaOutroIngrediente.Trim();

                    using (ItemNegocio negocioItem = new ItemNegocio(UnidadeNegocio))
                    {
                        if (negocioItem.Localiza("ITN_CODIGO", codigoPLU))
                        {
                            // This replaces the whole extra-information text, including anything a
                            // type 03 line stored for this item.
                            negocioItem.CodInfoExtra = AdicionaIngredientes(negocioItem.Codigo, conteudo.Trim(), Metodos.ConvertByteListToString(registro06.InstruccionesUso).Trim());
                            negocioItem.Salva();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Type 08 refreshes the manufacturer, packer, storage, legal name, sanitary registration
        /// and validity of an existing item. The three calls that pass true read a leading prefix
        /// character.
        /// </summary>
        private void FazImportacaoRegistroInfProduto08(string linha)
        {
            EstruturasZalvenex.REGISTRO_PRODUTO_08 registro08 = new EstruturasZalvenex.REGISTRO_PRODUTO_08();
            object obj = registro08;
            Metodos.ByteArrayToStructure(Metodos.ConvertStringToByteList(linha), ref obj);
            registro08 = (EstruturasZalvenex.REGISTRO_PRODUTO_08)obj;
            string codigoEAN = Metodos.ConvertByteListToString(registro08.EAN);
            //Verifica se é um registro de produto detalhado 
            if (codigoEAN.Substring(5, 2) == "24")
            {
                string codigoPLU = codigoEAN.Substring(7, 5);
                if (codigoPLU != "00000")
                {
                    using (ItemNegocio negocioItem = new ItemNegocio(UnidadeNegocio))
                    {
                        if (negocioItem.Localiza("ITN_CODIGO", codigoPLU))
                        {
                            negocioItem.CodFornecedor = AdicionaFabricante(negocioItem.Codigo, Metodos.ConvertByteListToString(registro08.Fabricante).Trim(), Metodos.ConvertByteListToString(registro08.DireccionFabricante).Trim(), true);
                            negocioItem.CodFracionador = AdicionaFracionador(negocioItem.Codigo, Metodos.ConvertByteListToString(registro08.Fraccionador).Trim(), Metodos.ConvertByteListToString(registro08.DireccionFraccionador).Trim(), true);
                            negocioItem.CodConservacao = AdicionaConservacao(negocioItem.Codigo, Metodos.ConvertByteListToString(registro08.Conservese).Trim());
                            negocioItem.CodCampoExtra1 = AdicionaDenominacaoLegal(negocioItem.Codigo, Metodos.ConvertByteListToString(registro08.DenominacionLegal).Trim());
                            negocioItem.CodCampoExtra2 = AdicionaRegistroSanitario(negocioItem.Codigo, Metodos.ConvertByteListToString(registro08.RegistroSanitario).Trim(), true);
                            negocioItem.DiasValidade = Convert.ToInt32(Metodos.ConvertByteListToString(registro08.DiasCaducidad));
                            negocioItem.Salva();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Type 07 stores the nutrition table for an existing item and links it through
        /// CodInfoNutricional.
        /// </summary>
        private void FazImportacaoRegistroInfNutril07(string linha)
        {
            EstruturasZalvenex.REGISTRO_INF_NUTRI_07 registro07 = new EstruturasZalvenex.REGISTRO_INF_NUTRI_07();
            object obj = registro07;
            Metodos.ByteArrayToStructure(Metodos.ConvertStringToByteList(linha), ref obj);
            registro07 = (EstruturasZalvenex.REGISTRO_INF_NUTRI_07)obj;
            string codigoEAN = Metodos.ConvertByteListToString(registro07.EAN);
            //Verifica se é um registro de produto detalhado 
            if (codigoEAN.Substring(5, 2) == "24")
            {
                string codigoPLU = codigoEAN.Substring(7, 5);
                if (codigoPLU != "00000")
                {
                    using (ItemNegocio negocioItem = new ItemNegocio(UnidadeNegocio))
                    {
                        if (negocioItem.Localiza("ITN_CODIGO", codigoPLU))
                        {
                            negocioItem.CodInfoNutricional = AdicionaIN(negocioItem.Codigo, registro07);
                            negocioItem.Salva();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The nutrition row is matched by an observation field equal to the item code and numbered
        /// like the other side tables; Codigo is set on both the business object and Entidade. It
        /// returns null if Salva reports failure, while the other Adiciona methods ignore Salva's
        /// result.
        /// </summary>
        private int? AdicionaIN(string codigo, EstruturasZalvenex.REGISTRO_INF_NUTRI_07 registro07)
        {
            int? ret = null;
            using (InformacaoNutricional_333_2011Negocio negocioIN = new InformacaoNutricional_333_2011Negocio(UnidadeNegocio))
            {
                if (!negocioIN.Localiza("IN_OBSERVACAO", codigo))
                {
                    int contadorIN = 1;
                    if (negocioIN.QuantidadeRegistros() != 0)
                    {

                        negocioIN.Ultimo();
                        contadorIN = Convert.ToInt32(negocioIN.Codigo) + 1;
                    }
                    negocioIN.Novo();
                    negocioIN.Codigo = contadorIN.ToString();
                    negocioIN.Entidade.Codigo = contadorIN.ToString();
                    negocioIN.Entidade.Observacao = codigo;
                }

                negocioIN.Entidade.Porcion = Metodos.ConvertByteListToString(registro07.Porcion).Trim();
                negocioIN.Entidade.Contiene = Metodos.ConvertByteListToString(registro07.Contiene).Trim();
                // Numeric fields go through the unit-stripping parsers, so text such as '150kcal'
                // is stored as 150. The VD fields and the integer fields are parsed as int; the
                // weight fields are parsed as double.
                negocioIN.Entidade.Calorias = ObtemValorInteiroSemUnidade(Metodos.ConvertByteListToString(registro07.Calorias));
                negocioIN.Entidade.CalGrasa = ObtemValorInteiroSemUnidade(Metodos.ConvertByteListToString(registro07.CalGrasa));
                negocioIN.Entidade.Grasa = ObtemValorDoubleSemUnidade(Metodos.ConvertByteListToString(registro07.Grasa));
                negocioIN.Entidade.GrasaVD = ObtemValorInteiroSemUnidade(Metodos.ConvertByteListToString(registro07.VDGrasa));
                negocioIN.Entidade.GrasaSat = ObtemValorDoubleSemUnidade(Metodos.ConvertByteListToString(registro07.GrasaSat));
                negocioIN.Entidade.GrasaSatVD = ObtemValorInteiroSemUnidade(Metodos.ConvertByteListToString(registro07.VDGrasaSat));
                negocioIN.Entidade.Trans = ObtemValorDoubleSemUnidade(Metodos.ConvertByteListToString(registro07.Trans));
                negocioIN.Entidade.Sodio = ObtemValorInteiroSemUnidade(Metodos.ConvertByteListToString(registro07.Sodio));
                negocioIN.Entidade.SodioVD = ObtemValorInteiroSemUnidade(Metodos.ConvertByteListToString(registro07.VDSodio));
                negocioIN.Entidade.CarbTotal = ObtemValorDoubleSemUnidade(Metodos.ConvertByteListToString(registro07.CarbTotal));
                negocioIN.Entidade.CarbTotalVD = ObtemValorInteiroSemUnidade(Metodos.ConvertByteListToString(registro07.VDCarbTotal));
                negocioIN.Entidade.Fibra = ObtemValorDoubleSemUnidade(Metodos.ConvertByteListToString(registro07.Fibra));
                negocioIN.Entidade.FibraVD = ObtemValorInteiroSemUnidade(Metodos.ConvertByteListToString(registro07.VDFibra));
                negocioIN.Entidade.Azucares = ObtemValorDoubleSemUnidade(Metodos.ConvertByteListToString(registro07.Azucares));
                negocioIN.Entidade.Proteina = ObtemValorDoubleSemUnidade(Metodos.ConvertByteListToString(registro07.Proteina));
                negocioIN.Entidade.ProteinasVD = ObtemValorInteiroSemUnidade(Metodos.ConvertByteListToString(registro07.VDProteina));
                negocioIN.Entidade.Colest = ObtemValorInteiroSemUnidade(Metodos.ConvertByteListToString(registro07.Colest));
                negocioIN.Entidade.ColestVD = ObtemValorInteiroSemUnidade(Metodos.ConvertByteListToString(registro07.VDColest));
                negocioIN.Entidade.VitA = ObtemValorInteiroSemUnidade(Metodos.ConvertByteListToString(registro07.VitA));
                negocioIN.Entidade.VitC = ObtemValorInteiroSemUnidade(Metodos.ConvertByteListToString(registro07.VitC));
                negocioIN.Entidade.Calcio = ObtemValorInteiroSemUnidade(Metodos.ConvertByteListToString(registro07.Calcio));
                negocioIN.Entidade.Hierro = ObtemValorInteiroSemUnidade(Metodos.ConvertByteListToString(registro07.Hierro));
                if (negocioIN.Salva()) ret = Convert.ToInt32(negocioIN.Codigo);
            }
            return ret;
        }

        /// <summary>
        /// Drops trailing characters one at a time until the rest parses, so '12.5g' becomes '12.5'
        /// under a culture that uses a point for decimals. Text with leading letters, such as
        /// 'g12', never parses and yields 0, because TryParse sets ret to 0 on each failure.
        /// </summary>
        private double ObtemValorDoubleSemUnidade(string conteudo)
        {
            double ret = 0;
            string valor = conteudo.Trim();
            while (valor != string.Empty && !double.TryParse(valor, out ret))
                valor = valor.Substring(0, valor.Length - 1);
            return ret;
        }

        /// <summary>
        /// Integer version of the same loop. For example, '140mg' gives 140 and '5%' gives 5, and
        /// '2.5' is cut down to '2', which gives 2.
        /// </summary>
        private int ObtemValorInteiroSemUnidade(string conteudo)
        {
            int ret = 0;
            string valor = conteudo.Trim();
            while (valor != string.Empty && !int.TryParse(valor, out ret))
                valor = valor.Substring(0, valor.Length - 1);
            return ret;
        }

        /// <summary>
        /// Translated label for the price file, used in the same way as ArquivoPCOL.
        /// </summary>
        protected string ArquivoPV()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            return traducao.TraduzTag(Convert.ToInt32("114703"));
        }

        /// <summary>
        /// Realiza a importação do PV
        /// </summary>
        /// <param name="arquivo">Arquivo que esta sendo importado</param>
        /// <param name="qtdLinhasArquivo">Quantidade de linhas do arquivo que esta sendo importado</param>
        internal RetornoProcessamentoZalvenex RealizaImportacaoPV(StreamReader arquivo, int qtdLinhasArquivo, EstadoImportacaoNegocio estadoImportacaoNegocio)
        { 
            // Uses the same loop as RealizaImportacaoPcol, but every line is parsed with one
            // layout and no length check, and every line that throws counts as a failure.
            // LojaAtual is not loaded here because nothing on this path reads it.
            DateTime inicioImportacao = DateTime.Now;

            RetornoProcessamentoZalvenex ret = new RetornoProcessamentoZalvenex();
                
            ret.Sucesso = true;

            BarraProgresso.CalculaIncremento(qtdLinhasArquivo);


            BarraProgresso.ExibeProgresso("114701");
            BarraProgresso.SetByPassBarraProgresso(false);


            int contSucesso = 0;
            int contFalha = 0;
            try
            {
                estadoImportacaoNegocio.IniciaNovoArquivo(ArquivoPV(), qtdLinhasArquivo, "114701");
                string linha;                
                while ((linha = arquivo.ReadLine()) != null)
                {
                    try
                    {
                        // contSucesso counts lines with 24 at EAN positions 5 and 6, whether or
                        // not an item was found and updated.
                        if (ProcessaLinhaPV(linha)) contSucesso++;                            
                        BarraProgresso.IncrementaProgresso();
                        estadoImportacaoNegocio.IncrementaProcesso();
                    }
                    catch (Exception ex)
                    {
                        contFalha++;
                        ret.Sucesso = false;
                        ret.Erros.Add(ex);
                    }
                }
            }
            finally
            {
                //Grava os erros
                foreach (Exception err in ret.Erros) GravaLogErroZalvenex(err, UnidadeNegocio);
                BarraProgresso.FinalizaProgresso();
                InformaTerminoImportacao(ArquivoPV(), inicioImportacao, contSucesso, contFalha); // Informa o término da importação.
            }

            return ret;
        }

        /// <summary>
        /// Updates only the validity days and price of an existing item, and skips unknown PLUs
        /// without an error. Blank or non-numeric values make Convert throw, and the caller then
        /// records that line as a failure.
        /// </summary>
        private bool ProcessaLinhaPV(string linha)
        {
            bool produtoProcessado = false;
            EstruturasZalvenex.REGISTRO_EM_LINEA registro = new EstruturasZalvenex.REGISTRO_EM_LINEA();
            object obj = registro;
            Metodos.ByteArrayToStructure(Metodos.ConvertStringToByteList(linha), ref obj);
            registro = (EstruturasZalvenex.REGISTRO_EM_LINEA)obj;
            string codigoEAN = Metodos.ConvertByteListToString(registro.EAN);
            //Verifica se é um registro de produto detalhado 
            if (codigoEAN.Substring(5, 2) == "24")
            {
                produtoProcessado = true;
                string codigoPLU = codigoEAN.Substring(7, 5);
                if (codigoPLU != "00000" )
                {
                    using (ItemNegocio negocioItem = new ItemNegocio(UnidadeNegocio))
                    {
                        if (negocioItem.Localiza("ITN_CODIGO", codigoPLU))
                        {
                            negocioItem.DiasValidade = Convert.ToInt32(Metodos.ConvertByteListToString(registro.DiasCaducidad));
                            negocioItem.Preco = Convert.ToDecimal(Metodos.ConvertByteListToString(registro.PrecioVenta));
                            negocioItem.Salva();
                        }
                    }
                }
            }
            return produtoProcessado;
        }
    }
}
