/*
 * Groups five independent boolean flags, each a get/set over its own field, all false on a new
 * instance.
 */
namespace cloud.zalvivik.comuns.portable.TO
{
    public class AlertasTolfluxTO
    {
        /// <summary>
        /// No rule ties the flags together: PossuiAlertasQueNaoParamCiclo and
        /// PossuiAlertasQueParamCiclo can both be true or both false, so readers must check each
        /// one rather than infer one from another.
        /// </summary>
        private bool _PossuiAlertasQueNaoParamCiclo;
        public bool PossuiAlertasQueNaoParamCiclo
        {
            get { return _PossuiAlertasQueNaoParamCiclo; }
            set { _PossuiAlertasQueNaoParamCiclo = value; }
        }

        private bool _PossuiAlertasQueNaoInicializamCiclo;
        public bool PossuiAlertasQueNaoInicializamCiclo
        {
            get { return _PossuiAlertasQueNaoInicializamCiclo; }
            set { _PossuiAlertasQueNaoInicializamCiclo = value; }
        }

        private bool _PossuiAlertasReinicioAutomatico;
        public bool PossuiAlertasReinicioAutomatico
        {
            get { return _PossuiAlertasReinicioAutomatico; }
            set { _PossuiAlertasReinicioAutomatico = value; }
        }

        private bool _PossuiAlertasQueParamCiclo;
        public bool PossuiAlertasQueParamCiclo
        {
            get { return _PossuiAlertasQueParamCiclo; }
            set { _PossuiAlertasQueParamCiclo = value; }
        }

        /// <summary>
        /// A bool cannot be unset, so a false here does not show whether the value was ever
        /// assigned.
        /// </summary>
        private bool _PossuiAlertaModoSimulado;
        public bool PossuiAlertaModoSimulado
        {
            get { return _PossuiAlertaModoSimulado; }
            set { _PossuiAlertaModoSimulado = value; }
        }

    }
}
