/*
 * Configures the Prix5 Plus V8.8 as a BalancaPrix6 variant in its constructor and always reports
 * Display Mapping. Its settings equal those of BalancaPrix5PlusLC apart from the version
 * thresholds. Every feature here uses a single StringDecoder value, so all of them unlock at the
 * same scale version.
 */
using Alnolor.MGV6.Comunicacao.BalancaPrix;
using Alnolor.MGV6.Comunicacao.DadosProdutos;
using Alnolor.MGV6.Comunicacao.Eventos.Args;
using Alnolor.MGV6.Comuns.DadosIntegracao;
using Alnolor.MGV6.Comuns.Enums;


namespace Alnolor.MGV6.Comunicacao.Balancas
{
    /// <summary>
    /// Balança Prix5 Plus V8.8
    /// </summary>
    public class BalancaPrix5PlusV88 : BalancaPrix6
    {

        #region [ Construtor ]
        public BalancaPrix5PlusV88()
            : base()
        {

            // Runs after base(), so each assignment overrides the BalancaPrix6 default and
            // anything not listed keeps it.
            DadosFast.UtilizaCabecalhoH8 = true;
            DadosFast.PossuiH7 = true;
            DadosFast.PossuiDados20000 = true;
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = true;
            DadosFast.PossuiTeclado60 = true;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = false;
            DadosFast.PodeAtualizarDisplay = true;
            DadosFast.RecebeSobrecarga = true;
            DadosFast.ConverteImgConsumidorParaBmp = false;
            DadosFast.TrabalhaComIntervaloDeTara = true;
            DadosFast.TrabalhaCom250Taras = false;
            // This and the next four version thresholds all come from the same StringDecoder id,
            // so giving one feature a different minimum version means giving it its own id.
            DadosFast.VersaoBalancaCompativelComtervaloDeTara = StringDecoder.GetString(-1740981484);
            DadosFast.TrabalhaComAuditoriaOffLine = true;
            DadosFast.VersaoBalancaCompativelAuditoriaOffLine = StringDecoder.GetString(-1740981484);
            DadosFast.TrabalhaComIN_Colombia_RES_333_2011 = true;
            DadosFast.VersaoBalancaCompativelComIN_Colombia_RES_333_2011 = StringDecoder.GetString(-1740981484);
            DadosFast.TrabalhaComOperadoresOffLine = true;
            DadosFast.VersaoBalancaCompativelOperadoresOffLine = StringDecoder.GetString(-1740981484);
            // DeteccaoDesempenhoRedeAutomatico itself is not assigned, so only its version
            // threshold changes here.
            DadosFast.VersaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico = StringDecoder.GetString(-1740981484);
            DadosFast.TipoRemocaoAcentuacao = TipoRemocaoAcentuacaoEnum.RemoverAcentuacaoComFuncoesAlnolor;
            DadosFast.TamanhoFrameTX = 24000;
            DadosFast.TamanhoFrameTXParaMidias = 0;
            // Matches TamanhoFrameTX so the frame size is 24000 in all three places.
            QTD_BYTES_POR_FRAME = 24000;
            QTD_BYTES_POR_FRAME_ORIGINAL = 24000;
            TimeOutCargaAlterados = CONSTANTES.TIMEOUT_COMUNICACAO_ALTERADOS_P5_20k;
            TimeOutCargaCompleta = CONSTANTES.TIMEOUT_COMUNICACAO_P5_20k;
            TimeOutVerificacaoEstado = CONSTANTES.TIMEOUT_COMUNICACAO;
            TimeOutRecepcao = CONSTANTES.TIMEOUT_COMUNICACAO;
            DadosFast.ArquivoFirmwareBalanca = StringDecoder.GetString(-1740981456);
            DadosFast.ArquivoFirmwareDisplay = StringDecoder.GetString(-1740981502);
        }

        /// <summary>
        /// Ignores InformacoesBalanca, so the result is true even when it is null.
        /// </summary>
        protected override bool VerificaSeVersaoPossuiDMP()
        {
            //Prix5 Plus V8.8 sempre irá possuir Display Mapping
            return true;
        }

        #endregion

    }
}
