/*
 * Reads and writes scale records in a layout of 154 fixed-width characters followed by an optional
 * bar-delimited list of media codes, overriding parts of the MGV5 layout. MontaBalancaTO pads the
 * line and cuts each field at a fixed offset. It runs one validator per field, and each validator
 * logs problems through GravaLogErro. It converts the values into a BalancaTO only while the
 * inherited FOcorreuErro flag is false, and otherwise returns null. EscreveLinha writes fields at
 * the same offsets the reader cuts and fills the fields it does not keep with zeros or spaces.
 */
using System;
using System.Collections.Generic;
using System.Text;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.MGV.Shared.Static;
using cloud.zalvivik.MGV.Shared.TO;
using System.Text.RegularExpressions;
using System.Resources;
using cloud.zalvivik.comuns.portable;
using System.IO;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Log;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
	public class LayoutArquivoBalancaMGV6 : LayoutArquivoBalancaMGV5
	{
		#region Metodos Protegidos Substituidos

		protected override AbstractTO MontaBalancaTO(string linha)
		{
			// The last fixed field, the active flag, sits at offset 153, so shorter lines are
			// padded with spaces to keep every Substring below in range.
			int interval = 154;

			BalancaTO TO = new BalancaTO();
			Regex regexInteiro = new Regex("^[0-9]+$");
			linha = linha.PadRight(interval, ' ');

			TO.Codigo = linha.Substring(0, 2).Trim();
			ValidaCodBalanca(TO, regexInteiro);
			// Leading zeros are stripped only after validation, so "05" becomes "5", and this
			// short form is the code the later validators put in the log.
			TO.Codigo = TO.Codigo.TrimStart(new char[] { '0' });

			string strCodDepartamento = linha.Substring(2, 2).Trim();
			ValidaCodDepartamento(TO.Codigo, regexInteiro, strCodDepartamento);

			string strTipoBalanca = linha.Substring(4, 2).Trim();
			ValidaTipoBalanca(TO.Codigo, regexInteiro, strTipoBalanca);

			// Offsets 6 to 20 hold the IP, which has no validator and is read only in the
			// conversion step.
			string strCodConfiguracao = linha.Substring(21, 2).Trim();
			ValidaCodConfiguracao(TO.Codigo, regexInteiro, strCodConfiguracao);

			// Memory capacity, sound card, generic text and both image codes are validated here
			// but never stored in the TO.
			string strCapacidadeMemoria = linha.Substring(23, 5).Trim();
			ValidaCapacidadeMemoria(TO.Codigo, regexInteiro, strCapacidadeMemoria);

			string strCartaoSom = linha.Substring(28, 1).Trim();
			ValidaCartaoSom(TO.Codigo, regexInteiro, strCartaoSom);

			string strEtiquetaId = linha.Substring(29, 4).Trim();
			ValidaCodEtiqueta(TO.Codigo, regexInteiro, strEtiquetaId);

			string strCodigoMensagemPublicitaria = linha.Substring(33, 2).Trim();
			ValidaMsgPublicitaria(TO.Codigo, regexInteiro, strCodigoMensagemPublicitaria);

			string strTextoGenerico = linha.Substring(35, 6).Trim();
			ValidaTextoGenerico(TO.Codigo, regexInteiro, strTextoGenerico);

			string strCodTeclado = linha.Substring(41, 2).Trim();
			ValidaCodTeclado(TO.Codigo, regexInteiro, strCodTeclado);

			string strCodigoImagemCabecalho = linha.Substring(43, 4).Trim();
			ValidaImagemCabecalho(TO.Codigo, regexInteiro, strCodigoImagemCabecalho);

			string strCodigoImagemRodape = linha.Substring(47, 4).Trim();
			ValidaImagemRodape(TO.Codigo, regexInteiro, strCodigoImagemRodape);

			// Offsets 51 to 150 are skipped on read; EscreveLinha fills them with 100 spaces.
			string strMeioComunicacao = linha.Substring(151, 2).Trim();
			ValidaMeioComunicacao(TO.Codigo, regexInteiro, strMeioComunicacao);

			string strAtivo = linha.Substring(153, 1).Trim();
			ValidaAtivo(TO.Codigo, strAtivo);

			//INICIO - tratamento do campo Midias Associadas
			List<int> lstMidiaAssociadas = new List<int> { };
			// Everything after offset 153 is the media list. Padding to 2000 only keeps
			// Substring(154) valid on short lines and never cuts a longer one.
			string strMidiaAssociada = linha.PadRight(2000, ' ').Substring(154).Trim();
			// With no bar at all, the list stays empty.
			if (strMidiaAssociada.IndexOf('|') > -1)
			{
				// The search starts at index 1 so the opening bar is not taken as the closing one.
				// With a single bar, an error is logged and the rest of the text is read.
				int idxFechamento = strMidiaAssociada.IndexOf('|', 1);
				if (idxFechamento < 0)
				{
					ValidaMidiaAssociada(strMidiaAssociada, TO.Codigo, regexInteiro);
					idxFechamento = strMidiaAssociada.Length;
				}
				// Keeps the text between the bars. For "|000012|" the closing index is 7 and
				// Substring(1, 6) gives "000012". For "||" it gives an empty string, so the loop
				// is skipped.
				strMidiaAssociada = strMidiaAssociada.Substring(1, (idxFechamento - 1));
				while (strMidiaAssociada.Length > 0)
				{
					// Media codes are read in chunks of six digits, so "000012000034" gives 12 and
					// 34. A remainder shorter than six is padded with spaces and logged as invalid.
					string codigoMidia = strMidiaAssociada.PadRight(6, ' ').Substring(0, 6);
					ValidaMidiaAssociada(codigoMidia, TO.Codigo, regexInteiro);
					int IdMidia;
					// Codes that fail to parse are left out of the list; the validator above has
					// already logged them.
					if (int.TryParse(codigoMidia, out IdMidia))
                        lstMidiaAssociadas.Add(IdMidia);                    
					// Removing at most six characters and then trimming drops spaces between
					// codes, so "000012 000034" also yields 12 and 34.
					strMidiaAssociada = strMidiaAssociada.Remove(0, Math.Min(6, strMidiaAssociada.Length)).Trim();
				}
			}
			//FIM - tratamento do campo Midias Associadas

			if (!FOcorreuErro)
			{
				// This conversion is reached only while FOcorreuErro is false. A line for which
				// the flag is set yields null rather than a partly filled TO.
				TO.DepartamentoId = Convert.ToInt32(strCodDepartamento);
				TO.Tipobalanca = Convert.ToInt32(strTipoBalanca);
				TO.IP = linha.Substring(6, 15).Trim(); // não tem validação
				TO.ParametroId = Convert.ToInt32(strCodConfiguracao);
				TO.EtiquetaId = Convert.ToInt32(strEtiquetaId);
				// A zero advertising-message code or quick-keyboard code is stored as null, and
				// EscreveLinha writes null back as "00".
				if (Convert.ToInt32(strCodigoMensagemPublicitaria) == 0)
				{
					TO.CodigoMensagemPublicitaria = null;
				}
				else
				{
					TO.CodigoMensagemPublicitaria = Convert.ToInt32(strCodigoMensagemPublicitaria);
				}
				if (Convert.ToInt32(strCodTeclado) == 0)
				{
					TO.CodigoTecladoRapido = null;
				}
				else
				{
					TO.CodigoTecladoRapido = Convert.ToInt32(strCodTeclado);
				}

				TO.MeioFisico = Convert.ToInt32(strMeioComunicacao);
				// The validated "0" or "1" becomes the number 0 or 1 and then false or true.
				TO.Ativa = Convert.ToBoolean(Convert.ToInt16(strAtivo));
				TO.ListaMidias = lstMidiaAssociadas;

				return TO;

			}
			else
			{
				return null;
			}

		}
        #endregion

		#region Metodos Privados

		/// <summary>
		/// Logs 116784 with the scale code and the chunk unless the chunk is made only of digits. A
		/// chunk padded with spaces therefore always fails.
		/// </summary>
		private void ValidaMidiaAssociada(string codigoMidia, string codBalanca, Regex regexInteiro)
		{
			if (!regexInteiro.IsMatch(codigoMidia))
			{
				GravaLogErro("116784", new string[] { codBalanca, codigoMidia });
			}		
		}

		/// <summary>
		/// The two checks run independently, so an empty value logs both 60545 and 60546, while "1"
		/// logs only the length error.
		/// </summary>
		private void ValidaMeioComunicacao(string codBalanca, Regex regexInteiro, string strMeioComunicacao)
		{
			if (strMeioComunicacao.Length < 2)
			{
				GravaLogErro("60545", new string[] { codBalanca, strMeioComunicacao });
			}
			if (!regexInteiro.IsMatch(strMeioComunicacao))
			{
				GravaLogErro("60546", new string[] { codBalanca, strMeioComunicacao });
			}
		}

		/// <summary>
		/// The value arrives already trimmed, so only an exact "0" or "1" passes, and a blank flag
		/// logs 110229.
		/// </summary>
		private void ValidaAtivo(string codBalanca, string valor)
		{
			if (valor != "0" && valor != "1")
			{
				GravaLogErro("110229", new string[] { codBalanca, valor });
			}
		}

		#endregion

		#region Metodos Públicos

		/// <summary>
		/// Builds the 154 fixed characters in reader order (2+2+2+15+2+5+1+4+2+6+2+4+4+100+2+1),
		/// then appends the media list.
		/// </summary>
		public override void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
		{
			StringBuilder strBuilderLinha = new StringBuilder();
			BalancaTO balancaTO = (BalancaTO)TOParaTransformar;
            string codigo, depart, tipoBalanca, ip, codConfig, qtMemoria, cartSom, etiqueta, mensPublicitaria, textoGen,
            codTeclado, imgCabec, imgRodape, meioFisico, ativa;

			// Codigo is held without leading zeros, so "5" is written back as "05".
			codigo = Convert.ToInt32(balancaTO.Codigo).ToString("00");
			depart = balancaTO.DepartamentoId.ToString("00");
			tipoBalanca = balancaTO.Tipobalanca.ToString("00");
			// The IP is padded to 15 characters but not cut.
			ip = balancaTO.IP.ToString().PadRight(15, ' ');
			codConfig = balancaTO.ParametroId.ToString("00");
			// Fields the reader validates but does not keep are written as zeros.
			qtMemoria = "".PadRight(5, '0');
			cartSom = "".PadRight(1, '0');
			// EtiquetaId is read through Value, so it must hold a value before writing.
			etiqueta = balancaTO.EtiquetaId.Value.ToString("0000");
            if (balancaTO.CodigoMensagemPublicitaria != null) {
                mensPublicitaria= Convert.ToInt32(balancaTO.CodigoMensagemPublicitaria).ToString("00");
            }
            else {
                mensPublicitaria = "".PadRight(2, '0');
            }
            textoGen = "".PadRight(6, '0');
            if (balancaTO.CodigoTecladoRapido != null) {
                codTeclado = Convert.ToInt32(balancaTO.CodigoTecladoRapido).ToString("00");
            }
            else {
                codTeclado = "".PadRight(2, '0');
            }
            imgCabec = "".PadRight(4, '0');
            imgRodape = "".PadRight(4, '0');
            // The 100-character gap at offsets 51 to 150 is written as spaces.
            string obs = "";
            obs = obs.Replace("\r\n", " ");
            obs = obs.PadRight(100, ' ').Substring(0, 100);
            meioFisico = balancaTO.MeioFisico.ToString("00");
            // true becomes "1" and false becomes "0", the only values ValidaAtivo accepts.
            ativa = Convert.ToInt16(balancaTO.Ativa).ToString();

			// The reader finds the bars at indexes 0 and 1 and takes the empty text between them,
			// so it gets no media.
			string codigoMidia = "||";

			strBuilderLinha.Append(codigo);
			strBuilderLinha.Append(depart);
			strBuilderLinha.Append(tipoBalanca);
			strBuilderLinha.Append(ip);
			strBuilderLinha.Append(codConfig);
			strBuilderLinha.Append(qtMemoria);
			strBuilderLinha.Append(cartSom);
			strBuilderLinha.Append(etiqueta);
			strBuilderLinha.Append(mensPublicitaria);
			strBuilderLinha.Append(textoGen);
            strBuilderLinha.Append(codTeclado);
			strBuilderLinha.Append(imgCabec);
			strBuilderLinha.Append(imgRodape);
			strBuilderLinha.Append(obs);
			strBuilderLinha.Append(meioFisico);
			strBuilderLinha.Append(ativa);
			strBuilderLinha.Append(codigoMidia);
			arquivoExportacao.WriteLine(strBuilderLinha.ToString());
		}

		#endregion
	}
}
