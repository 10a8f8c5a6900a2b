/*
 * Configures one scale model on top of BalancaPrixHeader7. The constructor fills DadosFast with
 * firmware file names, image limits, feature flags and minimum firmware versions, and the
 * overrides read those values back. DefineTamanhoPacote picks the frame size for transfers. The
 * compatibility checks compare the version reported in InformacoesBalanca with the version strings
 * set in the constructor, so both must be filled before a check can return true. Each check
 * returns false instead of throwing when data is missing or a comparison fails.
 */
using System;
using System.Drawing;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
	public class BalancaPrix7F : BalancaPrixHeader7
	{
		/// <summary>
		/// Each version criterion set here is a single version with no '|' separator. While these
		/// values stand, the checks below compare against that whole string and never switch to a
		/// second criterion.
		/// </summary>
		public BalancaPrix7F()
			: base()
		{
			DadosFast.ArquivoFirmwareBalanca = "BalancaFast.F94";
			DadosFast.ArquivoFirmwareDisplay = "DisplayFast.H61";
			DadosFast.ConverteImgConsumidorParaBmp = true;
			DadosFast.ResolucaoMaxImgConsumidor = new Size(490, 456);
			DadosFast.TrabalhaComIntervaloDeTara = true;
			DadosFast.VersaoBalancaCompativelComtervaloDeTara = "6.5.111";
			DadosFast.TrabalhaCom250Taras = true;
			DadosFast.TrabalhaComAuditoriaOffLine = true;
			DadosFast.VersaoBalancaCompativelAuditoriaOffLine = "6.5.111";
			DadosFast.TrabalhaComOperadoresOffLine = true;
			DadosFast.VersaoBalancaCompativelOperadoresOffLine = "6.5.111";
			DadosFast.VersaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico = "6.5.111";
			DadosFast.TamanhoFrameTXParaMidias = 1000000;
			DadosFast.TrabalhaComIN_RDC_429 = true;
			DadosFast.VersaoBalancaCompativelComIN_RDC_429 = "6.5.111";
			DadosFast.TrabalhaComIN_Uruguai = true;
			DadosFast.VersaoBalancaCompativelComIN_Uruguai = "6.5.111";
			DadosFast.TrabalhaComCod128Personalizado = true;
			DadosFast.VersaoBalancaCompativelComCod128Personalizado = "6.5.111";
			DadosFast.FazControleImpressaoLactoseGalactose = true;
			DadosFast.VersaoBalancaControleImpressaoLactoseGalactose = "6.5.111";
		}

		public override void DefineTamanhoPacote(bool comunicaEOpera)
		{
			// Base runs first, so the sizes assigned below replace whatever it set. The
			// original-size field gets the same value, so both start equal.
			base.DefineTamanhoPacote(comunicaEOpera);

			// When communicating and operating at the same time the frame is 24000 bytes;
			// otherwise it is 1000000, the same as TamanhoFrameTXParaMidias.
			if (comunicaEOpera)
			{
				QTD_BYTES_POR_FRAME = 24000;
				QTD_BYTES_POR_FRAME_ORIGINAL = 24000;
				DadosFast.TamanhoFrameTX = 24000;
			}
			else
			{
				QTD_BYTES_POR_FRAME = 1000000;
				QTD_BYTES_POR_FRAME_ORIGINAL = 1000000;
				DadosFast.TamanhoFrameTX = 1000000;
			}
		}

		/// <summary>
		/// Returns true when the third character of the version is a digit; otherwise it falls back
		/// to a comparison with 20.4.0. For example, "6.5.111" has '5' at index 2 and passes
		/// directly, while "20.4.0" has '.' there and passes through the comparison. A version
		/// shorter than three characters, or a null InformacoesBalanca, gives false.
		/// </summary>
		protected override bool VerificaSeVersaoPossuiDMP()
		{
			bool compativel = false;
			if (InformacoesBalanca != null)
			{
				var versao = InformacoesBalanca.Versao.NullAsString();
				if (versao.Length >= 3)
				{
					if (versao[2] >= '0' && versao[2] <= '9') // é a formatação atual YY.MM.BUILD, então se deu < 10 a formatação é a atual
					{
						compativel = true;
					}
					else if (cloud.zalvivik.comuns.portable.Static.MetodosShared.ComparaVersoesApp(InformacoesBalanca.Versao.NullAsString(), "20.4.0") >= 0) // "qualquer" outra formatação, comparar na mão
					{
						compativel = true;
					}
				}
			}

			return compativel;
		}

		/// <summary>
		/// Usado para identificar se a balança irá trabalhar com as alterações da IN RDC 429
		/// </summary>
		public override bool BalancaCompativelCom_IN_RDC_429()
		{
			string versao;
			bool compativel = false;

			try
			{
				if (DadosFast != null && InformacoesBalanca != null)
				{
					if (DadosFast.TrabalhaComIN_RDC_429)
					{
						versao = InformacoesBalanca.Versao;
						if (string.IsNullOrEmpty(versao))
						{
							// Only this check falls back to the version in InformacoesDMP when
							// Versao is empty. If that data is absent, the null-conditional
							// operators leave versao null and the result stays false.
							versao = InformacoesBalanca?.InformacoesDMP?.VersaoBalanca;
						}

						if (string.IsNullOrEmpty(versao) == false)
						{
							// With a '|' separator, the first part is the criterion for other
							// formats and the second is for versions whose third character is a
							// digit. "6.5.111" splits into one part, so split[0] is used.
							String[] split = DadosFast.VersaoBalancaCompativelComIN_RDC_429.Split('|');
							String CriterioVersao = split[0];
							if ((versao.Length >= 3) && (split.Length >= 2))
							{
								if (versao[2] >= '0' && versao[2] <= '9') // é a formatação atual YY.MM.BUILD, então se deu < 10 a formatação é a atual
								{
									CriterioVersao = split[1];
								}
							}

							// Numeric parts are compared by value. For example, "6.5.111"
							// compared with "6.5.111" gives 0, so the version is compatible.
							compativel = cloud.zalvivik.comuns.portable.Static.MetodosShared.ComparaVersoesApp(versao.NullAsString(), CriterioVersao) >= 0;
						}
					}
				}
			}
			catch
			{
				// Any exception, such as a null criterion string reaching Split, is reported as
				// incompatible instead of propagating.
				compativel = false;
			}

			return compativel;
		}

		public override bool BalancaCompativelCom_IN_Uruguai()
		{
			string versao;
			bool compativel = false;

			try
			{
				if (DadosFast != null && InformacoesBalanca != null)
				{
					if (DadosFast.TrabalhaComIN_Uruguai)
					{
						// Unlike the IN RDC 429 check, an empty Versao here gives false without
						// consulting InformacoesDMP.
						if (string.IsNullOrEmpty(InformacoesBalanca.Versao) == false)
						{
							versao = InformacoesBalanca.Versao;
							String[] split = DadosFast.VersaoBalancaCompativelComIN_Uruguai.Split('|');
							String CriterioVersao = split[0];
							if ((versao.Length >= 3) && (split.Length >= 2))
							{
								if (versao[2] >= '0' && versao[2] <= '9') // é a formatação atual YY.MM.BUILD, então se deu < 10 a formatação é a atual
								{
									CriterioVersao = split[1];
								}
							}

							compativel = cloud.zalvivik.comuns.portable.Static.MetodosShared.ComparaVersoesApp(versao.NullAsString(), CriterioVersao) >= 0;
						}
					}
				}
			}
			catch
			{
				compativel = false;
			}

			return compativel;
		}

		/// <summary>
		/// Same steps as the IN_Uruguai check, driven by the Cod128Personalizado flag and
		/// criterion.
		/// </summary>
		public override bool BalancaCompativelCom_Code128Personalizado()
		{
			string versao;
			bool compativel = false;

			try
			{
				if (DadosFast != null && InformacoesBalanca != null)
				{
					if (DadosFast.TrabalhaComCod128Personalizado)
					{
						if (string.IsNullOrEmpty(InformacoesBalanca.Versao) == false)
						{
							versao = InformacoesBalanca.Versao;
							String[] split = DadosFast.VersaoBalancaCompativelComCod128Personalizado.Split('|');
							String CriterioVersao = split[0];
							if ((versao.Length >= 3) && (split.Length >= 2))
							{
								if (versao[2] >= '0' && versao[2] <= '9') // é a formatação atual YY.MM.BUILD, então se deu < 10 a formatação é a atual
								{
									CriterioVersao = split[1];
								}
							}

							compativel = cloud.zalvivik.comuns.portable.Static.MetodosShared.ComparaVersoesApp(versao.NullAsString(), CriterioVersao) >= 0;
						}
					}
				}
			}
			catch
			{
				compativel = false;
			}

			return compativel;
		}
	}
}
