using System;
using System.Drawing;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
	/// <summary>
	/// Model configuration for this scale type, layered over the BalancaPrixHeader7 defaults set by
	/// base().
	/// </summary>
	public class BalancaPrix6 : BalancaPrixHeader7
    {
		public BalancaPrix6()
			: base()
		{
			// These assignments run after base(), so they override whatever the base constructor
			// put in DadosFast.
			this.DadosFast.ArquivoFirmwareBalanca = "fwcom68.bin";
			this.DadosFast.ArquivoFirmwareDisplay = "fwdis68.bin";
			this.DadosFast.ConverteImgConsumidorParaBmp = true;
			this.DadosFast.ResolucaoMaxImgConsumidor = new System.Drawing.Size(490, 456);
			this.DadosFast.TrabalhaComIntervaloDeTara = true;
			// Version gates are plain strings compared ordinally by the Compativel checks, so
			// every digit must stay zero-padded for ordering to hold.
			this.DadosFast.VersaoBalancaCompativelComtervaloDeTara = "VC09.0286r125";
			this.DadosFast.TrabalhaCom250Taras = true;
			this.DadosFast.TrabalhaComAuditoriaOffLine = true;
			this.DadosFast.VersaoBalancaCompativelAuditoriaOffLine = "VC09.0292r132";
			this.DadosFast.TrabalhaComOperadoresOffLine = true;
			this.DadosFast.VersaoBalancaCompativelOperadoresOffLine = "VC09.0287r131";
			this.DadosFast.VersaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico = "VC09.0295r134";
            this.DadosFast.TamanhoFrameTXParaMidias = 1000000;
            this.DadosFast.TrabalhaComIN_RDC_429 = true;
            this.DadosFast.VersaoBalancaCompativelComIN_RDC_429 = "VC09.0316r160";
            this.DadosFast.TrabalhaComIN_Uruguai = true;
            this.DadosFast.VersaoBalancaCompativelComIN_Uruguai = "VC09.0317r14";
            this.DadosFast.TrabalhaComCod128Personalizado = true;
            this.DadosFast.VersaoBalancaCompativelComCod128Personalizado = "VC09.0317r73";
            this.DadosFast.FazControleImpressaoLactoseGalactose = true;
            this.DadosFast.VersaoBalancaControleImpressaoLactoseGalactose = "VC09.0318r26";
            this.DadosFast.TrabalhaComFracaoMedidaCaseiraPersonalizada = true;
            // A '|' splits two minimums: the first part is used by default, the second only when
            // the scale version's third character is a digit.
            this.DadosFast.VersaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada = "VC09.0318r132|VC10.0319r18";
        }
	
		/// <summary> 
		/// Recalcula os tamanhos de pacotes para serem usados durante a próxima comunicação com a balança.</summary>
		/// <param name="comunicaEOpera">Informa se a balança irá receber apenas dados ou também será necessário enviar dados para a balança.</param>
        public override void DefineTamanhoPacote(bool comunicaEOpera)
        {
			// The base sizes are computed first and then overwritten here, so these values always
			// win over the base ones.
			base.DefineTamanhoPacote(comunicaEOpera);

            // Sending data and operating the scale uses small 24000-byte frames; receive-only
            // communication uses 1000000-byte frames.
            if (comunicaEOpera)
            {
                this.QTD_BYTES_POR_FRAME = 24000;
                // The _ORIGINAL copy is kept equal to the working value so anything restoring the
                // frame size comes back to the same number.
                this.QTD_BYTES_POR_FRAME_ORIGINAL = 24000;
                this.DadosFast.TamanhoFrameTX = 24000;
            }
            else
            {
                this.QTD_BYTES_POR_FRAME = 1000000;
                this.QTD_BYTES_POR_FRAME_ORIGINAL = 1000000;
                this.DadosFast.TamanhoFrameTX = 1000000;
            }
        }
		
		/// <summary>
		/// Usado quando a verificação se a balança possui DMP é algo específico do modelo da balança.
		/// </summary>
		protected override bool VerificaSeVersaoPossuiDMP()
		{
			// Reports whether the connected scale has DMP; with no scale information or a version
			// shorter than three characters the answer is false.
			bool VersaoPossuiDMP = false;
			if(this.InformacoesBalanca != null)
			{
				string versao = Alnolor.Componentes.Metodos.NullAsString(this.InformacoesBalanca.Versao);
				if(versao.Length >= 3)
				{
					// Quando o terceiro caracter da versão for número é porque é versão de teste.
					if((versao[2] >= '0') && (versao[2] <= '9'))
					{
						VersaoPossuiDMP = true;
					}
					else if (Alnolor.Componentes.Metodos.NullAsString(this.InformacoesBalanca.Versao).CompareTo("VC06.0225r62") >= 0)
					{
						VersaoPossuiDMP = true;
					}
				}
			}
			return VersaoPossuiDMP;
		}
		
		#region [ Verificações com a versão da balança ]
		/// <summary>
		/// Verifica se a balança esá compatível com o parâmetro IN_RDC_429
		/// A comparação é feita da seguinte maneira: Comparar versao balança com versão considerada ideal,
        /// de acordo com a versão de testes ou não, que está gravada no XML
		/// </summary>
		/// <returns>true=Pode habilitar o parâmetro IN_RDC_429, false=Não pode habilitar o parâmetro</returns>
		/// <remarks>
		/// Cenários para testes de teclas lixo:
		/// 	Balanca e balança tem que permitir tecla:
		/// 		DadosFast == Null
		/// 		InformacoesBalanca == Null
		/// 		(DadosFast.TrabalhaComIN_RDC_429  //Se versão da balança não trabalha com o IN não precisa habilitar.
		/// 	Balança não pliberar permissão para habilitar tecla
		/// 		InformacoesBalanca.Versao == VC09.0317rv14  (versões menores que esta que está no arquivo XML)
		/// </remarks>
		public override bool BalancaCompativelCom_IN_RDC_429()
		{
			bool CompativelCom_IN_RDC_429 = false;
			try
			{
				// With no configuration, no scale information or the feature switched off, the
				// result stays false.
				if((this.DadosFast != null) && (this.InformacoesBalanca != null) && (DadosFast.TrabalhaComIN_RDC_429))
				{
					string VersaoBalanca = this.InformacoesBalanca.Versao;
					if(string.IsNullOrEmpty(VersaoBalanca))
					{
						// When the version string is empty the version reported through the DMP
						// information is tried instead; both null-conditionals keep this from
						// throwing.
						VersaoBalanca = this.InformacoesBalanca?.InformacoesDMP?.VersaoBalanca;
					}
					// Verifica se a versão da balança é válida
					if(string.IsNullOrEmpty(VersaoBalanca) == false)
					{
						// Identifica a partir do XML (VersaoBalancaCompativelComIN_RDC_429) a versão mínima dependendo do tipo de cada balança.
						// Usa o caracter '|' para separar versões de teste de versões professionais
						// Identifica se a balança sendo testada é de teste ou profissional.
						string[] versao = this.DadosFast.VersaoBalancaCompativelComIN_RDC_429.Split(new char[] {'|'});
						string VersaoMinima = versao[0]; // Por padrão usa a versão de teste como mínima
						// The second part of the split is used only when it exists, so a
						// single-value setting applies to both kinds of build.
						if((VersaoBalanca.Length >= 3) && (versao.Length >= 2) && (VersaoBalanca[2] >= '0') && (VersaoBalanca[2] <= '9'))
						{
							// Quando o terceiro caracter da versão for número é porque é versão de teste.
							VersaoMinima = versao[1];
						}
						// Comparison is character by character, so "r9" ranks above "r125"; the
						// minimum strings must be written with the same digit width as the scale
						// reports.
						CompativelCom_IN_RDC_429 = Alnolor.Componentes.Metodos.NullAsString(VersaoBalanca).CompareTo(VersaoMinima) >= 0;
					}
				}
			}
			catch
			{
				// Any failure, including a null minimum-version string, is treated as not
				// compatible rather than propagated.
				CompativelCom_IN_RDC_429 = false; // Em caso de erro retorna não compatível
			}

			return CompativelCom_IN_RDC_429;
		}
		
		/// <summary>
		/// Verifica se a balança esá compatível com o parâmetro IN_Uruguai
		/// </summary>
		/// <returns>true=Pode habilitar o parâmetro IN_Uruguai, false=Não pode habilitar o parâmetro</returns>
		/// <remarks>
		/// Cenários para testes de teclas lixo:
		/// 	Balanca e balança tem que permitir tecla:
		/// 		DadosFast == Null
		/// 		InformacoesBalanca == Null
		/// 		DadosFast.TrabalhaComIN_RDC_429  //Se versão da balança não trabalha com o IN não precisa habilitar.
		/// 		InformacoesBalanca.Versao == null ou VersaoBalanca vazia
		/// 	Balança não pliberar permissão para habilitar tecla
		/// 		InformacoesBalanca.Versao == VC09.0317rv14  (versões menores que esta que está no arquivo XML)
		/// </remarks>
		public override bool BalancaCompativelCom_IN_Uruguai()
		{
			bool CompativelCom_IN_Uruguai = false;
			try
			{
				// Unlike the IN_RDC_429 check, an empty scale version is not looked up in the DMP
				// information; it simply yields false.
				if((this.DadosFast != null) && (this.InformacoesBalanca != null) && (DadosFast.TrabalhaComIN_Uruguai) && !string.IsNullOrEmpty(InformacoesBalanca.Versao))
				{
					string VersaoBalanca = this.InformacoesBalanca.Versao;
					// Identifica a partir do XML (VersaoBalancaCompativelComIN_Uruguai) a versão mínima dependendo do tipo de cada balança.
					// Usa o caracter '|' para separar versões de teste de versões professionais
					// Identifica se a balança sendo testada é de teste ou profissional.
					string[] versao = this.DadosFast.VersaoBalancaCompativelComIN_Uruguai.Split(new char[] {'|'});
					string VersaoMinima = versao[0]; // Por padrão usa a versão de teste como mínima
					if((VersaoBalanca.Length >= 3) && (versao.Length >= 2) && (VersaoBalanca[2] >= '0') && (VersaoBalanca[2] <= '9'))
					{
						// Quando o terceiro caracter da versão for número é porque é versão de teste.
						VersaoMinima = versao[1];
					}
					// Same ordinal comparison and test/production split as the IN_RDC_429 check.
					CompativelCom_IN_Uruguai = Alnolor.Componentes.Metodos.NullAsString(VersaoBalanca).CompareTo(VersaoMinima) >= 0;
				}
			}
			catch
			{
				CompativelCom_IN_Uruguai = false; // Em caso de erro retorna não compatível
			}

			return CompativelCom_IN_Uruguai;
		}
		
		/// <summary>
		/// Verifica se a balança esá compatível com o parâmetro IN_RDC_429_2020_Code128
		/// </summary>
		/// <returns>true=Pode habilitar o parâmetro IN_RDC_429_2020_Code128, false=Não pode habilitar o parâmetro</returns>
		public override bool BalancaCompativelCom_Code128Personalizado()
		{
			bool CompativelCom_IN_Uruguai = false;
			try
			{
				// Same gating as the other checks: configuration present, feature on and a
				// non-empty version, otherwise false.
				if((this.DadosFast != null) && (this.InformacoesBalanca != null) && 
                   (this.DadosFast.TrabalhaComCod128Personalizado) && !string.IsNullOrEmpty(InformacoesBalanca.Versao))
				{
					string VersaoBalanca = this.InformacoesBalanca.Versao;
                    // Identifica a partir do XML (VersaoBalancaCompativelComCod128Personalizado) a versão mínima dependendo do tipo de cada balança.
                    // Usa o caracter '|' para separar versões de teste de versões professionais
                    // Identifica se a balança sendo testada é de teste ou profissional.
                    string[] versao = this.DadosFast.VersaoBalancaCompativelComCod128Personalizado.Split(new char[] {'|'});
					string VersaoMinima = versao[0]; // Por padrão usa a versão de teste como mínima
					if((VersaoBalanca.Length >= 3) && (versao.Length >= 2) && (VersaoBalanca[2] >= '0') && (VersaoBalanca[2] <= '9'))
					{
						// Quando o terceiro caracter da versão for número é porque é versão de teste.
						VersaoMinima = versao[1];
					}
					CompativelCom_IN_Uruguai = Alnolor.Componentes.Metodos.NullAsString(VersaoBalanca).CompareTo(VersaoMinima) >= 0;
				}
			}
			catch
			{
				CompativelCom_IN_Uruguai = false; // Em caso de erro retorna não compatível
			}

			return CompativelCom_IN_Uruguai;
		}
		
		/// <summary>
		/// Verifica a limpeza/exlusão de itens para impressões de lactose e galactose
		/// </summary>
		/// <returns>true=Limpa os itens ao finalizar a impressão do cupom, false=Não limpa/exclui os itens</returns>
		public override bool BalancaCompativelComControleImpressaoLactoseGalactose()
		{
			bool CompativelComControleImpressaoLactoseGalactose = false;
			try
			{
				// A true result means items are cleared after the receipt prints; a false one
				// leaves them.
				if((this.DadosFast != null) && (this.InformacoesBalanca != null) && 
                   (this.DadosFast.FazControleImpressaoLactoseGalactose) && !string.IsNullOrEmpty(InformacoesBalanca.Versao))
				{
					string VersaoBalanca = this.InformacoesBalanca.Versao;
                    // Identifica a partir do XML (VersaoBalancaControleImpressaoLactoseGalactose) a versão mínima dependendo do tipo de cada balança.
                    // Usa o caracter '|' para separar versões de teste de versões professionais
                    // Identifica se a balança sendo testada é de teste ou profissional.
                    string[] versao = this.DadosFast.VersaoBalancaControleImpressaoLactoseGalactose.Split(new char[] {'|'});
					string VersaoMinima = versao[0]; // Por padrão usa a versão de teste como mínima
					if((VersaoBalanca.Length >= 3) && (versao.Length >= 2) && (VersaoBalanca[2] >= '0') && (VersaoBalanca[2] <= '9'))
					{
						// Quando o terceiro caracter da versão for número é porque é versão de teste.
						VersaoMinima = versao[1];
					}
					CompativelComControleImpressaoLactoseGalactose = Alnolor.Componentes.Metodos.NullAsString(VersaoBalanca).CompareTo(VersaoMinima) >= 0;
				}
			}
			catch
			{
				CompativelComControleImpressaoLactoseGalactose = false; // Em caso de erro retorna não compatível
			}

			return CompativelComControleImpressaoLactoseGalactose;
		}
		
		/// <summary>
		/// Verifica se a balança é compatível com fração de medida caseira personalizada
		/// </summary>
		/// <returns>true=Pode habilitar o parâmetro IN_RDC_429_2020_TrabalhaComFracaoMedidaCaseiraPersonalizada, false=Não pode habilitar o parâmetro</returns>
		public override bool BalancaCompativelComFracaoMedidaCaseiraPersonalizada()
		{
			bool com = false;
			try
			{
				// With "VC09.0318r132|VC10.0319r18" set in the constructor, a test build whose
				// third character is a digit is compared against "VC10.0319r18".
				if((this.DadosFast != null) && (this.InformacoesBalanca != null) && 
                   (this.DadosFast.TrabalhaComFracaoMedidaCaseiraPersonalizada) && !string.IsNullOrEmpty(InformacoesBalanca.Versao))
				{
					string VersaoBalanca = this.InformacoesBalanca.Versao;
                    // Identifica a partir do XML (VersaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada) a versão mínima dependendo do tipo de cada balança.
                    // Usa o caracter '|' para separar versões de teste de versões professionais
                    // Identifica se a balança sendo testada é de teste ou profissional.
                    string[] versao = this.DadosFast.VersaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada.Split(new char[] {'|'});
					string VersaoMinima = versao[0]; // Por padrão usa a versão de teste como mínima
					if((VersaoBalanca.Length >= 3) && (versao.Length >= 2) && (VersaoBalanca[2] >= '0') && (VersaoBalanca[2] <= '9'))
					{
						// Quando o terceiro caracter da versão for número é porque é versão de teste.
						VersaoMinima = versao[1];
					}
					com = Alnolor.Componentes.Metodos.NullAsString(VersaoBalanca).CompareTo(VersaoMinima) >= 0;
				}
			}
			catch
			{
				com = false; // Em caso de erro retorna não compatível
			}

			return com;
		}
		#endregion [ Verificações com a versão da balança ]
    }
}
