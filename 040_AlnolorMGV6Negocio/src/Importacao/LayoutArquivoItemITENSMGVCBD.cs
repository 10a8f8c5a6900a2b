/*
 * Reads one fixed-width line of an item text file into an ItemTO, and so implements only the
 * import side of ILayoutArquivo. LeLinha cuts each field from fixed column positions, trims it,
 * and passes it to a Valida helper. Each helper checks the field's minimum length and that it
 * holds only digits, converts it and stores it on the item, or throws ImportarException with a
 * message code and the item code. LeLinha catches those exceptions, logs them to LogErro and
 * returns null. Configuration is loaded lazily from ConexaoBD and NumeroUnidadeNegocio, so both
 * must be set before the first line reaches the description check.
 */
namespace Alnolor.MGV6.Negocio.Importacao
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using Alnolor.Componentes;
    using Alnolor.MGV6.Comuns.Enums;
    using Alnolor.MGV6.Comuns.Exceptions;
    using Alnolor.MGV6.Comuns.TOs;
    using Alnolor.MGV6.Comuns.Utils;
    using Alnolor.MGV6.Negocio.Persistencia;

    internal class LayoutArquivoItemITENSMGVCBD : ILayoutArquivo
    {
        private LogErroImportacao FLogErro;

        private SqlConnection conexaoBD;

        public LogErroImportacao LogErro
        {
            get => FLogErro; set
            {
                FLogErro = value;
            }
        }

        public SqlConnection ConexaoBD
        {
            get => conexaoBD; set
            {
                conexaoBD = value;
            }
        }
        /// <summary>
        /// Created on first access with the current ConexaoBD and unit, then cached, so a later
        /// change to ConexaoBD does not reach it.
        /// </summary>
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

        /// <summary>
        /// Fetched once from ConfiguracaoApp and cached. Indexing it with a key the returned
        /// dictionary lacks throws KeyNotFoundException.
        /// </summary>
        private Dictionary<TipoDadoEnum, Boolean> ListaIgnorar
        {
            get
            {
                if (FlistaIgnorar == null)
                    FlistaIgnorar = ConfiguracaoApp.RecuperaDicionarioOpcoesIgnorarArqTexto();
                return FlistaIgnorar;
            }
        }
        Dictionary<TipoDadoEnum, Boolean> FlistaIgnorar = null;

        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;

        public LayoutArquivoItemITENSMGVCBD(int unidadeNegocio)
        {
            this.NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// LeLinha trims a 6-character slice, so this accepts exactly six digits with no spaces.
        /// For example, "001234" passes, "1234" fails with 55500 and "12A456" fails with 55501.
        /// </summary>
        void ValidaCodigo(ItemTO itemTO)
        {
            var regex = new Regex(@"^[0-9]+$");
            if (itemTO.Codigo.Length < 6)
            {
                throw new ImportarException("55500", itemTO.Codigo);
            }
            if (!regex.IsMatch(itemTO.Codigo))
            {
                throw new ImportarException("55501", itemTO.Codigo);
            }
        }

        /// <summary>
        /// The field comes from a 2-character slice, so it must be exactly two digits. For example,
        /// "07" becomes CodDepartamento 7.
        /// </summary>
        void ValidaDepartamento(ItemTO itemTO, string codDepartamento)
        {
            var regex = new Regex(@"^[0-9]+$");
            if (codDepartamento == null || codDepartamento.Length < 2)
            {
                throw new ImportarException("55502", itemTO.Codigo);
            }
            if (!regex.IsMatch(codDepartamento))
            {
                throw new ImportarException("55503", itemTO.Codigo);
            }
            else
                itemTO.CodDepartamento = Convert.ToInt32(codDepartamento);
        }

        /// <summary>
        /// Accepts one digit from 0 to 5 and casts it to TipoVendaEnum. Digits 6 to 9 get 55504,
        /// the same code as an empty field.
        /// </summary>
        void ValidaTipoProduto(ItemTO itemTO, string codTipoProduto)
        {
            var regex = new Regex(@"^[0-9]+$");
            if (codTipoProduto == null || codTipoProduto.Length < 1)
            {
                throw new ImportarException("55504", itemTO.Codigo);
            }
            if (!regex.IsMatch(codTipoProduto))
            {
                throw new ImportarException("55505", itemTO.Codigo);
            }

            int tipoProduto = Convert.ToInt32(codTipoProduto);
            if (tipoProduto < 0 || tipoProduto > 5)
            {
                throw new ImportarException("55504", itemTO.Codigo);
            }
            else
                itemTO.TipoVenda = (TipoVendaEnum)tipoProduto;
        }

        /// <summary>
        /// Requires six digits and converts them to a decimal exactly as written, with no decimal
        /// point inserted. For example, "001990" is stored as 1990.
        /// </summary>
        void ValidaPreco(ItemTO itemTO, string preco)
        {
            var regex = new Regex(@"^[0-9]+$");
            if (preco == null || preco.Length < 6)
            {
                throw new ImportarException("55506", itemTO.Codigo);
            }
            if (!regex.IsMatch(preco))
            {
                throw new ImportarException("55507", itemTO.Codigo);
            }
            else
                itemTO.Preco = Convert.ToDecimal(preco);
        }

        /// <summary>
        /// Requires three digits. For example, "030" becomes 30 days.
        /// </summary>
        void ValidaDiasValidade(ItemTO itemTO, string diasValidade)
        {
            var regex = new Regex(@"^[0-9]+$");
            if (diasValidade == null || diasValidade.Length < 3)
            {
                throw new ImportarException("55509", itemTO.Codigo);
            }
            if (!regex.IsMatch(diasValidade))
            {
                throw new ImportarException("55510", itemTO.Codigo);
            }
            else
                itemTO.DiasValidade = Convert.ToInt32(diasValidade);
        }

        /// <summary>
        /// When the INFORMACAO_EXTRA entry of ListaIgnorar is false, at least one of the two
        /// description halves must have text. The "$#$" separator is removed before the length is
        /// counted, so "$#$" alone fails with 55511. When the entry is true, any description
        /// passes.
        /// </summary>
        void ValidaDescricao(ItemTO itemTO)
        {
            if (!ListaIgnorar[TipoDadoEnum.INFORMACAO_EXTRA])
            {
                if (itemTO.Descricao.Replace("$#$", string.Empty).Length < 1)
                {
                    throw new ImportarException("55511", itemTO.Codigo);
                }
            }
        }

        /// <summary>
        /// Has no null check because LeLinha always passes a trimmed substring. Six digits are
        /// required.
        /// </summary>
        void ValidaInfoExtra(ItemTO itemTO, string infoExtra)
        {
            var regex = new Regex(@"^[0-9]+$");
            if (infoExtra.Length < 6)
            {
                throw new ImportarException("55512", itemTO.Codigo);
            }
            if (!regex.IsMatch(infoExtra))
            {
                throw new ImportarException("55513", itemTO.Codigo);
            }
            else
                itemTO.CodInfoExtra = Convert.ToInt32(infoExtra);
        }

        /// <summary>
        /// Requires three digits, stored as CodImagem.
        /// </summary>
        void ValidaImagem(ItemTO itemTO, string imagem)
        {
            var regex = new Regex(@"^[0-9]+$");
            if (imagem.Length < 3)
            {
                throw new ImportarException("55514", itemTO.Codigo);

            }
            if (!regex.IsMatch(imagem))
            {
                throw new ImportarException("55515", itemTO.Codigo);
            }
            else
                itemTO.CodImagem = Convert.ToInt32(imagem);
        }

        /// <summary>
        /// Requires four digits, stored as CodInfoNutricional.
        /// </summary>
        private void ValidaInfoNutri(ItemTO itemTO, string codInfoNutri)
        {
            var regex = new Regex(@"^[0-9]+$");
            if (codInfoNutri.Length < 4)
            {
                throw new ImportarException("55526", itemTO.Codigo);
            }
            if (!regex.IsMatch(codInfoNutri))
            {
                throw new ImportarException("55527", itemTO.Codigo);
            }
            else
                itemTO.CodInfoNutricional = Convert.ToInt32(codInfoNutri);
        }

        /// <summary>
        /// Accepts only "0" or "1", which Convert.ToBoolean maps to false and true. It reuses the
        /// error codes 55509 and 55510 of the validity-days field.
        /// </summary>
        void ValidaImpressaoDataValidade(ItemTO itemTO, string impressaoDataValidade)
        {
            var regex = new Regex(@"^[0-9]+$");
            if (impressaoDataValidade.Length < 1)
            {
                throw new ImportarException("55509", itemTO.Codigo);
            }
            if (!regex.IsMatch(impressaoDataValidade))
            {
                throw new ImportarException("55510", itemTO.Codigo);
            }
            int ativaImpr = Convert.ToInt32(impressaoDataValidade);
            if (ativaImpr != 1 && ativaImpr != 0)
            {
                throw new ImportarException("55509", itemTO.Codigo);
            }
            else
                itemTO.AtivaImprDataValidade = Convert.ToBoolean(ativaImpr);
        }
        /// <summary>
        /// Follows the same 0/1 rule as the validity-date flag, but uses its own error codes 55528
        /// and 55529.
        /// </summary>
        void ValidaImpressaoDataEmbalagem(ItemTO itemTO, string impressaoDataEmbalagem)
        {
            var regex = new Regex(@"^[0-9]+$");
            if (impressaoDataEmbalagem.Length < 1)
            {
                throw new ImportarException("55528", itemTO.Codigo);
            }
            if (!regex.IsMatch(impressaoDataEmbalagem))
            {
                throw new ImportarException("55529", itemTO.Codigo);
            }
            int ativaImpr = Convert.ToInt32(impressaoDataEmbalagem);
            if (ativaImpr != 1 && ativaImpr != 0)
            {
                throw new ImportarException("55528", itemTO.Codigo);
            }
            else
                itemTO.AtivaImprDataEmbalagem = Convert.ToBoolean(ativaImpr);
        }

        /// <summary>
        /// Requires four digits. LeLinha turns a blank field into "0000" first, so a missing
        /// supplier passes as code 0.
        /// </summary>
        void ValidaFornecedor(ItemTO itemTO, string fornecedor)
        {
            var regex = new Regex(@"^[0-9]+$");
            
            if (fornecedor.Length < 4)
            {
                throw new ImportarException("55530", itemTO.Codigo);
            }
            if (!regex.IsMatch(fornecedor))
            {
                throw new ImportarException("55531", itemTO.Codigo);
            }
            else
                itemTO.CodFornecedor = Convert.ToInt32(fornecedor);
        }

        /// <summary>
        /// Checks only the length, so a lot of twelve non-digit characters is accepted.
        /// </summary>
        void ValidaLote(ItemTO itemTO)
        {

            if (itemTO.Lote.Length < 12)
            {
                throw new ImportarException("55532", itemTO.Codigo);
            }

        }

        /// <summary>
        /// Pads the code on the left with zeros to 11 characters before the digit check, so "123"
        /// becomes "00000000123". The value is then cleared unless the EAN-13 setting is
        /// TCB_CODIGO_INTERNO and the sale type is TPV_UNITARIO.
        /// </summary>
        void ValidaCodEspecial(ItemTO itemTO)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^[0-9]+$");
            itemTO.CodEspecial = itemTO.CodEspecial.PadLeft(11, '0');

            if (itemTO.CodEspecial.Length < 11)
            {
                throw new ImportarException("55533", itemTO.Codigo);
            }
            if (!regex.IsMatch(itemTO.CodEspecial))
            {
                throw new ImportarException("55533", itemTO.Codigo);
            }

            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ConfiguracaoEan13 != TipoCodigoBarrasEnum.TCB_CODIGO_INTERNO
          || (itemTO.TipoVenda != TipoVendaEnum.TPV_UNITARIO))
            {
                itemTO.CodEspecial = string.Empty;
            }
        }

        /// <summary>
        /// A blank indicator defaults to "0"; any other single character is kept without a check.
        /// </summary>
        void ValidaIndicadorUso(ItemTO itemTO)
        {
            if (itemTO.IndicadorUso.Length < 1)
            {
                itemTO.IndicadorUso = "0";
            }
        }

        void ValidaReservado(ItemTO itemTO, string reservado)
        {

        }

        /// <summary>
        /// Requires four digits. Note the order of its codes: 55017 is for length and 55016 is for
        /// non-digits.
        /// </summary>
        void ValidaMidia(ItemTO itemTO, string midia)
        {
            var regex = new Regex(@"^[0-9]+$");

            if (midia.Length < 4)
            {
                throw new ImportarException("55017", itemTO.Codigo);
            }

            if (!regex.IsMatch(midia))
            {
                throw new ImportarException("55016", itemTO.Codigo);
            }
            else
            {
                itemTO.CodMidia = Convert.ToInt32(midia);
            }
        }

        /// <summary>
        /// Requires four digits, stored as CodTara.
        /// </summary>
        void ValidaTara(ItemTO itemTO, string tara)
        {
            var regex = new Regex(@"^[0-9]+$");
            if (tara.Length < 4)
            {
                throw new ImportarException("55538", itemTO.Codigo);

            }
            if (!regex.IsMatch(tara))
            {
                throw new ImportarException("55539", itemTO.Codigo);
            }
            else
                itemTO.CodTara = Convert.ToInt32(tara);
        }

        /// <summary>
        /// Requires four digits, stored as CodFracionador.
        /// </summary>
        void ValidaFracionador(ItemTO itemTO, string fracionador)
        {
            var regex = new Regex(@"^[0-9]+$");
            if (fracionador.Length < 4)
            {
                throw new ImportarException("55540" ,itemTO.Codigo);
            }
            if (!regex.IsMatch(fracionador))
            {
                throw new ImportarException("55541", itemTO.Codigo);
            }
            else
                itemTO.CodFracionador = Convert.ToInt32(fracionador);
        }
        /// <summary>
        /// Requires four digits, stored as CodCampoExtra1.
        /// </summary>
        void ValidaCampoExtra1(ItemTO itemTO, string campoExtra1)
        {
            var regex = new Regex(@"^[0-9]+$");
            if (campoExtra1.Length < 4)
            {
                throw new ImportarException("55542", itemTO.Codigo);

            }
            if (!regex.IsMatch(campoExtra1))
            {
                throw new ImportarException("55543", itemTO.Codigo);
            }
            else
                itemTO.CodCampoExtra1 = Convert.ToInt32(campoExtra1);
        }
        /// <summary>
        /// Requires four digits, stored as CodCampoExtra2.
        /// </summary>
        void ValidaCampoExtra2(ItemTO itemTO, string campoExtra2)
        {
            var regex = new Regex(@"^[0-9]+$");
            if (campoExtra2.Length < 4)
            {
                throw new ImportarException("55544", itemTO.Codigo);
            }
            if (!regex.IsMatch(campoExtra2))
            {
                throw new ImportarException("55545", itemTO.Codigo);
            }
            else
                itemTO.CodCampoExtra2 = Convert.ToInt32(campoExtra2);
        }

        /// <summary>
        /// Requires one digit, stored as CodConservacao.
        /// </summary>
        void ValidaConservacao(ItemTO itemTO, string conservacao)
        {
            var regex = new Regex(@"^[0-9]+$");
            if (conservacao.Length < 1)
            {
                throw new ImportarException("55546", itemTO.Codigo);
            }
            if (!regex.IsMatch(conservacao))
            {
                throw new ImportarException("55547", itemTO.Codigo);
            }
            else
                itemTO.CodConservacao = Convert.ToInt32(conservacao);
        }

        /// <summary>
        /// The EAN is optional: padding to 12 and trimming makes a blank field an empty string, and
        /// any other value must be all digits. It is kept as a string, so leading zeros survive.
        /// </summary>
        void ValidaCodigoEAN(ItemTO itemTO, string codEAN)
        {
            codEAN = codEAN.PadRight(12).Substring(0, 12).Trim();

            var regex = new Regex(@"^[0-9]+$");
            if (codEAN.Length != 0 && !regex.IsMatch(codEAN))
            {
                throw new ImportarException("55549", itemTO.Codigo);
            }
            else
                itemTO.CodEAN = codEAN;
        }

        /// <summary>
        /// Field columns, counted from zero, are: department 0-1, sale type 2, code 3-8, price
        /// 9-14, days 15-17, two descriptions 18-67, then the coded fields up to the EAN at
        /// 132-143. Only ImportarException is caught. A line too short for a Substring raises
        /// ArgumentOutOfRangeException, which reaches the caller.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regex = new Regex(@"^[0-9]+$");
            ItemTO itemTO;
            try
            {
                //PLU - Código do produto
                itemTO = new ItemTO
                {
                    InformacaoExtraDescricao = null,
                    Ativo = true,
                    Codigo = linha.Substring(3, 6).Trim()

                };
                ValidaCodigo(itemTO);
                // The check runs after the code is read, so the 55557 log entry can name the item.
                // Lines longer than 147 characters are rejected.
                if (linha.Length > 147)
                {
                    throw new ImportarException("55557", itemTO.Codigo);

                }

                // CodigoDepartamento - CodigoDepartamento
                string codDepartamento = linha.Substring(0, 2).Trim();
                ValidaDepartamento(itemTO, codDepartamento);

                // CodigoTipoProduto - Tipo do Produto
                string codTipoProduto = linha.PadRight(3, ' ').Substring(2, 1).Trim();
                ValidaTipoProduto(itemTO, codTipoProduto);

                // Preco - Preço do produto           
                string preco = linha.Substring(9, 6).Trim();
                ValidaPreco(itemTO, preco);

                //Dias de Validade
                string diasValidade = linha.Substring(15, 3).Trim();
                ValidaDiasValidade(itemTO, diasValidade);

                //Descricao - Descrição do produto
                itemTO.Descricao = linha.Substring(18, 25).Trim(); //descricao 1  
                itemTO.Descricao += "$#$";
                itemTO.Descricao += linha.Substring(43, 25).Trim();  //descricao2
                ValidaDescricao(itemTO);

                // InformaçãoExtra - Código da informaçãoExtra
                string infoExtra = linha.Substring(68, 6).Trim();
                ValidaInfoExtra(itemTO, infoExtra);

                // Imagem - Código da imagem associada
                string imagem = linha.Substring(74, 3).Trim();
                ValidaImagem(itemTO, imagem);

                //InformacaoNutricional - Código da tabela nutricional
                string codInfoNutri = linha.PadRight(81, ' ').Substring(77, 4).Trim();
                ValidaInfoNutri(itemTO, codInfoNutri);

                //AtivaImprDataValidade - Imprimir data de validade
                string impressaoDataValidade = linha.Substring(81, 1).Trim();
                ValidaImpressaoDataValidade(itemTO, impressaoDataValidade);

                //AtivaImprDataEmbalagem - Imprimir data de embalagem
                string impressaoDataEmbalagem = linha.Substring(82, 1).Trim();
                ValidaImpressaoDataEmbalagem(itemTO, impressaoDataEmbalagem);

                //Fornecedor - Fornecedor
                string fornecedor = linha.Substring(83, 4).Trim();
                // A blank supplier becomes "0000", so ValidaFornecedor accepts it.
                fornecedor = string.IsNullOrEmpty(fornecedor.Trim()) ? "0000" : fornecedor;
                ValidaFornecedor(itemTO, fornecedor);

                //Lote
                itemTO.Lote = linha.Substring(87, 12).Trim();
                // A blank lot becomes twelve zeros, so ValidaLote's length check passes.
                if (itemTO.Lote.Trim().Length == 0)
                    itemTO.Lote = "000000000000";
                ValidaLote(itemTO);

                //Reservado
                string reservado = linha.Substring(99, 11).Trim();
                ValidaReservado(itemTO, reservado);

                //IndicadorUso - 
                itemTO.IndicadorUso = linha.Substring(110, 1).Trim();
                ValidaIndicadorUso(itemTO);

                //Midia - Código da mídia
                string midia = linha.Substring(111, 4).Trim();
                ValidaMidia(itemTO, midia);

                //Tara - Código da Tara
                string codTara = linha.Substring(115, 4).Trim();
                ValidaTara(itemTO, codTara);

                // Fracionador
                string codFracionador = linha.Substring(119, 4).Trim();
                ValidaFracionador(itemTO, codFracionador);

                // CampoExtra1
                string codCampoExtra1 = linha.Substring(123, 4).Trim();
                ValidaCampoExtra1(itemTO, codCampoExtra1);

                // CampoExtra2
                string codCampoExtra2 = linha.Substring(127, 4).Trim();
                ValidaCampoExtra2(itemTO, codCampoExtra2);

                //Conservação - Condição de conservação
                string conservacao = linha.Substring(131, 1).Trim();
                ValidaConservacao(itemTO, conservacao);

                // Código EAN
                string codEAN = linha.PadRight(144, ' ').Substring(132, 12).Trim();
                ValidaCodigoEAN(itemTO, codEAN);
            }
            catch (ImportarException ex)
            {
                // Logs the message code with the item code. The null return tells the caller to
                // skip this line.
                LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                return null;
            }

            return itemTO;
        }

        /// <summary>
        /// Export is not available for this layout; every call throws.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            throw new NotSupportedException();
        }
    }
}
