/*
 * Parses and writes item records for a fixed-width text file, one line per item. LeLinha cuts each
 * field from a fixed column range, validates it and stores it on an ItemTO; the first failing
 * check raises ImportarException, which is logged through LogErro and turns the line into a null
 * result. EscreveLinha goes the other way, formatting an ItemTO into a longer line that also
 * carries pipe-delimited lists of departments, suppliers, disabled scales and taras. Both
 * directions read application configuration, which is loaded lazily from the database on first use
 * and cached for the life of the instance.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Data.SqlClient;

using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Exceptions;
namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Holds the import error log, the database connection and three caches (configuration,
    /// security policy, ignore options); each cache is filled on first access and kept for the life
    /// of the instance.
    /// </summary>
    class LayoutArquivoItemITENSMGV : ILayoutArquivo
    {
        /// <summary>
        /// Receives one entry per rejected line; it must be assigned before LeLinha meets a bad
        /// line, because the catch block calls it directly.
        /// </summary>
        LogErroImportacao FLogErro;
        SqlConnection conexaoBD;

        ConfiguracaoAplicacaoNegocio FConfiguracaoApp;
        PoliticaSegurancaTO FPoliticaSeguranca;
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

        /// <summary>
        /// Loads configuration for NumeroUnidadeNegocio over ConexaoBD the first time it is read,
        /// so both must be set before the first validation or export that needs it; later changes
        /// to either are not seen once the instance is cached.
        /// </summary>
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

        /// <summary>
        /// Fetched once with the argument -1 rather than the instance's unit, and the
        /// PoliticaSegurancaNegocio used for the query is disposed right after; only EscreveLinha
        /// reads it, and only for FTP exports.
        /// </summary>
        Alnolor.MGV7.Comuns.TOs.PoliticaSegurancaTO PoliticaSeguranca
        {
            get
            {
                if (FPoliticaSeguranca == null)
                {
                    using (PoliticaSegurancaNegocio politica = new PoliticaSegurancaNegocio(-1))
                    {
                        FPoliticaSeguranca = politica.ConsultaPoliticaSeguranca();
                    }
                }
                return FPoliticaSeguranca;
            }
        }

        public int NumeroUnidadeNegocio
        { get; set; }

        public bool ExportandoParaBalancaFTP
        { get; set; }

        /// <summary>
        /// Cached copy of the configuration's per-data-type ignore flags; ValidaDescricao indexes
        /// it with TipoDadoEnum.Descritivo, so that key must be present or the indexer throws.
        /// </summary>
        Dictionary<TipoDadoEnum, bool> ListaIgnorar
        {
            get { if (FlistaIgnorar == null) { FlistaIgnorar = ConfiguracaoApp.RecuperaDicionarioOpcoesIgnorarArqTexto(); } return FlistaIgnorar; }
        }

        public LayoutArquivoItemITENSMGV(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// Runs right after the code is cut out so that every later exception can carry the item
        /// code. A trimmed code shorter than six characters gives 55500, and any non-digit gives
        /// 55501.
        /// </summary>
        private void ValidaCodigo(ItemTO itemTO)
        {
            Regex reg = new Regex(@"^[0-9]+$");
            if (itemTO.Codigo.Length < 6)
            {
                throw new ImportarException("55500", itemTO.Codigo);
            }
            if (!reg.IsMatch(itemTO.Codigo))
            {
                throw new ImportarException("55501",  itemTO.Codigo);
            }
        }

        /// <summary>
        /// Needs at least two digits; the value is then converted and stored as the item's
        /// department, which PreencheListaDepartamento reads later.
        /// </summary>
        private void ValidaDepartamento(ItemTO itemTO, string codDepartamento)
        {
            Regex reg = new Regex(@"^[0-9]+$");
            if ((codDepartamento == null) || (codDepartamento.Length < 2))
            {
                throw new ImportarException("55502", itemTO.Codigo);
            }
            if (!reg.IsMatch(codDepartamento))
            {
                throw new ImportarException("55503", itemTO.Codigo);
            }
            itemTO.CodDepartamento = Convert.ToInt32(codDepartamento);
        }

        /// <summary>
        /// Only the six TipoVendaEnum members listed in the switch are accepted; any other number
        /// throws 55504, the same code used for an empty field. TipoVenda must be set here before
        /// ValidaCodEspecial, which reads it.
        /// </summary>
        private void ValidaTipoProduto(ItemTO itemTO, string codTipoProduto)
        {
            Regex reg = new Regex(@"^[0-9]+$");
            if ((codTipoProduto == null) || (codTipoProduto.Length < 1))
            {
                throw new ImportarException("55504", itemTO.Codigo);
            }
            if (!reg.IsMatch(codTipoProduto))
            {
                throw new ImportarException("55505", itemTO.Codigo);
            }
            int valor = Convert.ToInt32(codTipoProduto);
            switch (valor)
            {
                case (int)TipoVendaEnum.PorPeso: break;
                case (int)TipoVendaEnum.PorPesoPecaUnica: break;
                case (int)TipoVendaEnum.PorPesoPrecoFixo: break;
                case (int)TipoVendaEnum.PorPesoValorFixo: break;
                case (int)TipoVendaEnum.PorUnidade: break;
                case (int)TipoVendaEnum.PorUnidadePrecoFixo: break;
                
                default:
                    {
                        throw new ImportarException("55504", itemTO.Codigo);
                    }
            }
            itemTO.TipoVenda = (TipoVendaEnum)Enum.ToObject(typeof(TipoVendaEnum), valor);
        }

        /// <summary>
        /// The six-digit field is stored as a whole number with no decimal point inserted, so
        /// "001250" becomes 1250. Because fields are trimmed first, "  1250" shrinks to "1250", is
        /// shorter than six characters and fails with 55506.
        /// </summary>
        private void ValidaPreco(ItemTO itemTO, string preco)
        {
            Regex reg = new Regex(@"^[0-9]+$");
            if ((preco == null) || (preco.Length < 6))
            {
                throw new ImportarException("55506", itemTO.Codigo);
            }
            if (!reg.IsMatch(preco))
            {
                throw new ImportarException("55507", itemTO.Codigo);
            }
            itemTO.Preco = Convert.ToDecimal(preco);
        }

        /// <summary>
        /// Needs three digits. Blanks inside the field are not trimmed, so they fail the digit
        /// check with 55510.
        /// </summary>
        private void ValidaDiasValidade(ItemTO itemTO, string diasValidade)
        {
            Regex reg = new Regex(@"^[0-9]+$");
            if ((diasValidade == null) || (diasValidade.Length < 3))
            {
                throw new ImportarException("55509", itemTO.Codigo);
            }
            if (!reg.IsMatch(diasValidade))
            {
                throw new ImportarException("55510", itemTO.Codigo);
            }
            itemTO.DiasValidade = Convert.ToInt32(diasValidade);
        }

        /// <summary>
        /// Descricao has been built as first half + "$#$" + second half. Removing the marker leaves
        /// the two halves joined, so the check fails only when both are blank (e.g. "$#$" becomes
        /// "" and throws 55511). It is skipped entirely when the ignore flag for descriptive data
        /// is set.
        /// </summary>
        private void ValidaDescricao(ItemTO itemTO)
        {
            if (!ListaIgnorar[TipoDadoEnum.Descritivo])
            {
                if (itemTO.Descricao.Replace(@"$#$", string.Empty).Length < 1)
                {
                    throw new ImportarException("55511", itemTO.Codigo);
                }
            }
        }

        /// <summary>
        /// Six digits are required; the converted number goes to CodInfoExtra.
        /// </summary>
        private void ValidaInfoExtra(ItemTO itemTO, string infoExtra)
        {
            Regex reg = new Regex(@"^[0-9]+$");
            if (infoExtra.Length < 6)
            {
                throw new ImportarException("55512", itemTO.Codigo);
            }
            else if (!reg.IsMatch(infoExtra))
            {
                throw new ImportarException("55513", itemTO.Codigo);
            }
            itemTO.CodInfoExtra = Convert.ToInt32(infoExtra);
        }

        /// <summary>
        /// Three digits are required; the converted number goes to CodImagem.
        /// </summary>
        private void ValidaImagem(ItemTO itemTO, string imagem)
        {
            Regex reg = new Regex(@"^[0-9]+$");
            if (imagem.Length < 3)
            {
                throw new ImportarException("55514", itemTO.Codigo);
            }
            else if (!reg.IsMatch(imagem))
            {
                throw new ImportarException("55515", itemTO.Codigo);
            }
            itemTO.CodImagem = Convert.ToInt32(imagem);
        }

        /// <summary>
        /// Reads four digits here, while EscreveLinha writes this code with six digits.
        /// </summary>
        private void ValidaInfoNutri(ItemTO itemTO, string codInfoNutri)
        {
            Regex reg = new Regex(@"^[0-9]+$");
            if (codInfoNutri.Length < 4)
            {
                throw new ImportarException("55526", itemTO.Codigo);
            }
            else if (!reg.IsMatch(codInfoNutri))
            {
                throw new ImportarException("55527", itemTO.Codigo);
            }
            itemTO.CodInfoNutricional = Convert.ToInt32(codInfoNutri);
        }

        /// <summary>
        /// A single digit that must be 0 or 1; Convert.ToBoolean maps 0 to false and 1 to true. It
        /// raises the same codes, 55509 and 55510, as ValidaDiasValidade.
        /// </summary>
        private void ValidaImpressaoDataValidade(ItemTO itemTO, string impressaoDataValidade)
        {
            Regex reg = new Regex(@"^[0-9]+$");
            if (impressaoDataValidade.Length < 1)
            {
                throw new ImportarException("55509", itemTO.Codigo);
            }
            else if (!reg.IsMatch(impressaoDataValidade))
            {
                throw new ImportarException("55510", itemTO.Codigo);
            }
            int valor = Convert.ToInt32(impressaoDataValidade);
            if ((valor != 1) && (valor != 0))
            {
                throw new ImportarException("55509", itemTO.Codigo);
            }
            itemTO.AtivaImprDataValidade = Convert.ToBoolean(valor);
        }

        /// <summary>
        /// Same 0/1 rule as the validity-date flag, with its own codes 55528 and 55529.
        /// </summary>
        private void ValidaImpressaoDataEmbalagem(ItemTO itemTO, string impressaoDataEmbalagem)
        {
            Regex reg = new Regex(@"^[0-9]+$");
            if (impressaoDataEmbalagem.Length < 1)
            {
                throw new ImportarException("55528", itemTO.Codigo);
            }
            else if (!reg.IsMatch(impressaoDataEmbalagem))
            {
                throw new ImportarException("55529", itemTO.Codigo);
            }
            int valor = Convert.ToInt32(impressaoDataEmbalagem);
            if ((valor != 1) & (valor != 0))
            {
                throw new ImportarException("55528", itemTO.Codigo);
            }
            itemTO.AtivaImprDataEmbalagem = Convert.ToBoolean(valor);
        }

        /// <summary>
        /// Four digits are required; the converted number goes to CodFornecedor.
        /// </summary>
        private void ValidaFornecedor(ItemTO itemTO, string fornecedor)
        {
            Regex reg = new Regex(@"^[0-9]+$");
            if (fornecedor.Length < 4)
            {
                throw new ImportarException("55530", itemTO.Codigo);
            }
            else if (!reg.IsMatch(fornecedor))
            {
                throw new ImportarException("55531", itemTO.Codigo);
            }
            itemTO.CodFornecedor = Convert.ToInt32(fornecedor);
        }

        /// <summary>
        /// Checks only the length, not the characters. A blank lot has already been replaced by
        /// twelve zeros in LeLinha, so this rejects only a non-blank lot shorter than twelve
        /// characters after trimming.
        /// </summary>
        private void ValidaLote(ItemTO itemTO)
        {
            if (itemTO.Lote.Length < 12)
            {
                throw new ImportarException("55532", itemTO.Codigo);
            }
        }

        /// <summary>
        /// Left-pads with zeros to eleven characters, so "789" becomes "00000000789", and then
        /// requires all digits (55533).
        /// </summary>
        private void ValidaCodEspecial(ItemTO itemTO)
        {
            Regex reg = new Regex(@"^[0-9]+$");

            itemTO.CodEspecial = itemTO.CodEspecial.PadLeft(11, '0');

            if (itemTO.CodEspecial.Length < 11)
            {
                throw new ImportarException("55533", itemTO.Codigo);
            }
            else if (!reg.IsMatch(itemTO.CodEspecial))
            {
                throw new ImportarException("55533", itemTO.Codigo);
            }

            //Verifica se deve manter o EAN na lista
            if ((ConfiguracaoApp.FConfiguracaoAplicacaoTO.ConfiguracaoEan13 != TipoCodigoBarrasEnum.PaddEAN) || (itemTO.TipoVenda != TipoVendaEnum.PorUnidade))
            {
                itemTO.CodEspecial = string.Empty;
            }
        }

        /// <summary>
        /// A blank indicator defaults to "0" instead of failing.
        /// </summary>
        private void ValidaIndicadorUso(ItemTO itemTO)
        {
            if (itemTO.IndicadorUso.Length < 1)
            {
                itemTO.IndicadorUso = "0";
            }
        }

        private void ValidaReservado(ItemTO itemTO, string reservado)
        {
        }

        /// <summary>
        /// Makes sure the item's primary department appears in ListaDeptosAssociados exactly once,
        /// adding it with the item code converted to int; an existing entry for the same department
        /// leaves the list unchanged.
        /// </summary>
        protected void PreencheListaDepartamento(ItemTO itemTO)
        {
            if (itemTO.ListaDeptosAssociados.Find(obj => obj.CodigoDepto == itemTO.CodDepartamento) == null)
            {// Se não achar na lista então insere
                DeptosItemTO d = new DeptosItemTO();
                d.CodigoDepto = itemTO.CodDepartamento;
                d.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                itemTO.ListaDeptosAssociados.Add(d);
            }
        }

        /// <summary>
        /// Column layout (zero-based start, length): department 0,2; sale type 2,1; code 3,6; price
        /// 9,6; validity days 15,3; description halves 18,25 and 43,25; extra info 68,6; image
        /// 74,3; nutrition 77,4; two print flags 81 and 82; supplier 83,4; lot 87,12; special code
        /// 99,11; usage indicator 110,1; reserved 111,2.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex reg = new Regex(@"^[0-9]+$");
            ItemTO itemTO = new ItemTO();
            try
            {
                itemTO.InformacaoExtraDescricao = null;
                itemTO.Ativo = true;

                // PadRight before each Substring keeps short lines from throwing; a missing field
                // just becomes empty and then fails its own minimum-length check.
                itemTO.Codigo = linha.PadRight(9, ' ').Substring(3, 6).Trim();
                ValidaCodigo(itemTO);

                // 113 is the end of the last (reserved) column, so any longer line is rejected
                // after the code is known, letting the log name the item.
                if (linha.Length > 113)
                {
                    throw new ImportarException("55557", itemTO.Codigo);
                }

                string codDpt = linha.PadRight(2, ' ').Substring(0, 2).Trim();
                ValidaDepartamento(itemTO, codDpt);
                string tipoProduto = linha.PadRight(3, ' ').Substring(2, 1).Trim();
                ValidaTipoProduto(itemTO, tipoProduto);

                string preco = linha.PadRight(15, ' ').Substring(9, 6).Trim();
                ValidaPreco(itemTO, preco);

                string diasValidade = linha.PadRight(18, ' ').Substring(15, 3).Trim();
                ValidaDiasValidade(itemTO, diasValidade);

                itemTO.Descricao = linha.PadRight(43, ' ').Substring(18, 25).Trim();
                itemTO.Descricao += "$#$";
                // The "$#$" marker joins the two halves so EscreveLinha can split them back apart;
                // ValidaDescricao and the export both depend on it.
                itemTO.Descricao += linha.PadRight(68, ' ').Substring(43, 25).Trim();
                ValidaDescricao(itemTO);

                string infoExtra = linha.PadRight(74, ' ').Substring(68, 6).Trim();
                ValidaInfoExtra(itemTO, infoExtra);

                string imagem = linha.PadRight(77, ' ').Substring(74, 3).Trim();
                ValidaImagem(itemTO, imagem);

                string codInfoNutri = linha.PadRight(81, ' ').Substring(77, 4).Trim();
                ValidaInfoNutri(itemTO, codInfoNutri);

                string impressaoDataValidade = linha.PadRight(82, ' ').Substring(81, 1).Trim();
                ValidaImpressaoDataValidade(itemTO, impressaoDataValidade);

                string impressaoDataEmbalagem = linha.PadRight(83, ' ').Substring(82, 1).Trim();
                ValidaImpressaoDataEmbalagem(itemTO, impressaoDataEmbalagem);

                string fornecedor = linha.PadRight(87, ' ').Substring(83, 4).Trim();
                ValidaFornecedor(itemTO, fornecedor);

                // A blank lot becomes twelve zeros so it passes ValidaLote's twelve-character
                // rule.
                itemTO.Lote = linha.PadRight(99, ' ').Substring(87, 12).Trim();
                if (itemTO.Lote.Trim().Length == 0)
                    itemTO.Lote = "000000000000";
                ValidaLote(itemTO);

                itemTO.CodEspecial = linha.PadRight(110, ' ').Substring(99, 11).Trim();
                ValidaCodEspecial(itemTO);

                itemTO.IndicadorUso = linha.PadRight(111, ' ').Substring(110, 1).Trim();
                ValidaIndicadorUso(itemTO);

                string reservado = linha.PadRight(113, ' ').Substring(111, 2).Trim();
                ValidaReservado(itemTO, reservado);

                // Runs last because it needs the validated department and the numeric code.
                PreencheListaDepartamento(itemTO);
            }
            catch (ImportarException ex)
            {
                // Only ImportarException is caught: the line is logged with its auxiliary info and
                // skipped by returning null, while other exceptions propagate to the caller.
                LogErro.GravaLogErro(ex.Message, new string[] { ex.InfoAuxiliar });
                return null;
            }

            return itemTO;
        }

        /// <summary>
        /// Builds one output line by joining fixed-width fields in a fixed order, with the
        /// variable-length pipe lists in between. The argument must be an ItemTO, or the cast
        /// throws.
        /// </summary>
        public void EscreveLinha(Alnolor.MGV7.Comuns.TOs.AbstractTO TOParaTransformar, System.IO.StreamWriter arquivoExportacao)
        {
            int cdPercentualGlaciamento = 100;
            string linha = string.Empty;

            Alnolor.MGV7.Comuns.TOs.ItemTO item = (Alnolor.MGV7.Comuns.TOs.ItemTO)TOParaTransformar;

            string codDpt = item.CodDepartamento.ToString("00");
            string tipoProduto = ((int)item.TipoVenda).ToString();
            string codigo = Convert.ToInt32(item.Codigo).ToString("000000");

            char[] separador = new char[] { CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] };

            // For FTP exports of items sold by weight (PorPeso or PorPesoPecaUnica), both prices
            // are zeroed on the passed item itself unless the policy allows the price in the
            // EAN-13, so the caller's object is changed. A zero promotional price also makes
            // UsarPrecoPromocional false later.
            if (ExportandoParaBalancaFTP)
            {
                if ((item.TipoVenda == TipoVendaEnum.PorPeso) || (item.TipoVenda == TipoVendaEnum.PorPesoPecaUnica))
                {
                    if (!PoliticaSeguranca.PermitePrecoNoEAN13)
                    {
                        item.Preco = decimal.Zero;
                        item.PrecoPromocional = decimal.Zero;
                    }
                }
            }

            string preco = null;
            string precoPromocional = null;
            string precoDois = null;

            // With cents enabled, 12.50 becomes 1250 and is written as "001250". Otherwise the
            // integer part is taken by splitting on the current culture's decimal separator, the
            // same one decimal.ToString() uses, so 12.50 becomes "000012". Both forms keep a width
            // of six only while the value fits in six digits.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                preco = (item.Preco * 100).ToString("000000");
                precoPromocional = (item.PrecoPromocional * 100).ToString("000000");
                precoDois = (item.Preco3 * 100).ToString("000000");
            }
            else
            {
                preco = item.Preco.ToString().Split(separador)[0];
                preco = preco.PadLeft(6, '0');
                precoPromocional = item.PrecoPromocional.ToString().Split(separador)[0];
                precoPromocional = precoPromocional.PadLeft(6, '0');
                precoDois = item.Preco3.ToString().Split(separador)[0];
                precoDois = precoDois.PadLeft(6, '0');
            }

            string diasValidade = item.DiasValidade.ToString("000");
            string codInfoExtra = Convert.ToInt32(item.CodInfoExtra).ToString("000000");
            string codImagem = Convert.ToInt32(item.CodImagem).ToString("0000");
            string codInfoNutricional = Convert.ToInt32(item.CodInfoNutricional).ToString("000000");
            string ativaImprDataValidade = Convert.ToInt32(item.AtivaImprDataValidade).ToString();
            string ativaImprDataEmbalagem = Convert.ToInt32(item.AtivaImprDataEmbalagem).ToString();
            string codFornecedor = Convert.ToInt32(item.CodFornecedor).ToString("0000");
            string lote = ItemTO.FormataLote(item.Lote);
            // The special code is written twice, right-padded with zeros to eleven and to twelve
            // characters, at two different positions in the line.
            string codEspecialCodigoBarras = item.CodEspecial.PadRight(11, '0');
            string codEspecialeaninativoixlzebra = item.CodEspecial.PadRight(12, '0');
            string indicadorUso = item.IndicadorUso.PadRight(1, '0');
            string codSom = Convert.ToInt32(item.CodSom).ToString("0000");
            string codTara = Convert.ToInt32(item.CodTara).ToString("0000");
            string codFracionador = Convert.ToInt32(item.CodFracionador).ToString("0000");
            string codCampoExtra1 = Convert.ToInt32(item.CodCampoExtra1).ToString("0000");
            string codCampoExtra2 = Convert.ToInt32(item.CodCampoExtra2).ToString("0000");
            string codConservacao = Convert.ToInt32(item.CodConservacao).ToString("0000");
            string codEAN = item.CodEAN.PadRight(12, '0');

            string codGlaciamento;
            if (item.CodGlaciamento != null)
            {
                codGlaciamento = Convert.ToInt32(item.CodGlaciamento).ToString("000000");
            }
            else
            {
                codGlaciamento = "000000";
            }

            string vetorDeptos = string.Empty;

            // With no associated departments, the primary department is written alone, e.g. 5
            // gives "|05|". Otherwise two-digit codes are joined inside one pair of pipes, e.g. 5
            // and 12 give "|0512|".
            if (item.ListaDeptosAssociados.Count == 0)
            {
                vetorDeptos = string.Format("|{0:00}|", item.CodDepartamento);
            }
            else
            {
                for (int cdi = 0; cdi < item.ListaDeptosAssociados.Count; cdi++)
                {
                    vetorDeptos += item.ListaDeptosAssociados[cdi].CodigoDepto.ToString("00");
                }

                vetorDeptos = string.Format("|{0}|", vetorDeptos);
            }

            string vetorFornecedores = string.Empty;
            // Same scheme as departments, with four digits per supplier and CodFornecedor as the
            // fallback.
            if (item.ListaFornecedoressAssociados.Count == 0)
            {
                vetorFornecedores = string.Format("|{0:0000}|", item.CodFornecedor);
            }
            else
            {
                for (int cdi = 0; cdi < item.ListaFornecedoressAssociados.Count; cdi++)
                {
                    vetorFornecedores += item.ListaFornecedoressAssociados[cdi].CodigoDoFornecedor.ToString("0000");
                }

                vetorFornecedores = string.Format("|{0}|", vetorFornecedores);
            }

            string solicitaTaraNaOperacao = Convert.ToInt32(item.SolicitaTaraOpereracao).ToString("0");

            string vetorBalancaDesativadas = string.Empty;

            // A null or empty list gives "||"; otherwise two-digit scale codes are joined between
            // pipes.
            if (item.ListaBalancaItemDesativado == null || !item.ListaBalancaItemDesativado.Any())
            {
                vetorBalancaDesativadas = "||";
            }
            else
            {
                foreach (var balanca in item.ListaBalancaItemDesativado)
                {
                    vetorBalancaDesativadas += balanca.CodigoDaBalanca.ToString("00");
                }

                vetorBalancaDesativadas = string.Format("|{0}|", vetorBalancaDesativadas);
            }

            string descricao = string.Empty;
            string descricao2 = string.Empty;
            string descricaoExtra = string.Empty;
            string descricaoExtra2 = string.Empty;
            string[] descricoes = null;
            // Expects the "$#$" marker that LeLinha inserts; without it descricoes[1] does not
            // exist and indexing throws. Each half is padded to 25 characters but not truncated.
            descricoes = item.Descricao.Split(new string[] { "$#$" }, StringSplitOptions.None);
            descricao = descricoes[0]; descricao2 = descricoes[1];
            descricao = descricao.PadRight(25, ' ');
            descricao2 = descricao2.PadRight(25, ' ');

            // Unlike Descricao, a missing second half is allowed here and is written as 35 blanks.
            descricoes = item.DescricaoExtra.Split(new string[] { "$#$" }, StringSplitOptions.None);
            if (descricoes.Length >= 1)
                descricaoExtra = descricoes[0];
            if (descricoes.Length >= 2)
                descricaoExtra2 = descricoes[1];
            descricaoExtra = descricaoExtra.PadRight(35, ' ');
            descricaoExtra2 = descricaoExtra2.PadRight(35, ' ');

            string codigonaexisteimpexp = Convert.ToInt32(item.CodCampoExtra3).ToString("000000");
            string codigonaexisteimpexp1 = Convert.ToInt32(item.CodCampoExtra4).ToString("000000");
            string codigonaexisteimpexp3 = Convert.ToInt32(item.CodMidia).ToString("000000");

            string solicitaFornecedorNaOperacao = Convert.ToInt32(item.SolicitaFornecedorNaBalanca).ToString();
            string validadeMaxiGel = "0000";

            // The percentage is scaled by 100 and written with four digits, so 0.15 becomes
            // "0015".
            if (item.PercentualGlaciamento != null)
                validadeMaxiGel = ((double)(item.PercentualGlaciamento * cdPercentualGlaciamento)).ToString("0000");

            // Only FTP exports swap in the promotional price; the promotional field written later
            // in the line is still included either way.
            if (ExportandoParaBalancaFTP && UsarPrecoPromocional(item))
            {
                preco = precoPromocional;
            }

            string userOpcoreB = string.Empty;
            // Tara codes follow the same pipe-list scheme with four digits, falling back to
            // CodTara when the list is empty.
            if (item.ListaTarassAssociadas.Count == 0)
            {
                userOpcoreB = string.Format("|{0:0000}|", item.CodTara);
            }
            else
            {
                for (int cdi = 0; cdi < item.ListaTarassAssociadas.Count; cdi++)
                {
                    userOpcoreB += item.ListaTarassAssociadas[cdi].CodigoDaTara.ToString("0000");
                }

                userOpcoreB = string.Format("|{0}|", userOpcoreB);
            }

            string itemIndustrializado = "0";
            if (item.ItemIndustrializado)
            {
                itemIndustrializado = "1";
            }
            else
            {
                itemIndustrializado = "0";
            }


            // The order of this concatenation is the output layout; moving or resizing any part
            // shifts every field after it.
            linha = codDpt +
            tipoProduto +
            codigo +
            preco +
            diasValidade + descricao +
            descricao2 + codInfoExtra +
            codImagem + codInfoNutricional +
            ativaImprDataValidade + ativaImprDataEmbalagem +
            codFornecedor + lote + codEspecialCodigoBarras +
            indicadorUso + codSom + codTara +
            codFracionador + codCampoExtra1 +
            codCampoExtra2 + codConservacao +
            codEAN + codGlaciamento +
            vetorDeptos + descricaoExtra +
            descricaoExtra2 + codigonaexisteimpexp +
            codigonaexisteimpexp1 + codigonaexisteimpexp3 +
            precoPromocional +
            solicitaFornecedorNaOperacao + vetorFornecedores +
            solicitaTaraNaOperacao + vetorBalancaDesativadas +
            codEspecialeaninativoixlzebra + validadeMaxiGel + precoDois + userOpcoreB + itemIndustrializado;
            arquivoExportacao.WriteLine(linha);
        }

        /// <summary>
        /// True only when promotional pricing is enabled in configuration and the promotional price
        /// lies strictly between zero and the regular price: with a price of 10, a promotional
        /// price of 8 qualifies, while 0 or 12 do not.
        /// </summary>
        private bool UsarPrecoPromocional(ItemTO item)
        {
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.PrecoPromocional == PrecoPromocionalEnum.Habilitada &&
                item.PrecoPromocional > decimal.Zero &&
                item.PrecoPromocional < item.Preco)
            {
                return true;
            }

            return false;
        }
    }
}
