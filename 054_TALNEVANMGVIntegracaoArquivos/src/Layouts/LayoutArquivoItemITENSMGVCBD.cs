/*
 * Turns one fixed-width text line into an ItemTO. LeLinha cuts each field at a fixed offset, trims
 * it, and hands it to a matching Valida method. Each of these checks the length and digits,
 * converts the value and stores it on the item, or throws ImportarException with an error code and
 * the item code. Two checks also read store settings from StaticData.InformacaoLoja, keyed by
 * Assinatura and NumeroUnidadeNegocio: price scaling and whether a blank description is allowed. A
 * thrown ImportarException is logged through LogErro and the line yields null, so LogErro must be
 * assigned before a line that can fail is read.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Services;
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.Enum;
using System.Text.RegularExpressions;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Log;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    /// <summary>
    /// Read-only layout: each call to LeLinha is independent and builds a fresh ItemTO, so the only
    /// shared state is the store key set by the constructor and the LogErro sink.
    /// </summary>
    public class LayoutArquivoItemITENSMGVCBD : ILayoutArquivo
    {
        private LogErroImportacao FLogErro;

        /// <summary>
        /// Error sink for rejected lines; LeLinha writes the exception message and the item code
        /// here instead of rethrowing, so a null LogErro would turn the first rejected line into a
        /// NullReferenceException.
        /// </summary>
        public LogErroImportacao LogErro 
        { 
            get { return FLogErro; } 
            set { FLogErro = value; }
        }

        /// <summary>
        /// Together with Assinatura, this is the key passed to StaticData.InformacaoLoja whenever a
        /// check depends on the store's configuration.
        /// </summary>
        public int NumeroUnidadeNegocio { get; set;}
        public int Assinatura { get; set; }

        /// <summary>
        /// The signature and business unit fixed here are the ones used for every later
        /// configuration lookup, whatever unit number is later passed to LeLinha.
        /// </summary>
        public LayoutArquivoItemITENSMGVCBD(int assinatura, int unidadeNegocio)
        {
            Assinatura = assinatura;
            NumeroUnidadeNegocio = unidadeNegocio;
        }

        #region validacao campos
        /// <summary>
        /// The code is the only field checked before the line length, so it must stand alone: after
        /// trimming it needs at least 6 characters, all digits. For example, "  1234" trims to
        /// "1234" and fails with 55500.
        /// </summary>
        private void ValidaCodigo(ItemTO itemTO)
        {

            Regex rxCodigo = new Regex(@"^[0-9]+$");

            if (itemTO.Codigo.Length < 6)
            {
                throw new ImportarException("55500", itemTO.Codigo);
            }

            if (!rxCodigo.IsMatch(itemTO.Codigo))
            {
                throw new ImportarException("55501", itemTO.Codigo);
            }
        }

        /// <summary>
        /// Every numeric check below follows this pattern. The length test runs on the trimmed
        /// text, so a field padded with spaces instead of leading zeros fails the length code, not
        /// the digit code.
        /// </summary>
        private void ValidaDepartamento(ItemTO itemTO, string codDepartamento)
        {
            Regex rx = new Regex(@"^[0-9]+$");
            // A one-digit department such as " 7" trims to "7" and fails here with 55502; only
            // "07" passes, and it becomes 7.
            if (codDepartamento == null || codDepartamento.Length < 2)
            {
                throw new ImportarException("55502", itemTO.Codigo);
            }
            if (!rx.IsMatch(codDepartamento))
            {
                throw new ImportarException("55503", itemTO.Codigo);
            }
            else
            {
                itemTO.CodDepartamento = Convert.ToInt32(codDepartamento);
            }
        }

        /// <summary>
        /// The single character must be a digit from 0 to 5 inclusive, and that number is cast
        /// straight to EnumTipoVenda. A blank character and an out-of-range digit both give 55504.
        /// </summary>
        private void ValidaTipoProduto(ItemTO itemTO, string codTipoProduto)
        {
            Regex rx = new Regex(@"^[0-9]+$");
            if (codTipoProduto == null || codTipoProduto.Length < 1)
            {
                throw new ImportarException("55504", itemTO.Codigo);
            }
            if (!rx.IsMatch(codTipoProduto))
            {
                throw new ImportarException("55505", itemTO.Codigo);
            }
            else
            {
                int codigo = Convert.ToInt32(codTipoProduto);
                // Since the field is one digit, only 6 to 9 can reach this branch.
                if (codigo < 0 || codigo > 5)

                    throw new ImportarException("55504", itemTO.Codigo);

                else
                    itemTO.TipoVenda = (EnumTipoVenda)codigo;
            }
        }

        /// <summary>
        /// The price must be exactly six digits once trimmed. It is read as a whole number first
        /// and then scaled by the store setting below.
        /// </summary>
        private void ValidaPreco(ItemTO itemTO, string preco)
        {
            Regex rx = new Regex(@"^[0-9]+$");
            if (preco == null || preco.Length < 6)
            {
                throw new ImportarException("55506", itemTO.Codigo);
            }
            if (!rx.IsMatch(preco))
            {
                throw new ImportarException("55507", itemTO.Codigo);
            }
            else
            {
                itemTO.Preco = Convert.ToDecimal(preco);
                // With TrabalharCentavos on, the last two digits are cents: "001250" becomes 1250
                // and then 12.50. With it off, the price stays 1250.
                if(StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ConfiguracaoAplicacao.TrabalharCentavos){
                    itemTO.Preco = itemTO.Preco / 100;
                }
            }
        }

        /// <summary>
        /// The shelf life needs three digits, so 5 days must be written as "005".
        /// </summary>
        private void ValidaDiasValidade(ItemTO itemTO, string diasValidade)
        {
            Regex rx = new Regex(@"^[0-9]+$");
            if (diasValidade == null || diasValidade.Length < 3)
            {
                throw new ImportarException("55509", itemTO.Codigo);
            }
            if (!rx.IsMatch(diasValidade))
            {
                throw new ImportarException("55510", itemTO.Codigo);
            }
            else
            {
                itemTO.DiasValidade = Convert.ToInt32(diasValidade);
            }
        }

        /// <summary>
        /// A missing description is allowed only when the store's ListaIgnorar holds ItemDescricao
        /// set to true. Without that entry, or with it false, the check runs.
        /// </summary>
        private void ValidaDescricao(ItemTO itemTO)
        {
            if (!StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ListaIgnorar.ContainsKey(EnumTipoDado.ItemDescricao) || !StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ListaIgnorar[EnumTipoDado.ItemDescricao])
            {
                // The separator is removed before measuring, so two blank description lines, which
                // join to "$#$", count as empty and give 55511.
                if (itemTO.Descricao.Replace("$#$", string.Empty).Length<1)
                {
                    throw new ImportarException("55511", itemTO.Codigo);
                }
            }
        }

        /// <summary>
        /// This and the following four-digit or three-digit checks take fields cut from a line
        /// already known to be at least 132 characters long, so no null or out-of-range input
        /// reaches them from LeLinha.
        /// </summary>
        private void ValidaInfoExtra(ItemTO itemTO, string infoExtra)
        {
            Regex rx = new Regex(@"^[0-9]+$");
            if (infoExtra.Length < 6)
            {
                throw new ImportarException("55512", itemTO.Codigo);
            }
            if (!rx.IsMatch(infoExtra))
            {
                throw new ImportarException("55513", itemTO.Codigo);
            }
            else
            {
                itemTO.CodInfoExtra = Convert.ToInt32(infoExtra);
            }
        }

        /// <summary>
        /// Three-digit image code; "012" gives CodImagem 12.
        /// </summary>
        private void ValidaImagem(ItemTO itemTO, string imagem)
        {
            Regex rx = new Regex(@"^[0-9]+$");
            if (imagem.Length < 3)
            {
                throw new ImportarException("55514", itemTO.Codigo);
            }
            if (!rx.IsMatch(imagem))
            {
                throw new ImportarException("55515", itemTO.Codigo);
            }
            else
            {
                itemTO.CodImagem = Convert.ToInt32(imagem);
            }
        }

        /// <summary>
        /// Nutrition info code: four digits, error codes 55526 and 55527.
        /// </summary>
        private void ValidaInfoNutri(ItemTO itemTO, string codInfoNutri)
        {
            Regex rx = new Regex(@"^[0-9]+$");
            if (codInfoNutri.Length < 4)
            {
                throw new ImportarException("55526", itemTO.Codigo);
            }
            if (!rx.IsMatch(codInfoNutri))
            {
                throw new ImportarException("55527", itemTO.Codigo);
            }
            else
            {
                itemTO.CodInfoNutricional = Convert.ToInt32(codInfoNutri);
            }
        }

        /// <summary>
        /// The flag must be one digit equal to the integer value of EnumSN.S or EnumSN.N. Any other
        /// digit is rejected.
        /// </summary>
        private void ValidaImpressaoDataValidade(ItemTO itemTO, string impressaoDataValidade)
        {
            Regex rx = new Regex(@"^[0-9]+$");
            if (impressaoDataValidade.Length < 1)
            {
                throw new ImportarException("55509", itemTO.Codigo);
            }
            if (!rx.IsMatch(impressaoDataValidade))
            {
                throw new ImportarException("55510", itemTO.Codigo);
            }
            else
            {
                int impDataV = Convert.ToInt32(impressaoDataValidade);
                if (impDataV != (int)EnumSN.S && impDataV != (int)EnumSN.N)
                {
                    throw new ImportarException("55509", itemTO.Codigo);
                }
                else
                {
                    // Convert.ToBoolean on an int gives true for any nonzero value and false for
                    // zero, so the meaning of the stored flag depends on the numeric values of
                    // EnumSN.
                    itemTO.AtivaImprDataValidade = Convert.ToBoolean(impDataV);
                }
            }
        }

        /// <summary>
        /// Same rule as the validity-date flag, with its own codes 55528 and 55529.
        /// </summary>
        private void ValidaImpressaoDataEmbalagem(ItemTO itemTO, string impressaoDataEmbalagem)
        {
            Regex rx = new Regex(@"^[0-9]+$");
            if (impressaoDataEmbalagem.Length < 1)
            {
                throw new ImportarException("55528", itemTO.Codigo);
            }
            if (!rx.IsMatch(impressaoDataEmbalagem))
            {
                throw new ImportarException("55529", itemTO.Codigo);
            }
            else
            {
                int impDataEmb = Convert.ToInt32(impressaoDataEmbalagem);
                if (impDataEmb != (int)EnumSN.S && impDataEmb != (int)EnumSN.N)
                {
                    throw new ImportarException("55528", itemTO.Codigo);
                }
                else
                {
                    itemTO.AtivaImprDataEmbalagem = Convert.ToBoolean(impDataEmb);
                }
            }
        }

        /// <summary>
        /// LeLinha turns a fully blank supplier into "0000" before this call. A partly filled field
        /// such as "  12" still trims to "12" and fails with 55530.
        /// </summary>
        private void ValidaFornecedor(ItemTO itemTO, string fornecedor)
        {
            Regex rx = new Regex(@"^[0-9]+$");
            if (fornecedor.Length < 4)
            {
                throw new ImportarException("55530", itemTO.Codigo);
            }
            if (!rx.IsMatch(fornecedor))
            {
                throw new ImportarException("55531", itemTO.Codigo);
            }
            else
            {
                itemTO.CodFornecedor = Convert.ToInt32(fornecedor);
            }
        }

        /// <summary>
        /// LeLinha has already replaced a blank lot with twelve zeros. Any other lot must fill all
        /// 12 characters after trimming, or it fails with 55532.
        /// </summary>
        private void ValidaLote(ItemTO itemTO)
        {
            if (itemTO.Lote.Length < 12)
            {
                throw new ImportarException("55532", itemTO.Codigo);
            }
        }

        private void ValidaCodEspecial(ItemTO itemTO)
        {
            Regex rx = new Regex(@"^[0-9]+$");
            itemTO.CodEspecial = itemTO.CodEspecial.PadLeft(11, '0');

            if (itemTO.CodEspecial.Length < 11)
            {
                throw new ImportarException("55533", itemTO.Codigo);
            }
            if (!rx.IsMatch(itemTO.CodEspecial))
            {
                throw new ImportarException("55533", itemTO.Codigo);
            }

            if (StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ConfiguracaoAplicacao.ConfiguracaoEan13 != EnumTipoCodigoBarras.codigoEAN13PesoVariavel || itemTO.TipoVenda != EnumTipoVenda.Unidade)
            {
                itemTO.CodEspecial = string.Empty;
            }
        }

        /// <summary>
        /// A blank usage flag defaults to "0". Any other character is kept as read, without a digit
        /// check.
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
        /// Four-digit media code. Here the length error is 55017 and the digit error is 55016.
        /// </summary>
        private void ValidaMidia(ItemTO itemTO, string midia)
        {
            Regex rx = new Regex(@"^[0-9]+$");
            if (midia.Length < 4)
            {
                throw new ImportarException("55017", itemTO.Codigo);
            }
            if (!rx.IsMatch(midia))
            {
                throw new ImportarException("55016", itemTO.Codigo);
            }
            else
            {
                itemTO.CodMidia = Convert.ToInt32(midia);
            }
        }

        /// <summary>
        /// Tare, fractioner and the two extra fields share one rule: four digits after trimming,
        /// each with its own pair of error codes.
        /// </summary>
        private void ValidaTara(ItemTO itemTO, string tara)
        {
            Regex rx = new Regex(@"^[0-9]+$");
            if (tara.Length < 4)
            {
                throw new ImportarException("55538", itemTO.Codigo);
            }
            if (!rx.IsMatch(tara))
            {
                throw new ImportarException("55539", itemTO.Codigo);
            }
            else
            {
                itemTO.CodTara = Convert.ToInt32(tara);
            }
        }

        private void ValidaFracionador(ItemTO itemTO, string fracionador)
        {
            Regex rx = new Regex(@"^[0-9]+$");
            if (fracionador.Length < 4)
            {
                throw new ImportarException("55540", itemTO.Codigo);
            }
            if (!rx.IsMatch(fracionador))
            {
                throw new ImportarException("55541", itemTO.Codigo);
            }
            else
            {
                itemTO.CodFracionador = Convert.ToInt32(fracionador);
            }
        }

        private void ValidaCampoExtra1(ItemTO itemTO, string campoExtra1)
        {
            Regex rx = new Regex(@"^[0-9]+$");
            if (campoExtra1.Length < 4)
            {
                throw new ImportarException("55542", itemTO.Codigo);
            }
            if (!rx.IsMatch(campoExtra1))
            {
                throw new ImportarException("55543", itemTO.Codigo);
            }
            else
            {
                itemTO.CodCampoExtra1 = Convert.ToInt32(campoExtra1);
            }
        }

        private void ValidaCampoExtra2(ItemTO itemTO, string campoExtra2)
        {
            Regex rx = new Regex(@"^[0-9]+$");
            if (campoExtra2.Length < 4)
            {
                throw new ImportarException("55544", itemTO.Codigo);
            }
            if (!rx.IsMatch(campoExtra2))
            {
                throw new ImportarException("55545", itemTO.Codigo);
            }
            else
            {
                itemTO.CodCampoExtra2 = Convert.ToInt32(campoExtra2);
            }
        }

        /// <summary>
        /// One-digit storage code. It is the last field the 132-character minimum guarantees.
        /// </summary>
        private void ValidaConservacao(ItemTO itemTO, string conservacao)
        {
            Regex rx = new Regex(@"^[0-9]+$");
            if (conservacao.Length < 1)
            {
                throw new ImportarException("55546", itemTO.Codigo);
            }
            if (!rx.IsMatch(conservacao))
            {
                throw new ImportarException("55547", itemTO.Codigo);
            }
            else
            {
                itemTO.CodConservacao = Convert.ToInt32(conservacao);
            }

        }

        /// <summary>
        /// The EAN is the only optional field. An empty value is accepted and stored as an empty
        /// string, and a filled one must be all digits.
        /// </summary>
        private void ValidaCodigoEAN(ItemTO itemTO, string codEAN)
        {
            // Padding to 12 before taking Substring(0, 12) keeps a short or empty value from
            // throwing, while a longer one is cut to 12 characters.
            codEAN = codEAN.PadRight(12).Substring(0, 12).Trim();

            Regex rx = new Regex(@"^[0-9]+$");
            if (codEAN.Length != 0 && !rx.IsMatch(codEAN))
            {
                throw new ImportarException("55549", itemTO.Codigo);
            }
            // It is kept as a string, so leading zeros such as "000123456789" are preserved.
            itemTO.CodEAN = codEAN;
        }

        #endregion

        /// <summary>
        /// responsavel por ler uma linha do arquivo e transforma-la em itemTO.
        /// </summary>
        /// <param name="linha"></param>
        /// <returns></returns>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex rx = new Regex(@"^[0-9]+$");
            // The item is built in place. If any check throws, the partly filled object is dropped
            // and null is returned, so callers never receive a half-validated item.
            ItemTO itemTO = new ItemTO();
            try
            {
                // These defaults are set before any field is read and hold for every item this
                // layout accepts.
                itemTO.InformacaoExtraDescricao = null;
                itemTO.Ativo = true;


                // The code is read before the length check so that every later error code can be
                // logged against the product it belongs to. Padding lets a line shorter than 9
                // characters yield a short code that ValidaCodigo rejects.
                itemTO.Codigo = linha.PadRight(9, ' ').Substring(3, 6).Trim();
                
                ValidaCodigo(itemTO);

                // A line is accepted only if it has at most 147 characters. The later fixed-offset
                // reads need at least 132 (the EAN from 132 on is padded), so accepted lines are 132
                // to 147 characters long. Shorter lines are rejected with the same code.
                if (linha.Length > 147 || linha.Length < 132)
                {
                    throw new ImportarException("55557", itemTO.Codigo);
                }

                string codDepartamento = linha.Substring(0, 2).Trim();
                ValidaDepartamento(itemTO, codDepartamento);

                // Checks run in field order, so when a line has several bad fields, only the first
                // one's error code is logged.
                string codTipoProduto = linha.PadRight(3, ' ').Substring(2, 1).Trim();
                ValidaTipoProduto(itemTO, codTipoProduto);

                string preco = linha.Substring(9, 6).Trim();
                ValidaPreco(itemTO, preco);

                string diasValidade = linha.Substring(15, 3).Trim();
                ValidaDiasValidade(itemTO, diasValidade);
                // Each description line takes 25 characters. The two lines are stored separately
                // and also joined with "$#$" so ValidaDescricao can test them together.
                itemTO.Descritivo1aLinha = linha.PadRight(43, ' ').Substring(18, 25).Trim();
                itemTO.Descritivo2aLinha = linha.PadRight(68, ' ').Substring(43, 25).Trim();
                itemTO.Descricao = itemTO.Descritivo1aLinha + "$#$" + itemTO.Descritivo2aLinha;
                ValidaDescricao(itemTO);

                string infoExtra = linha.Substring(68, 6).Trim();
                ValidaInfoExtra(itemTO, infoExtra);

                string imagem = linha.Substring(74, 3).Trim();
                ValidaImagem(itemTO, imagem);

                string codInfoNutri = linha.PadRight(81, ' ').Substring(77, 4).Trim();
                ValidaInfoNutri(itemTO, codInfoNutri);

                string impressaoDataValidade = linha.Substring(81, 1).Trim();
                ValidaImpressaoDataValidade(itemTO, impressaoDataValidade);

                string impressaoDataEmbalagem = linha.Substring(82, 1).Trim();
                ValidaImpressaoDataEmbalagem(itemTO, impressaoDataEmbalagem);

                string fornecedor = linha.Substring(83, 4).Trim();
                // Only the supplier gets a blank-to-zeros default before validation. Other numeric
                // fields left blank are rejected.
                ValidaFornecedor(itemTO, string.IsNullOrEmpty(fornecedor.Trim()) ? "0000" : fornecedor);

                itemTO.Lote = linha.Substring(87, 12).Trim();
                // The lot is checked only after this default is applied, so a blank lot passes
                // ValidaLote.
                if (itemTO.Lote.Trim().Length == 0)
                {
                    itemTO.Lote = "000000000000"; //DADO OBRIGATÓRIO NO BANCO DE DADOS, MAS NÃO È NO ARQUIVO SYVITIX, POREM NÃO PODE FICAR EM BRANCO. RESOLVIDO COM ZERO.
                }

                ValidaLote(itemTO);

                // Characters 99 to 109 are read, but nothing from them is stored on the item.
                string reservado = linha.Substring(99, 11).Trim();
                ValidaReservado(itemTO, reservado);

                // A single character at offset 110, defaulted by ValidaIndicadorUso when blank.
                itemTO.IndicadorUso = linha.Substring(110, 1).Trim();//“0”
                ValidaIndicadorUso(itemTO);

                // Media, tare, fractioner and the two extra fields sit back to back in
                // four-character slots starting at 111, 115, 119, 123 and 127.
                string midia = linha.Substring(111, 4).Trim();
                ValidaMidia(itemTO, midia);

                string tara = linha.Substring(115, 4).Trim();
                ValidaTara(itemTO, tara);

                string fracionador = linha.Substring(119, 4).Trim();
                ValidaFracionador(itemTO, fracionador);

                string campoExtra1 = linha.Substring(123, 4).Trim();
                ValidaCampoExtra1(itemTO, campoExtra1);

                string campoExtra2 = linha.Substring(127, 4).Trim();
                ValidaCampoExtra2(itemTO, campoExtra2);

                // Offset 131 is the last one read directly. The 132-character minimum in the
                // length check exists so that this Substring cannot go out of range.
                string conservacao = linha.Substring(131, 1).Trim();
                ValidaConservacao(itemTO, conservacao);

                // Padding to 144 lets a 132-character line, which has no EAN, yield an empty code.
                // Characters 144 to 146 of a 147-character line are never read.
                string codEAN = linha.PadRight(144, ' ').Substring(132, 12).Trim();
                ValidaCodigoEAN(itemTO, codEAN);
            }
            catch (ImportarException e)
            {
                // Only ImportarException is caught here. Any other exception, for example from the
                // configuration lookup, still reaches the caller.
                LogErro.GravaLogErro(e.Message, new string[] { e.InfoAuxiliar });
                return null;
            }
            
            // A non-null result means every field passed validation.
            return itemTO;
        }

        /// <summary>
        /// responsavel por transformar TO em linha de arquivo.
        /// </summary>
        /// <param name="TOParaTransformar"></param>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            // This layout only reads lines. Any attempt to export an item through it throws.
            throw new NotSupportedException();
        }
    }
}
