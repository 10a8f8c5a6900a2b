/*
 * Groups a licence list with a validity date, a reference server string, a backup configuration
 * and extended licensing data. None of the setters check their values, so the object holds
 * whatever the caller assigns.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.LMP.Shared.TO
{
    public class ContainerLicencasLMP
    {
        private List<LicencaLMP> _Licencas;
        private DateTime _Vigencia;
        private string _ServidorReferencia;
        private ContainerConfigBackup _ConfigBackups;
        /// <summary>
        /// DadosEstendidosLicenciamento carries its own Licencas list and Vigencia, separate from
        /// the ones in this class. Nothing here keeps the two copies equal.
        /// </summary>
        private DadosEstendidosLicenciamento _DadosEstendidos;

        /// <summary>
        /// The constructor is empty. Licencas, ConfigBackups and DadosEstendidos stay null and
        /// Vigencia stays DateTime.MinValue until assigned.
        /// </summary>
        public ContainerLicencasLMP()
        {
        }

        public List<LicencaLMP> Licencas
        {
            get
            {
                return _Licencas;
            }

            set
            {
                _Licencas = value;
            }
        }

        public DateTime Vigencia
        {
            get
            {
                return _Vigencia;
            }

            set
            {
                _Vigencia = value;
            }
        }

        public string ServidorReferencia
        {
            get
            {
                return _ServidorReferencia;
            }

            set
            {
                _ServidorReferencia = value;
            }
        }

        public ContainerConfigBackup ConfigBackups
        {
            get
            {
                return _ConfigBackups;
            }

            set
            {
                _ConfigBackups = value;
            }
        }

        public DadosEstendidosLicenciamento DadosEstendidos
        {
            get
            {
                return _DadosEstendidos;
            }

            set
            {
                _DadosEstendidos = value;
            }
        }
    }
}
