using System;
using System.Collections.Generic;

namespace Controle.Controller
{
    /// <summary>
    /// Request to send a data load or firmware update to a store's scales; property names with
    /// underscores match the incoming field names.
    /// </summary>
    public class JsSolicitacaoCargaViewModel
    {
        public int AssinaturaId { get; set; }
        public int Tipo_Comunicacao { get; set; }
        public int Tipo_Transmissao { get; set; }
        public int Opcao_Comunicacao { get; set; }
        public string Carga_Personalizada { get; set; }
        public string Programa { get; set; }
        public Boolean Transmissao_Simultanea { get; set; }
        public int Numero_Tentativa { get; set; }
        public string Dispositivo_Solicitante { get; set; }
        /// <summary>
        /// Scale entries are untyped here, so each element's shape depends on the sender.
        /// </summary>
        public List<object> Balancas { get; set; }
        /// <summary>
        /// Null when the request is not tied to a schedule.
        /// </summary>
        public int? AgendamentoId { get; set; }
        public Boolean AtualizaFirmareAutomaticamenteDuranteCarga { get; set; }

        /// <summary>
        /// Lista de balanças e Firmwares que devem ser atualizados.
        /// </summary>
        public string BalancasEFw { get; set; }

        /// <summary>
        /// Tipo do programa que será atualizado
        /// </summary>
        public int TipoSoftware { get; set; }

        /// <summary>
        /// Modo de selecção.
        /// </summary>
        public int ModoDeSelecao { get; set; }

        /// <summary>
        /// Identificação da loja.
        /// A mesma loja enviado na carga para atualiza-la.
        /// </summary>
        public int LojaId { get; set; }

        /// <summary>
        /// Atualizar balanças que já se encontram na versão igual ou superior da informada.
        /// </summary>
        public Boolean ForcarAtualizacao { get; set; }
        public string MgvParams { get; set; }

        public Boolean RealizaAtualizacaoSemJumper { get; set; }

        /// <summary>
        /// Null when no user is attached to the request.
        /// </summary>
        public int? UsuarioId { get; set; }

        public int CodigoItem { get; set; }

        public Boolean ModoProducao { get; set; }

        public int IdSeguencialOrdemProducao { get; set; }
    }
}
