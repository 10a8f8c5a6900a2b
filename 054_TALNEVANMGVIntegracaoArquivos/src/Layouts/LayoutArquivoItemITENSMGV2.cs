/*
 * Parses one fixed-width text line into an ItemTO for an item import, and has no export path.
 * LeLinha removes a leading byte-order mark and cuts each field at a fixed offset. It hands each
 * slice to a Valida method that checks length and digits and writes the converted value onto the
 * item. The first check that fails throws ImportarException, which LeLinha catches, logs through
 * LogErro and turns into a null result. Store settings, looked up by Assinatura and
 * NumeroUnidadeNegocio, decide whether the price is divided by 100 and whether an empty
 * description is allowed.
 */
using System;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using System.IO;
using TALNEVAN.MGV.Integracao.Arquivos.Log;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using TALNEVAN.MGV.Integracao.Arquivos.Services;
using cloud.zalvivik.MGV.Shared;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
	public class LayoutArquivoItemITENSMGV2 : ILayoutArquivo
	{
		/// <summary>
		/// Receives every rejected line from LeLinha's catch block, so it must be set before a line
		/// that fails validation is parsed.
		/// </summary>
		private LogErroImportacao FLogErro;
		public LogErroImportacao LogErro
		{
			get { return FLogErro; }
			set { FLogErro = value; }
		}
		#region Extensões
		public int NumeroUnidadeNegocio { get; set; }
		public int Assinatura { get; set; }

		/// <summary>
		/// Both values key every StaticData.InformacaoLoja lookup in ValidaPreco and
		/// ValidaDescricao; those lookups use these stored values, not the unidadeNegocio argument
		/// passed to LeLinha.
		/// </summary>
		public LayoutArquivoItemITENSMGV2(int assinatura, int unidadeNegocio)
		{
			Assinatura = assinatura;
			NumeroUnidadeNegocio = unidadeNegocio;
		}



		/// <summary>
		/// Codigo comes from a six-character slice that has been trimmed, so embedded blanks
		/// shorten it. For example "001234" passes, while "  1234" becomes "1234" and fails with
		/// 55500. Codigo stays a string here; PreencheListaDepartamento later converts it to int,
		/// which relies on this digit check.
		/// </summary>
		private void ValidaCodigo(ItemTO itemTO)
		{
			Regex regex = new Regex(@"^[0-9]+$");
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
		/// Needs both department characters after trimming, so "5 " becomes "5" and is rejected
		/// with 55502. A valid value such as "07" is stored as 7.
		/// </summary>
		protected void ValidaDepartamento(ItemTO itemTO, string codDepartamento)
		{
			Regex regex = new Regex(@"^[0-9]+$");
			if (codDepartamento == null || codDepartamento.Length < 2)
			{
				throw new ImportarException("55502", itemTO.Codigo);
			}
			if (!regex.IsMatch(codDepartamento))
			{
				throw new ImportarException("55503", itemTO.Codigo);
			}
            itemTO.CodDepartamento = Convert.ToInt32(codDepartamento);
		}
		/// <summary>
		/// The single character must be a digit, and the switch then admits only 0 through 5.
		/// Values 6 to 9 are rejected with the same code used for a blank field. The accepted
		/// number is cast directly to EnumTipoVenda.
		/// </summary>
		private void ValidaTipoProduto(ItemTO itemTO, string codTipoProduto)
		{
			Regex regex = new Regex(@"^[0-9]+$");
			if (codTipoProduto == null || codTipoProduto.Length < 1)
			{
				throw new ImportarException("55504", itemTO.Codigo);
			}
			if (!regex.IsMatch(codTipoProduto))
			{
				throw new ImportarException("55505", itemTO.Codigo);
			}
			var tp = Convert.ToInt32(codTipoProduto);
			switch (tp)
			{
				case 2:
				case 5:
				case 0:
				case 4:
				case 1:
				case 3:
					break;
				default:
					throw new ImportarException("55504", itemTO.Codigo);
			}
			itemTO.TipoVenda = (EnumTipoVenda)tp;
		}
		/// <summary>
		/// The price must be all six digits. "001250" becomes 1250, or 12.50 when the store's
		/// TrabalharCentavos setting is on. Decimal division keeps the cents exact.
		/// </summary>
		private void ValidaPreco(ItemTO itemTO, string preco)
		{
			Regex regex = new Regex(@"^[0-9]+$");
			if (preco == null || preco.Length < 6)
			{
				throw new ImportarException("55506", itemTO.Codigo);
			}
			if (!regex.IsMatch(preco))
			{
				throw new ImportarException("55507", itemTO.Codigo);
			}
			itemTO.Preco = Convert.ToDecimal(preco);
            if (StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ConfiguracaoAplicacao.TrabalharCentavos)
                itemTO.Preco /= 100;
		}
		/// <summary>
		/// Three digits are required, so a shelf life of 30 days must be written as "030".
		/// </summary>
		private void ValidaDiasValidade(ItemTO itemTO, string diasValidade)
		{
			Regex regex = new Regex(@"^[0-9]+$");
			if (diasValidade == null || diasValidade.Length < 3)
			{
				throw new ImportarException("55509", itemTO.Codigo);
			}
			if (!regex.IsMatch(diasValidade))
			{
				throw new ImportarException("55510", itemTO.Codigo);
			}
			itemTO.DiasValidade = Convert.ToInt32(diasValidade);
		}
		/// <summary>
		/// Descricao is the two description lines joined by "$#$", so removing the separator leaves
		/// only real text. Both lines blank gives 55511. The check is skipped only when
		/// ListaIgnorar holds ItemDescricao with the value true; a missing key still enforces it.
		/// </summary>
		private void ValidaDescricao(ItemTO itemTO)
		{
			
			if (!StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ListaIgnorar.ContainsKey(EnumTipoDado.ItemDescricao) || !(StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ListaIgnorar[EnumTipoDado.ItemDescricao]))
			{
				if (itemTO.Descricao.Replace("$#$", string.Empty).Length < 1)
				{
					throw new ImportarException("55511", itemTO.Codigo);
				}
			}
		}
		/// <summary>
		/// Same length-then-digits pattern as the other numeric fields, here six digits, e.g.
		/// "000042" is stored as 42.
		/// </summary>
		private void ValidaInfoExtra(ItemTO itemTO, string infoExtra)
		{
			Regex regex = new Regex(@"^[0-9]+$");
			if (infoExtra.Length < 6)
			{
				throw new ImportarException("55512", itemTO.Codigo);
			}
			if (!regex.IsMatch(infoExtra))
			{
				throw new ImportarException("55513", itemTO.Codigo);
			}
			itemTO.CodInfoExtra = Convert.ToInt32(infoExtra);
		}
		/// <summary>
		/// Four-digit image code; a blank or partly blank slice fails the length check first.
		/// </summary>
		private void ValidaImagem(ItemTO itemTO, string imagem)
		{
			Regex regex = new Regex(@"^[0-9]+$");
			if (imagem.Length < 4)
			{
				throw new ImportarException("55514", itemTO.Codigo);
			}
			if (!regex.IsMatch(imagem))
			{
				throw new ImportarException("55515", itemTO.Codigo);
			}
			itemTO.CodImagem =  Convert.ToInt32(imagem);
		}
		/// <summary>
		/// Six-digit nutrition code, with its own error pair 55526/55527.
		/// </summary>
		private void ValidaInfoNutri(ItemTO itemTO, string codInfoNutri)
		{
			Regex regex = new Regex(@"^[0-9]+$");
			if (codInfoNutri.Length < 6)
			{
				throw new ImportarException("55526", itemTO.Codigo);
			}
			if (!regex.IsMatch(codInfoNutri))
			{
				throw new ImportarException("55527", itemTO.Codigo);
			}
			itemTO.CodInfoNutricional = Convert.ToInt32(codInfoNutri);
		}
		/// <summary>
		/// Reuses error codes 55509/55510 from ValidaDiasValidade. Only "0" or "1" is accepted, and
		/// Convert.ToBoolean maps 1 to true.
		/// </summary>
		private void ValidaImpressaoDataValidade(ItemTO itemTO, string impressaoDataValidade)
		{
			Regex regex = new Regex(@"^[0-9]+$");
			if (impressaoDataValidade.Length < 1)
			{
				throw new ImportarException("55509", itemTO.Codigo);
			}
			if (!regex.IsMatch(impressaoDataValidade))
			{
				throw new ImportarException("55510", itemTO.Codigo);
			}
			var iDV = Convert.ToInt32(impressaoDataValidade);
			if (iDV != 1 && iDV != 0)
			{
				throw new ImportarException("55509", itemTO.Codigo);
			}
			itemTO.AtivaImprDataValidade = Convert.ToBoolean(iDV);
		}
		/// <summary>
		/// Same 0-or-1 rule as the expiry-date flag, with codes 55528/55529.
		/// </summary>
		private void ValidaImpressaoDataEmbalagem(ItemTO itemTO, string impressaoDataEmbalagem)
		{
			Regex regex = new Regex(@"^[0-9]+$");
			if (impressaoDataEmbalagem.Length < 1)
			{
				throw new ImportarException("55528", itemTO.Codigo);
			}
			if (!regex.IsMatch(impressaoDataEmbalagem))
			{
				throw new ImportarException("55529", itemTO.Codigo);
			}
			var iDE = Convert.ToInt32(impressaoDataEmbalagem);
			if (iDE != 1 && iDE != 0)
			{
				throw new ImportarException("55528", itemTO.Codigo);
			}
			itemTO.AtivaImprDataEmbalagem = Convert.ToBoolean(iDE);
		}
		/// <summary>
		/// Four-digit supplier code, e.g. "0003" is stored as 3.
		/// </summary>
		private void ValidaFornecedor(ItemTO itemTO, string fornecedor)
		{
			Regex regex = new Regex(@"^[0-9]+$");
			if (fornecedor.Length < 4)
			{
				throw new ImportarException("55530", itemTO.Codigo);
			}
			if (!regex.IsMatch(fornecedor))
			{
				throw new ImportarException("55531", itemTO.Codigo);
			}
			itemTO.CodFornecedor = Convert.ToInt32(fornecedor);
		}
		/// <summary>
		/// Never throws: a blank usage indicator defaults to "0", and any other character is kept
		/// unchecked.
		/// </summary>
		private void ValidaIndicadorUso(ItemTO itemTO)
		{
			if (itemTO.IndicadorUso.Length < 1)
			{
				itemTO.IndicadorUso = "0";
			}
		}
		/// <summary>
		/// Only the length is checked, so the 12 characters may be anything. Because the slice is
		/// trimmed, leading or trailing blanks make it fail.
		/// </summary>
		private void ValidaLote(ItemTO itemTO)
		{
			if (itemTO.Lote.Length < 12)
			{
				throw new ImportarException("55532", itemTO.Codigo);
			}
		}
		/// <summary>
		/// Zero-padding on the left comes first, so a blank field becomes "00000000000" and "123"
		/// becomes "00000000123". Only a non-digit character then triggers 55533.
		/// </summary>
		protected void ValidaCodEspecial(ItemTO itemTO, int qtdeDigitos)
		{
			Regex regexCodigo = new Regex(@"^[0-9]+$");
			itemTO.CodEspecial = itemTO.CodEspecial.PadLeft(qtdeDigitos, '0');
			if (itemTO.CodEspecial.Length < qtdeDigitos)
			{
				throw new ImportarException("55533", itemTO.Codigo);
			}
			if (!regexCodigo.IsMatch(itemTO.CodEspecial))
			{
				throw new ImportarException("55533", itemTO.Codigo);
			}
		}
		/// <summary>
		/// The sound, tara, fracionador, CE1, CE2 and conservacao checks all require four digits
		/// and each has its own pair of error codes.
		/// </summary>
		private void ValidaSom(ItemTO itemTO, string som)
		{
			Regex regex = new Regex(@"^[0-9]+$");
			if (som.Length < 4)
			{
				throw new ImportarException("55536", itemTO.Codigo);
			}
			if (!regex.IsMatch(som))
			{
				throw new ImportarException("55537", itemTO.Codigo);
			}
			itemTO.CodSom = Convert.ToInt32(som);
		}
		private void ValidaTara(ItemTO itemTO, string tara)
		{
			Regex regex = new Regex(@"^[0-9]+$");
			if (tara.Length < 4)
			{
				throw new ImportarException("55538", itemTO.Codigo);
			}
			if (!regex.IsMatch(tara))
			{
				throw new ImportarException("55539", itemTO.Codigo);
			}
			itemTO.CodTara = Convert.ToInt32(tara);
		}
		private void ValidaFracionador(ItemTO itemTO, string fracionador)
		{
			Regex regex = new Regex(@"^[0-9]+$");
			if (fracionador.Length < 4)
			{
				throw new ImportarException("55540", itemTO.Codigo);
			}
			if (!regex.IsMatch(fracionador))
			{
				throw new ImportarException("55541", itemTO.Codigo);
			}
			itemTO.CodFracionador = Convert.ToInt32(fracionador);
		}
		private void ValidaCE1(ItemTO itemTO, string ce1)
		{
			Regex regex = new Regex(@"^[0-9]+$");
			if (ce1.Length < 4)
			{
				throw new ImportarException("55542", itemTO.Codigo);
			}
			if (!regex.IsMatch(ce1))
			{
				throw new ImportarException("55543", itemTO.Codigo);
			}
			itemTO.CodCampoExtra1 = Convert.ToInt32(ce1);
		}
		void ValidaCE2(ItemTO itemTO, string ce2)
		{
			Regex regex = new Regex(@"^[0-9]+$");
			if (ce2.Length < 4)
			{
				throw new ImportarException("55544", itemTO.Codigo);
			}
			if (!regex.IsMatch(ce2))
			{
				throw new ImportarException("55545", itemTO.Codigo);
			}
			itemTO.CodCampoExtra2 = Convert.ToInt32(ce2);

		}
		void ValidaConservacao(ItemTO itemTO, string conservacao)
		{
			Regex regex = new Regex(@"^[0-9]+$");
			if (conservacao.Length < 4)
			{
				throw new ImportarException("55546", itemTO.Codigo);
			}
			if (!regex.IsMatch(conservacao))
			{
				throw new ImportarException("55547", itemTO.Codigo);
			}
			itemTO.CodConservacao = Convert.ToInt32(conservacao);
		}
		/// <summary>
		/// The EAN is optional. A blank slice is stored as an empty string, and otherwise every
		/// character must be a digit.
		/// </summary>
		private void ValidaCodigoEAN(ItemTO itemTO, string codEAN)
		{
			codEAN = codEAN.PadRight(12).Substring(0, 12).Trim();
			Regex regex = new Regex(@"^[0-9]+$");
			if (codEAN.Length != 0)
			{
				if (!regex.IsMatch(codEAN))
				{
					throw new ImportarException("55549", itemTO.Codigo);
				}
			}
			itemTO.CodEAN = codEAN;
		}

		/*Para verificar se uma lista de departamento já existe antes de incluir.*/
		private void PreencheListaDepartamento(ItemTO itemTO)
		{
			DeptosItemTO deptosItemTO = itemTO.ListaDeptosAssociados.Find(obj => obj.CodigoDepto == itemTO.CodDepartamento);
			if (deptosItemTO == null)
			{
				deptosItemTO = new DeptosItemTO();
				deptosItemTO.CodigoDepto = itemTO.CodDepartamento;
				// Safe to convert because ValidaCodigo already required six digits.
				deptosItemTO.CodigoItem = Convert.ToInt32(itemTO.Codigo);
				itemTO.ListaDeptosAssociados.Add(deptosItemTO);
			}
		}

		#endregion

		#region ILayoutArquivo Members


		public virtual AbstractTO LeLinha(string linha, int unidadeNegocio)
		{
            
			// A leading U+FEFF byte-order mark is dropped so the department field at offset 0
			// parses as digits. An empty line skips this step and is rejected by the field
			// checks below.
			if (linha.Length > 0 && linha[0] == (char)65279)
            {
                linha = linha.Substring(1, linha.Length - 1);
            }

			Regex regex = new Regex(@"^[0-9]+$");
			ItemTO itemTO = new ItemTO();
			itemTO.InformacaoExtraDescricao = null;
			try
			{
				itemTO.Ativo = true;

				// The code is read and validated first because every later ImportarException is
				// raised with itemTO.Codigo.
				itemTO.Codigo			    = linha.PadRight(9).Substring(3, 6).Trim();
				ValidaCodigo(itemTO);

				string codDepartamento      = linha.PadRight(2).Substring(0, 2).Trim();
				ValidaDepartamento(itemTO, codDepartamento);

				string codTipoProduto       = linha.PadRight(3).Substring(2, 1).Trim();
				ValidaTipoProduto(itemTO, codTipoProduto);

				string preco			    = linha.PadRight(15).Substring(9, 6).Trim();
				ValidaPreco(itemTO, preco);

				string diasValidade		    = linha.PadRight(18).Substring(15, 3).Trim();
				ValidaDiasValidade(itemTO, diasValidade);


				itemTO.Descritivo1aLinha	= linha.PadRight(43).Substring(18, 25).Trim();
				itemTO.Descritivo2aLinha	= linha.PadRight(68).Substring(43, 25).Trim();
				// The "$#$" separator joined here is the one ValidaDescricao strips before testing
				// for emptiness.
				itemTO.Descricao			= itemTO.Descritivo1aLinha + "$#$" + itemTO.Descritivo2aLinha;
				ValidaDescricao(itemTO);

				string infoExtra		    = linha.PadRight(74).Substring(68, 6).Trim();
				ValidaInfoExtra(itemTO, infoExtra);

				string imagem			    = linha.PadRight(78).Substring(74, 4).Trim();
				ValidaImagem(itemTO, imagem);

				string codInfoNutri		    = linha.PadRight(84).Substring(78, 6).Trim();
				ValidaInfoNutri(itemTO, codInfoNutri);
				
				string impressaoDataValidade = linha.PadRight(85).Substring(84, 1).Trim();
				ValidaImpressaoDataValidade(itemTO, impressaoDataValidade);
		
				string impressaoDataEmbalagem = linha.PadRight(86).Substring(85, 1).Trim();
				ValidaImpressaoDataEmbalagem(itemTO, impressaoDataEmbalagem);
				
				string fornecedor		    = linha.PadRight(90).Substring(86, 4).Trim();
				ValidaFornecedor(itemTO, fornecedor);
				itemTO.Lote				    = linha.PadRight(102).Substring(90, 12).Trim();
				ValidaLote(itemTO);

				itemTO.CodEspecial		    = linha.PadRight(113).Substring(102, 11).Trim();
				ValidaCodEspecial(itemTO, 11);

				itemTO.IndicadorUso		    = linha.PadRight(114).Substring(113, 1).Trim();
				ValidaIndicadorUso(itemTO);

				string som				    = linha.PadRight(118).Substring(114, 4).Trim();
				ValidaSom(itemTO, som);
				
				string tara					= linha.PadRight(122).Substring(118, 4).Trim();
				ValidaTara(itemTO, tara);

				string fracionador		    = linha.PadRight(126).Substring(122, 4).Trim();
				ValidaFracionador(itemTO, fracionador);

				string ce1				    = linha.PadRight(130).Substring(126, 4).Trim();
				ValidaCE1(itemTO, ce1);

				string ce2				    = linha.PadRight(134).Substring(130, 4).Trim();
				ValidaCE2(itemTO, ce2);

				string conservacao		    = linha.PadRight(138).Substring(134, 4).Trim();
				ValidaConservacao(itemTO, conservacao);

				string codEAN			    = linha.PadRight(150).Substring(138,12).Trim();
				ValidaCodigoEAN(itemTO, codEAN);

				PreencheListaDepartamento(itemTO);

			}
			catch (ImportarException importarException)
			{
				LogErro.GravaLogErro(importarException.Message, importarException.InfoAuxiliar);
				// A null return tells the caller the line was rejected and already logged.
				return null;
			}

			return itemTO;
		}
		
		/// <summary>
		/// Always throws, so this layout can only be used for import.
		/// </summary>
		public void EscreveLinha(cloud.zalvivik.MGV.Shared.TO.AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion
	}
}
