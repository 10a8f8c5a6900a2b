/*
 * Serializable TO holding a remote-load time window: an enabled flag, a start time, an end time
 * and an application configuration code. A new instance starts enabled, with both times set to the
 * moment of construction.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    [Serializable]
    public class HorariosCargaRemotaTO : AbstractTO
    {
        private bool FHabilitado = true;
        /// <summary>
        /// DateTime.Now is read separately for each field initializer, so HoraInicio and
        /// HoraTermino can differ slightly.
        /// </summary>
        private DateTime FHoraInicio = DateTime.Now;
        private DateTime FHoraTermino = DateTime.Now;
        private String FCodigoConfiguracaoAplicacao = String.Empty;
        #region AbstractTO

        public override String DescricaoTO
        {
            get 
            {
                // Always returns an empty string, because no field feeds this description.
                String Retorno = String.Empty;
                return Retorno;
            }
        }

        #endregion AbstractTO

        public HorariosCargaRemotaTO() : base()
        {
        }

        public Boolean Habilitado
        {
            get
            {
                return FHabilitado;     
            }

            set
            {
                FHabilitado = value;      
            }
        }

        public DateTime HoraInicio
        {
            get
            {
                return FHoraInicio;     
            }

            set
            {
                FHoraInicio = value;      
            }  
        }

        public DateTime HoraTermino
        {
            get
            {
                return FHoraTermino;     
            }

            set
            {
                FHoraTermino = value;      
            }
        }

        public String CodigoConfiguracaoAplicacao
        {
            get;
            set;
        }
    }
}
