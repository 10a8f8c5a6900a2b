using System.Drawing;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
    /// <summary>
    /// Model whose version strings all start at VC16, so a single minimum works for every feature
    /// gate.
    /// </summary>
    public class BalancaPrix7E : BalancaPrixHeader7
    {
        public BalancaPrix7E()
            : base()
        {
            // Faz o download do arquivo com cabeçalho largo do programa.
            this.DadosFast.UtilizaCabecalhoH8 = true;
            this.DadosFast.ConverteImgConsumidorParaBmp = true;
            this.DadosFast.ConverteImgMidiaItemParaBmp = true;

            this.DadosFast.ResolucaoMaxImgConsumidor = new System.Drawing.Size(490, 456);
            // Item media images are converted to bitmap at most 128x128, apart from the 490x456
            // consumer image.
            this.DadosFast.ResolucaoMaxImgMidiaItem = new System.Drawing.Size(128, 128);
            this.DadosFast.TrabalhaComIntervaloDeTara = true;
            this.DadosFast.VersaoBalancaCompativelComtervaloDeTara = "VC16.0342r09";
            this.DadosFast.TrabalhaCom250Taras = true;
            this.DadosFast.TrabalhaComAuditoriaOffLine = true;
            this.DadosFast.VersaoBalancaCompativelAuditoriaOffLine = "VC16.0342r09";
            this.DadosFast.TrabalhaComIN_Colombia_RES_333_2011 = true;
            this.DadosFast.VersaoBalancaCompativelComIN_Colombia_RES_333_2011 = "VC16.0342r09";
            this.DadosFast.TrabalhaComSolicitacaoFornecedorViaQRCode = true;
            this.DadosFast.VersaoBalancaCompativelComSolicitacaoFornecedorViaQRCode = "VC16.0342r09";
            this.DadosFast.TrabalhaComOperadoresOffLine = true;
            this.DadosFast.VersaoBalancaCompativelOperadoresOffLine = "VC16.0342r09";
            this.DadosFast.VersaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico = "VC16.0342r09";
            this.DadosFast.TrabalhaComIN_RDC_429 = true;
            this.DadosFast.VersaoBalancaCompativelComIN_RDC_429 = "VC16.0342r09";
            this.DadosFast.TrabalhaComIN_Uruguai = true;
            this.DadosFast.VersaoBalancaCompativelComIN_Uruguai = "VC16.0342r09";
            this.DadosFast.TrabalhaComCod128Personalizado = true;
            this.DadosFast.VersaoBalancaCompativelComCod128Personalizado = "VC16.0342r09";

            this.DadosFast.ArquivoFirmwareBalanca = "fwcom10.bin";
            this.DadosFast.ArquivoFirmwareDisplay = "fwdis10.bin";
            this.DadosFast.FazControleImpressaoLactoseGalactose = true;
            this.DadosFast.VersaoBalancaControleImpressaoLactoseGalactose = "VC16.0343r08";
            this.DadosFast.TrabalhaComFracaoMedidaCaseiraPersonalizada = true;
            this.DadosFast.VersaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada = "VC16.0336r19";
            this.DadosFast.TrabalhaComInformacaoNutricionalChile = true;
            this.DadosFast.VersaoTrabalhaComInformacaoNutricionalChile = "VC16.0331r20";
            // Turned on with no version gate, so it applies to every firmware of this model.
            this.DadosFast.TrabalhaComLoteLeitorCodigoBarras = true;
        }

        /// <summary>
        /// Usado quando a verificação se a balança possui DMP é algo específico do modelo da balança.
        /// </summary>
        protected override bool VerificaSeVersaoPossuiDMP()
        {
            // PRIX 7 é a partir da VC16 e já vem com DMP
            return true;
        }

        /// <summary> 
        /// Recalcula os tamanhos de pacotes para serem usados durante a próxima comunicação com a balança.</summary>
        /// <param name="comunicaEOpera">Informa se a balança irá receber apenas dados ou também será necessário enviar dados para a balança.</param>
        public override void DefineTamanhoPacote(bool comunicaEOpera)
        {
            base.DefineTamanhoPacote(comunicaEOpera);

            // Same frame sizes as the Prix 6: 24000 bytes when sending and operating, 1000000 when
            // only receiving.
            if (comunicaEOpera)
            {
                this.QTD_BYTES_POR_FRAME = 24000;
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
    }
}
