using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Classe que representa os dados de horarios para carga remota
    /// </summary>
    [Serializable]
    public class HorariosCargaRemotaTO : AbstractTO
    {
        /// <summary>
        /// A new schedule starts enabled.
        /// </summary>
        private bool FHabilitado = true;
        /// <summary>
        /// Both times default to the moment of creation, so a fresh schedule has a zero-length
        /// window until real times are assigned.
        /// </summary>
        private DateTime FHoraInicio = DateTime.Now;
        private DateTime FHoraTermino = DateTime.Now;
        /// <summary>
        /// Links the schedule to an application configuration by code. It starts empty, not null.
        /// </summary>
        private string FCodigoConfiguracaoAplicacao = string.Empty;

        public bool Habilitado
        {
            get { return FHabilitado; }
            set { FHabilitado = value; }
        }

        public DateTime HoraInicio
        {
            get { return FHoraInicio; }
            set { FHoraInicio = value; }
        }

        public DateTime HoraTermino
        {
            get { return FHoraTermino; }
            set { FHoraTermino = value; }
        }
        public string CodigoConfiguracaoAplicacao
        {
            get { return FCodigoConfiguracaoAplicacao; }
            set { FCodigoConfiguracaoAplicacao = value; }
        }

        /// <summary>
        /// Define o dado a ser apresentado no caso do TO ser exibido
        /// isoladamente (não inserido em um controle, como um combo por exemplo).
        /// É recomendado fortemente que este método seja sobrescrito quando necessário
        /// e implementado para retornar o principal campo da entidade usado por um usuário
        /// e não necessariamente o Id do TO. Exemplo: uma TO para um Tipo de Pedido, a propriedade DescricaoTO deveria
        /// retornar o Nome do Tipo de Pedido, já que é o que o usuário quer ver
        /// e que realmente identificaria o registro.
        /// </summary>
        public override string DescricaoTO
        {
            // Schedules have no user-facing text, so this always returns an empty string.
            get { return string.Empty; }
        }
    }
}
