/*
 * Reads and writes the fixed-width scale lines of the MGV6 layout, extending the MGV5 layout it
 * inherits. MontaBalancaTO pads a line to 154 characters, cuts each field at a fixed offset, and
 * checks it with validators that report error codes through GravaLogErro. It fills a BalancaTO
 * only when FOcorreuErro is false, and returns null otherwise. EscreveLinha does the reverse,
 * building the same 154-character layout from a BalancaTO. It looks up RAM values, label numbers,
 * header and footer images and associated media, then appends the media list between bars after
 * the fixed part.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Alnolor.MGV6.Comuns.TOs;
using System.Text.RegularExpressions;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Negocio.Persistencia;
using System.IO;
using System.Data.SqlClient;
using Alnolor.Componentes;


namespace Alnolor.MGV6.Negocio.Importacao
{
	public class LayoutArquivoBalancaMGV6 : LayoutArquivoBalancaMGV5
	{
		/// <summary>
		/// Image associations are loaded on first use and cached for the life of this layout
		/// object, so every exported line shares one database read.
		/// </summary>
		IList<AbstractTO> FListaImagensCabecalhoAssoc = null;
		IList<AbstractTO> FListaImagensRodapeAssoc = null;

		public LayoutArquivoBalancaMGV6(int numeroUnidadeNegocio) : base(numeroUnidadeNegocio) { }

		protected override AbstractTO MontaBalancaTO(string linha)
		{
			// Width of the fixed part: offsets 0 to 153, with the bar-delimited media list after
			// it.
			int TAMANHO_LINHA = 154;
			BalancaTO balancaTO = new BalancaTO();
			Regex regInteiro;

			regInteiro = new Regex(@"^[0-9]+$");
			// Padding keeps every Substring below in range for short lines; missing fields become
			// blanks, which the validators then report.
			linha = linha.PadRight(TAMANHO_LINHA, Convert.ToChar(" "));

			// The code is validated with its leading zeros and stripped only afterwards, so "05"
			// passes as digits and is stored as "5".
			balancaTO.Codigo = linha.Substring(0, 2).Trim();
			ValidaCodBalanca(balancaTO, regInteiro);
			balancaTO.Codigo = balancaTO.Codigo.TrimStart(Convert.ToChar("0"));

			string strCodDepartamento = linha.Substring(2, 2).Trim();
			ValidaCodDepartamento(balancaTO.Codigo, regInteiro, strCodDepartamento);

			string strTipoBalanca = linha.Substring(4, 2).Trim();
			ValidaTipoBalanca(balancaTO.Codigo, regInteiro, strTipoBalanca);

			// Offsets 6 to 20 hold the 15-character IP address, which is read at assignment time
			// without a validator.
			string strCodParametro = linha.Substring(21, 2).Trim();
			ValidaCodConfiguracao(balancaTO.Codigo, regInteiro, strCodParametro);

			string strCodQtdMemoriaRAM = linha.Substring(23, 5).Trim();
			ValidaCapacidadeMemoria(balancaTO.Codigo, regInteiro, strCodQtdMemoriaRAM);
			
			string strCodCartaoSom = linha.Substring(28, 1).Trim();
			ValidaCartaoSom(balancaTO.Codigo, regInteiro, strCodCartaoSom);
			
			string strCodigoEtiqueta = linha.Substring(29, 4).Trim();
			ValidaCodEtiqueta(balancaTO.Codigo, regInteiro, strCodigoEtiqueta);
			
			string strCodMsgPublicitaria = linha.Substring(33, 2).Trim();
			ValidaMsgPublicitaria(balancaTO.Codigo, regInteiro, strCodMsgPublicitaria);
			
			string strCodTexto = linha.Substring(35, 6).Trim();
			ValidaTextoGenerico(balancaTO.Codigo, regInteiro, strCodTexto);
			
			string strCodTeclado = linha.Substring(41, 2).Trim();
			ValidaCodTeclado(balancaTO.Codigo, regInteiro, strCodTeclado);
			
			string strCodImagemCabecalho = linha.Substring(43, 4).Trim();
			ValidaImagemCabecalho(balancaTO.Codigo, regInteiro, strCodImagemCabecalho);

			string strCodImagemRodape = linha.Substring(47, 4).Trim();
			ValidaImagemRodape(balancaTO.Codigo, regInteiro, strCodImagemRodape);

            // Offsets 51 to 150 hold the 100-character observation text, which is not validated.
            string strMeioComunicacao = linha.Substring(151, 2).Trim();
            ValidaMeioComunicacao(balancaTO.Codigo, regInteiro, strMeioComunicacao);

            string strAtivo = linha.Substring(153, 1).Trim();
            ValidaAtivo(balancaTO.Codigo, strAtivo);

            List<int> lstCodMidia = new List<int>();
            // Everything after column 154 is the media list, for example "|000012000034|"; padding
            // to 2000 keeps Substring(154) valid even when nothing follows the fixed part.
            string strListaMidia = linha.PadRight(2000, ' ').Substring(TAMANHO_LINHA).Trim();
            if (strListaMidia.IndexOf('|') > -1)
            {
                // The search starts at index 1 so the opening bar is skipped and the closing one
                // is found; with a single bar, an error is logged and the rest of the text is read.
                int posicao = strListaMidia.IndexOf('|', 1);
                if (posicao < 0)
                {
                    ValidaMidiaAssociada(strListaMidia, balancaTO.Codigo, regInteiro);
                    posicao = strListaMidia.Length;
                }
                // For "|000012000034|" the closing bar is at 13, giving "000012000034", which
                // yields codes 12 and 34; for "||" the result is empty and no codes are read.
                strListaMidia = strListaMidia.Substring(1, posicao - 1);
                while (strListaMidia.Length > 0)
                {
                    // The codes are taken in fixed chunks of six, so a remainder shorter than six
                    // characters is padded with spaces and logged as invalid.
                    string codigoMidia = strListaMidia.PadRight(6, ' ').Substring(0, 6);
                    ValidaMidiaAssociada(codigoMidia, balancaTO.Codigo, regInteiro);
                    int codigo;
                    if (int.TryParse(codigoMidia, out codigo))
                        lstCodMidia.Add(codigo);
                    // Math.Min keeps Remove in range for a short final chunk, and Trim drops the
                    // padding between codes.
                    strListaMidia = strListaMidia.Remove(0, Math.Min(6, strListaMidia.Length)).Trim();
                }
            }
                
                // The Convert calls below are reached only when no validation error is flagged,
                // since they would throw on non-numeric text.
                if (!FOcorreuErro)
			{
				balancaTO.CodDepartamento = Convert.ToInt32(strCodDepartamento);
				balancaTO.CodTipoBalanca = Convert.ToInt32(strTipoBalanca);
				balancaTO.EnderecoIP = linha.Substring(6, 15).Trim();
				balancaTO.CodParametro = Convert.ToInt32(strCodParametro);
				balancaTO.CodQtdMemoriaRAM = LocalizaCodQtdMemoriaRAM(Convert.ToInt32(strCodQtdMemoriaRAM),balancaTO.CodTipoBalanca);
                
                    // Zero is read as "none" and stored as null; the message, text and keyboard
                    // codes follow the same rule, while image codes keep zero.
                    if (Convert.ToInt32(strCodCartaoSom) == 0)
                    {
                        balancaTO.CodCartaoSom = null;
                    }
                    else
                    {
                        balancaTO.CodCartaoSom = Convert.ToInt32(strCodCartaoSom);
                    }
				
				// The label number from the file is translated to the store-label code through
				// LocalizaCodigoEtiqueta, and EscreveLinha maps it back to the number.
				balancaTO.CodEtiquetLoja = LocalizaCodigoEtiqueta(Convert.ToInt32(strCodigoEtiqueta));
				if (Convert.ToInt32(strCodMsgPublicitaria) == 0)
				{
					balancaTO.CodMsgPublicitaria = null;
				}
				else
				{
					balancaTO.CodMsgPublicitaria = Convert.ToInt32(strCodMsgPublicitaria);
				}
				
				if (Convert.ToInt32(strCodTexto) == 0)
				{
					balancaTO.CodTexto = null;
				}
				else
				{
					balancaTO.CodTexto = Convert.ToInt32(strCodTexto);
				}
				
					if (Convert.ToInt32(strCodTeclado) == 0)
				{
					balancaTO.CodTeclado = null;
				}
				else
				{
					balancaTO.CodTeclado = Convert.ToInt32(strCodTeclado);
				}

				balancaTO.CodImagemCabecalho = Convert.ToInt32(strCodImagemCabecalho);
                balancaTO.CodImagemRodape = Convert.ToInt32(strCodImagemRodape);
                balancaTO.Observacao = linha.Substring(51, 100).Trim();
                balancaTO.MeioComunicacao = Convert.ToInt32(strMeioComunicacao);
                // "1" becomes true and "0" false, the only two values ValidaAtivo accepts.
                balancaTO.Ativa = Convert.ToBoolean(Convert.ToInt16(strAtivo));
                balancaTO.MidiasInt = lstCodMidia;
                return balancaTO;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// Reports error 116784 when the text is not all digits; a padded short chunk such as "12
        /// " fails here.
        /// </summary>
        private void ValidaMidiaAssociada(String codigoMidia, String codBalanca, Regex regexInteiro)
        {
            if (!regexInteiro.IsMatch(codigoMidia))
            {
                GravaLogErro("116784", new string[] { codBalanca, codigoMidia });
            }
        }
		
		private void ValidaMeioComunicacao(String codBalanca, Regex regexInteiro, String strMeioComunicacao)
        {
            // The field has already been trimmed, so " 1" arrives as "1" and fails this length
            // check; a value can trigger both errors.
            if (strMeioComunicacao.Length < 2) // Tamanho inválido.
            {
                GravaLogErro("60545", new string[] { codBalanca, strMeioComunicacao });
            }
            if (!regexInteiro.IsMatch(strMeioComunicacao))   // Não é um valor inteiro.
            {
                GravaLogErro("60546", new string[] { codBalanca, strMeioComunicacao });
            }
        }

        /// <summary>
        /// Only exactly "0" or "1" passes; a blank field is reported.
        /// </summary>
        private void ValidaAtivo(String codBalanca, String valor)    // 0 = Inativo; 1 = Ativo
        {
            if (valor != "0" && valor != "1")
            {
                GravaLogErro("110229", new string[] { codBalanca, valor });
            }
        }

		/// <summary>
		/// Header image associations, loaded on first access and then reused; the footer list below
		/// works the same way.
		/// </summary>
		protected IList<AbstractTO> ListaImagensCabecalhoAssoc
		{
			get 
			{
				if (FListaImagensCabecalhoAssoc == null)
				{
					BalancaImagemNegocio balancaImagemNegocio = new BalancaImagemNegocio(FNumeroUnidaNegocio);
					FListaImagensCabecalhoAssoc = balancaImagemNegocio.SelecionaImagemAssociada(PosicionamentoImagemEnum.Cabecalho); 
				}
				return FListaImagensCabecalhoAssoc;
			}
		}
		
		public IList<AbstractTO> ListaImagensRodapeAssoc
		{
			get 
			{
				if (FListaImagensRodapeAssoc == null)
				{
					BalancaImagemNegocio balancaImagemNegocio = new BalancaImagemNegocio(FNumeroUnidaNegocio);
					FListaImagensRodapeAssoc = balancaImagemNegocio.SelecionaImagemAssociada(PosicionamentoImagemEnum.Rodape); 
				}
				return FListaImagensRodapeAssoc;
			}
		}

		/// <summary>
		/// Builds the same fixed-width line MontaBalancaTO reads, so field widths and their order
		/// here must match the offsets used there.
		/// </summary>
		public override void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
		{
			StringBuilder linha = new StringBuilder();
			BalancaTO balanca = (BalancaTO) TOParaTransformar;
			string strCodigo, strCodDepartamento, strTipoBalanca, strEnderecoIP, strCodParametro, strCodQtdMemoriaRAM, strCodCartaoSom, strCodEtiqueta,
               strCodMsgPublicitaria, strCodTexto, strCodTeclado, strCodImagemCabecalho, strCodImagemRodape, strObservacao, strMeioComunicacao, strAtivo;
            bool encontrouImagemCabecalho = false;
			bool encontrouImagemRodape = false;
            // The stored code has no leading zeros, so it is re-padded, e.g. "5" becomes "05".
            strCodigo = Convert.ToInt32(balanca.Codigo).ToString("00");
			strCodDepartamento = balanca.CodDepartamento.ToString("00");
			strTipoBalanca = balanca.CodTipoBalanca.ToString("00");
			strEnderecoIP = balanca.EnderecoIP.ToString().PadRight(15, ' ');
			strCodParametro = balanca.CodParametro.ToString("00");

			// The stored RAM code is turned back into its capacity value, written as five digits;
			// without a code the field is zero-filled.
			if (balanca.CodQtdMemoriaRAM != null)
			{
				RAMNegocio ramNegocio = new RAMNegocio(FNumeroUnidaNegocio);
				RAMTO ramTO = ramNegocio.SelecionaPorCodigo((int) balanca.CodQtdMemoriaRAM);
				strCodQtdMemoriaRAM = Convert.ToInt32(ramTO.Valor).ToString("00000");
			}
			else
			{
				strCodQtdMemoriaRAM = string.Empty.PadRight(5, '0');
			}

			if (balanca.CodCartaoSom != null)
			{
				strCodCartaoSom = Convert.ToInt32(balanca.CodCartaoSom).ToString("0");
			}
			else
			{
				strCodCartaoSom = string.Empty.PadRight(1, '0');
			}

			if (balanca.CodEtiquetLoja != null)
			{
				// This stays zeros when no matching label is found, so the line keeps its width.
				strCodEtiqueta = string.Empty.PadRight(4, '0');
				// Finds the store label for this scale, then its label number; the inner break
				// stops at the first label, but the outer loop continues, so a later matching
				// store label overrides.
				foreach (EtiquetaLojaTO temp in ListaEtiquetaLojaCadastradas) //Lista de EtiquetaLojaTO
				{
					if (temp.Codigo == balanca.CodEtiquetLoja.ToString())
					{
						foreach (EtiquetaTO temp2 in ListaEtiquetasCadastradas)
						{
							if (temp2.Codigo == temp.CodigoEtiqueta.ToString())
							{
								strCodEtiqueta = temp2.Numero.ToString("0000");
								break;
							}
						}
					}
				}
			}
			else
			{
				strCodEtiqueta = string.Empty.PadRight(4, '0');
			}

			if (balanca.CodMsgPublicitaria != null)
			{
				strCodMsgPublicitaria = Convert.ToInt32(balanca.CodMsgPublicitaria).ToString("00");
			}
			else
			{
				strCodMsgPublicitaria = string.Empty.PadRight(2, '0');
			}
			
			if (balanca.CodTexto != null)
			{
				strCodTexto = Convert.ToInt32(balanca.CodTexto).ToString("000000");
			}
			else
			{
				strCodTexto = string.Empty.PadRight(6, '0');
			}
			
			if (balanca.CodTeclado != null)
			{
				strCodTeclado = Convert.ToInt32(balanca.CodTeclado).ToString("00");
			}
			else
			{
				strCodTeclado = string.Empty.PadRight(2, '0');
			}

			strCodImagemCabecalho = string.Empty;
			// The loop has no break, so when several associations exist for this scale the last
			// one is written.
			foreach (BalancaImagemTO temp in ListaImagensCabecalhoAssoc)
			{
				if (temp.CodBalanca == Convert.ToInt32(balanca.Codigo))
				{
					encontrouImagemCabecalho = true;
					strCodImagemCabecalho = temp.CodEntidade.ToString("0000");
				}
			}
			if (!encontrouImagemCabecalho)
			{
				strCodImagemCabecalho = string.Empty.PadRight(4, '0');			
			}

			strCodImagemRodape = string.Empty;
			foreach (BalancaImagemTO temp in ListaImagensRodapeAssoc)
			{
				if (temp.CodBalanca == Convert.ToInt32(balanca.Codigo))
				{
					encontrouImagemRodape = true;
				    strCodImagemRodape = temp.CodEntidade.ToString("0000");
				}
			}
			if (encontrouImagemRodape == false)
			{
				strCodImagemRodape = string.Empty.PadRight(4, '0');			
			}
			
			strObservacao = balanca.Observacao;
			// Line breaks become spaces so the record stays on one line, and the text is padded or
			// cut to exactly 100 characters.
			strObservacao = strObservacao.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').PadRight(100, ' ').Substring(0, 100);

            strMeioComunicacao = balanca.MeioComunicacao.ToString("00");

            strAtivo = Convert.ToInt16(balanca.Ativa).ToString();

            // With no media the list is written as "||"; codes 12 and 34 give "|000012000034|",
            // the form MontaBalancaTO parses.
            string strLstMidia = "||"; ;
            using (MidiaNegocio negocio = new MidiaNegocio(FNumeroUnidaNegocio))
            {
                // MidiaNegocio is disposed by the using block once the list has been read.
                List<MidiaTO> lstMidia = negocio.ConsultaMidiasAssociadasBalanca(Convert.ToInt32(strCodigo));
                if (lstMidia != null && lstMidia.Any())
                {
                    IEnumerable<string> midias = from p in lstMidia select Convert.ToInt32(p.Codigo).ToString("000000");
                    strLstMidia = string.Format("|{0}|", string.Join("", midias));
                }
            }

			// Appending order gives offsets 0, 2, 4, 6, 21, 23, 28, 29, 33, 35, 41, 43, 47, 51,
			// 151 and 153, matching the reader.
			linha.Append(strCodigo);
			linha.Append(strCodDepartamento);
			linha.Append(strTipoBalanca);
			linha.Append(strEnderecoIP);
			linha.Append(strCodParametro);
			linha.Append(strCodQtdMemoriaRAM);
			linha.Append(strCodCartaoSom);
			linha.Append(strCodEtiqueta);
			linha.Append(strCodMsgPublicitaria);
			linha.Append(strCodTexto);
			linha.Append(strCodTeclado);
			linha.Append(strCodImagemCabecalho);
			linha.Append(strCodImagemRodape);
            linha.Append(strObservacao);
            linha.Append(strMeioComunicacao);
            linha.Append(strAtivo);
            linha.Append(strLstMidia);
			
			arquivoExportacao.WriteLine(linha);      
		}
	}
}
