using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// MIT Player Light (tbMitPlayerLight): device, grid model and its settings, ticket state and
    /// linked scales. The last ticket message is set only through AtualizarMsgSenha.
    /// </summary>
    public class MitPlayerLightVO : PadraoVO
    {
        public string Codigo { get; set; }

        public string Descricao { get; set; }

        public string EnderecoMAC { get; set; }

        public string EnderecoIP { get; set; }

        public string Versao { get; set; }

        public int Estado { get; set; }

        public int? CodigoDepartamento { get; set; }

        public int CodigoLoja { get; set; }

        public DateTime UltimaRequisicao { get; set; }

        public string HistoricoSenha { get; set; }

        public PosicaoDisplayEnum PosicaoDisplay { get; set; }

        public string NomeDeptoMitPlayer { get; set; }

        public string ValidacaoDeSeguranca { get; set; }

        public int Modelo { get; set; }

        public string DadosConfiguracaoModelo { get; set; }

        public bool UtilizaPopUpSenha { get; set; }

        public bool EspelhaMITPlayer { get; set; }

        public int? MITPlayerBase { get; set; }

        public string ConteudoEditavelEspelhamento { get; set; }

        public int CodigoDispositivo { get; set; }

        public bool UtilizaTeclado { get; set; }

        public bool OcultarTituloTecladoBalanca { get; set; }

        public bool ModeloPossuiSenha { get; set; }

        public string UltimaSenhaNormal { get; set; }

        public string UltimaSenhaPreferencial { get; set; }

        public string UltimaSenhaPreferencialMais { get; set; }

        public bool UtilizaPopUpSenhaZonaUnica { get; set; }

        public int PopUpSenhaZonaUnica { get; set; }

        public EnumTipoMITLight TipoMITLight { get; set; }

        public List<int> ListaBalancasAssociadas { get; set; }

        public string UltimaMsgSenha { get; private set; }

        public void AtualizarMsgSenha(string msgSenha)
        {
            UltimaMsgSenha = msgSenha;
        }
    }
}
