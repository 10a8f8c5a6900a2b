/*
 * Holds a record whose scalar fields are raw char arrays, plus nested parts: a serial (NSerie), a
 * message block (MSG), a list of LicencaAlnolor entries and an InfoUpdateMGV block. Equality looks
 * only at the Serie chars of NS. Two records with the same serial but different licences, counters
 * or keys therefore count as equal.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.LMP.Shared.TO
{
    /// <summary>
    /// Essa classe é deserializada do arquivo hk.dat e de dados vindos do Rastrowin
    /// </summary>
    public class InfoHK : IEquatable<InfoHK>
    {
        private NSerie _NS;
        /// <summary>
        /// The fields are char arrays, not strings. Code that needs text builds a string from them,
        /// as Equals does with NS.Serie.
        /// </summary>
        private char[] _CKS;
        private char[] _QtdConexoes;
        private char[] _TipoHK;
        private MSG _MSG;
        /// <summary>
        /// A List&lt;LicencaAlnolor&gt; assigned here matches elements in Contains and IndexOf
        /// through LicencaAlnolor.Equals, that is, by serial and software.
        /// </summary>
        private IList<LicencaAlnolor> _Licencas;
        private char[] _QtdAlteracoes;
        private char[] _ChaveCripto;
        private char[] _Porta;
        private char[] _QtdLicensas;
        private char[] _Software;
        private char[] _Codigo;
        private InfoUpdateMGV _InfoUpdateMGV;
        private char[] _Reservado;

        public NSerie NS
        {
            get
            {
                return _NS;
            }

            set
            {
                _NS = value;
            }
        }

        public char[] CKS
        {
            get
            {
                return _CKS;
            }

            set
            {
                _CKS = value;
            }
        }

        public char[] QtdConexoes
        {
            get
            {
                return _QtdConexoes;
            }

            set
            {
                _QtdConexoes = value;
            }
        }

        public char[] TipoHK
        {
            get
            {
                return _TipoHK;
            }

            set
            {
                _TipoHK = value;
            }
        }

        public MSG MSG
        {
            get
            {
                return _MSG;
            }

            set
            {
                _MSG = value;
            }
        }


        public IList<LicencaAlnolor> Licencas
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

        public char[] QtdAlteracoes
        {
            get
            {
                return _QtdAlteracoes;
            }

            set
            {
                _QtdAlteracoes = value;
            }
        }

        public char[] ChaveCripto
        {
            get
            {
                return _ChaveCripto;
            }

            set
            {
                _ChaveCripto = value;
            }
        }

        public char[] Porta
        {
            get
            {
                return _Porta;
            }

            set
            {
                _Porta = value;
            }
        }

        public char[] QtdLicensas
        {
            get
            {
                return _QtdLicensas;
            }

            set
            {
                _QtdLicensas = value;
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

        public InfoUpdateMGV InfoUpdateMGV
        {
            get
            {
                return _InfoUpdateMGV;
            }

            set
            {
                _InfoUpdateMGV = value;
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

        /// <summary>
        /// Example: if both NS.Serie arrays hold '1','2','3', both strings are "123" and the result
        /// is true. A null other or a null NS throws NullReferenceException. A null Serie array
        /// becomes an empty string, so two records with null Serie compare equal. Only the
        /// IEquatable method is written; Equals(object) and GetHashCode keep reference behaviour,
        /// so hashed collections do not merge equal records.
        /// </summary>
        public bool Equals(InfoHK other)
        {
            String nsa = new string(NS.Serie);
            String nsb = new string(other.NS.Serie);
            return nsa.Equals(nsb);
        }
    }
}
