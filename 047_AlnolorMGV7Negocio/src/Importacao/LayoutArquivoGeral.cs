/*
 * Writes one item and everything linked to it as a block of labelled text lines to a StreamWriter,
 * and copies the item's image and sound bytes to files in the export destination folder.
 * EscreveLinha drives the work by calling the section writers in a fixed order. Each writer casts
 * the TO to ItemTO, looks up the linked record in a lazily loaded dictionary and formats its lines
 * through MontaLayoutLinha, adding the scale codes that MontaBalancasAssoc finds in lazily loaded
 * association lists. Every lookup is loaded from the database on first use through a business
 * object built with NumeroUnidadeNegocio and the current ConexaoBD, then kept, so both must be set
 * before the first write. Reading lines is not supported: LeLinha returns null.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Keeps no state besides the connection, the business-unit number and the caches below. An
    /// instance keeps the data it loaded for its whole life, so database changes made after the
    /// first write are not seen unless a new instance is built.
    /// </summary>
    internal class LayoutArquivoGeral : ILayoutArquivo
    {
        #region Atributos

        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;
        private InformacaoNutricionalNegocio FInfoNutriNegocio;
        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;
        /// <summary>
        /// Lookup caches of registered records, keyed by code. The extra-information cache uses int
        /// keys; the others use the code's ToString form, so code 7 is looked up as "7". Each stays
        /// null until its property first runs.
        /// </summary>
        private IDictionary<int, AbstractTO> FListaInfExtraCadastradas;
        private IDictionary<string, AbstractTO> FListaInfNutricionalCadastradas;
        private IDictionary<string, AbstractTO> FListaImagensCadastradas;
        private IDictionary<string, AbstractTO> FListaFornecedoresCadastrados;
        private IDictionary<string, AbstractTO> FListaFracionadoresCadastrados;
        private IDictionary<string, AbstractTO> FListaConservacoesCadastrados;
        private IDictionary<string, AbstractTO> FListaSomCadastrados;
        private IDictionary<string, AbstractTO> FListaTaraCadastrados;
        private IDictionary<string, AbstractTO> FListaCampoExtra1Cadastrados;
        private IDictionary<string, AbstractTO> FListaCampoExtra2Cadastrados;
        /// <summary>
        /// Scale association lists, one per data type, read by MontaBalancasAssoc through
        /// RetornaListaBalEntidade. Each is filled by SelecionaTOs on first use and never
        /// refreshed.
        /// </summary>
        private List<AbstractTO> FListaBalancaItem;
        private List<AbstractTO> FListaBalancaCE1;
        private List<AbstractTO> FListaBalancaCE2;
        private List<AbstractTO> FListaBalancaInfExtra;
        private List<AbstractTO> FListaBalancaInfoNutri;
		private List<AbstractTO> FListaBalancaImagem;
        private List<AbstractTO> FListaBalancaFornecedor;
        private List<AbstractTO> FListaBalancaTara;
        private List<AbstractTO> FListaBalancaSom;
        private List<AbstractTO> FListaBalancaFracionador;
        private List<AbstractTO> FListaBalancaConservacao;
        #endregion


        #region Propriedades

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        /// <summary>
        /// Every loader below copies this connection into its business object when it is created,
        /// so it must be assigned before the first Escreve call; a later assignment only reaches
        /// caches that have not been loaded yet.
        /// </summary>
        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }

        /// <summary>
        /// Returns null for every input, so callers importing through this layout get no TO back.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            //Essa funcionalidade não está disponível para o layout GERAL.
            return null;
        }

        /// <summary>
        /// Created on first use and reused for the daily-value and kcal-to-kJ calculations in
        /// FormataValorDiario and FormataValorEnergetico. It is a separate instance from the one
        /// that loads ListaInfNutricionalCadastradas.
        /// </summary>
        private InformacaoNutricionalNegocio InfoNutriNegocio
        {
            get
            {
                if (FInfoNutriNegocio == null)
                {
                    FInfoNutriNegocio = new InformacaoNutricionalNegocio(NumeroUnidadeNegocio)
                    {
                        Conexao = conexaoBD
                    };
                }

                return FInfoNutriNegocio;
            }
        }

        /// <summary>
        /// Loads the application configuration right after creation; EscreveItem reads
        /// TrabalharCentavos from it to choose the price format.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                if (FConfiguracaoApp == null)
                {
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio)
                    {
                        Conexao = conexaoBD
                    };

                    // Runs only inside the null check, so the configuration is read once, and
                    // later changes in the database are not seen by this instance.
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }

                return FConfiguracaoApp;
            }
        }

        /// <summary>
        /// Int-keyed, unlike the other caches, so EscreveInformacaoExtra indexes it with the
        /// unboxed code rather than with its string.
        /// </summary>
        private IDictionary<int, AbstractTO> ListaInfExtraCadastradas
        {
            get
            {
                if (FListaInfExtraCadastradas == null)
                {
                    InformacaoExtraNegocio lInfExtraNegocio = new InformacaoExtraNegocio(NumeroUnidadeNegocio);
                    lInfExtraNegocio.Conexao = conexaoBD;
                    FListaInfExtraCadastradas = lInfExtraNegocio.SelecionaDicionarioTOs();
                }

                return FListaInfExtraCadastradas;
            }
        }

        /// <summary>
        /// String-keyed; EscreveInformacaoNutricional looks codes up with
        /// CodInfoNutricional.ToString().
        /// </summary>
        private IDictionary<string, AbstractTO> ListaInfNutricionalCadastradas
        {
            get
            {
                if (FListaInfNutricionalCadastradas == null)
                {
                    InformacaoNutricionalNegocio lInfNutricionalNegocio = new InformacaoNutricionalNegocio(NumeroUnidadeNegocio);
                    lInfNutricionalNegocio.Conexao = conexaoBD;
                    FListaInfNutricionalCadastradas = lInfNutricionalNegocio.SelecionaDicionarioTOs();
                }

                return FListaInfNutricionalCadastradas;
            }
        }

        /// <summary>
        /// Uses the loader that includes image bytes, because EscreveImagem writes ImagemTO.Imagem
        /// to disk and inspects those bytes to pick the file extension.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaImagensCadastradas
        {
            get
            {
                if (FListaImagensCadastradas == null)
                {
                    ImagemNegocio lImagemNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
                    lImagemNegocio.Conexao = conexaoBD;
                    FListaImagensCadastradas = lImagemNegocio.SelecionaDicionarioComBytesDaImagemTOs();
                }

                return FListaImagensCadastradas;
            }
        }

        private IDictionary<string, AbstractTO> ListaFornecedoresCadastrados
        {
            get
            {
                if (FListaFornecedoresCadastrados == null)
                {
                    FornecedorNegocio lFornecedorNegocio = new FornecedorNegocio(NumeroUnidadeNegocio);
                    lFornecedorNegocio.Conexao = conexaoBD;
                    FListaFornecedoresCadastrados = lFornecedorNegocio.SelecionaDicionarioTOs();
                }

                return FListaFornecedoresCadastrados;
            }
        }

        private IDictionary<string, AbstractTO> ListaFracionadoresCadastrados
        {
            get
            {
                if (FListaFracionadoresCadastrados == null)
                {
                    FracionadorNegocio lFracionadorNeg = new FracionadorNegocio(NumeroUnidadeNegocio);
                    lFracionadorNeg.Conexao = conexaoBD;
                    FListaFracionadoresCadastrados = lFracionadorNeg.SelecionaDicionarioTOs();
                }

                return FListaFracionadoresCadastrados;
            }
        }

        private IDictionary<string, AbstractTO> ListaConservacoesCadastrados
        {
            get
            {
                if (FListaConservacoesCadastrados == null)
                {
                    ConservacaoNegocio lConservacaoNeg = new ConservacaoNegocio(NumeroUnidadeNegocio);
                    lConservacaoNeg.Conexao = conexaoBD;
                    FListaConservacoesCadastrados = lConservacaoNeg.SelecionaDicionarioTOs();
                }

                return FListaConservacoesCadastrados;
            }
        }

        /// <summary>
        /// Loaded with the sound bytes, which EscreveSom writes out from SomTO.Dados.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaSomCadastrados
        {
            get
            {
                if (FListaSomCadastrados == null)
                {
                    SomNegocio lSomNegocio = new SomNegocio(NumeroUnidadeNegocio);
                    lSomNegocio.Conexao = conexaoBD;
                    FListaSomCadastrados = lSomNegocio.SelecionaDicionarioComBytesDoSomTOs();
                }

                return FListaSomCadastrados;
            }
        }

        private IDictionary<string, AbstractTO> ListaTaraCadastrados
        {
            get
            {
                if (FListaTaraCadastrados == null)
                {
                    TaraNegocio lTaraNeg = new TaraNegocio(NumeroUnidadeNegocio);
                    lTaraNeg.Conexao = conexaoBD;
                    FListaTaraCadastrados = lTaraNeg.SelecionaDicionarioTOs();
                }

                return FListaTaraCadastrados;
            }
        }

        private IDictionary<string, AbstractTO> ListaCampoExtra1Cadastrados
        {
            get
            {
                if (FListaCampoExtra1Cadastrados == null)
                {
                    CampoExtra1Negocio lCampoExtra1Neg = new CampoExtra1Negocio(NumeroUnidadeNegocio);
                    lCampoExtra1Neg.Conexao = conexaoBD;
                    FListaCampoExtra1Cadastrados = lCampoExtra1Neg.SelecionaDicionarioTOs();
                }

                return FListaCampoExtra1Cadastrados;
            }
        }

        private IDictionary<string, AbstractTO> ListaCampoExtra2Cadastrados
        {
            get
            {
                if (FListaCampoExtra2Cadastrados == null)
                {
                    CampoExtra2Negocio lCampoExtra2Neg = new CampoExtra2Negocio(NumeroUnidadeNegocio);
                    lCampoExtra2Neg.Conexao = conexaoBD;
                    FListaCampoExtra2Cadastrados = lCampoExtra2Neg.SelecionaDicionarioTOs();
                }

                return FListaCampoExtra2Cadastrados;
            }
        }

        /// <summary>
        /// Item-to-scale pairs. MontaBalancasAssoc casts these entries to ItemBalancaTO, while it
        /// casts the entries of every other association list to EntidadeAssociavelTO.
        /// </summary>
        private List<AbstractTO> ListaBalancaItem
        {
            get
            {
                if (FListaBalancaItem == null)
                {
                    ItemBalancaNegocio lNegocio = new ItemBalancaNegocio(NumeroUnidadeNegocio);
                    lNegocio.Conexao = conexaoBD;
                    FListaBalancaItem = lNegocio.SelecionaTOs();
                }

                return FListaBalancaItem;
            }
        }

        private List<AbstractTO> ListaBalancaCE1
        {
            get
            {
                if (FListaBalancaCE1 == null)
                {
                    BalancaCampoExtra1Negocio lNegocio = new BalancaCampoExtra1Negocio(NumeroUnidadeNegocio);
                    lNegocio.Conexao = conexaoBD;
                    FListaBalancaCE1 = lNegocio.SelecionaTOs();
                }

                return FListaBalancaCE1;
            }
        }

        private List<AbstractTO> ListaBalancaCE2
        {
            get
            {
                if (FListaBalancaCE2 == null)
                {
                    BalancaCampoExtra2Negocio lNegocio = new BalancaCampoExtra2Negocio(NumeroUnidadeNegocio);
                    lNegocio.Conexao = conexaoBD;
                    FListaBalancaCE2 = lNegocio.SelecionaTOs();
                }

                return FListaBalancaCE2;
            }
        }

        private List<AbstractTO> ListaBalancaInfExtra
        {
            get
            {
                if (FListaBalancaInfExtra == null)
                {
                    BalancaInformacaoExtraNegocio lNegocio = new BalancaInformacaoExtraNegocio(NumeroUnidadeNegocio);
                    lNegocio.Conexao = conexaoBD;
                    FListaBalancaInfExtra = lNegocio.SelecionaTOs();
                }

                return FListaBalancaInfExtra;
            }
        }

        private List<AbstractTO> ListaBalancaInfoNutri
        {
            get
            {
                if (FListaBalancaInfoNutri == null)
                {
                    BalancaInformacaoNutricionalNegocio lNegocio = new BalancaInformacaoNutricionalNegocio(NumeroUnidadeNegocio);
                    lNegocio.Conexao = conexaoBD;
                    FListaBalancaInfoNutri = lNegocio.SelecionaTOs();
                }

                return FListaBalancaInfoNutri;
            }
        }

		private List<AbstractTO> ListaBalancaImagem
        {
            get
            {
                if (FListaBalancaImagem == null)
                {
					BalancaImagemNegocio lNegocio = new BalancaImagemNegocio(NumeroUnidadeNegocio);
                    lNegocio.Conexao = conexaoBD;
					FListaBalancaImagem = lNegocio.SelecionaTOs();
                }

				return FListaBalancaImagem;
            }
        }

        private List<AbstractTO> ListaBalancaFornecedor
        {
            get
            {
                if (FListaBalancaFornecedor == null)
                {
                    BalancaFornecedorNegocio lNegocio = new BalancaFornecedorNegocio(NumeroUnidadeNegocio);
                    lNegocio.Conexao = conexaoBD;
                    FListaBalancaFornecedor = lNegocio.SelecionaTOs();
                }

                return FListaBalancaFornecedor;
            }
        }

        private List<AbstractTO> ListaBalancaTara
        {
            get
            {
                if (FListaBalancaTara == null)
                {
                    BalancaTaraNegocio lNegocio = new BalancaTaraNegocio(NumeroUnidadeNegocio);
                    lNegocio.Conexao = conexaoBD;
                    FListaBalancaTara = lNegocio.SelecionaTOs();
                }

                return FListaBalancaTara;
            }
        }

        private List<AbstractTO> ListaBalancaSom
        {
            get
            {
                if (FListaBalancaSom == null)
                {
                    BalancaSomNegocio lNegocio = new BalancaSomNegocio(NumeroUnidadeNegocio);
                    lNegocio.Conexao = conexaoBD;
                    FListaBalancaSom = lNegocio.SelecionaTOs();
                }

                return FListaBalancaSom;
            }
        }

        private List<AbstractTO> ListaBalancaFracionador
        {
            get
            {
                if (FListaBalancaFracionador == null)
                {
                    BalancaFracionadorNegocio lNegocio = new BalancaFracionadorNegocio(NumeroUnidadeNegocio);
                    lNegocio.Conexao = conexaoBD;
                    FListaBalancaFracionador = lNegocio.SelecionaTOs();
                }

                return FListaBalancaFracionador;
            }
        }

        private List<AbstractTO> ListaBalancaConservacao
        {
            get
            {
                if (FListaBalancaConservacao == null)
                {
                    BalancaConservacaoNegocio lNegocio = new BalancaConservacaoNegocio(NumeroUnidadeNegocio);
                    lNegocio.Conexao = conexaoBD;
                    FListaBalancaConservacao = lNegocio.SelecionaTOs();
                }

                return FListaBalancaConservacao;
            }
        }

        /// <summary>
        /// Set by the constructor and read by every lazy loader when it first runs, so changing it
        /// after a cache is loaded does not reload that cache.
        /// </summary>
        public int NumeroUnidadeNegocio { get; set; }

        #endregion

        public LayoutArquivoGeral(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        }

        #region Ações


        #region Formatação de Dados

        /// <summary>
        /// Formata a linha no layout GERAL
        /// </summary>
        /// <param name="campo">Campo a ser impresso. Exemplo: Preco</param>
        /// <param name="valor">Valor do campo a ser impresso. Exemplo: 12.00</param>
        /// <param name="balancasAssociadas"> Balanças associadas </param>
        /// <returns></returns>
        private string MontaLayoutLinha(string campo, string valor, string balancasAssociadas)
        {
            // The scale text is appended with no separator because a non-empty result from
            // MontaBalancasAssoc already begins with a space. For example, the padded "ITEM"
            // label, then ": 000042", then " (01,12)".
            string lRetorno = MontaLayoutLinha(campo, valor);

            if (!String.IsNullOrEmpty(balancasAssociadas))
            {
                lRetorno = lRetorno + balancasAssociadas;
            }

            return lRetorno;
        }

        /// <summary>
        /// Formata a linha no layout GERAL
        /// </summary>
        /// <param name="campo">Campo a ser impresso. Exemplo: Preco</param>
        /// <param name="valor">Valor do campo a ser impresso. Exemplo: 12.00</param>
        /// <returns></returns>
        private string MontaLayoutLinha(string campo, string valor)
        {
            // PadRight only widens, so a label longer than 22 characters pushes the colon right
            // instead of being cut. Example: "PREÇO" (5 characters) gets 17 spaces, then ":
            // 12.00", so with short labels every value starts at the 25th column.
            campo = campo.PadRight(22, ' ');
            return string.Format("{0}: {1}", campo, valor);
        }

        /// <summary>
        /// Maps a data type to its association list. Any type not listed gets a fresh empty list,
        /// for which MontaBalancasAssoc returns an empty string. Each case touches only its own
        /// property, so only that list is loaded from the database.
        /// </summary>
        private List<AbstractTO> RetornaListaBalEntidade(TipoDadoEnum tipoDado)
        {
            switch (tipoDado)
            {
                case TipoDadoEnum.Item:
                    return ListaBalancaItem;
                case TipoDadoEnum.InformacaoExtra:
                    return ListaBalancaInfExtra;
                case TipoDadoEnum.InformacaoNutricional:
                    return ListaBalancaInfoNutri;
                case TipoDadoEnum.Fornecedor:
                    return ListaBalancaFornecedor;
                case TipoDadoEnum.Tara:
                    return ListaBalancaTara;
                case TipoDadoEnum.Fracionador:
                    return ListaBalancaFracionador;
                case TipoDadoEnum.Conservacao:
                    return ListaBalancaConservacao;
                case TipoDadoEnum.CampoExtra1:
                    return ListaBalancaCE1;
                case TipoDadoEnum.CampoExtra2:
                    return ListaBalancaCE2;
                case TipoDadoEnum.Imagem:
                    return ListaBalancaImagem;
                case TipoDadoEnum.Som:
                    return ListaBalancaSom;
                default:
                    return new List<AbstractTO>();
            }
        }
        
        /// <summary>
        /// Método que monta a lista com as balanças associadas ao cod entidade informado.
        /// </summary>
        /// <param name="codEntidade">código da entidade que estão associadas as balanças.</param>
        /// <param name="tipoDado"> Tipo de dado que está associado as balanças.</param>
        /// <returns></returns>
        private string MontaBalancasAssoc(int codEntidade,TipoDadoEnum tipoDado)
        {
            // Scans the whole association list on each call, keeps list order, and repeats a scale
            // if the list holds it twice. Example: entries for scales 1 and 12 give "01,12,", then
            // "01,12", "(01,12)" and finally " (01,12)". Scale codes above 99 print with all their
            // digits.
            string balsAssocs = string.Empty;
            // Item associations use their own TO and field names, so the two loops differ only in
            // the cast and the properties compared.
            if (tipoDado == TipoDadoEnum.Item)
            {
                // The foreach casts every entry to ItemBalancaTO, so an entry of any other type
                // throws InvalidCastException.
                foreach (ItemBalancaTO lItem in RetornaListaBalEntidade(tipoDado))
                {
                    if (lItem.CodigoItem == codEntidade) { balsAssocs = balsAssocs + lItem.CodigoBalanca.ToString("00") + ","; }
                }
            }
            else 
            {
                // Other types are matched on CodEntidade, so their entries must be
                // EntidadeAssociavelTO or derive from it.
                foreach (EntidadeAssociavelTO lItem in RetornaListaBalEntidade(tipoDado))
                {
                    if (lItem.CodEntidade == codEntidade) { balsAssocs = balsAssocs + lItem.CodBalanca.ToString("00") + ","; }
                }
            }
            

            //elimina vírgula final e adiciona parenteses.

            if (!String.IsNullOrEmpty(balsAssocs))
            {
                // The trailing comma is trimmed before wrapping in parentheses. The leading space
                // lets callers append the result directly after the value.
                balsAssocs = balsAssocs.TrimEnd(',');
                balsAssocs = balsAssocs.Insert(0, "(");
                balsAssocs = balsAssocs.Insert(balsAssocs.Length, ")");
                balsAssocs = " " + balsAssocs;
            }

            return balsAssocs;
        }

        /// <summary>
        /// Turns an amount into a 9-character column. Null or zero gives QNS; below 0.1, negatives
        /// included, gives MQ1; from 0.1 up to but not including 5.0 gives MQ5; 5.0 and above
        /// prints the number. Examples: 0.05 gives "MQ1" plus six spaces, 3.2 gives "MQ5", and 12.5
        /// gives "12.5" plus five spaces.
        /// </summary>
        private string TransformaValorDiario(decimal? valorDiario)
        {
            string valorDiarioFormatado = string.Empty;
            if (valorDiario == null || valorDiario == 0)
                valorDiarioFormatado = "QNS".PadRight(9, ' ');
            else
            {
                if (valorDiario < 0.1M)
                    valorDiarioFormatado = "MQ1".PadRight(9, ' ');
                else if (valorDiario < 5.0M && valorDiario >= 0.1M)
                    valorDiarioFormatado = "MQ5".PadRight(9, ' ');
                else
                {
                    // Uses the current culture's decimal separator. A value longer than nine
                    // characters is not cut, so it widens the line.
                    valorDiarioFormatado = Convert.ToDecimal(valorDiario).ToString().PadRight(9, ' ');
                }
            }
            return valorDiarioFormatado;
        }

        /// <summary>
        /// Widens the int to decimal and keeps null as null, so a null kcal still prints QNS. For
        /// example, 4 becomes 4.0M and prints MQ5.
        /// </summary>
        private string TransformaValorDiario(int? valorDiario)
        {
            decimal? lValorDiarioTemp = 0.0M;
            if (valorDiario != null)
                lValorDiarioTemp = (decimal)(int)valorDiario;
            else
                lValorDiarioTemp = null;

            return TransformaValorDiario(lValorDiarioTemp);
        }

        /// <summary>
        /// Builds one nutrient line: the padded label, the 9-character amount, a literal "(g)",
        /// then the percentage that CalculaValorDiario returns for the amount and constValorDiario.
        /// </summary>
        public string FormataValorDiario(string campo, decimal? valorDiario, decimal constValorDiario)
        {
            string lRetorno = string.Empty;
            string lValorDiarioFormatado = string.Empty;
            string lPercentual = string.Empty;
            int valordiarioEmPercentual = 0;

            campo = campo.PadRight(22, ' ');

            lValorDiarioFormatado = TransformaValorDiario(valorDiario);
            // Convert.ToDecimal turns a null amount into 0, so the percentage is computed from "0"
            // while the amount column shows QNS.
            valordiarioEmPercentual = InfoNutriNegocio.CalculaValorDiario(Convert.ToDecimal(valorDiario).ToString(), constValorDiario);

            // The label is compared after trimming its padding. Only GORDURA TRANS leaves out the
            // percentage, so its line ends after the seven spaces.
            if (campo.Trim() != "GORDURA TRANS")
                lPercentual = string.Format("VD(%):  {0}", valordiarioEmPercentual.ToString());
            else
                lPercentual = string.Empty;

            lRetorno = string.Format("{0}: {1}(g)       {2}", campo, lValorDiarioFormatado, lPercentual);

            return lRetorno;
        }

        /// <summary>
        /// Writes energy as kcal and kJ on one line. Both numbers go through TransformaValorDiario,
        /// so small values show the QNS, MQ1 or MQ5 codes instead of digits in either column.
        /// </summary>
        private string FormataValorEnergetico(int? valorEnergeticoKcal)
        {
            string lRetorno = string.Empty;
            string lnomeCampo = string.Empty;
            string valorFormatado = string.Empty;
            string lPercentual = string.Empty;
            int valordiarioEmPercentual = 0;
            int? valorEnergeticoKj = 0;
            string VlEnergeticoKjFormatado = string.Empty;

            lnomeCampo = "VALOR ENERGÉTICO".PadRight(22, ' ');

            valorFormatado = TransformaValorDiario(valorEnergeticoKcal);
			// The percentage uses a fixed 0.05, which is passed the same way constValorDiario is
			// in FormataValorDiario.
			valordiarioEmPercentual = InfoNutriNegocio.CalculaValorDiario(Convert.ToDecimal(valorEnergeticoKcal).ToString(),(decimal)0.05);

            // The kJ figure comes from ConverteCalEmJ applied to the kcal amount as a string; a
            // null kcal is converted as "0".
            valorEnergeticoKj = InfoNutriNegocio.ConverteCalEmJ(Convert.ToDecimal(valorEnergeticoKcal).ToString());

            VlEnergeticoKjFormatado = TransformaValorDiario(valorEnergeticoKj);

            lPercentual = string.Format("VD(%):  {0}", valordiarioEmPercentual.ToString());
            lRetorno = string.Format("{0}: {1}(kcal) = {2}(kJ)       {3}", lnomeCampo, valorFormatado, VlEnergeticoKjFormatado, lPercentual);

            return lRetorno;
        }


        /// <summary>
        /// Returns a new array of qtdLinhas entries. The first tamanhoVetLinhas are copied from
        /// linhasEntidade and the rest are empty strings, so a 2-line split padded to 3 gives [a,
        /// b, ""]. It requires tamanhoVetLinhas to be no more than qtdLinhas or
        /// linhasEntidade.Length, else the copy throws; callers only call it when the split is
        /// shorter.
        /// </summary>
        private string[] PreencheLinhasRestantesVazia(int tamanhoVetLinhas, string[] linhasEntidade, int qtdLinhas)
        {
            string[] lLinhasTotal = new string[qtdLinhas];
            for (int x = 0; x < tamanhoVetLinhas; x++)
            {
                lLinhasTotal[x] = linhasEntidade[x];
            }

            for (int x = tamanhoVetLinhas; x < qtdLinhas; x++)
            {
                lLinhasTotal[x] = string.Empty;
            }

            linhasEntidade = lLinhasTotal;

            return lLinhasTotal;
        }

        #endregion

        /// <summary>
        /// Escreve o arquivo de texto no layout GERAL.
        /// </summary>
        /// <param name="TOParaTransformar">Dados a serem transformados no layout de arquivo definido</param>
        /// <param name="arquivoExportacao">Instância do StreamWriter que vai escrever os dados</param>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            // Sections are written in this fixed order, and each ends with a "--" line except
            // CampoExtra2. The "-- FIM --" marker and a blank line then separate this item's block
            // from the next. EscreveItem casts first, so a TO that is not an ItemTO throws before
            // anything is written.
            EscreveItem(TOParaTransformar, arquivoExportacao);
            EscreveInformacaoExtra(TOParaTransformar, arquivoExportacao);
            EscreveInformacaoNutricional(TOParaTransformar, arquivoExportacao);
            EscreveImagem(TOParaTransformar, arquivoExportacao);
            EscreveFornecedor(TOParaTransformar, arquivoExportacao);
            EscreveTara(TOParaTransformar, arquivoExportacao);
            EscreveSom(TOParaTransformar, arquivoExportacao);
            EscreveFracionador(TOParaTransformar, arquivoExportacao);
            EscreveConservacao(TOParaTransformar, arquivoExportacao);
            EscreveCampoExtra1(TOParaTransformar, arquivoExportacao);
            EscreveCampoExtra2(TOParaTransformar, arquivoExportacao);

            arquivoExportacao.WriteLine("-- FIM --");
            arquivoExportacao.WriteLine();
        }

        /// <summary>
        /// Writes the item's own fields: code, department, sale type, two description lines, price,
        /// validity days and the two print flags.
        /// </summary>
        public void EscreveItem(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO lItemTO = (ItemTO)TOParaTransformar;
            // Descricao holds both description lines joined by "$#$". Index 1 is read below, so a
            // description without the separator throws IndexOutOfRangeException, and any parts
            // after the second are ignored.
            string[] lDescricoes = lItemTO.Descricao.Split(new string[] { "$#$" }, StringSplitOptions.None);

            // preenche com zeros a esquerda
            string lcoditem = Convert.ToInt32(lItemTO.Codigo).ToString("000000");
            // Department in two digits, so 5 gives "05". The sale-type line shows only the first
            // letter of the enum name.
            string lcoddept = lItemTO.CodDepartamento.ToString("00");
            string lTipoVenda = lItemTO.TipoVenda.ToString().Substring(0, 1);
            string lDescrItem1 = lDescricoes[0];
            string lDescrItem2 = lDescricoes[1];
            string lPrecoItem;
            // Validity in three digits, so 7 gives "007".
            string lDiasValidadeItem = lItemTO.DiasValidade.ToString("000");
            // Associations are matched on the numeric code, while the printed code is padded to
            // six digits, so 42 prints as "000042".
            string lBalancasAssociadas = MontaBalancasAssoc(Convert.ToInt32(lItemTO.Codigo),TipoDadoEnum.Item);


            //verifica o TipoVenda para carregar o preco.
            if (lItemTO.TipoVenda != TipoVendaEnum.Identificador && lItemTO.TipoVenda != TipoVendaEnum.Codigo)
            {
                // With cents on, 12.5 prints as "0012.50". With cents off, Math.Round on a decimal
                // rounds halves to even, so 12.5 prints "12" and 13.5 prints "14". The
                // Identificador and Codigo sale types print a price of 0.
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                    lPrecoItem = lItemTO.Preco.ToString("0000.00");
                else
                    lPrecoItem = Math.Round(lItemTO.Preco).ToString();
            }
            else
            {
                lPrecoItem = "0";
            }


            //verifica os dados do Imprimir no Pedido

            string lImpImprimirEmbalagem = String.Empty;
            // Both print flags are written as S when active and N otherwise.
            string lImpImprimirDataValidade = String.Empty;


            //Ativa imp. Emabalagem
            if (lItemTO.AtivaImprDataEmbalagem)
                lImpImprimirEmbalagem = "S";
            else
                lImpImprimirEmbalagem = "N";

            //Atida imp. Data Validade
            if (lItemTO.AtivaImprDataValidade)
                lImpImprimirDataValidade = "S";
            else
                lImpImprimirDataValidade = "N";



            //escreveItens
            arquivoExportacao.WriteLine(MontaLayoutLinha("ITEM", lcoditem, lBalancasAssociadas));
            // Only the ITEM line carries the scale list; the remaining item lines use the
            // two-argument overload.
            arquivoExportacao.WriteLine(MontaLayoutLinha("DEPARTAMENTO", lcoddept));
            arquivoExportacao.WriteLine(MontaLayoutLinha("TIPO", lTipoVenda));
            arquivoExportacao.WriteLine(MontaLayoutLinha("DESCRIÇÃO LINHA 1", lDescrItem1));
            arquivoExportacao.WriteLine(MontaLayoutLinha("DESCRIÇÃO LINHA 2", lDescrItem2));
            arquivoExportacao.WriteLine(MontaLayoutLinha("PREÇO", lPrecoItem));
            arquivoExportacao.WriteLine(MontaLayoutLinha("VALIDADE", lDiasValidadeItem));
            arquivoExportacao.WriteLine(MontaLayoutLinha("IMP. EMBALAGEM", lImpImprimirEmbalagem));
            arquivoExportacao.WriteLine(MontaLayoutLinha("IMP. VALIDADE", lImpImprimirDataValidade));
            // Closes the item section with the same marker that every section except CampoExtra2
            // ends with.
            arquivoExportacao.WriteLine("--");
        }

        /// <summary>
        /// Writes the code line plus at least 15 text lines, so the block keeps the same shape
        /// whether or not the item has extra information.
        /// </summary>
        public void EscreveInformacaoExtra(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO lItemTO = (ItemTO)TOParaTransformar;
            InformacaoExtraTO lInfNutricionalTO = new InformacaoExtraTO();
            // Starts as 15 nulls. With no extra information these print as empty values, because
            // string.Format renders null as an empty string.
            string[] lInfo = new string[15];
            string lBals = string.Empty;
            int tamInfNut = 0;
            if (lItemTO.CodInfoExtra != null)
            {
                // The indexer throws KeyNotFoundException when the code is not in the loaded
                // table.
                lInfNutricionalTO = (InformacaoExtraTO)ListaInfExtraCadastradas[(int)lItemTO.CodInfoExtra];

                string lCodInfoExtraItem = Convert.ToInt32(lItemTO.CodInfoExtra).ToString("000000");//preeche com 0 a esquerda

                // The text is wrapped by Formatacao.InsereQuebraDeLinha with 56 and 15, then split
                // back on CRLF. If there are more than 15 pieces, all of them are written; fewer
                // are padded to 15 below.
                lInfo = Formatacao.InsereQuebraDeLinha(lInfNutricionalTO.InformacaoExtra, 56, 15, "\r\n").Split(new string[] { "\r\n" }, StringSplitOptions.None);
                lBals = MontaBalancasAssoc((int)lItemTO.CodInfoExtra, TipoDadoEnum.InformacaoExtra);
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. INF. EXTRA", lCodInfoExtraItem, lBals));
            }
            else
            {
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. INF. EXTRA", "000000"));
            }

            tamInfNut = lInfo.Length;
            if (tamInfNut < 15)
            {
                lInfo = PreencheLinhasRestantesVazia(tamInfNut, lInfo, 15);
            }

            for (int x = 0; x < lInfo.Length; x++)
            {
                // Labels are numbered from 1, running from "LINHA 1 DA IE" up to "LINHA 15 DA IE"
                // in the padded case.
                string lcampo = string.Format("LINHA {0} DA IE", x + 1);
                arquivoExportacao.WriteLine(MontaLayoutLinha(lcampo, lInfo[x]));
            }

            arquivoExportacao.WriteLine("--");
        }

        /// <summary>
        /// Writes the code line and ten labelled lines in both branches, so the block shape does
        /// not depend on whether the item has nutrition data.
        /// </summary>
        public void EscreveInformacaoNutricional(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO lItemTO = (ItemTO)TOParaTransformar;
            InformacaoNutricionalTO lInfNutricionalTO = new InformacaoNutricionalTO();
            string lBalancasInvolvidas = string.Empty;
            if (lItemTO.CodInfoNutricional != null)
            {
                // Keyed by the code's string; a code that is missing from the table throws
                // KeyNotFoundException.
                lInfNutricionalTO = (InformacaoNutricionalTO)ListaInfNutricionalCadastradas[lItemTO.CodInfoNutricional.ToString()];
                // The serving measure is the amount, then the descriptions of the fraction and
                // unit enums, with any trailing X characters removed from the unit description.
                string lMedidaCaseira = lInfNutricionalTO.MedidaCaseira.ToString() + " "
                    + Enumerador.RecuperaDescricao((FracaoMedidaCaseiraEnum)lInfNutricionalTO.FracaoMedidaCaseira) + " "
                    + Enumerador.RecuperaDescricao((DescMedidaCaseiraEnum)lInfNutricionalTO.DescricaoMedidaCaseira).TrimEnd('X');

                lBalancasInvolvidas = MontaBalancasAssoc((int)lItemTO.CodInfoNutricional, TipoDadoEnum.InformacaoNutricional);
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. INF. NUTRI.", Convert.ToInt32(lInfNutricionalTO.Codigo).ToString("000000"), lBalancasInvolvidas));
                arquivoExportacao.WriteLine(MontaLayoutLinha("PORÇÃO", lInfNutricionalTO.QtdPorcao.ToString() + "g"));
                arquivoExportacao.WriteLine(MontaLayoutLinha("MEDIDA CASEIRA", lMedidaCaseira));
                arquivoExportacao.WriteLine(FormataValorEnergetico(lInfNutricionalTO.ValorEnergetico));
                // Each constant is built by decimal division, so it is exact: 333/1000 is 0.333
                // and, for sodium, 416/10000 is 0.0416. Each is passed to CalculaValorDiario as
                // constValorDiario.
                arquivoExportacao.WriteLine(FormataValorDiario("CARBOIDRATOS", lInfNutricionalTO.Carboidrato, (decimal)333 / 1000));
                arquivoExportacao.WriteLine(FormataValorDiario("PROTEINAS", lInfNutricionalTO.Proteina, (decimal)1333 / 1000));
                arquivoExportacao.WriteLine(FormataValorDiario("GORDURAS TOTAIS", lInfNutricionalTO.GorduraTotal, (decimal)1818 / 1000));
                arquivoExportacao.WriteLine(FormataValorDiario("SATURADAS", lInfNutricionalTO.GorduraSaturada, (decimal)4545 / 1000));
                arquivoExportacao.WriteLine(FormataValorDiario("GORDURA TRANS", lInfNutricionalTO.GorduraTrans, (decimal)3030 / 1000));
                arquivoExportacao.WriteLine(FormataValorDiario("FIBRA ALIMENTAR", lInfNutricionalTO.FibraAlimentar, (decimal)4000 / 1000));
                arquivoExportacao.WriteLine(FormataValorDiario("SÓDIO", lInfNutricionalTO.Sodio, (decimal)416 / 10000));

            }
            else
            {
                // Without nutrition data the labels are written with empty values and with no
                // units or percentages.
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. INF. NUTRI.", "000000"));
                arquivoExportacao.WriteLine(MontaLayoutLinha("PORÇÃO", string.Empty));
                arquivoExportacao.WriteLine(MontaLayoutLinha("MEDIDA CASEIRA", string.Empty));
                arquivoExportacao.WriteLine(MontaLayoutLinha("VALOR ENERGÉTICO", string.Empty));
                arquivoExportacao.WriteLine(MontaLayoutLinha("CARBOIDRATOS", string.Empty));
                arquivoExportacao.WriteLine(MontaLayoutLinha("PROTEINAS", string.Empty));
                arquivoExportacao.WriteLine(MontaLayoutLinha("GORDURAS TOTAIS", string.Empty));
                arquivoExportacao.WriteLine(MontaLayoutLinha("SATURADAS", string.Empty));
                arquivoExportacao.WriteLine(MontaLayoutLinha("GORDURA TRANS", string.Empty));
                arquivoExportacao.WriteLine(MontaLayoutLinha("FIBRA ALIMENTAR", string.Empty));
                arquivoExportacao.WriteLine(MontaLayoutLinha("SÓDIO", string.Empty));
            }

            arquivoExportacao.WriteLine("--");
        }

        /// <summary>
        /// Writes the image code and the file path, and copies the image bytes to the export folder
        /// only when that file does not exist yet.
        /// </summary>
        public void EscreveImagem(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO lItemTO = (ItemTO)TOParaTransformar;
            ImagemTO lImagemTO = new ImagemTO();
            string codigoImagem = string.Empty;
            string BalanImg;
            string Extensao = string.Empty;

            if (lItemTO.CodImagem != null)
            {
                // Keyed by the code's string; a missing code throws KeyNotFoundException.
                lImagemTO = (ImagemTO)ListaImagensCadastradas[lItemTO.CodImagem.ToString()];

                // Four-digit code, so 3 gives "0003".
                codigoImagem = Convert.ToInt32(lImagemTO.Codigo).ToString("0000");
                BalanImg = this.MontaBalancasAssoc((int)lItemTO.CodImagem, TipoDadoEnum.Imagem);

                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. IMAGEM", codigoImagem, BalanImg));

                //Salva a imagem em Diretorio destino.
                Extensao = ExportacaoTemplateAbstract.FDiretorioDestino + lImagemTO.Codigo;
                // The path variable holds the full target: the destination folder, then the code,
                // then the extension chosen next. The bytes are decoded as text only so that their
                // start can be searched.
                string lFormatName = Encoding.Default.GetString(lImagemTO.Imagem);
                // Only data whose decoded text is longer than 20 characters is inspected. The
                // first 20 characters are lowercased and searched for "jfif" or "exif" at an index
                // above 0, which gives .jpg; every other case, short data included, gives .bmp.
                if (lFormatName.Length > 20)
                {
                    if (lFormatName.Substring(0, 20).ToLower().IndexOf("JFIF".ToLower()) > 0
                        || lFormatName.Substring(0, 20).ToLower().IndexOf("Exif".ToLower()) > 0)
                        Extensao += ".jpg";
                    else
                        Extensao += ".bmp";
                }
                else
                    Extensao += ".bmp";
                                
                // An existing file with the same name is left untouched, so exporting again does
                // not rewrite it even if the stored image has changed.
                if (!File.Exists(Extensao))
                {
                    using (FileStream lFs = new FileStream(Extensao, FileMode.Create))
                    {
                        lFs.Write(lImagemTO.Imagem, 0, lImagemTO.Imagem.Length);
                    }
                }
            }
            else
            {
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. IMAGEM", "0000"));
            }
                                
            // Printed in both branches; with no image the path is empty.
            arquivoExportacao.WriteLine(MontaLayoutLinha("CAMINHO DA IMAGEM", Extensao));
                                                
            arquivoExportacao.WriteLine("--");
        }

        /// <summary>
        /// Same shape as the extra-information block but with five text lines, labelled LINHA n DO
        /// FORN.
        /// </summary>
        public void EscreveFornecedor(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO lItemTO = (ItemTO)TOParaTransformar;
            string lBals = string.Empty;
            string lCampo;
            string[] lLinhasForn = new string[5];
            int tamFornecedor = 0;
            if (lItemTO.CodFornecedor != null)
            {
                FornecedorTO lFornecedorTO = (FornecedorTO)ListaFornecedoresCadastrados[lItemTO.CodFornecedor.ToString()];

                // Wrapped with 56 and 5, then split on CRLF below; if there are more than five
                // pieces, all of them are written.
                string fornecedor = Formatacao.InsereQuebraDeLinha(lFornecedorTO.Dados, 56, 5, "\r\n");
                // Four-digit code, so 12 gives "0012".
                string CodLinhaEjet = Convert.ToInt32(lFornecedorTO.Codigo).ToString("0000");
                lLinhasForn = fornecedor.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                lBals = MontaBalancasAssoc((int)lItemTO.CodFornecedor, TipoDadoEnum.Fornecedor);
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. FORNECEDOR", CodLinhaEjet, lBals));
            }
            else
            {
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. FORNECEDOR", "0000"));
            }

            // Pads with empty lines up to five. An item without a supplier already has five nulls,
            // which print empty.
            tamFornecedor = lLinhasForn.Length;
            if (tamFornecedor < 5)
            {
                lLinhasForn = PreencheLinhasRestantesVazia(tamFornecedor, lLinhasForn, 5);
            }

            for (int x = 0; x < lLinhasForn.Length; x++)
            {
                lCampo = string.Format("LINHA {0} DO FORN.", x + 1);
                arquivoExportacao.WriteLine(MontaLayoutLinha(lCampo, lLinhasForn[x]));
            }

            arquivoExportacao.WriteLine("--");
        }

        /// <summary>
        /// Writes the tare code in three digits, then the tare value.
        /// </summary>
        public void EscreveTara(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO lItemTO = (ItemTO)TOParaTransformar;
            // When the item has no tare, the value line reads Tara from this newly built TaraTO.
            TaraTO lTaraTO = new TaraTO();
            string lbalsTara = string.Empty;
            if (lItemTO.CodTara != null)
            {
                lTaraTO = (TaraTO)ListaTaraCadastrados[lItemTO.CodTara.ToString()];
                lbalsTara = MontaBalancasAssoc((int)lItemTO.CodTara, TipoDadoEnum.Tara);
                // Three-digit code, so 5 gives "005". The lookup throws KeyNotFoundException for a
                // code missing from the table.
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. TARA", Convert.ToInt32(lTaraTO.Codigo).ToString("000"), lbalsTara));
            }
            else
            {
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. TARA", "000"));
            }

            arquivoExportacao.WriteLine(MontaLayoutLinha("VALOR DA TARA", lTaraTO.Tara.ToString()));
            arquivoExportacao.WriteLine("--");
        }

        /// <summary>
        /// Writes the sound code, copies the sound bytes to an .mp3 file in the export folder when
        /// that file does not exist yet, and prints the path.
        /// </summary>
        public void EscreveSom(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO lItemTO = (ItemTO)TOParaTransformar;

            string lBalsSom = string.Empty;
            string lExtensao = string.Empty;

            if (lItemTO.CodSom != null)
            {
                SomTO lSomTO = (SomTO)ListaSomCadastrados[lItemTO.CodSom.ToString()];
                lBalsSom = this.MontaBalancasAssoc((int)lItemTO.CodSom, TipoDadoEnum.Som);
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. SOM", Convert.ToInt32(lSomTO.Codigo).ToString("0000"), lBalsSom));

                //Salva o audio no diretorio destino
                lExtensao = ExportacaoTemplateAbstract.FDiretorioDestino + lSomTO.Codigo + ".mp3";

                // The path is the destination folder plus the code plus ".mp3", whatever the bytes
                // contain. An existing file is kept as it is.
                if (!File.Exists(lExtensao))
                {
                    using (FileStream lFs = new FileStream(lExtensao, FileMode.Create))
                    {
                        lFs.Write(lSomTO.Dados, 0, lSomTO.Dados.Length);
                    }
                }

            }
            else
            {
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. SOM", "0000"));
            }

            // Empty when the item has no sound.
            arquivoExportacao.WriteLine(MontaLayoutLinha("ARQUIVO DE SOM", lExtensao));
            arquivoExportacao.WriteLine("--");

        }

        /// <summary>
        /// Writes a four-digit code and at least three text lines labelled LINHA n DO FRAC. The
        /// text is wrapped with 56 and 3.
        /// </summary>
        public void EscreveFracionador(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO lItemTO = (ItemTO)TOParaTransformar;
            FracionadorTO lFracionador = new FracionadorTO();
            string campo = string.Empty;
            string[] lData = new string[3];
            string balancas = string.Empty;
            int tamhorarios = 0;
            if (lItemTO.CodFracionador != null)
            {
                lFracionador = (FracionadorTO)ListaFracionadoresCadastrados[lItemTO.CodFracionador.ToString()];

                lData = Formatacao.InsereQuebraDeLinha(lFracionador.Dados, 56, 3, "\r\n").Split(new string[] { "\r\n" }, StringSplitOptions.None);
                balancas = MontaBalancasAssoc((int)lItemTO.CodFracionador, TipoDadoEnum.Fracionador);
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. FRACIONADOR", Convert.ToInt32(lFracionador.Codigo).ToString("0000"), balancas));
            }
            else
            {
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. FRACIONADOR", "0000"));
            }

            // Without a fractioner, the initial three nulls print as empty values and no padding
            // is needed.
            tamhorarios = lData.Length;
            if (tamhorarios < 3)
            {
                lData = PreencheLinhasRestantesVazia(tamhorarios, lData, 3);
            }

            for (int x = 0; x < lData.Length; x++)
            {
                campo = string.Format("LINHA {0} DO FRAC.", x + 1);
                arquivoExportacao.WriteLine(MontaLayoutLinha(campo, lData[x]));
            }

            arquivoExportacao.WriteLine("--");
        }

        /// <summary>
        /// Same three-line pattern as the fractioner block, with labels LINHA n CONSERV.
        /// </summary>
        public void EscreveConservacao(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO lItemTO = (ItemTO)TOParaTransformar;
            ConservacaoTO lConservacaoTO = new ConservacaoTO();
            string[] dados = new string[3];
            string balancas = string.Empty;
            string lDescricao;
            int tamhirarios = 0;
            if (lItemTO.CodConservacao != null)
            {
                lConservacaoTO = (ConservacaoTO)ListaConservacoesCadastrados[lItemTO.CodConservacao.ToString()];

                // Looked up by the code's string, which throws KeyNotFoundException for a code
                // missing from the table. The text is wrapped with 56 and 3 and then split on
                // CRLF.
                dados = Formatacao.InsereQuebraDeLinha(lConservacaoTO.Dados, 56, 3, "\r\n").Split(new string[] { "\r\n" }, StringSplitOptions.None);
                balancas = MontaBalancasAssoc((int)lItemTO.CodConservacao, TipoDadoEnum.Conservacao);
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. CONSERVACAO", Convert.ToInt32(lConservacaoTO.Codigo).ToString("0000"), balancas));
            }
            else
            {
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. CONSERVACAO", "0000"));
            }

            tamhirarios = dados.Length;
            if (tamhirarios < 3)
            {
                dados = PreencheLinhasRestantesVazia(tamhirarios, dados, 3);
            }

            for (int x = 0; x < dados.Length; x++)
            {
                lDescricao = string.Format("LINHA {0} CONSERV.", x + 1);
                arquivoExportacao.WriteLine(MontaLayoutLinha(lDescricao, dados[x]));
            }


            arquivoExportacao.WriteLine("--");
        }

        /// <summary>
        /// Three-line block with labels LINHA n CE1 and a four-digit code; an item without this
        /// field prints three empty lines.
        /// </summary>
        public void EscreveCampoExtra1(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO lItemTO = (ItemTO)TOParaTransformar;
            CampoExtra1TO lCE1TO = new CampoExtra1TO();
            string[] dados = new string[3];
            string balancas = string.Empty;
            string lDescricao;
            int tamCE1 = 0;

            if (lItemTO.CodCampoExtra1 != null)
            {
                lCE1TO = (CampoExtra1TO)ListaCampoExtra1Cadastrados[lItemTO.CodCampoExtra1.ToString()];

                // Wrapped with 56 and 3 and split on CRLF; more than three pieces are all written.
                dados = Formatacao.InsereQuebraDeLinha(lCE1TO.Dados, 56, 3, "\r\n").Split(new string[] { "\r\n" }, StringSplitOptions.None);
                balancas = MontaBalancasAssoc((int)lItemTO.CodCampoExtra1, TipoDadoEnum.CampoExtra1);
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. CAMPOEXTRA1", Convert.ToInt32(lCE1TO.Codigo).ToString("0000"), balancas));
            }
            else
            {
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. CAMPOEXTRA1", "0000"));
            }

            tamCE1 = dados.Length;
            if (tamCE1 < 3)
            {
                dados = PreencheLinhasRestantesVazia(tamCE1, dados, 3);
            }

            for (int x = 0; x < dados.Length; x++)
            {
                lDescricao = string.Format("LINHA {0} CE1", x + 1);
                arquivoExportacao.WriteLine(MontaLayoutLinha(lDescricao, dados[x]));
            }
            arquivoExportacao.WriteLine("--");

        }

        /// <summary>
        /// Same as CampoExtra1 but with CE2 labels, and it writes no closing "--", so the "-- FIM
        /// --" line from EscreveLinha follows its last line directly.
        /// </summary>
        public void EscreveCampoExtra2(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO lItemTO = (ItemTO)TOParaTransformar;
            CampoExtra2TO lCE2TO = new CampoExtra2TO();
            string[] dados = new string[3];
            string balancas = string.Empty;
            string lDescricao;
            int tamCE2 = 0;
            if (lItemTO.CodCampoExtra2 != null)
            {
                lCE2TO = (CampoExtra2TO)ListaCampoExtra2Cadastrados[lItemTO.CodCampoExtra2.ToString()];

                dados = Formatacao.InsereQuebraDeLinha(lCE2TO.Dados, 56, 3, "\r\n").Split(new string[] { "\r\n" }, StringSplitOptions.None);
                balancas = MontaBalancasAssoc((int)lItemTO.CodCampoExtra2, TipoDadoEnum.CampoExtra2);
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. CAMPOEXTRA2", Convert.ToInt32(lCE2TO.Codigo).ToString("0000"), balancas));
            }
            else
            {
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. CAMPOEXTRA2", "0000"));
            }

            // Pads to three lines only when the split yields fewer; a missing code leaves three
            // nulls, which print empty.
            tamCE2 = dados.Length;
            if (tamCE2 < 3)
            {
                dados = PreencheLinhasRestantesVazia(tamCE2, dados, 3);
            }

            for (int x = 0; x < dados.Length; x++)
            {
                lDescricao = string.Format("LINHA {0} CE2", x + 1);
                arquivoExportacao.WriteLine(MontaLayoutLinha(lDescricao, dados[x]));
            }
        }

        #endregion
    }
}
