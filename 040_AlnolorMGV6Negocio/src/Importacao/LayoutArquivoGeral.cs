// Arquivo com layout genérico para quando o layout do balanca é igual ao do software e nao tem referencia ao ID da balança e TO.
// Evitar repetição como: parametros.ID == "ID_INFOEXTRA"
// Pode ser facilmente substituido para substituido para todas esta copiando o arquivo. Basta trocar as strings entre aspas. Troca direta.
// Supondo que algum layout da balança seja totalmente diferente use este como exemplo

using System;
using System.IO;
using System.Data.SqlClient;
using System.Collections.Generic;

using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Writes each product as a readable block of "NAME: value" lines, followed by the scales each
    /// linked record belongs to, and saves image and sound files next to the export.
    /// </summary>
    class LayoutArquivoGeral : ILayoutArquivo
     {
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;

        //Variável de chamada da negocio, para consultas nas tabelas.
        InformacaoNutricionalNegocio FInfoNutriNegocio;
        ConfiguracaoAplicacaoNegocio FConfiguracaoApp;

        //Dicionários criados para pegar apenas uma vez as informações nas tabelas e não ter que ir ao banco de dados diversas vezes
        private IDictionary<string, AbstractTO> FListaInfExtraCadastradas;
        private IDictionary<string, AbstractTO> FListaInfNutricionalCadastradas;
        private IDictionary<string, AbstractTO> FListaImagensCadastradas;
        private IDictionary<string, AbstractTO> FListaFornecedoresCadastrados;
        private IDictionary<string, AbstractTO> FListaFracionadoresCadastrados;
        private IDictionary<string, AbstractTO> FListaConservacoesCadastrados;
        private IDictionary<string, AbstractTO> FListaSomCadastrados;
        private IDictionary<string, AbstractTO> FListaTaraCadastrados;
        private IDictionary<string, AbstractTO> FListaCampoExtra1Cadastrados;
        private IDictionary<string, AbstractTO> FListaCampoExtra2Cadastrados;
        //Listas de balanca-entidade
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

        #region get e set

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }

        #region Get da negocio

        //Get nas negocios paga apenas essa informação do banco, as demais usará o metodo seleciona direto.

        InformacaoNutricionalNegocio InfoNutriNegocio
        {
            // Created on first use over the current ConexaoBD, so the connection must be assigned
            // before any export runs.
            get
            {
                if (FInfoNutriNegocio == null)
                {
                    FInfoNutriNegocio = new InformacaoNutricionalNegocio(NumeroUnidadeNegocio);
                    FInfoNutriNegocio.Conexao = ConexaoBD;
                }
                return FInfoNutriNegocio;
            }
        }

        ConfiguracaoAplicacaoNegocio ConfiguracaoApp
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
        #endregion Get da negocio

        #region Getters das listas de entidades

        IDictionary<string, AbstractTO> ListaInfExtraCadastradas
        {
            // Each lookup table is loaded from the database once, on first access, and then kept
            // for the life of this object; later database changes are not seen. The image and
            // sound tables are loaded together with their file bytes.
            get
            {
                if (FListaInfExtraCadastradas == null)
                {
                    InformacaoExtraNegocio _InfoExtNegocio = new InformacaoExtraNegocio(NumeroUnidadeNegocio);
                    _InfoExtNegocio.Conexao = ConexaoBD;
                    FListaInfExtraCadastradas = _InfoExtNegocio.SelecionaDicionarioTOs();
                }
                return FListaInfExtraCadastradas;
            }
        }

        IDictionary<string, AbstractTO> ListaInfNutricionalCadastradas
        {
            get
            {
                if (FListaInfNutricionalCadastradas == null)
                {
                    InformacaoNutricionalNegocio _InfoNutriNegocio = new InformacaoNutricionalNegocio(NumeroUnidadeNegocio);
                    _InfoNutriNegocio.Conexao = ConexaoBD;
                    FListaInfNutricionalCadastradas = _InfoNutriNegocio.SelecionaDicionarioTOs();
                }
                return FListaInfNutricionalCadastradas;
            }
        }

        IDictionary<string, AbstractTO> ListaImagensCadastradas
        {
            get
            {
                if (FListaImagensCadastradas == null)
                {
                    ImagemNegocio _ImagemNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
                    _ImagemNegocio.Conexao = ConexaoBD;
                    FListaImagensCadastradas = _ImagemNegocio.SelecionaDicionarioComBytesDaImagemTOs();
                }
                return FListaImagensCadastradas;
            }
        }

        IDictionary<string, AbstractTO> ListaFornecedoresCadastrados
        {
            get
            {
                if (FListaFornecedoresCadastrados == null)
                {
                    FornecedorNegocio _FornecedorNegocio = new FornecedorNegocio(NumeroUnidadeNegocio);
                    _FornecedorNegocio.Conexao = ConexaoBD;
                    FListaFornecedoresCadastrados = _FornecedorNegocio.SelecionaDicionarioTOs();
                }
                return FListaFornecedoresCadastrados;
            }
        }

        IDictionary<string, AbstractTO> ListaFracionadoresCadastrados
        {
            get
            {
                if (FListaFracionadoresCadastrados == null)
                {
                    FracionadorNegocio _FracionadorNegocio = new FracionadorNegocio(NumeroUnidadeNegocio);
                    _FracionadorNegocio.Conexao = ConexaoBD;
                    FListaFracionadoresCadastrados = _FracionadorNegocio.SelecionaDicionarioTOs();
                }
                return FListaFracionadoresCadastrados;
            }
        }

        IDictionary<string, AbstractTO> ListaConservacoesCadastrados
        {
            get
            {
                if (FListaConservacoesCadastrados == null)
                {
                    ConservacaoNegocio _ConservacaoNegocio = new ConservacaoNegocio(NumeroUnidadeNegocio);
                    _ConservacaoNegocio.Conexao = ConexaoBD;
                    FListaConservacoesCadastrados = _ConservacaoNegocio.SelecionaDicionarioTOs();
                }
                return FListaConservacoesCadastrados;
            }
        }

        IDictionary<string, AbstractTO> ListaSomCadastrados
        {
            get
            {
                if (FListaSomCadastrados == null)
                {
                    SomNegocio _SomNegocio = new SomNegocio(NumeroUnidadeNegocio);
                    _SomNegocio.Conexao = ConexaoBD;
                    FListaSomCadastrados = _SomNegocio.SelecionaDicionarioComBytesDoSomTOs();
                }
                return FListaSomCadastrados;
            }
        }

        IDictionary<string, AbstractTO> ListaTaraCadastrados
        {
            get
            {
                if (FListaTaraCadastrados == null)
                {
                    TaraNegocio _TaraNegocio = new TaraNegocio(NumeroUnidadeNegocio);
                    _TaraNegocio.Conexao = ConexaoBD;
                    FListaTaraCadastrados = _TaraNegocio.SelecionaDicionarioTOs();
                }
                return FListaTaraCadastrados;
            }
        }

        IDictionary<string, AbstractTO> ListaCampoExtra1Cadastrados
        {
            get
            {
                if (FListaCampoExtra1Cadastrados == null)
                {
                    CampoExtra1Negocio _CampoExtra1Negocio = new CampoExtra1Negocio(NumeroUnidadeNegocio);
                    _CampoExtra1Negocio.Conexao = ConexaoBD;
                    FListaCampoExtra1Cadastrados = _CampoExtra1Negocio.SelecionaDicionarioTOs();
                }
                return FListaCampoExtra1Cadastrados;
            }
        }

        IDictionary<string, AbstractTO> ListaCampoExtra2Cadastrados
        {
            get
            {
                if (FListaCampoExtra2Cadastrados == null)
                {
                    CampoExtra2Negocio _CampoExtra2Negocio = new CampoExtra2Negocio(NumeroUnidadeNegocio);
                    _CampoExtra2Negocio.Conexao = ConexaoBD;
                    FListaCampoExtra2Cadastrados = _CampoExtra2Negocio.SelecionaDicionarioTOs();
                }
                return FListaCampoExtra2Cadastrados;
            }
        }
        #endregion  Getters das listas de entidades

        #region Getters da lista de balanca-entidade

        List<AbstractTO> ListaBalancaItem
        {
            // The scale-link tables are loaded whole on first access and scanned in memory for
            // each record.
            get
            {
                if (FListaBalancaItem == null)
                {
                    ItemBalancaNegocio _Negocio = new ItemBalancaNegocio(NumeroUnidadeNegocio);
                    _Negocio.Conexao = ConexaoBD;
                    FListaBalancaItem = _Negocio.SelecionaTOs();
                }
                return FListaBalancaItem;
            }
        }

        List<AbstractTO> ListaBalancaCE1
        {
            get
            {
                if (FListaBalancaCE1 == null)
                {
                    BalancaCampoExtra1Negocio _Negocio = new BalancaCampoExtra1Negocio(NumeroUnidadeNegocio);
                    _Negocio.Conexao = ConexaoBD;
                    FListaBalancaCE1 = _Negocio.SelecionaTOs();
                }
                return FListaBalancaCE1;
            }
        }

        List<AbstractTO> ListaBalancaCE2
        {
            get
            {
                if (FListaBalancaCE2 == null)
                {
                    BalancaCampoExtra2Negocio _Negocio = new BalancaCampoExtra2Negocio(NumeroUnidadeNegocio);
                    _Negocio.Conexao = ConexaoBD;
                    FListaBalancaCE2 = _Negocio.SelecionaTOs();
                }
                return FListaBalancaCE2;
            }
        }

        List<AbstractTO> ListaBalancaInfExtra
        {
            get
            {
                if (FListaBalancaInfExtra == null)
                {
                    BalancaInformacaoExtraNegocio _Negocio = new BalancaInformacaoExtraNegocio(NumeroUnidadeNegocio);
                    _Negocio.Conexao = ConexaoBD;
                    FListaBalancaInfExtra = _Negocio.SelecionaTOs();
                }
                return FListaBalancaInfExtra;
            }
        }

        List<AbstractTO> ListaBalancaInfoNutri
        {
            get
            {
                if (FListaBalancaInfoNutri == null)
                {
                    BalancaInformacaoNutricionalNegocio _Negocio = new BalancaInformacaoNutricionalNegocio(NumeroUnidadeNegocio);
                    _Negocio.Conexao = ConexaoBD;
                    FListaBalancaInfoNutri = _Negocio.SelecionaTOs();
                }
                return FListaBalancaInfoNutri;
            }
        }


        List<AbstractTO> ListaBalancaImagem
        {
            get
            {
                if (FListaBalancaImagem == null)
                {
                    BalancaImagemNegocio _Negocio = new BalancaImagemNegocio(NumeroUnidadeNegocio);
                    _Negocio.Conexao = ConexaoBD;
                    FListaBalancaImagem = _Negocio.SelecionaTOs();
                }
                return FListaBalancaImagem;
            }
        }

        List<AbstractTO> ListaBalancaFornecedor
        {
            get
            {
                if (FListaBalancaFornecedor == null)
                {
                    BalancaFornecedorNegocio _Negocio = new BalancaFornecedorNegocio(NumeroUnidadeNegocio);
                    _Negocio.Conexao = ConexaoBD;
                    FListaBalancaFornecedor = _Negocio.SelecionaTOs();
                }
                return FListaBalancaFornecedor;
            }
        }

        List<AbstractTO> ListaBalancaTara
        {
            get
            {
                if (FListaBalancaTara == null)
                {
                    BalancaTaraNegocio _Negocio = new BalancaTaraNegocio(NumeroUnidadeNegocio);
                    _Negocio.Conexao = ConexaoBD;
                    FListaBalancaTara = _Negocio.SelecionaTOs();
                }
                return FListaBalancaTara;
            }
        }

        List<AbstractTO> ListaBalancaSom
        {
            get
            {
                if (FListaBalancaSom == null)
                {
                    BalancaSomNegocio _Negocio = new BalancaSomNegocio(NumeroUnidadeNegocio);
                    _Negocio.Conexao = ConexaoBD;
                    FListaBalancaSom = _Negocio.SelecionaTOs();
                }
                return FListaBalancaSom;
            }
        }

        List<AbstractTO> ListaBalancaFracionador
        {
            get
            {
                if (FListaBalancaFracionador == null)
                {
                    BalancaFracionadorNegocio _Negocio = new BalancaFracionadorNegocio(NumeroUnidadeNegocio);
                    _Negocio.Conexao = ConexaoBD;
                    FListaBalancaFracionador = _Negocio.SelecionaTOs();
                }
                return FListaBalancaFracionador;
            }
        }

        List<AbstractTO> ListaBalancaConservacao
        {
            get
            {
                if (FListaBalancaConservacao == null)
                {
                    BalancaConservacaoNegocio _Negocio = new BalancaConservacaoNegocio(NumeroUnidadeNegocio);
                    _Negocio.Conexao = ConexaoBD;
                    FListaBalancaConservacao = _Negocio.SelecionaTOs();
                }
                return FListaBalancaConservacao;
            }
        }



        #endregion Getters da lista de entidade-balanca

        /// <summary>
        /// Guarda o número da unidade de negócio que está com o banco selecionado
        /// </summary>
        /// <since>
        /// 10.07.2013
        /// </since>
        public int NumeroUnidadeNegocio { get; set; }

        #endregion get e set

        #region Construtores

        /// <summary>
        /// The business unit number is passed to every business object created here.
        /// </summary>
        public LayoutArquivoGeral(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        }

        #endregion Construtores

        #region Métodos Privados

        /// <summary>
        /// The scale list is appended with no extra separator because MontaBalancasAssoc already
        /// starts it with a space.
        /// </summary>
        private string MontaLayoutLinha(string campo, string valor, string balancasAssociadas)
        {
            string linhaDoArquivo = MontaLayoutLinha(campo, valor);

            if (!string.IsNullOrEmpty(balancasAssociadas))
            {
                linhaDoArquivo += balancasAssociadas;
            }

            return linhaDoArquivo;
        }

        private string MontaLayoutLinha(string campo, string valor)
        {
            // Field names are padded to 22 characters so every ": " separator falls in the same
            // column; longer names push the value right instead of being cut. For example "PREÇO"
            // becomes "PREÇO" plus 17 spaces, then ": 0012.50".
            campo = campo.PadRight(22, ' ');
            string linhaDoArquivo = String.Format("{0}: {1}", campo, valor);
            return linhaDoArquivo;
        }

        /// <summary>
        /// Fará um Switch para pegar a lista correta de ligação entre entidade e balanca
        /// </summary>
        /// <remarks>
        /// Utilizado no EscreveLinha
        /// </remarks>
        /// <since>
        /// 12.07.2013
        /// </since>
        List<AbstractTO> RetornaListaBalEntidade(TipoDadoEnum tipoDado)
        {
            switch (tipoDado)
            {
                case TipoDadoEnum.ITEM:
                    return ListaBalancaItem;
                case TipoDadoEnum.INFORMACAOEXTRA:
                    return ListaBalancaInfExtra;
                case TipoDadoEnum.INFORMACAONUTRICIONAL:
                    return ListaBalancaInfoNutri;
                case TipoDadoEnum.FORNECEDOR:
                    return ListaBalancaFornecedor;
                case TipoDadoEnum.TARA:
                    return ListaBalancaTara;
                case TipoDadoEnum.FRACIONADOR:
                    return ListaBalancaFracionador;
                case TipoDadoEnum.CONSERVACAO:
                    return ListaBalancaConservacao;
                case TipoDadoEnum.CAMPOEXTRA1:
                    return ListaBalancaCE1;
                case TipoDadoEnum.CAMPOEXTRA2:
                    return ListaBalancaCE2;
                case TipoDadoEnum.IMAGEM:
                    return ListaBalancaImagem;
                case TipoDadoEnum.SOM:
                    return ListaBalancaSom;
                // Unlisted data kinds get an empty list, so MontaBalancasAssoc returns an empty
                // string for them.
                default:
                    return new List<AbstractTO>();
            }
        }

        /// <summary>
        /// Recupera os dados dentro da lista de balancaEntidadeTo, 
        /// e monta de acordo com meu parâmetro um formato para ser escrito no arquivo
        /// </summary>
        /// <remarks>
        /// Usado no escreve linha. Em casos onde existe ligação de entidades com balança
        /// </remarks>
        /// <param name="codEntidade">
        ///     Código da entidade no qual será verificado na tabela de ligação
        /// </param>
        /// <param name="tipoDado">
        ///     Tipo do dado que será verificado na lista para workaround correto
        /// </param>
        /// <returns>
        ///     String já formatada para ser escrita em arquivo
        /// </returns>
        /// <since>
        /// 12.07.2013
        /// </since>
        string MontaBalancasAssoc(int codEntidade, TipoDadoEnum tipoDado)
        {
            string strBalComAssociacao = string.Empty;

            if (tipoDado == TipoDadoEnum.ITEM)
            {
                foreach (ItemBalancaTO item in RetornaListaBalEntidade(tipoDado))
                {
                    if (item.CodigoItem == codEntidade)
                    {
                        strBalComAssociacao += item.CodigoBalanca.ToString("00") + ",";
                    }
                }
            }
            else
            {
                foreach (AbstractTO to in RetornaListaBalEntidade(tipoDado))
                {
                    EntidadeAssociavelTO entAssocTO = (EntidadeAssociavelTO)to;
                    if (entAssocTO.CodEntidade == codEntidade)
                    {
                        strBalComAssociacao += entAssocTO.CodBalanca.ToString("00") + ",";
                    }
                }
            }

            if (!string.IsNullOrEmpty(strBalComAssociacao))
            {
                strBalComAssociacao = strBalComAssociacao.TrimEnd(',');
                strBalComAssociacao = strBalComAssociacao.Insert(0, "(");
                strBalComAssociacao = strBalComAssociacao.Insert(strBalComAssociacao.Length, ")");
                strBalComAssociacao = " " + strBalComAssociacao;
            }

            return strBalComAssociacao;
        }

        /// <summary>
        /// Trasforma inserção de valores diários numéricos no formato ideal:
        ///     QNS -> Null ou Vazio
        ///     MQ1 -> Menor que 0.1
        ///     MQ5 -> Menor que 0.5
        ///     Ajuste da vírgula
        /// </summary>
        /// <param name="valorDiario">
        ///     Valor digitado no cadastro de Inf. Nutricional
        /// </param>
        /// <returns>
        ///     Valor formatado
        /// </returns>
        string TransformaValorDiario(decimal? valorDiario)
        {
            string resultado = string.Empty;

            // Zero and null both print "QNS". Positive values below 0.1 print "MQ1" and values
            // from 0.1 up to but not including 0.5 print "MQ5"; everything from 0.5 upward is
            // printed as the number. Every result is padded to 9 characters so the unit and VD
            // columns line up, e.g. 12.5 becomes "12.5     ".
            if (valorDiario == null || valorDiario == 0)
            {
                resultado = "QNS".PadRight(9, ' ');
            }
            else if (valorDiario < 0.1M)
            {
                resultado = "MQ1".PadRight(9, ' ');
            }
            else if ((valorDiario < 0.5M) && (valorDiario >= 0.1M))
            {
                resultado = "MQ5".PadRight(9, ' ');
            }
            else
            {
                valorDiario = Convert.ToDecimal(valorDiario);
                // decimal.ToString() follows the current culture, so the decimal separator in the
                // file depends on the machine's regional settings.
                resultado = valorDiario.ToString().PadRight(9, ' ');
            }

            return resultado;
        }

        /// <summary>
        /// Trasforma inserção de valores diários inteiros no formato ideal:
        ///     QNS -> Null ou Vazio
        ///     MQ1 -> Menor que 0.1
        ///     MQ5 -> Menor que 0.5
        ///     Ajuste da vírgula
        /// </summary>
        /// <param name="valorDiario">
        ///     Valor digitado no cadastro de Inf. Nutricional
        /// </param>
        /// <returns>
        ///     Valor formatado
        /// </returns>
        string TransformaValorDiario(int? valorDiario)
        {
            decimal? valor = 0.0M;
            if (valorDiario == null)
                valor = null;
            else
                valor = (decimal)valorDiario;

            return TransformaValorDiario(valor);
        }

        /// <summary>
        /// Pega o retorno da função TransformaValorDiario para escrever na linha
        /// Faz os cálculos para informar o %VD de acordo com as 9 informações nutricionais
        /// Foi utilizada a função CalculaValorDiario da classe InformacaoNutricionalNegocio
        /// </summary>
        /// <param name="campo">
        ///     Campo que será desconsiderado o valor PadRight. Ex: 1234 será preenchido até o tamanho total com espaços
        /// </param>
        /// <param name="valorDiario">
        ///     Valor digitado no cadastro de Inf. Nutricional
        /// </param>
        /// <returns>
        ///     Valor formatado
        /// </returns>
        public string FormataValorDiario(string campo, decimal? valorDiario, decimal constValorDiario)
        {
            string valorDiarioEmTexto = string.Empty;
            string valorDiarioDVVertical = string.Empty;
            string valorDiarioFinal = string.Empty;
            int VD = 0;

            campo = campo.PadRight(22, ' ');

            valorDiarioEmTexto = TransformaValorDiario(valorDiario);

            // The daily-value percentage comes from the raw number, not from the QNS/MQ1/MQ5 text,
            // so a value shown as "MQ1" still gets a computed VD. A null value is converted to 0
            // before the call.
            VD = InfoNutriNegocio.CalculaValorDiario(Convert.ToDecimal(valorDiario).ToString(), constValorDiario);

            //Exceção aplicada a pedido do cliente: não é informado VD para gordura trans
            if (campo.Trim() != "GORDURA TRANS")
            {
                valorDiarioDVVertical = String.Format("VD(%):  {0}", VD.ToString());
            }
            else
            {
                valorDiarioDVVertical = string.Empty;
            }
            valorDiarioFinal = String.Format("{0}: {1}(g)       {2}", campo, valorDiarioEmTexto, valorDiarioDVVertical);

            return valorDiarioFinal;
        }

        /// <summary>
        /// Pega o retorno da função TransformaValorDiario para escrever na linha -> Apenas do Valor Energético
        /// Faz os cálculos para informar o %VD de acordo com as 9 informações nutricionais
        /// Foram utilizadas as funções CalculaValorDiario e ConverteCalEmJ da classe InformacaoNutricionalNegocio
        /// </summary>
        /// <param name="valorEnergeticoKcal">
        ///     Valor energético em kcal digitado no cadastro de Inf. Nutricional
        /// </param>
        /// <returns>
        ///     Valor formatado
        /// </returns>
        string FormataValorEnergetico(int? valorEnergeticoKcal)
        {
            string valorDiarioEmTexto = string.Empty;
            string valorDiarioDVVertical = string.Empty;
            string valorDiarioFinal = string.Empty;
            string campo = string.Empty;
            int VD = 0;
            int? enegiaEmJ = 0;
            string valorEmJ = string.Empty;

            campo = "VALOR ENERGÉTICO".PadRight(22, ' ');

            valorDiarioEmTexto = TransformaValorDiario(valorEnergeticoKcal);

            // 0.05 is the multiplier passed for energy; the other nutrients pass their own
            // constants from EscreveInformacaoNutricional. The kJ value goes through the same
            // QNS/MQ1/MQ5 text rules as kcal.
            VD = InfoNutriNegocio.CalculaValorDiario(Convert.ToDecimal(valorEnergeticoKcal).ToString(), 0.05M);

            enegiaEmJ = InfoNutriNegocio.ConverteCalEmJ(Convert.ToDecimal(valorEnergeticoKcal).ToString());

            valorEmJ = TransformaValorDiario(enegiaEmJ);

            valorDiarioDVVertical = String.Format("VD(%):  {0}", VD.ToString());

            valorDiarioFinal = String.Format("{0}: {1}(kcal) = {2}(kJ)       {3}", campo, valorDiarioEmTexto, valorEmJ, valorDiarioDVVertical);

            return valorDiarioFinal;
        }

        /// <summary>
        /// Faz o preenchamento de linhas relativas a Informação Extra, até as 15 linhas necessárias para escrita no arquivo
        /// </summary>
        /// <param name="tamanhoVetLinhas">
        ///     Tamanho inicial do vetor de linhas
        /// </param>
        /// <param name="linhasEntidade">
        ///     Vetor de linhas
        /// </param>
        /// <param name="qtdLinhas">
        ///     Quantidade de linhas que deverá conter no vetor
        /// </param>
        /// <returns>
        ///     Vetor de linhas já formatado
        /// </returns>
        string[] PreencheLinhasRestantesVazia(int tamanhoVetLinhas, string[] linhasEntidade, int qtdLinhas)
        {
            string[] NovoVetor = new string[qtdLinhas];                                 //Cria um novo vetor com o tamanho necessário
            for (int i = 0; i < tamanhoVetLinhas; i++)                                  //Primeiro preenche com os valores que tem do iníco ao fim do vetor de linhas original
            {
                NovoVetor[i] = linhasEntidade[i];
            }
            for (int j = tamanhoVetLinhas; j < qtdLinhas; j++)                          //Segundo preenche com os valores vazios até as 15 linhas
            {
                NovoVetor[j] = string.Empty;
            }
            linhasEntidade = NovoVetor;                                                 //Adiciona o novo vetor no antigo
            return NovoVetor;
        }
        #endregion Métodos Privados

        #region Métodos ILayoutArquivo.

        /// <summary>
        /// Método não utilizado ainda para o layout genérico.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // The generic layout only exports; reading a line always returns null.
            return null;
        }

        /// <summary>
        /// Método para escrever linha no arquivo.
        /// Cria os objetos de ItemTO, InformacaoExtraTO, InformacaoNutricionalTO, ImagemTO, FornecedorTO, TaraTO, SomTO, FracionadorTO, ConservacaoTO, CampoExtra1TO, CampoExtra2TO
        /// Cada um desses objetos representa o valor da Combo
        /// Faz a chamada dos métodos pela nomenclatura: EscreveItem, EscreveInformacaoExtra, EscreveInformacaoNutricional, EscreveImagem, EscreveFornecedor, EscreveTara, EscreveSom, EscreveFracionador, EscreveConservacao, EscreveCampoExtra1, EscreveCampoExtra2
        /// A responsabilidade desses métodos é escrever as propriedades dentro de cada LinhaTO
        /// </summary>
        /// <param name="TOParaTransformar">
        ///     TO que esta o item e informações complementares cadastradas
        /// </param>
        /// <param name="arquivoExportacao">
        ///     String que contém as linhas do arquivo
        /// </param>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            // Escrita na Linha.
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
        /// Monta o Formato das linhas de Item no aquivo.
        /// Cria o objeto de uma ItemTO para escrever nele.
        /// A responsabilidade do método é apenas escrever os dados cadastrados na ItemTO.
        /// Este Escreve é chamado na EscreveLinha()
        /// </summary>
        /// <param name="TOParaTransformar">
        ///     TO que esta o item cadastrado
        /// </param>
        /// <param name="arquivoExportacao">
        ///     String que contém as linhas de Item
        /// </param>

        public void EscreveItem(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO itemTO = (ItemTO)TOParaTransformar;

            // The description is stored as two parts joined by "$#$"; if the separator is absent,
            // campoDescricao has one element and reading index 1 throws IndexOutOfRangeException,
            // so every item must carry both parts.
            string[] campoDescricao = itemTO.Descricao.Split(new string[] { "$#$" }, StringSplitOptions.None);

            string codItem = Convert.ToInt32(itemTO.Codigo).ToString("000000");

            string departamento = itemTO.CodDepartamento.ToString("00");

            // The sale type is reduced to the first letter of its enum name.
            string tipoVenda = itemTO.TipoVenda.ToString().Substring(0, 1);

            string descricaoLinha1 = campoDescricao[0];

            string descricaoLinha2 = campoDescricao[1];

            string preco;

            string validade = itemTO.DiasValidade.ToString("000");

            string impressaoEmbalagem;

            string impressaoValidade;

            string balancasAssoc = MontaBalancasAssoc(Convert.ToInt32(itemTO.Codigo), TipoDadoEnum.ITEM);

            // Only sale types other than BALANCA and DECLARACAO print a price. With
            // TrabalharCentavos it uses format "0000.00", e.g. 12.5 gives "0012.50"; otherwise the
            // price is rounded with Math.Round, which uses banker's rounding, so 2.5 gives "2".
            if ((itemTO.TipoVenda != TipoVendaEnum.BALANCA)
                        && (itemTO.TipoVenda != TipoVendaEnum.DECLARACAO))
            {
                // Reading ConfiguracaoApp on first use creates it and loads the current
                // configuration from the database.
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                    preco = itemTO.Preco.ToString("0000.00");
                else
                    preco = Math.Round(itemTO.Preco).ToString();
            }
            else
            {
                preco = "0";
            }

            if (itemTO.AtivaImprDataEmbalagem)
                impressaoEmbalagem = "S";
            else
                impressaoEmbalagem = "N";

            if (itemTO.AtivaImprDataValidade)
                impressaoValidade = "S";
            else
                impressaoValidade = "N";

            arquivoExportacao.WriteLine(MontaLayoutLinha("ITEM", codItem, balancasAssoc));
            arquivoExportacao.WriteLine(MontaLayoutLinha("DEPARTAMENTO", departamento));
            arquivoExportacao.WriteLine(MontaLayoutLinha("TIPO", tipoVenda));
            arquivoExportacao.WriteLine(MontaLayoutLinha("DESCRIÇÃO LINHA 1", descricaoLinha1));
            arquivoExportacao.WriteLine(MontaLayoutLinha("DESCRIÇÃO LINHA 2", descricaoLinha2));
            arquivoExportacao.WriteLine(MontaLayoutLinha("PREÇO", preco));
            arquivoExportacao.WriteLine(MontaLayoutLinha("VALIDADE", validade));
            arquivoExportacao.WriteLine(MontaLayoutLinha("IMP. EMBALAGEM", impressaoEmbalagem));
            arquivoExportacao.WriteLine(MontaLayoutLinha("IMP. VALIDADE", impressaoValidade));
            arquivoExportacao.WriteLine("--");
        }

        /// <summary>
        /// Monta o Formato das linhas de Informação Extra no aquivo
        /// Cria o objeto de uma InformacaoExtraTO para escrever nele
        /// A responsabilidade do método é apenas escrever os dados cadastrados na InformacaoExtraTO
        /// Este Escreve é chamado na EscreveLinha
        /// </summary>
        /// <param name="TOParaTransformar">
        ///     TO que esta o item cadastrado
        /// </param>
        /// <param name="arquivoExportacao">
        ///     String que contém as linhas de Inf. Extra
        /// </param>
        public void EscreveInformacaoExtra(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO itemTO = (ItemTO)TOParaTransformar;
            string informacaoExtra;
            string[] linhasEntidade = new string[15];
            string balancasAssoc = string.Empty;
            int qtdLinhasInfoExtra = 0;
            if (itemTO.CodInfoExtra != null)												// Se tiver cadastro de Inf. Extra para o item
            {
                InformacaoExtraTO informacaoExtraTO = new InformacaoExtraTO();
                // The dictionaries are keyed by the code as text, so the key is built with
                // ToString(). A code with no record in the dictionary throws KeyNotFoundException.
                informacaoExtraTO = (InformacaoExtraTO)ListaInfExtraCadastradas[itemTO.CodInfoExtra.ToString()];

                string codInformacaoExtra = Convert.ToInt32(itemTO.CodInfoExtra).ToString("000000");
                informacaoExtra = Formatacao.InsereQuebraDeLinha(informacaoExtraTO.InformacaoExtra, 56, 15, "\r\n");
                linhasEntidade = informacaoExtra.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                balancasAssoc = MontaBalancasAssoc((int)itemTO.CodInfoExtra, TipoDadoEnum.INFORMACAOEXTRA);
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. INF. EXTRA", codInformacaoExtra, balancasAssoc));
            }
            else                                                                            // Se nao tiver cadastro de Inf. Extra para o Item
            {
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. INF. EXTRA", "000000"));
            }
            // With no record, linhasEntidade stays a 15-slot array of nulls. It is not padded, and
            // the null entries print as empty values. When text is present, InsereQuebraDeLinha is
            // called with a limit of 15 lines of 56 characters, and shorter results are padded so
            // the block always has at least 15 "LINHA n DA IE" lines.
            qtdLinhasInfoExtra = linhasEntidade.Length;
            if (qtdLinhasInfoExtra < 15)                                                      // Preenche com linhas vazias até chegar no máximo
            {
                linhasEntidade = PreencheLinhasRestantesVazia(qtdLinhasInfoExtra, linhasEntidade, 15);
            }
            for (int numero_linha = 0; numero_linha < linhasEntidade.Length; numero_linha++)                 //Escreve as 15 linhas
            {
                string linhaEntidade = string.Format("LINHA {0} DA IE", (numero_linha + 1));
                arquivoExportacao.WriteLine(MontaLayoutLinha(linhaEntidade, linhasEntidade[numero_linha]));
            }
            arquivoExportacao.WriteLine("--");
        }

        /// <summary>
        /// Monta o Formato das linhas de Informação Nutricional no aquivo
        /// Cria o objeto de uma InformacaoNutricionalTO para escrever nele
        /// A responsabilidade do método é apenas escrever os dados cadastrados na InformacaoNutricionalTO
        /// Este Escreve é chamado na EscreveLinha
        /// </summary>
        /// <param name="TOParaTransformar">
        ///     TO que esta o item cadastrado
        /// </param>
        /// <param name="arquivoExportacao">
        ///     String que contém as linhas de Inf. Nutricional
        /// </param>
        public void EscreveInformacaoNutricional(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO itemTO = (ItemTO)TOParaTransformar;
            InformacaoNutricionalTO informacaoNutricionalTO = new InformacaoNutricionalTO();
            string balancasAssoc = string.Empty;
            if (itemTO.CodInfoNutricional != null)                                          // Se tiver cadastro de Inf. Nutricional para o item
            {
                informacaoNutricionalTO = (InformacaoNutricionalTO)ListaInfNutricionalCadastradas[itemTO.CodInfoNutricional.ToString()];
                // The household measure joins the quantity with the descriptions of the fraction
                // and unit enums, and any trailing 'X' characters are removed from the unit
                // description.
                string medidaCaseira = informacaoNutricionalTO.MedidaCaseira.ToString() + " " + Enumerador.RecuperaDescricao((FracaoMedidaCaseiraEnum)informacaoNutricionalTO.FracaoMedidaCaseira) + " " + Enumerador.RecuperaDescricao((DescMedidaCaseiraEnum)informacaoNutricionalTO.DescricaoMedidaCaseira).TrimEnd('X');
                balancasAssoc = MontaBalancasAssoc((int)itemTO.CodInfoNutricional, TipoDadoEnum.INFORMACAONUTRICIONAL);

                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. INF. NUTRI.", Convert.ToInt32(informacaoNutricionalTO.Codigo).ToString("000000"), balancasAssoc));
                arquivoExportacao.WriteLine(MontaLayoutLinha("PORÇÃO", informacaoNutricionalTO.QtdPorcao.ToString() + "g"));
                arquivoExportacao.WriteLine(MontaLayoutLinha("MEDIDA CASEIRA", medidaCaseira));

                // The nutrients are written in a fixed order, and each constant passed is that
                // nutrient's daily-value factor. The branch with no record writes the same labels
                // in the same order, so both cases produce the same number of lines.
                arquivoExportacao.WriteLine(FormataValorEnergetico(informacaoNutricionalTO.ValorEnergetico));						  //Valor Energetico
                arquivoExportacao.WriteLine(FormataValorDiario("CARBOIDRATOS", informacaoNutricionalTO.Carboidrato, 0.333M));		  //Carboidratos
                arquivoExportacao.WriteLine(FormataValorDiario("PROTEINAS", informacaoNutricionalTO.Proteina, 1.333M));  	      //Proteínas
                arquivoExportacao.WriteLine(FormataValorDiario("GORDURAS TOTAIS", informacaoNutricionalTO.GorduraTotal, 1.818M));	  //Gordura Total
                arquivoExportacao.WriteLine(FormataValorDiario("SATURADAS", informacaoNutricionalTO.GorduraSaturada, 4.545M));	  //Gordura Saturada
                arquivoExportacao.WriteLine(FormataValorDiario("GORDURA TRANS", informacaoNutricionalTO.GorduraTrans, 3.030M));	  //Gordura Trans
                arquivoExportacao.WriteLine(FormataValorDiario("FIBRA ALIMENTAR", informacaoNutricionalTO.FibraAlimentar, 4.000M));	  //Fibra Alimentar
                arquivoExportacao.WriteLine(FormataValorDiario("SÓDIO", informacaoNutricionalTO.Sodio, 0.0416M));				  //Sódio
            }
            else                                                                           // Se não tiver cadastro de Inf. Nutricional para o item
            {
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
        /// Monta o Formato das linhas de Imagem no aquivo.
        /// Cria o objeto de uma ImagemTO para escrever nele.
        /// A responsabilidade do método é apenas escrever os dados cadastrados na ImagemTO.
        /// Este Escreve é chamado na EscreveLinha()
        /// Nesta função também ocorre a gravação da imagem no formato jpg ou bmp nas máquinas que comportarão os arquivos TXT
        /// </summary>
        /// <param name="TOParaTransformar">
        ///     TO que esta o item cadastrado
        /// </param>
        /// <param name="arquivoExportacao">
        ///     String que contém as linhas de imagem
        /// </param>
        public void EscreveImagem(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO itemTO = (ItemTO)TOParaTransformar;
            ImagemTO imagemTO = new ImagemTO();
            string codImagem = string.Empty;
            string balancasAssoc;
            string caminhoTotal = string.Empty;

            if (itemTO.CodImagem != null)																// Se tiver cadastro de Imagem para o item
            {
                imagemTO = (ImagemTO)ListaImagensCadastradas[itemTO.CodImagem.ToString()];
                codImagem = Convert.ToInt32(imagemTO.Codigo).ToString("0000");
                balancasAssoc = MontaBalancasAssoc((int)itemTO.CodImagem, TipoDadoEnum.IMAGEM);

                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. IMAGEM", codImagem, balancasAssoc));
                // The path is the destination folder text followed directly by the image code,
                // with no separator added here, so FDiretorioDestino must already end with a
                // directory separator.
                caminhoTotal = ExportacaoTemplateAbstract.FDiretorioDestino + (imagemTO).Codigo;                                    // Monta caminho da imagem

                string tipoImagem = System.Text.Encoding.Default.GetString(imagemTO.Imagem);		                                // Verifica se é JPG
                // An image counts as JPEG when "jfif" or "exif" appears after position 0 within
                // the first 20 characters of the bytes decoded as text; anything else, including
                // data of 20 characters or fewer, is saved with a .bmp extension. The marker must
                // start at index 1 or later because the test is IndexOf(...) > 0.
                if ((tipoImagem.Length > 20) &&
                    ((tipoImagem.Substring(0, 20).ToLower().IndexOf("JFIF".ToLower()) > 0) || (tipoImagem.Substring(0, 20).ToLower().IndexOf("Exif".ToLower()) > 0)))
                {
                    caminhoTotal += ".jpg";
                }
                else
                {
                    caminhoTotal += ".bmp";
                }

                // An existing file at this path is never overwritten, so several items sharing one
                // image write it only once, and a stale file from an earlier export stays as it
                // is.
                if (!File.Exists(caminhoTotal))												                                        // Grava a imagem no local especificado
                {
                    using (FileStream outputFileStream = new FileStream(caminhoTotal, FileMode.Create))
                    {
                        outputFileStream.Write(imagemTO.Imagem, 0, imagemTO.Imagem.Length);
                    }
                }
            }
            else																						                            // Se nao tiver cadastro de Imagem para o item
            {
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. IMAGEM", "0000"));
            }
            arquivoExportacao.WriteLine(MontaLayoutLinha("CAMINHO DA IMAGEM", caminhoTotal));
            arquivoExportacao.WriteLine("--");
        }

        /// <summary>
        /// Monta o Formato das linhas de Fornecedor no aquivo.
        /// Cria o objeto de uma FornecedorTO para escrever nele.
        /// A responsabilidade do método é apenas escrever os dados cadastrados na FornecedorTO.
        /// Este Escreve é chamado na EscreveLinha()
        /// </summary>
        /// <param name="TOParaTransformar">
        ///     TO que esta o item cadastrado
        /// </param>
        /// <param name="arquivoExportacao">
        ///     String que contém as linhas de fornecedor
        /// </param>
        public void EscreveFornecedor(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO itemTO = (ItemTO)TOParaTransformar;
            string balancasAssoc = string.Empty;
            string linhaFornecedor;
            string[] linhasEntidade = new string[5];
            int qtdLinhasFornecedor = 0;
            if (itemTO.CodFornecedor != null)															// Se tiver cadastro de Fornecedor para o item
            {
                FornecedorTO fornecedorTO = (FornecedorTO)ListaFornecedoresCadastrados[itemTO.CodFornecedor.ToString()];

                string dadosFornecedor = Formatacao.InsereQuebraDeLinha(fornecedorTO.Dados, 56, 5, "\r\n");
                string codFornecedor = Convert.ToInt32(fornecedorTO.Codigo).ToString("0000");
                linhasEntidade = dadosFornecedor.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                balancasAssoc = MontaBalancasAssoc((int)itemTO.CodFornecedor, TipoDadoEnum.FORNECEDOR);
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. FORNECEDOR", codFornecedor, balancasAssoc));
            }
            else 																						// Se nao tiver cadastro de Fornecedor para o item
            {
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. FORNECEDOR", "0000"));
            }
            // The supplier block is padded to 5 lines; the fractioning, storage and extra-field
            // blocks are padded to 3. Unused slots print empty.
            qtdLinhasFornecedor = linhasEntidade.Length;
            if (qtdLinhasFornecedor < 5)                                                      // Preenche com linhas vazias até chegar no máximo
            {
                linhasEntidade = PreencheLinhasRestantesVazia(qtdLinhasFornecedor, linhasEntidade, 5);
            }
            for (int j = 0; j < linhasEntidade.Length; j++)
            {
                linhaFornecedor = string.Format("LINHA {0} DO FORN.", (j + 1));
                arquivoExportacao.WriteLine(MontaLayoutLinha(linhaFornecedor, linhasEntidade[j]));
            }
            arquivoExportacao.WriteLine("--");
        }

        /// <summary>
        /// Monta o Formato das linhas de Tara no aquivo.
        /// Cria o objeto de uma TaraTO para escrever nele.
        /// A responsabilidade do método é apenas escrever os dados cadastrados na TaraTO.
        /// Este Escreve é chamado na EscreveLinha()
        /// </summary>
        /// <param name="TOParaTransformar">
        ///     TO que esta o item cadastrado
        /// </param>
        /// <param name="arquivoExportacao">
        ///     String que contém as linhas de tara
        /// </param>
        public void EscreveTara(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO itemTO = (ItemTO)TOParaTransformar;
            TaraTO taraTO = new TaraTO();
            string balancasAssoc = string.Empty;
            if (itemTO.CodTara != null)																// Se tiver cadastro de Tara para o item
            {
                taraTO = (TaraTO)ListaTaraCadastrados[itemTO.CodTara.ToString()];
                balancasAssoc = MontaBalancasAssoc((int)itemTO.CodTara, TipoDadoEnum.TARA);
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. TARA", Convert.ToInt32(taraTO.Codigo).ToString("000"), balancasAssoc));
            }
            else 																					// Se nao tiver cadastro de Tara para o item
            {
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. TARA", "000"));
            }
            // With no tare record this prints the Tara value of a freshly created TaraTO.
            arquivoExportacao.WriteLine(MontaLayoutLinha("VALOR DA TARA", taraTO.Tara.ToString()));
            arquivoExportacao.WriteLine("--");
        }

        /// <summary>
        /// Monta o Formato das linhas de Som no aquivo.
        /// Cria o objeto de uma SomTO para escrever nele.
        /// A responsabilidade do método é apenas escrever os dados cadastrados na SomTO.
        /// Este Escreve é chamado na EscreveLinha()
        /// Nesta função também ocorre a gravação do arquivo de som nas máquinas que comportarão os arquivos TXT
        /// </summary>
        /// <param name="TOParaTransformar">
        ///     TO que esta o item cadastrado
        /// </param>
        /// <param name="arquivoExportacao">
        ///     String que contém as linhas de som
        /// </param>
        public void EscreveSom(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO itemTO = (ItemTO)TOParaTransformar;
            string balancasAssoc = string.Empty;
            string caminho = string.Empty;
            if (itemTO.CodSom != null)																		// Se tiver cadastro de Som para o item
            {
                SomTO somTO = (SomTO)ListaSomCadastrados[itemTO.CodSom.ToString()];
                balancasAssoc = MontaBalancasAssoc((int)itemTO.CodSom, TipoDadoEnum.SOM);
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. SOM", Convert.ToInt32(somTO.Codigo).ToString("0000"), balancasAssoc));

                // As with images, the file name is the sound code, always with an .mp3 extension
                // whatever the stored bytes are, and an existing file is kept rather than
                // rewritten.
                caminho = ExportacaoTemplateAbstract.FDiretorioDestino + (somTO).Codigo + ".mp3";

                if (!File.Exists(caminho))
                {
                    using (FileStream outputFileStream = new FileStream(caminho, FileMode.Create))
                    {
                        outputFileStream.Write(somTO.Dados, 0, somTO.Dados.Length);
                    }
                }
            }
            else																						// Se nao tiver cadastro de Som para o item
            {
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. SOM", "0000"));
            }
            arquivoExportacao.WriteLine(MontaLayoutLinha("ARQUIVO DE SOM", caminho));
            arquivoExportacao.WriteLine("--");
        }

        /// <summary>
        /// Monta o Formato das linhas de Fracionador no aquivo.
        /// Cria o objeto de uma FracionadorTO para escrever nele.
        /// A responsabilidade do método é apenas escrever os dados cadastrados na FracionadorTO.
        /// Este Escreve é chamado na EscreveLinha()
        /// </summary>
        /// <param name="TOParaTransformar">
        ///     TO que esta o item cadastrado
        /// </param>
        /// <param name="arquivoExportacao">
        ///     String que contém as linhas de Fracionador
        /// </param>
        public void EscreveFracionador(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO itemTO = (ItemTO)TOParaTransformar;
            FracionadorTO fracionadorTO = new FracionadorTO();
            string dadosFracionador = string.Empty;
            string[] linhasEntidade = new string[3];
            string linhaFrac;
            string balancasAssoc = string.Empty;
            int qtdLinhasFracionador = 0;
            if (itemTO.CodFracionador != null)															// Se tiver cadastro de Fracionador para o item
            {
                fracionadorTO = (FracionadorTO)ListaFracionadoresCadastrados[itemTO.CodFracionador.ToString()];
                dadosFracionador = Formatacao.InsereQuebraDeLinha(fracionadorTO.Dados, 56, 3, "\r\n");
                linhasEntidade = dadosFracionador.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                balancasAssoc = MontaBalancasAssoc((int)itemTO.CodFracionador, TipoDadoEnum.FRACIONADOR);

                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. FRACIONADOR", Convert.ToInt32(fracionadorTO.Codigo).ToString("0000"), balancasAssoc));
            }
            else																						// Se nao tiver cadastro de Fracionador para o item
            {
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. FRACIONADOR", "0000"));
            }
            qtdLinhasFracionador = linhasEntidade.Length;
            if (qtdLinhasFracionador < 3)
            {
                linhasEntidade = PreencheLinhasRestantesVazia(qtdLinhasFracionador, linhasEntidade, 3);
            }
            for (int j = 0; j < linhasEntidade.Length; j++)
            {
                linhaFrac = string.Format("LINHA {0} DO FRAC.", (j + 1));
                arquivoExportacao.WriteLine(MontaLayoutLinha(linhaFrac, linhasEntidade[j]));
            }
            arquivoExportacao.WriteLine("--");
        }

        /// <summary>
        /// Monta o Formato das linhas de Conservacao no aquivo.
        /// Cria o objeto de uma ConservacaoTO para escrever nele.
        /// A responsabilidade do método é apenas escrever os dados cadastrados na ConservacaoTO.
        /// Este Escreve é chamado na EscreveLinha()
        /// </summary>
        /// <param name="TOParaTransformar">
        ///     TO que esta o item cadastrado
        /// </param>
        /// <param name="arquivoExportacao">
        ///     String que contém as linhas de Conservacao
        /// </param>
        public void EscreveConservacao(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO itemTO = (ItemTO)TOParaTransformar;
            ConservacaoTO conservacaoTO = new ConservacaoTO();
            string dadosConservacao = string.Empty;
            string[] linhasEntidade = new string[3];
            string balancasAssoc = string.Empty;
            string linhaCons;
            int qtdLinhasConservacao = 0;
            if (itemTO.CodConservacao != null)															// Se tiver cadastro de Conservacao para o item
            {
                conservacaoTO = (ConservacaoTO)ListaConservacoesCadastrados[itemTO.CodConservacao.ToString()];
                dadosConservacao = Formatacao.InsereQuebraDeLinha(conservacaoTO.Dados, 56, 3, "\r\n");
                linhasEntidade = dadosConservacao.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                balancasAssoc = MontaBalancasAssoc((int)itemTO.CodConservacao, TipoDadoEnum.CONSERVACAO);

                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. CONSERVACAO", (Convert.ToInt32(conservacaoTO.Codigo).ToString("0000")), balancasAssoc));
            }
            else 																						// Se nao tiver cadastro de Conservacao para o item
            {
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. CONSERVACAO", "0000"));
            }
            qtdLinhasConservacao = linhasEntidade.Length;
            if (qtdLinhasConservacao < 3)
            {
                linhasEntidade = PreencheLinhasRestantesVazia(qtdLinhasConservacao, linhasEntidade, 3);
            }
            for (int j = 0; j < linhasEntidade.Length; j++)
            {
                linhaCons = string.Format("LINHA {0} CONSERV.", (j + 1));
                arquivoExportacao.WriteLine(MontaLayoutLinha(linhaCons, linhasEntidade[j]));
            }
            arquivoExportacao.WriteLine("--");
        }

        /// <summary>
        /// Monta o Formato das linhas de Campo Extra 1 no aquivo.
        /// Cria o objeto de uma CampoExtra1TO para escrever nele.
        /// A responsabilidade do método é apenas escrever os dados cadastrados na CampoExtra1TO.
        /// Este Escreve é chamado na EscreveLinha()
        /// </summary>
        /// <param name="TOParaTransformar">
        ///     TO que esta o item cadastrado
        /// </param>
        /// <param name="arquivoExportacao">
        ///     String que contém as linhas de Campo Extra 1
        /// </param>
        public void EscreveCampoExtra1(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO itemTO = (ItemTO)TOParaTransformar;
            CampoExtra1TO campoExtra1TO = new CampoExtra1TO();
            string dadosCampoExtra1 = string.Empty;
            string[] linhasEntidade = new string[3];
            string linhaCE1;
            string balancasAssoc = string.Empty;
            int qtdLinhasCampoExtra1 = 0;
            if (itemTO.CodCampoExtra1 != null)															// Se tiver cadastro de Campo Extra 1 para o item
            {
                campoExtra1TO = (CampoExtra1TO)ListaCampoExtra1Cadastrados[itemTO.CodCampoExtra1.ToString()];
                dadosCampoExtra1 = Formatacao.InsereQuebraDeLinha(campoExtra1TO.Dados, 56, 3, "\r\n");
                linhasEntidade = dadosCampoExtra1.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                balancasAssoc = MontaBalancasAssoc((int)itemTO.CodCampoExtra1, TipoDadoEnum.CAMPOEXTRA1);

                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. CAMPOEXTRA1", Convert.ToInt32(campoExtra1TO.Codigo).ToString("0000"), balancasAssoc));
            }
            else                                                                            // Se nao tiver cadastro de Campo Extra 1 para o Item
            {
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. CAMPOEXTRA1", "0000"));
            }
            qtdLinhasCampoExtra1 = linhasEntidade.Length;
            if (qtdLinhasCampoExtra1 < 3)
            {
                linhasEntidade = PreencheLinhasRestantesVazia(qtdLinhasCampoExtra1, linhasEntidade, 3);
            }
            for (int j = 0; j < linhasEntidade.Length; j++)
            {
                linhaCE1 = string.Format("LINHA {0} CE1", (j + 1));
                arquivoExportacao.WriteLine(MontaLayoutLinha(linhaCE1, linhasEntidade[j]));
            }
            arquivoExportacao.WriteLine("--");
        }

        /// <summary>
        /// Monta o Formato das linhas de Campo Extra 2 no aquivo.
        /// Cria o objeto de uma CampoExtra2TO para escrever nele.
        /// A responsabilidade do método é apenas escrever os dados cadastrados na CampoExtra2TO.
        /// Este Escreve é chamado na EscreveLinha()
        /// </summary>
        public void EscreveCampoExtra2(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO itemTO = (ItemTO)TOParaTransformar;
            CampoExtra2TO campoExtra2TO = new CampoExtra2TO();
            string[] linhasEntidade = new string[3];
            string balancasAssoc = string.Empty;
            string linhaCE2;
            int qtdLinhasCampoExtra2 = 0;
            if (itemTO.CodCampoExtra2 != null)															// Se tiver cadastro de Campo Extra 2 para o item
            {
                campoExtra2TO = (CampoExtra2TO)ListaCampoExtra2Cadastrados[itemTO.CodCampoExtra2.ToString()];

                string dadosCampoExtra2 = Formatacao.InsereQuebraDeLinha(campoExtra2TO.Dados, 56, 3, "\r\n");
                linhasEntidade = dadosCampoExtra2.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                balancasAssoc = MontaBalancasAssoc((int)itemTO.CodCampoExtra2, TipoDadoEnum.CAMPOEXTRA2);

                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. CAMPOEXTRA2", Convert.ToInt32(campoExtra2TO.Codigo).ToString("0000"), balancasAssoc));
            }
            else                                                                            // Se nao tiver cadastro de Campo Extra 2 para o Item
            {
                arquivoExportacao.WriteLine(MontaLayoutLinha("COD. CAMPOEXTRA2", "0000"));
            }
            qtdLinhasCampoExtra2 = linhasEntidade.Length;
            if (qtdLinhasCampoExtra2 < 3)
            {
                linhasEntidade = PreencheLinhasRestantesVazia(qtdLinhasCampoExtra2, linhasEntidade, 3);
            }
            // Unlike the other blocks, extra field 2 does not end with "--"; EscreveLinha follows
            // it directly with "-- FIM --".
            for (int j = 0; j < linhasEntidade.Length; j++)
            {
                linhaCE2 = string.Format("LINHA {0} CE2", (j + 1));
                arquivoExportacao.WriteLine(MontaLayoutLinha(linhaCE2, linhasEntidade[j]));
            }
        }

        #endregion Métodos ILayoutArquivo.
    }
}
