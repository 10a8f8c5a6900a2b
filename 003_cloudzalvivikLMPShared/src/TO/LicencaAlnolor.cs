/*
 * One licence entry, as found in InfoHK.Licencas, stored as raw char arrays plus a serial (NSerie)
 * and a cloud id string. Two entries count as equal when both the serial chars and the software
 * chars match. Counts, validity, features and the cloud id are ignored.
 */
using System;

namespace cloud.zalvivik.LMP.Shared.TO
{
    public class LicencaAlnolor : IEquatable<LicencaAlnolor>
    {
        /// <summary>
        /// NumLicencas and NumUtilizacoes are held as chars. Nothing here parses them into numbers.
        /// </summary>
        private char[] _NumLicencas;
        private char[] _Software;
        private char[] _Codigo;
        private char[] _NumUtilizacoes;
        private char[] _Validade;
        private char[] _CKSValido;
        private char[] _Reservado;
        private char[] _Funcionalidades;
        private NSerie _NSerie;
        /// <summary>
        /// The only string field, and it takes no part in Equals.
        /// </summary>
        private string _IdLicencaCloud;

        public char[] NumLicencas
        {
            get
            {
                return _NumLicencas;
            }

            set
            {
                _NumLicencas = value;
            }
        }

        public char[] Software
        {
            get
            {
                return _Software;
            }

            set
            {
                _Software = value;
            }
        }

        public char[] Codigo
        {
            get
            {
                return _Codigo;
            }

            set
            {
                _Codigo = value;
            }
        }

        public char[] NumUtilizacoes
        {
            get
            {
                return _NumUtilizacoes;
            }

            set
            {
                _NumUtilizacoes = value;
            }
        }

        public char[] Validade
        {
            get
            {
                return _Validade;
            }

            set
            {
                _Validade = value;
            }
        }

        public char[] CKSValido
        {
            get
            {
                return _CKSValido;
            }

            set
            {
                _CKSValido = value;
            }
        }

        public char[] Reservado
        {
            get
            {
                return _Reservado;
            }

            set
            {
                _Reservado = value;
            }
        }

        public char[] Funcionalidades
        {
            get
            {
                return _Funcionalidades;
            }

            set
            {
                _Funcionalidades = value;
            }
        }


        public NSerie NSerie
        {
            get
            {
                return _NSerie;
            }

            set
            {
                _NSerie = value;
            }
        }

        public string IdLicencaCloud
        {
            get
            {
                return _IdLicencaCloud;
            }

            set
            {
                _IdLicencaCloud = value;
            }
        }

        /// <summary>
        /// Example: serial "123" and software "AB" on both sides gives true; the same serial with
        /// software "AB" versus "AC" gives false. A null other or a null NSerie on either side
        /// throws NullReferenceException. A null Serie or Software array becomes an empty string,
        /// so two nulls compare equal.
        /// </summary>
        public bool Equals(LicencaAlnolor other)
        {
            String nsa = new string(this.NSerie.Serie);

            String softa = new string(Software);

            String nsb = new string(other.NSerie.Serie);

            String softb = new string(other.Software);

            return nsa.Equals(nsb) && softa.Equals(softb);
        }
    }
}
