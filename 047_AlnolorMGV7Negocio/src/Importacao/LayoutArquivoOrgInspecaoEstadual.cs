/*
 * Reads and writes state inspection body records as fixed-width lines. LeLinha accepts lines
 * starting with "C", the 155-character layout whose composition is fixed to by-department, or "I",
 * 156 characters with a one-digit composition after the indicator. It walks the line with one
 * offset that ObterInformacao advances field by field. EscreveLinha always writes the "I" form in
 * the same field order, zero-padding numeric codes. Import format errors and any export exception
 * are logged through LogErro, and a failed read returns null.
 */
namespace Alnolor.MGV7.Negocio.Importacao
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using System.IO;
	using System.Text;
	using Alnolor.MGV7.Comuns.Enums;
	using Alnolor.MGV7.Comuns.Exceptions;
	using Alnolor.MGV7.Comuns.TOs;
	using Alnolor.MGV7.Negocio.Persistencia;
	

	public class LayoutArquivoOrgInspecaoEstadual : ILayoutArquivo
	{
		#region Campos e Constantes

		// intervalo de cada campo na linha
		private struct CamposLayout
		{
			/// <summary>
			/// Old layout width is 1 + 56 + 56 + 3×2 + 9×4 = 155, and the composition character
			/// makes it 156; the order of these constants is not the field order, which LeLinha and
			/// EscreveLinha fix.
			/// </summary>
			public const string Indicador = "C";
			public const string IndicadorNovoOrgao = "I";
			public const int Linha4 = 56;
			public const int Linha5 = 56;
			public const int ImgCodGenericaPeixaria = 4;
			public const int ImgCodInspecionadoPeixaria = 4;
			public const int ImgCodReinspecionadoPeixaria = 4;
			public const int ImgCodGenericaAcougue = 4;
			public const int ImgCodInspecionadoAcougue = 4;
			public const int ImgCodReinspecionadoAcougue = 4;
			public const int ImgCodGenericaDeli = 4;
			public const int ImgCodInspecionadoDeli = 4;
			public const int ImgCodReinspecionadoDeli = 4;
			public const int DepartamentoPeixaria = 2;
			public const int DepartamentoAcougue = 2;
			public const int DepartamentoDeli = 2;
			public const int Composicao = 1;
			public const int TotalCaracteresModeloAntigo = 155;
			public const int TotalCaracteresModeloNovo = 156;
		}

		#endregion

		#region Propriedades

		public LogErroImportacao LogErro { get; set; }

		public SqlConnection ConexaoBD { get; set; }

		#endregion

		#region Métodos

		/// <summary>
		/// Transforma a linha passada em parametro em um TO.
		/// </summary>
		/// <param name="linha">Linha do arquivo</param>
		/// <param name="unidadeNegocio">Unidade de negócio</param>
		/// <returns>Objeto de Transferência</returns>
		public AbstractTO LeLinha(string linha, int unidadeNegocio)
		{
			// Stays null for a line whose first character is neither indicator, so such a line
			// returns null with no log entry.
			OrgaoInspecaoEstadualTO toParaTransformar = null;

			try
			{
				// The TO is still null here, so the logged auxiliary info is null.
				if (string.IsNullOrEmpty(linha.Trim()))
					throw new ImportarException("117149", toParaTransformar?.Codigo);

				// The check above guarantees at least one character, so this Substring cannot
				// fail.
				string indicador = linha.Substring(0, 1);
				if (indicador == CamposLayout.Indicador || indicador == CamposLayout.IndicadorNovoOrgao)
				{
					// A "C" line may have 155 or 156 characters and an "I" line needs 156. A
					// 156-character "C" line is read from offset 1 and ignores its last character.
					if (linha.Length < (indicador == CamposLayout.IndicadorNovoOrgao ? CamposLayout.TotalCaracteresModeloNovo : CamposLayout.TotalCaracteresModeloAntigo) || linha.Length > CamposLayout.TotalCaracteresModeloNovo)
						throw new ImportarException("117150", toParaTransformar?.Codigo);

					toParaTransformar = new OrgaoInspecaoEstadualTO();

					var linhasSerializadas = new List<string>();
					// Offset of the next field; starting at 1 skips the indicator.
					var prefix = 1;

					if (indicador == CamposLayout.IndicadorNovoOrgao)
					{
						// A non-digit composition character throws FormatException, which is
						// logged below. The value is cast without checking that it is defined in
						// EnumComposicaoFamProd.
						toParaTransformar.ComposicaoFamProd = (EnumComposicaoFamProd)Convert.ToInt32(linha.Substring(prefix, CamposLayout.Composicao));
						// Shifts every later field one place right compared with a "C" line.
						prefix++;
					}
					else
						toParaTransformar.ComposicaoFamProd = EnumComposicaoFamProd.PorDepartamento;

					// On a "C" line the two description blocks span offsets 1–56 and 57–112,
					// leaving prefix at 113.
					linhasSerializadas.Add(ObterInformacao<string>(linha, ref prefix, CamposLayout.Linha4).Trim());
					linhasSerializadas.Add(ObterInformacao<string>(linha, ref prefix, CamposLayout.Linha5).Trim());
					toParaTransformar.DescricaoDados = OrgaoInspecaoEstadualNegocio.ConcatenaLinhas(linhasSerializadas);
					// The field order here (butcher then fish department, then the image codes as
					// listed) must match EscreveLinha; on a "C" line the last field ends at offset
					// 155, and on an "I" line at 156, both within the checked length.
					toParaTransformar.CodDepartamentoAcougue = ObterInformacao<int>(linha, ref prefix, CamposLayout.DepartamentoAcougue);
					toParaTransformar.CodDepartamentoPeixaria = ObterInformacao<int>(linha, ref prefix, CamposLayout.DepartamentoPeixaria);
					toParaTransformar.CodImgGenericaPeixaria = ObterInformacao<int>(linha, ref prefix, CamposLayout.ImgCodGenericaPeixaria);
					toParaTransformar.CodImgInspecionadoPeixaria = ObterInformacao<int>(linha, ref prefix, CamposLayout.ImgCodInspecionadoPeixaria);
					toParaTransformar.CodImgGenericaAcougue = ObterInformacao<int>(linha, ref prefix, CamposLayout.ImgCodGenericaAcougue);
					toParaTransformar.CodImgInspecionadoAcougue = ObterInformacao<int>(linha, ref prefix, CamposLayout.ImgCodInspecionadoAcougue);
					toParaTransformar.CodImgReinspecionadoAcougue = ObterInformacao<int>(linha, ref prefix, CamposLayout.ImgCodReinspecionadoAcougue);
					toParaTransformar.CodDepartamentoDeli = ObterInformacao<int>(linha, ref prefix, CamposLayout.DepartamentoDeli);
					toParaTransformar.CodImgGenericaDeli = ObterInformacao<int>(linha, ref prefix, CamposLayout.ImgCodGenericaDeli);
					toParaTransformar.CodImgInspecionadoDeli = ObterInformacao<int>(linha, ref prefix, CamposLayout.ImgCodInspecionadoDeli);
					toParaTransformar.CodImgReinspecionadoPeixaria = ObterInformacao<int>(linha, ref prefix, CamposLayout.ImgCodReinspecionadoPeixaria);
					toParaTransformar.CodImgReinspecionadoDeli = ObterInformacao<int>(linha, ref prefix, CamposLayout.ImgCodReinspecionadoDeli);
				}
			}
			catch (ImportarException ex)
			{
				LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
				return null;
			}
			catch (FormatException ex)
			{
				// The whole line is added so the failing field can be found.
				LogErro.GravaLogErro(Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.TraduzTagCache("900") + " " + ex.Message + " " + linha);
				return null;
			}

			return toParaTransformar;
		}

		/// <summary>
		/// Obtém a informação a partir de uma substring
		/// </summary>
		/// <typeparam name="T">Tipo Genérico</typeparam>
		/// <param name="linha">Linha da substring</param>
		/// <param name="startIndex">Índice inicial</param>
		/// <param name="lenght">Tamanho da substring</param>
		/// <returns>Sub-string da linha</returns>
		private T ObterInformacao<T>(string linha, ref int startIndex, int lenght)
		{
			// startIndex is advanced before the conversion, so it moves past the field even when
			// the conversion throws.
			var posInicial = startIndex;
			startIndex += lenght;

			// For int, the text goes to Convert.ChangeType. A field that is blank or contains
			// non-digits throws FormatException, which LeLinha logs before skipping the line.
			return (T)Convert.ChangeType(linha.Substring(posInicial, lenght), typeof(T));
		}

		/// <summary>
		/// Escreve a linha do arquivo passado com base no TO.
		/// </summary>
		/// <param name="TOParaTransformar">O TO com o qual será montado a linha de arquivo.</param>
		/// <param name="arquivoExportacao">O tipo System.IO.StreamWriter que represneta o arquivo onde a linha será escrita.</param>
		public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
		{
			try
			{
				string strLinhaArquivo = string.Empty;
				OrgaoInspecaoEstadualTO TOParaExportar = (OrgaoInspecaoEstadualTO)TOParaTransformar;
				var linhaResultado = new StringBuilder();

				var linha4 = string.Empty;
				var linha5 = string.Empty;
				// The first element fills the first 56-character block and an optional second
				// fills the other; an empty array throws here and is logged by the catch below.
				var dadosParaExportacao = OrgaoInspecaoEstadualNegocio.ObtemDadosDeLinha(TOParaExportar);

				linha4 = dadosParaExportacao[0];
				linha5 = dadosParaExportacao.Length > 1 ? dadosParaExportacao[1] : string.Empty;

				// Writing "I" plus the composition means this output, read back, takes the
				// 156-character branch of LeLinha.
				linhaResultado.Append(CamposLayout.IndicadorNovoOrgao);
				// The composition takes one character only while its numeric value is 0 to 9.
				linhaResultado.Append((int)TOParaExportar.ComposicaoFamProd);
				// PadRight and PadLeft only widen, so text longer than 56 or a code with more
				// digits than its width lengthens the line and shifts every later field.
				linhaResultado.Append(linha4.PadRight(CamposLayout.Linha4, ' '));
				linhaResultado.Append(linha5.PadRight(CamposLayout.Linha5, ' '));
				linhaResultado.Append(TOParaExportar.CodDepartamentoAcougue.ToString().PadLeft(CamposLayout.DepartamentoAcougue, '0'));
				linhaResultado.Append(TOParaExportar.CodDepartamentoPeixaria.ToString().PadLeft(CamposLayout.DepartamentoPeixaria, '0'));
				linhaResultado.Append(TOParaExportar.CodImgGenericaPeixaria.ToString().PadLeft(CamposLayout.ImgCodGenericaPeixaria, '0'));
				linhaResultado.Append(TOParaExportar.CodImgInspecionadoPeixaria.ToString().PadLeft(CamposLayout.ImgCodInspecionadoPeixaria, '0'));
				linhaResultado.Append(TOParaExportar.CodImgGenericaAcougue.ToString().PadLeft(CamposLayout.ImgCodGenericaAcougue, '0'));
				linhaResultado.Append(TOParaExportar.CodImgInspecionadoAcougue.ToString().PadLeft(CamposLayout.ImgCodInspecionadoAcougue, '0'));
				linhaResultado.Append(TOParaExportar.CodImgReinspecionadoAcougue.ToString().PadLeft(CamposLayout.ImgCodReinspecionadoAcougue, '0'));
				linhaResultado.Append(TOParaExportar.CodDepartamentoDeli.ToString().PadLeft(CamposLayout.DepartamentoDeli, '0'));
				linhaResultado.Append(TOParaExportar.CodImgGenericaDeli.ToString().PadLeft(CamposLayout.ImgCodGenericaDeli, '0'));
				linhaResultado.Append(TOParaExportar.CodImgInspecionadoDeli.ToString().PadLeft(CamposLayout.ImgCodInspecionadoDeli, '0'));
				linhaResultado.Append(TOParaExportar.CodImgReinspecionadoPeixaria.ToString().PadLeft(CamposLayout.ImgCodReinspecionadoPeixaria, '0'));
				linhaResultado.Append(TOParaExportar.CodImgReinspecionadoDeli.ToString().PadLeft(CamposLayout.ImgCodReinspecionadoDeli, '0'));

				// Nothing is written when any step above throws; the catch only logs.
				arquivoExportacao.WriteLine(linhaResultado.ToString());
			}
			catch (Exception ex)
			{
				LogErro.GravaLogErro(Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.TraduzTagCache("900") + " " + ex.Message);
			}
		}
		#endregion
	}
}
