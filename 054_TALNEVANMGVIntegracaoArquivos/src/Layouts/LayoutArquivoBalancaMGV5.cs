/*
 * Parses one fixed-width line of a scale (balança) file into a BalancaTO. LeLinha skips blank
 * lines, clears the shared error flag and calls MontaBalancaTO. MontaBalancaTO cuts each column at
 * fixed offsets and runs one Valida* check per column. A failed check goes through GravaLogErro,
 * which sets FOcorreuErro and writes to LogErro, so LogErro must be assigned before any invalid
 * line is read. All columns are checked even after a failure, so one line can log several errors.
 * The object is filled and returned only when no check failed; otherwise the result is null.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Log;
using System.Collections.Generic;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
	public class LayoutArquivoBalancaMGV5 : ILayoutArquivo
	{
		/// <summary>
		/// Per-line failure flag. LeLinha clears it, GravaLogErro sets it, and the end of
		/// MontaBalancaTO reads it to choose between the object and null.
		/// </summary>
		protected bool FOcorreuErro;

		private LogErroImportacao FLogErro;

		private IList<AbstractTO> FListaEtiquetaLojaCadastradas;

		public LogErroImportacao LogErro
		{
			get { return FLogErro; }
			set { FLogErro = value; }
		}

		public AbstractTO LeLinha(string linha, int unidadeNegocio)
		{
			// A line of only whitespace yields null without touching the error flag or the log.
			if (linha.Trim().Length == 0)
			{
				return null;
			}
			else
			{
				// The reset is needed because the flag is an instance field; without it, an error
				// on an earlier line would make every later line return null.
				FOcorreuErro = false;
				
				return MontaBalancaTO(linha);
			}
		}

	
		/// <summary>
		/// Zero-based column layout: code 0-1, department 2-3, scale type 4-5, IP 6-20,
		/// configuration 21-22, memory 23-24, sound card 25, label 26-29, advertising message
		/// 30-31, generic text 32-37, keyboard 38-39, header image 40-43, footer image 44-47. Each
		/// PadRight extends a short line with spaces so Substring never runs past the end. After
		/// Trim, a missing or partly blank column comes out shorter than its width, and the length
		/// checks catch it.
		/// </summary>
		protected virtual AbstractTO MontaBalancaTO(String linha)
		{
			BalancaTO objeto = new BalancaTO();
			Regex regexInteiro = new Regex("^[0-9]+$");

			objeto.Codigo = linha.PadRight(2, ' ').Substring(0, 2).Trim();
			ValidaCodBalanca(objeto, regexInteiro);

            // Leading zeros are stripped only after validation, so "05" passes the two-character
            // length check and becomes "5". That stripped form is what every later validator
            // passes to the log.
            objeto.Codigo = objeto.Codigo.TrimStart('0');

            string codDepartamento = linha.PadRight(4, ' ').Substring(2, 2).Trim();
			ValidaCodDepartamento(objeto.Codigo, regexInteiro, codDepartamento);

			String tmpTipBal = linha.PadRight(6, ' ').Substring(4, 2).Trim();
			ValidaTipoBalanca(objeto.Codigo, regexInteiro, tmpTipBal);

			String tmpCodConfiguracao = linha.PadRight(23, ' ').Substring(21, 2).Trim();
			ValidaCodConfiguracao(objeto.Codigo, regexInteiro, tmpCodConfiguracao);

			String tmpCapMemoria = linha.PadRight(25, ' ').Substring(23, 2).Trim();
			ValidaCapacidadeMemoria(objeto.Codigo, regexInteiro, tmpCapMemoria);

			String tmpCartaoSom = linha.PadRight(26, ' ').Substring(25, 1).Trim();
			ValidaCartaoSom(objeto.Codigo, regexInteiro, tmpCartaoSom);

			String tmpCodEtiqueta = linha.PadRight(30, ' ').Substring(26, 4).Trim();
			ValidaCodEtiqueta(objeto.Codigo, regexInteiro, tmpCodEtiqueta);

			String tmpCodMsgPublicitaria = linha.PadRight(32, ' ').Substring(30, 2).Trim();
			ValidaMsgPublicitaria(objeto.Codigo, regexInteiro, tmpCodMsgPublicitaria);

			String tmpCodTextoGenerico = linha.PadRight(38, ' ').Substring(32, 6).Trim();
			ValidaTextoGenerico(objeto.Codigo, regexInteiro, tmpCodTextoGenerico);

			String tmpCodTeclado = linha.PadRight(40, ' ').Substring(38, 2).Trim();
			ValidaCodTeclado(objeto.Codigo, regexInteiro, tmpCodTeclado);

			String tmpImgCabecalho = linha.PadRight(44, ' ').Substring(40, 4).Trim();
			ValidaImagemCabecalho(objeto.Codigo, regexInteiro, tmpImgCabecalho);

			String tmpImgRodape = linha.PadRight(48, ' ').Substring(44, 4).Trim();
			ValidaImagemRodape(objeto.Codigo, regexInteiro, tmpImgRodape);

			// Conversions happen only inside this branch, where every converted field has already
			// been shown to be all digits; converting before the checks would throw on bad input.
			// Memory, sound card, generic text and both image columns are only validated here and
			// are not copied onto the object.
			if (!FOcorreuErro)
			{
				objeto.DepartamentoId = Convert.ToInt32(codDepartamento);
				objeto.Tipobalanca = ObtemTipoBalanca(Convert.ToInt32(tmpTipBal));
				// The IP column has no validator; its trimmed text, which may be empty, is stored
				// as is.
				objeto.IP = linha.PadRight(21, ' ').Substring(6, 15).Trim();
				objeto.EtiquetaId = Convert.ToInt32(tmpCodEtiqueta);
				objeto.ParametroId = Convert.ToInt32(tmpCodConfiguracao);

				// A zero code means none: "00" stores null, while "07" stores 7.
				if (Convert.ToInt32(tmpCodMsgPublicitaria) == 0)
				{
					objeto.CodigoMensagemPublicitaria = null;
				}
				else
				{
					objeto.CodigoMensagemPublicitaria = Convert.ToInt32(tmpCodMsgPublicitaria);
				}

				// The keyboard code follows the same zero-means-none rule as the advertising
				// message.
				if (Convert.ToInt32(tmpCodTeclado) == 0)
				{
					objeto.CodigoTecladoRapido = null;
				}
				else
				{
					objeto.CodigoTecladoRapido = Convert.ToInt32(tmpCodTeclado);
				}
				// Both branches of ObtemMeioComunicacao yield Ethernet, so every accepted line
				// gets Ethernet whatever its IP.
				objeto.MeioFisico = ObtemMeioComunicacao(Convert.ToInt32(tmpTipBal), objeto.IP);

				return objeto;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Translates the numeric type read from the file into an EnumTipoBalanca value. Most
		/// models come as pairs of file codes: for example, 17 or 18 give Minipreco, and 39 gives
		/// Convencional_NS3. A code with no case falls to Convencional. ValidaTipoBalanca has
		/// already rejected numbers that are not defined values of the enum.
		/// </summary>
		private Int32 ObtemTipoBalanca(Int32 tipoBalancaArquivo)
		{
			Int32 tipoBalanca = (Int32)EnumTipoBalanca.Convencional;
			switch (tipoBalancaArquivo)
			{
				case 17:
				case 18:
					tipoBalanca = (Int32)EnumTipoBalanca.Minipreco;
					break;
				case 19:
				case 20:
					tipoBalanca = (Int32)EnumTipoBalanca.PLUS;
					break;
				case 21:
				case 22:
					tipoBalanca = (Int32)EnumTipoBalanca.PLUSBarras;
					break;
				case 31:
				case 32:
					tipoBalanca = (Int32)EnumTipoBalanca.Alnolor_MP3200;
					break;
				case 35:
				case 36:
                    tipoBalanca = (Int32)EnumTipoBalanca.PLUS2;
					break;
				case 37:
				case 38:
					tipoBalanca = (Int32)EnumTipoBalanca.Alnolor;
					break;
				case 39:
					tipoBalanca = (Int32)EnumTipoBalanca.Convencional_NS3;
					break;
				case 40:
					tipoBalanca = (Int32)EnumTipoBalanca.Alnolor;
					break;
				case 42:
					tipoBalanca = (Int32)EnumTipoBalanca.Alnolor_MP21070;
					break;
                case 43:
                    tipoBalanca = (Int32)EnumTipoBalanca.Alnolor2180;
                    break;
                default:
					tipoBalanca = (Int32)EnumTipoBalanca.Convencional;
					break;
			}
			return tipoBalanca;
		}


		private Int32 ObtemMeioComunicacao(Int32 tipoBalancaArquivo, String ip)
		{
			Int32 meioComunicacao = (Int32)EnumMeioFisico.Ethernet;

			if (ip.Trim() != String.Empty)
			{
				meioComunicacao = (Int32)EnumMeioFisico.Ethernet;
			}

			return meioComunicacao;
		}

		#region Métodos de Log

		/// <summary>
		/// Every validator failure passes through here. Setting the flag is what makes
		/// MontaBalancaTO return null, and LogErro must not be null at this point.
		/// </summary>
		public void GravaLogErro(string tagMensagem, params string[] infoAuxiliar)
		{
			FOcorreuErro = true;
			LogErro.GravaLogErro(tagMensagem, infoAuxiliar);
		}

		#endregion

		#region Métodos de validação


		/// <summary>
		/// Each column validator makes two independent checks: length below the column width, and
		/// any non-digit character. Both can log for the same value; for example, an empty column
		/// "" logs both 60543 and 60544.
		/// </summary>
		protected void ValidaImagemRodape(string codBalanca, Regex regexInteiro, string strCodImagemRodape)
		{
			if (strCodImagemRodape.Length < 4)
			{
				GravaLogErro("60543", codBalanca, strCodImagemRodape);
			}

			if (!regexInteiro.IsMatch(strCodImagemRodape))
			{
				GravaLogErro("60544", codBalanca, strCodImagemRodape);
			}
		}

		protected void ValidaImagemCabecalho(string codBalanca, Regex regexInteiro, string strCodImagemCabecalho)
		{
			if (strCodImagemCabecalho.Length < 4)
			{
				GravaLogErro("60541", codBalanca, strCodImagemCabecalho);
			}

			if (!regexInteiro.IsMatch(strCodImagemCabecalho))
			{
				GravaLogErro("60542", codBalanca, strCodImagemCabecalho);
			}
		}

		protected void ValidaCodTeclado(string codBalanca, Regex regexInteiro, string strCodTeclado)
		{
			if (strCodTeclado.Length < 2)
			{
				GravaLogErro("60539", codBalanca, strCodTeclado);
			}

			if (!regexInteiro.IsMatch(strCodTeclado))
			{
				GravaLogErro("60540", codBalanca, strCodTeclado);
			}
		}

		protected void ValidaTextoGenerico(string codBalanca, Regex regexInteiro, string strCodTextoGenerico)
		{
			if (strCodTextoGenerico.Length < 6)
			{
				GravaLogErro("60537", codBalanca, strCodTextoGenerico);
			}

			if (!regexInteiro.IsMatch(strCodTextoGenerico))
			{
				GravaLogErro("60538", codBalanca, strCodTextoGenerico);
			}
		}

		protected void ValidaMsgPublicitaria(string codBalanca, Regex regexInteiro, string strCodMsgPublicitaria)
		{
			if (strCodMsgPublicitaria.Length < 2)
			{
				GravaLogErro("60535", codBalanca, strCodMsgPublicitaria);
			}

			if (!regexInteiro.IsMatch(strCodMsgPublicitaria))
			{
				GravaLogErro("60536", codBalanca, strCodMsgPublicitaria);
			}
		}

		protected void ValidaCodEtiqueta(string codBalanca, Regex regexInteiro, string strCodEtiqueta)
		{
			if (strCodEtiqueta.Length < 4)
			{
				GravaLogErro("60533", codBalanca, strCodEtiqueta);
			}

			if (!regexInteiro.IsMatch(strCodEtiqueta))
			{
				GravaLogErro("60534", codBalanca, strCodEtiqueta);
			}
		}

		protected void ValidaCartaoSom(string codBalanca, Regex regexInteiro, string strCodCartaoSom)
		{
			if (strCodCartaoSom.Length < 1)
			{
				GravaLogErro("60531", codBalanca, strCodCartaoSom);
			}

			if (!regexInteiro.IsMatch(strCodCartaoSom))
			{
				GravaLogErro("60532", codBalanca, strCodCartaoSom);
			}
		}

		protected void ValidaCapacidadeMemoria(string codBalanca, Regex regexInteiro, string strCodCapacidadeMemoria)
		{
			if (strCodCapacidadeMemoria.Length < 2)
			{
				GravaLogErro("60529", codBalanca, strCodCapacidadeMemoria);
			}

			if (!regexInteiro.IsMatch(strCodCapacidadeMemoria))
			{
				GravaLogErro("60530", codBalanca, strCodCapacidadeMemoria);
			}
		}

		protected void ValidaCodConfiguracao(string codBalanca, Regex regexInteiro, string strCodConfiguracao)
		{
			if (strCodConfiguracao.Length < 2)
			{
				GravaLogErro("60527", codBalanca, strCodConfiguracao);
			}

			if (!regexInteiro.IsMatch(strCodConfiguracao))
			{
				GravaLogErro("60528", codBalanca, strCodConfiguracao);
			}
		}

		/// <summary>
		/// The order differs here: digits first, then length. Only a two-character numeric value is
		/// converted and checked against EnumTipoBalanca. An undefined number reuses tag 60525 from
		/// the length check; for example, "99" logs 60525 when 99 is not an enum value.
		/// </summary>
		protected void ValidaTipoBalanca(string codBalanca, Regex regexInteiro, string strCodTipoBalanca)
		{
			if (!regexInteiro.IsMatch(strCodTipoBalanca))
			{
				GravaLogErro("60526", codBalanca, strCodTipoBalanca);
			}

			if (strCodTipoBalanca.Length < 2)
			{
				GravaLogErro("60525", codBalanca, strCodTipoBalanca);
			}
			else
			{
				if (regexInteiro.IsMatch(strCodTipoBalanca))
				{
					Int32 tipoBalanca = Convert.ToInt16(strCodTipoBalanca);

					if (!Enum.IsDefined(typeof(EnumTipoBalanca), tipoBalanca))
					{
						GravaLogErro("60525", codBalanca, strCodTipoBalanca);
					}
				}
			}
		}

		protected void ValidaCodDepartamento(string codBalanca, Regex regexInteiro, string strCodDepartamento)
		{
			if (strCodDepartamento.Length < 2)
			{
				GravaLogErro("60548", codBalanca, strCodDepartamento);
			}

			if (!regexInteiro.IsMatch(strCodDepartamento))
			{
				GravaLogErro("60524", codBalanca, strCodDepartamento);
			}
		}

		/// <summary>
		/// The code is checked before its leading zeros are stripped. Fewer than two characters, or
		/// a value outside 1 to 64, logs 60502. Non-digits log 60503 and skip the range test. So
		/// "7" logs 60502, "65" logs 60502, and "0A" logs only 60503.
		/// </summary>
		protected void ValidaCodBalanca(BalancaTO objeto, Regex regexInteiro)
		{
			if (objeto.Codigo.Length < 2)
			{
				GravaLogErro("60502", objeto.Codigo);
			}

			if (!regexInteiro.IsMatch(objeto.Codigo))
			{
				GravaLogErro("60503", objeto.Codigo);
			}
			else if ((Convert.ToInt32(objeto.Codigo) < 1) || (Convert.ToInt32(objeto.Codigo) > 64))
			{
				GravaLogErro("60502", objeto.Codigo);
			}
		}

		#endregion

		protected IList<AbstractTO> ListaEtiquetaLojaCadastradas { get; set; }
		protected IList<EtiquetaTO> ListaEtiquetasCadastradas { get; set; }
		public virtual void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
		{
			throw new Exception("Este método deve ser implementado ainda");
		}
	}
}
