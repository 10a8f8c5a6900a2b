using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Item register file (CADASTRO.TXT), 83 columns: department(2), sale type(1), code(6),
    /// price(6), shelf days(3), two description lines(25 each), extra info(6), image(3),
    /// header option(1), header image(2), footer option(1), footer image(2).
    /// </summary>
    class LayoutArquivoItemCADASTRO : ILayoutArquivo
    {
        LogErroImportacao FLogErro;
        SqlConnection conexaoBD;
        ConfiguracaoAplicacaoNegocio FConfiguracaoApp;
        Dictionary<TipoDadoEnum, bool> FlistaIgnorar;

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

        Dictionary<TipoDadoEnum, bool> ListaIgnorar
        {
            get { if (FlistaIgnorar == null) { FlistaIgnorar = ConfiguracaoApp.RecuperaDicionarioOpcoesIgnorarArqTexto(); } return FlistaIgnorar; }
        }

        public int NumeroUnidadeNegocio
        { get; set; }

        public LayoutArquivoItemCADASTRO(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        }

        private static string Numero(ItemTO itemTO, string campo, int tamanho, string codVazio, string codInvalido)
        {
            if ((campo == null) || (campo.Length < tamanho))
            {
                throw new ImportarException(codVazio, itemTO.Codigo);
            }
            if (!Regex.IsMatch(campo, @"^[0-9]+$"))
            {
                throw new ImportarException(codInvalido, itemTO.Codigo);
            }
            return campo;
        }

        private static ImpressaoBalancasEnum Opcao(ItemTO itemTO, string campo, string codVazio, string codInvalido)
        {
            int valor = Convert.ToInt32(Numero(itemTO, campo, 1, codVazio, codInvalido));
            // Only 0 or 1; any other digit reuses the "missing" code.
            if ((valor != 0) && (valor != 1))
            {
                throw new ImportarException(codVazio, itemTO.Codigo);
            }
            return (ImpressaoBalancasEnum)valor;
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            ItemTO itemTO = new ItemTO();
            try
            {
                itemTO.InformacaoExtraDescricao = null;
                itemTO.Ativo = true;

                itemTO.Codigo = linha.PadRight(9, ' ').Substring(3, 6).Trim();
                Numero(itemTO, itemTO.Codigo, 6, "55500", "55501");

                if (linha.Length > 83)
                {
                    throw new ImportarException("55557", itemTO.Codigo);
                }

                itemTO.CodDepartamento = Convert.ToInt32(Numero(itemTO, linha.PadRight(2, ' ').Substring(0, 2).Trim(), 2, "55502", "55503"));

                int tipoVenda = Convert.ToInt32(Numero(itemTO, linha.PadRight(3, ' ').Substring(2, 1).Trim(), 1, "55504", "55505"));
                if ((tipoVenda < 0) || (tipoVenda > 5))
                {
                    throw new ImportarException("55504", itemTO.Codigo);
                }
                itemTO.TipoVenda = (TipoVendaEnum)tipoVenda;

                // as the file gives it, like the other item layouts: the item import divides it by 100 when the store works with cents
                itemTO.Preco = Convert.ToDecimal(Numero(itemTO, linha.PadRight(15, ' ').Substring(9, 6).Trim(), 6, "55506", "55507"));

                itemTO.DiasValidade = Convert.ToInt32(Numero(itemTO, linha.PadRight(18, ' ').Substring(15, 3).Trim(), 3, "55509", "55510"));

                itemTO.Descricao = linha.PadRight(43, ' ').Substring(18, 25).Trim() + "$#$" + linha.PadRight(68, ' ').Substring(43, 25).Trim();
                if (!ListaIgnorar[TipoDadoEnum.Descritivo] && (itemTO.Descricao.Replace("$#$", string.Empty).Length < 1))
                {
                    throw new ImportarException("55511", itemTO.Codigo);
                }

                itemTO.CodInfoExtra = Convert.ToInt32(Numero(itemTO, linha.PadRight(74, ' ').Substring(68, 6).Trim(), 6, "55512", "55513"));
                itemTO.CodImagem = Convert.ToInt32(Numero(itemTO, linha.PadRight(77, ' ').Substring(74, 3).Trim(), 3, "55514", "55515"));
                itemTO.OpcaoImpressaoCabecalho = Opcao(itemTO, linha.PadRight(78, ' ').Substring(77, 1).Trim(), "55516", "55517");
                itemTO.CodImagemCabecalho = Convert.ToInt32(Numero(itemTO, linha.PadRight(80, ' ').Substring(78, 2).Trim(), 2, "55518", "55519"));
                itemTO.OpcaoImpressaoRodape = Opcao(itemTO, linha.PadRight(81, ' ').Substring(80, 1).Trim(), "55520", "55521");
                itemTO.CodImagemRodape = Convert.ToInt32(Numero(itemTO, linha.PadRight(83, ' ').Substring(81, 2).Trim(), 2, "55522", "55523"));

                // The register file carries no print flags: both dates are printed.
                itemTO.AtivaImprDataEmbalagem = true;
                itemTO.AtivaImprDataValidade = true;

                if (itemTO.ListaDeptosAssociados.Find(obj => obj.CodigoDepto == itemTO.CodDepartamento) == null)
                {
                    DeptosItemTO d = new DeptosItemTO();
                    d.CodigoDepto = itemTO.CodDepartamento;
                    d.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                    itemTO.ListaDeptosAssociados.Add(d);
                }
            }
            catch (ImportarException ex)
            {
                LogErro.GravaLogErro(ex.Message, new string[] { ex.InfoAuxiliar });
                return null;
            }

            return itemTO;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            ItemTO item = (ItemTO)TOParaTransformar;
            char[] separador = new char[] { CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] };

            string preco;
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                preco = (item.Preco * 100).ToString("000000");
            }
            else
            {
                preco = item.Preco.ToString().Split(separador)[0].PadLeft(6, '0');
            }

            string[] descritivos = item.Descricao.Split(new string[] { "$#$" }, StringSplitOptions.None);
            string descritivo2aLinha = (descritivos.Length > 1) ? descritivos[1] : string.Empty;

            arquivoExportacao.WriteLine(item.CodDepartamento.ToString("00") + ((int)item.TipoVenda).ToString()
                + Convert.ToInt32(item.Codigo).ToString("000000") + preco + item.DiasValidade.ToString("000")
                + descritivos[0].PadRight(25, ' ') + descritivo2aLinha.PadRight(25, ' ')
                + Convert.ToInt32(item.CodInfoExtra).ToString("000000") + Convert.ToInt32(item.CodImagem).ToString("000")
                + ((int)item.OpcaoImpressaoCabecalho).ToString() + item.CodImagemCabecalho.ToString("00")
                + ((int)item.OpcaoImpressaoRodape).ToString() + item.CodImagemRodape.ToString("00"));
        }
    }
}
