using Alnolor.Componentes;


namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix5Plus : BalancaPrixDMP
    {
        public BalancaPrix5Plus()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = true;
            DadosFast.PossuiTeclado60 = true;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = false;
            DadosFast.ArquivoFirmwareBalanca = "MGVPrix5_Trend_15L_v7011_230821";
            DadosFast.PodeAtualizarDisplay = true;
            DadosFast.ArquivoFirmwareDisplay = "MGVPrixWeb_8609_v01030";
            DadosFast.RecebeSobrecarga = true;
            DadosFast.TrabalhaComIntervaloDeTara = true;
            DadosFast.VersaoBalancaCompativelComtervaloDeTara = "Trend_v1010_V1.007.01";
            DadosFast.TrabalhaComAuditoriaOffLine = true;
            DadosFast.VersaoBalancaCompativelAuditoriaOffLine = "CVK_046_V1007_01";
            DadosFast.TrabalhaComIN_Colombia_RES_333_2011 = true;
            DadosFast.VersaoBalancaCompativelComIN_Colombia_RES_333_2011 = "CASHIER_DATABBANK_V1_007_00";
            DadosFast.TrabalhaComOperadoresOffLine = true;
            DadosFast.VersaoBalancaCompativelOperadoresOffLine = "150kg-V1007.01";
            DadosFast.TrabalhaComIN_RDC_429 = true;
            DadosFast.VersaoBalancaCompativelComIN_RDC_429 = "TREND_REF_628-50MGV10";
            DadosFast.TrabalhaComCod128Personalizado = true;
            DadosFast.VersaoBalancaCompativelComCod128Personalizado = "TREND_REF_628-50MGV10";
            DadosFast.FazControleImpressaoLactoseGalactose = true;
            DadosFast.VersaoBalancaControleImpressaoLactoseGalactose = "TREND_LC_V0.1_205";
            DadosFast.TrabalhaComFracaoMedidaCaseiraPersonalizada = true;
            DadosFast.VersaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada = "  Trend_v1010_V1.005.01";

        }

        protected override void AtualizacaoInformacoesAntesTransmissao()
        {
            base.AtualizacaoInformacoesAntesTransmissao();

            if (Metodos.NullAsString(this.InformacoesBalanca.Versao).CompareTo("v7.0.9.5") >= 0)
            {
                this.DadosFast.TipoRemocaoAcentuacao = Alnolor.MGV7.Comuns.Enums.TipoRemocaoAcentuacaoEnum.semAcentos;
            }

        }

        protected override byte[] ObtemValorDoBinario(byte[] valorBinario)
        {
            // Copies bytes 0 and 1 of the input into a new two-byte array and drops the rest, so
            // {0x12, 0x34, 0x56} gives {0x12, 0x34}. An input shorter than two bytes throws
            // IndexOutOfRangeException.
            byte[] Resultado = new byte[2] { 0x00, valorBinario[1] };

            Resultado[0] = valorBinario[0];

            return Resultado;
        }

        protected override bool VerificaSeVersaoPossuiDMP()
        {
            // Stays false when InformacoesBalanca is null or its version sorts before "V7.1009.8"
            // as text.
            bool RetornoFinal = false;

            if (this.InformacoesBalanca != null)
                if (Metodos.NullAsString(this.InformacoesBalanca.Versao).CompareTo("V7.1009.8") >= 0)
                {
                    RetornoFinal = true;
                }

            return RetornoFinal;
        }

    }
}
