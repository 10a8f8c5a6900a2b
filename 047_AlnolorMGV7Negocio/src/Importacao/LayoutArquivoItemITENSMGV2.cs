/*
 * Parses one fixed-width text line of an item import file into an ItemTO, reading each field by
 * character position and checking it in turn. LeLinha cuts each field out and hands it to a Valida
 * method, which checks length and digits, converts the value and stores it on the item. The first
 * failed check throws ImportarException, which LeLinha logs through LogErro and turns into a null
 * result. Whether the description is checked depends on an application setting, read lazily from
 * the database through ConfiguracaoApp, so ConexaoBD and NumeroUnidadeNegocio must be set before
 * the first line is read.
 */
using System;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Negocio.Persistencia;
using System.Collections.Generic;
using System.IO;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class LayoutArquivoItemITENSMGV2 : ILayoutArquivo
    {
        /// <summary>
        /// Receives the message of every rejected line from LeLinha's catch block, so it must be
        /// assigned before any line is read.
        /// </summary>
        protected LogErroImportacao FLogErro;
        private System.Data.SqlClient.SqlConnection conexaoBD;
        protected ConfiguracaoAplicacaoNegocio FConfiguracaoApp;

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
        /// Built on first use and then reused for the life of this instance. It loads the current
        /// configuration of the unit in NumeroUnidadeNegocio over ConexaoBD, so changing either
        /// property afterwards does not reload it.
        /// </summary>
        protected ConfiguracaoAplicacaoNegocio ConfiguracaoApp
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

        private Dictionary<TipoDadoEnum, bool> FlistaIgnorar = null;
        /// <summary>
        /// Per data type, says whether that validation is skipped. It is loaded once from the
        /// configuration, the first time ValidaDescricao needs it.
        /// </summary>
        private Dictionary<TipoDadoEnum, bool> ListaIgnorar
        {
            get
            {
                if (FlistaIgnorar == null)
                    FlistaIgnorar = ConfiguracaoApp.RecuperaDicionarioOpcoesIgnorarArqTexto();
                return FlistaIgnorar;
            }
        }

        public int NumeroUnidadeNegocio { get; set; }

        public LayoutArquivoItemITENSMGV2(int unidadeNegocio)
        {
            this.NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// The code must be at least six characters and all digits. Since LeLinha cuts exactly six
        /// characters and trims them, this means six digits with no spaces, e.g. "000123". Every
        /// exception in this class reports itemTO.Codigo, so the code is read and checked first.
        /// </summary>
        private void ValidaCodigo(ItemTO itemTO)
        {
            Regex filtro = new Regex(@"^[0-9]+$");

            if (itemTO.Codigo.Length < 6)
            {
                throw new ImportarException("55500", itemTO.Codigo);
            }

            if (!filtro.IsMatch(itemTO.Codigo))
            {
                throw new ImportarException("55501", itemTO.Codigo);
            }
        }

        protected void ValidaDepartamento(ItemTO itemTO, String codDepartamento)
        {
            Regex filtro = new Regex(@"^[0-9]+$");

            // The value is checked after trimming, so a department written "5 " becomes "5" and is
            // rejected for being shorter than two. It has to arrive as "05".
            if (codDepartamento == null || codDepartamento.Length < 2)
            {
                throw new ImportarException("55502", itemTO.Codigo);
            }

            if (!filtro.IsMatch(codDepartamento))
            {
                throw new ImportarException("55503", itemTO.Codigo);
            }
            itemTO.CodDepartamento = Convert.ToInt32(codDepartamento);
        }

        private void ValidaTipoProduto(ItemTO itemTO, String codTipoProduto)
        {
            Regex filtro = new Regex(@"^[0-9]+$");

            if (codTipoProduto == null || codTipoProduto.Length < 1)
            {
                throw new ImportarException("55504", itemTO.Codigo);
            }

            if (!filtro.IsMatch(codTipoProduto))
            {
                throw new ImportarException("55505", itemTO.Codigo);
            }

            int tipoProd = Convert.ToInt32(codTipoProduto);

            // Only the listed sale types pass. Any other number is rejected with the same code
            // used for a blank field.
            switch (tipoProd)
            {
                case (int)TipoVendaEnum.Normal:
                case (int)TipoVendaEnum.Embalado:
                case (int)TipoVendaEnum.PorPeso:
                case (int)TipoVendaEnum.TaraEditada:
                case (int)TipoVendaEnum.ItemVendaPesoFixo:
                case (int)TipoVendaEnum.PesoVariavelNaturaNet:
                    break;

                default:
                    throw new ImportarException("55504", itemTO.Codigo);
            }

            itemTO.TipoVenda = (TipoVendaEnum)tipoProd;
        }

        private void ValidaPreco(ItemTO itemTO, String preco)
        {
            Regex filtro = new Regex(@"^[0-9]+$");

            // Six digits are required, so values must be zero-padded. "001250" passes and is
            // stored as the decimal 1250 with no scaling, while a space-padded "  1250" trims to
            // four characters and fails.
            if (preco == null || preco.Length < 6)
            {
                throw new ImportarException("55506", itemTO.Codigo);
            }

            if (!filtro.IsMatch(preco))
            {
                throw new ImportarException("55507", itemTO.Codigo);
            }

            itemTO.Preco = Convert.ToDecimal(preco);
        }

        private void ValidaDiasValidade(ItemTO itemTO, String diasValidade)
        {
            Regex filtro = new Regex(@"^[0-9]+$");

            // Three digits, e.g. "030" becomes 30 days.
            if (diasValidade == null || diasValidade.Length < 3)
            {
                throw new ImportarException("55509", itemTO.Codigo);
            }

            if (!filtro.IsMatch(diasValidade))
            {
                throw new ImportarException("55510", itemTO.Codigo);
            }

            itemTO.DiasValidade = Convert.ToInt32(diasValidade);
        }

        private void ValidaDescricao(ItemTO itemTO)
        {
            // The two 25-character description halves were joined around the "$#$" marker.
            // Removing the marker before the length test rejects the line only when both halves
            // are blank.
            if (!ListaIgnorar[TipoDadoEnum.Descritivo]) //Caso NÃO esteja nas opções para ignorar, executa validação abaixo:
            {
                if (itemTO.Descricao.Replace("$#$", String.Empty).Length < 1)
                {
                    throw new ImportarException("55511", itemTO.Codigo);
                }
            }
        }

        private void ValidaInfoExtra(ItemTO itemTO, String infoExtra)
        {
            Regex filtro = new Regex(@"^[0-9]+$");

            // There is no null test here, unlike the fields before it. LeLinha always passes a
            // trimmed substring, never null.
            if (infoExtra.Length < 6)
            {
                throw new ImportarException("55512", itemTO.Codigo);
            }

            if (!filtro.IsMatch(infoExtra))
            {
                throw new ImportarException("55513", itemTO.Codigo);
            }

            itemTO.CodInfoExtra = Convert.ToInt32(infoExtra);
        }

        private void ValidaImagem(ItemTO itemTO, String imagem)
        {
            Regex filtro = new Regex(@"^[0-9]+$");

            // Four digits, e.g. "0007" becomes image code 7.
            if (imagem.Length < 4)
            {
                throw new ImportarException("55514", itemTO.Codigo);
            }

            if (!filtro.IsMatch(imagem))
            {
                throw new ImportarException("55515", itemTO.Codigo);
            }

            itemTO.CodImagem = Convert.ToInt32(imagem);
        }

        private void ValidaInfoNutri(ItemTO itemTO, String codInfoNutri)
        {
            Regex filtro = new Regex(@"^[0-9]+$");

            if (codInfoNutri.Length < 6)
            {
                throw new ImportarException("55526", itemTO.Codigo);
            }

            if (!filtro.IsMatch(codInfoNutri))
            {
                throw new ImportarException("55527", itemTO.Codigo);
            }

            itemTO.CodInfoNutricional = Convert.ToInt32(codInfoNutri);
        }

        private void ValidaImpressaoDataValidade(ItemTO itemTO, String impressaoDataValidade)
        {
            Regex filtro = new Regex(@"^[0-9]+$");

            if (impressaoDataValidade.Length < 1)
            {
                throw new ImportarException("55509", itemTO.Codigo);
            }

            if (!filtro.IsMatch(impressaoDataValidade))
            {
                throw new ImportarException("55510", itemTO.Codigo);
            }

            int imprDataValidade = Convert.ToInt32(impressaoDataValidade);

            // Only 0 or 1 are accepted. A digit such as "2" passes the regex but is rejected here.
            // Convert.ToBoolean then maps 1 to true and 0 to false.
            if ((imprDataValidade != 1) && (imprDataValidade != 0))
            {
                throw new ImportarException("55509", itemTO.Codigo);
            }

            itemTO.AtivaImprDataValidade = Convert.ToBoolean(imprDataValidade);
        }

        private void ValidaImpressaoDataEmbalagem(ItemTO itemTO, String impressaoDataEmbalagem)
        {
            Regex filtro = new Regex(@"^[0-9]+$");

            if (impressaoDataEmbalagem.Length < 1)
            {
                throw new ImportarException("55528", itemTO.Codigo);
            }

            if (!filtro.IsMatch(impressaoDataEmbalagem))
            {
                throw new ImportarException("55529", itemTO.Codigo);
            }

            int imprDataEmb = Convert.ToInt32(impressaoDataEmbalagem);

            // Same 0/1 rule as the validity-date flag, reported with this field's own codes.
            if ((imprDataEmb != 1) && (imprDataEmb != 0))
            {
                throw new ImportarException("55528", itemTO.Codigo);
            }

            itemTO.AtivaImprDataEmbalagem = Convert.ToBoolean(imprDataEmb);
        }

        private void ValidaFornecedor(ItemTO itemTO, String fornecedor)
        {
            Regex filtro = new Regex(@"^[0-9]+$");

            // Four digits, e.g. "0042" becomes supplier 42.
            if (fornecedor.Length < 4)
            {
                throw new ImportarException("55530", itemTO.Codigo);
            }

            if (!filtro.IsMatch(fornecedor))
            {
                throw new ImportarException("55531", itemTO.Codigo);
            }

            itemTO.CodFornecedor = Convert.ToInt32(fornecedor);
        }

		private void ValidaIndicadorUso(ItemTO itemTO)
		{
			// This field is optional: a blank usage indicator is stored as "0". A non-blank value
			// is kept as it is, with no digit check.
			if (itemTO.IndicadorUso.Length < 1)
			{
				itemTO.IndicadorUso = "0";
			}
			//campo não obrigatório.
		}

		private void ValidaLote(ItemTO itemTO)
        {
            // After trimming, the lot must fill all twelve characters of its slice. It stays text
            // and is not checked for digits.
            if (itemTO.Lote.Length < 12)
            {
                throw new ImportarException("55532", itemTO.Codigo);
            }
        }

        protected void ValidaCodEspecial(ItemTO itemTO, int tamanhoCampo)
        {
            Regex filtro = new Regex(@"^[0-9]+$");
            // Left-padding with zeros accepts short or blank codes. "123" with width 11 becomes
            // "00000000123", and a blank field becomes eleven zeros. Non-digit characters are
            // still rejected below.
            itemTO.CodEspecial = itemTO.CodEspecial.PadLeft(tamanhoCampo, '0');
            if (itemTO.CodEspecial.Length < tamanhoCampo)
            {
                throw new ImportarException("55533", itemTO.Codigo);
            }

            if (!filtro.IsMatch(itemTO.CodEspecial))
            {
                throw new ImportarException("55533", itemTO.Codigo);
            }
        }

        private void ValidaSom(ItemTO itemTO, String som)
        {
            Regex filtro = new Regex(@"^[0-9]+$");

            // Sound, tare, fractioner, both extra fields and conservation all follow one rule:
            // four digits, e.g. "0012" becomes 12, each with its own pair of error codes.
            if (som.Length < 4)
            {
                throw new ImportarException("55536", itemTO.Codigo);
            }

            if (!filtro.IsMatch(som))
            {
                throw new ImportarException("55537", itemTO.Codigo);
            }
            itemTO.CodSom = Convert.ToInt32(som);
        }

        private void ValidaTara(ItemTO itemTO, String tara)
        {
            Regex filtro = new Regex(@"^[0-9]+$");

            if (tara.Length < 4)
            {
                throw new ImportarException("55538", itemTO.Codigo);
            }

            if (!filtro.IsMatch(tara))
            {
                throw new ImportarException("55539", itemTO.Codigo);
            }

            itemTO.CodTara = Convert.ToInt32(tara);
        }

        private void ValidaFracionador(ItemTO itemTO, String fracionador)
        {
            Regex filtro = new Regex(@"^[0-9]+$");

            if (fracionador.Length < 4)
            {
                throw new ImportarException("55540", itemTO.Codigo);
            }

            if (!filtro.IsMatch(fracionador))
            {
                throw new ImportarException("55541", itemTO.Codigo);
            }

            itemTO.CodFracionador = Convert.ToInt32(fracionador);
        }

        private void ValidaCE1(ItemTO itemTO, String ce1)
        {
            Regex filtro = new Regex(@"^[0-9]+$");

            if (ce1.Length < 4)
            {
                throw new ImportarException("55542", itemTO.Codigo);
            }

            if (!filtro.IsMatch(ce1))
            {
                throw new ImportarException("55543", itemTO.Codigo);
            }

            itemTO.CodCampoExtra1 = Convert.ToInt32(ce1);
        }

        private void ValidaCE2(ItemTO itemTO, String ce2)
        {
            Regex filtro = new Regex(@"^[0-9]+$");

            if (ce2.Length < 4)
            {
                throw new ImportarException("55544", itemTO.Codigo);
            }

            if (!filtro.IsMatch(ce2))
            {
                throw new ImportarException("55545", itemTO.Codigo);
            }

            itemTO.CodCampoExtra2 = Convert.ToInt32(ce2);
        }

        private void ValidaConservacao(ItemTO itemTO, String conservacao)
        {
            Regex filtro = new Regex(@"^[0-9]+$");

            if (conservacao.Length < 4)
            {
                throw new ImportarException("55546", itemTO.Codigo);
            }

            if (!filtro.IsMatch(conservacao))
            {
                throw new ImportarException("55547", itemTO.Codigo);
            }

            itemTO.CodConservacao = Convert.ToInt32(conservacao);
        }

        private void ValidaCodigoEAN(ItemTO itemTO, String codEAN)
        {
            // The EAN is optional. It is cut to at most 12 characters and trimmed, and a blank
            // value is stored as an empty string. A non-blank value must be all digits.
            codEAN = codEAN.PadRight(12).Substring(0, 12).Trim();
            Regex filtro = new Regex(@"^[0-9]+$");

            if (codEAN.Length != 0 && !filtro.IsMatch(codEAN))
            {
                throw new ImportarException("55549", itemTO.Codigo);
            }

            itemTO.CodEAN = codEAN;
        }

        /**
         * Preenche a lista de departamento, com base nos dados alimentados anteriormente na inportação do arquivo de itens
         */
        private void PreencheListaDepartamento(ItemTO itemTO)
        {
            // Adds the item's own department to its associated list unless an entry with that
            // department code is already there. Repeated calls for the same item therefore leave a
            // single entry.
            DeptosItemTO deptoExistente = itemTO.ListaDeptosAssociados.Find(
                delegate(DeptosItemTO obj)
                {
                    return obj.CodigoDepto == itemTO.CodDepartamento;
                }
                );

            if (deptoExistente == null) //Quer dizer que ele não existe na lista, portando, preenchemos o campo.
            {
                DeptosItemTO deptoItemTO = new DeptosItemTO();
                deptoItemTO.CodigoDepto = itemTO.CodDepartamento;
                // ValidaCodigo has already required six digits, so this conversion receives a
                // numeric string.
                deptoItemTO.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                itemTO.ListaDeptosAssociados.Add(deptoItemTO);
            }
        }

        public virtual AbstractTO LeLinha(String linha, int unidadeNegocio)
        {
            // A leading U+FEFF byte order mark is removed so that column positions count from the
            // real first character. The line must not be empty, since its first character is read
            // here.
            if (linha[0] == 65279)
            {
                linha = linha.Substring(1, linha.Length - 1);
            }
            Regex filtro = new Regex(@"^[0-9]+$");
            // Zero-based layout: 0-1 department, 2 sale type, 3-8 code, 9-14 price, 15-17 validity
            // days, 18-42 and 43-67 description halves, 68-73 extra info, 74-77 image, 78-83
            // nutrition, 84 and 85 print flags, 86-89 supplier, 90-101 lot, 102-112 special code,
            // 113 usage indicator, 114-137 six four-digit codes, 138-149 EAN.
            ItemTO itemTO = new ItemTO();
            itemTO.InformacaoExtraDescricao = null;
            
            try
            {
                itemTO.Ativo = true;
                // Each field is taken as PadRight(end).Substring(start, length). Padding to the
                // field's end position keeps Substring from throwing on a short line. A missing
                // field therefore arrives blank and fails its own length check instead.
                itemTO.Codigo = linha.PadRight(9, ' ').Substring(3, 6).Trim();
                ValidaCodigo(itemTO);

                String codDepartamento = linha.PadRight(2, ' ').Substring(0, 2).Trim();
                ValidaDepartamento(itemTO, codDepartamento);

                String tipoProduto = linha.PadRight(3, ' ').Substring(2, 1).Trim();
                ValidaTipoProduto(itemTO, tipoProduto);

                String preco = linha.PadRight(15, ' ').Substring(9, 6).Trim();
                ValidaPreco(itemTO, preco);

                String diasValidade = linha.PadRight(18, ' ').Substring(15, 3).Trim();
                ValidaDiasValidade(itemTO, diasValidade);

                // The two halves are stored as one string around "$#$". ValidaDescricao depends on
                // that marker to tell whether both halves are empty.
                itemTO.Descricao = linha.PadRight(43, ' ').Substring(18, 25).Trim();
                itemTO.Descricao += "$#$";
                itemTO.Descricao += linha.PadRight(68, ' ').Substring(43, 25).Trim();
                ValidaDescricao(itemTO);

                String infoExtra = linha.PadRight(74, ' ').Substring(68, 6).Trim();
                ValidaInfoExtra(itemTO, infoExtra);

                String imagem = linha.PadRight(78, ' ').Substring(74, 4).Trim();
                ValidaImagem(itemTO, imagem);

                String infoNutri = linha.PadRight(84, ' ').Substring(78, 6).Trim();
                ValidaInfoNutri(itemTO, infoNutri);

                String impressaoDataValidade = linha.PadRight(85, ' ').Substring(84, 1).Trim();
                ValidaImpressaoDataValidade(itemTO, impressaoDataValidade);

                String impressaoDataEmbalagem = linha.PadRight(86, ' ').Substring(85, 1).Trim();
                ValidaImpressaoDataEmbalagem(itemTO, impressaoDataEmbalagem);

                String fornecedor = linha.PadRight(90, ' ').Substring(86, 4).Trim();
                ValidaFornecedor(itemTO, fornecedor);

                itemTO.Lote = linha.PadRight(102, ' ').Substring(90, 12).Trim();
                ValidaLote(itemTO);

                itemTO.CodEspecial = linha.PadRight(113, ' ').Substring(102, 11).Trim();
                // Width 11 matches the 102-112 slice, so a short special code is zero-filled back
                // to full field size.
                ValidaCodEspecial(itemTO, 11);
                
                itemTO.IndicadorUso = linha.PadRight(114, ' ').Substring(113, 1).Trim();
                ValidaIndicadorUso(itemTO);
                
                String som = linha.PadRight(118, ' ').Substring(114, 4).Trim();
                ValidaSom(itemTO, som);
                
                String tara = linha.PadRight(122, ' ').Substring(118, 4).Trim();
                ValidaTara(itemTO, tara);
                
                String fracionador = linha.PadRight(126, ' ').Substring(122, 4).Trim();
                ValidaFracionador(itemTO, fracionador);
                
                String camp1 = linha.PadRight(130, ' ').Substring(126, 4).Trim();
                ValidaCE1(itemTO, camp1);
                
                String camp2 = linha.PadRight(134, ' ').Substring(130, 4).Trim();
                ValidaCE2(itemTO, camp2);

                String conservacao = linha.PadRight(138, ' ').Substring(134, 4).Trim();
                ValidaConservacao(itemTO, conservacao);

                String codEAN = linha.PadRight(150, ' ').Substring(138, 12).Trim();
                // The EAN slice is already 12 characters, so the cut inside ValidaCodigoEAN keeps
                // it whole.
                ValidaCodigoEAN(itemTO, codEAN);

                // O departamento é preenchido somente com base no departamento importado no arquivo de itens
                PreencheListaDepartamento(itemTO);

            }
            catch (ImportarException exc)
            {
                // Parsing stops at the first bad field. Its message and auxiliary info are logged,
                // and null is returned so the line yields no item. Exceptions of other types are
                // not caught here and propagate to the caller.
                LogErro.GravaLogErro(exc.Message, new string[] { exc.InfoAuxiliar });
                return null;
            }

            return itemTO;
        }




		public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
