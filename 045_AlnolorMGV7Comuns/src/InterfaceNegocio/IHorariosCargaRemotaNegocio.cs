/*
 * Declares remote-load schedule settings: an enable flag, start and end times and a configuration
 * code, plus validation, queries by configuration and a delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IHorariosCargaRemotaNegocio : IAbstractNegocio
    {
        bool Habilitado { get; set; }
        DateTime HoraInicio { get; set; }
        DateTime HoraTermino { get; set; }
        string CodigoConfiguracaoAplicacao { get; set; }

        void AtualizaDados(HorariosCargaRemotaTO horariosCargaRemotaTO);
        void ValidaSalvar();
        List<HorariosCargaRemotaTO> ConsultaPorCodConfiguracao(string codigoConfiguracaoAplicacao);
        /// <summary>
        /// This overload takes a DataTable instead of the configuration code string.
        /// </summary>
        List<HorariosCargaRemotaTO> ConsultaPorCodConfiguracao(DataTable tabela);
        /// <summary>
        /// Takes no configuration code, so the configuration it acts on has to come from the object
        /// itself, not from an argument.
        /// </summary>
        void ExcluirPorConfiguracao();
    }
}
