/*
 * Holds an int Assinatura and an int list ListaDeAssinaturas, the strings MacAddress, Ambiente,
 * Solicitante, NomeComputador, Login and Senha, a long CodigoReferencia and an int
 * StatusReferencia. Every property simply reads or writes its backing field, with no
 * normalisation, so a MacAddress given in upper or lower case, with colons or dashes, is kept
 * exactly as passed in.
 */
namespace cloud.zalvivik.comuns.portable.TO
{
    using System.Collections.Generic;
    public class IdentificadorBasisTO
    {
        private int assinaturaField;

        private string macAddressField;

        private string ambienteField;

        private string solicitanteField;

        private string loginField;

        /// <summary>
        /// Senha is stored and returned as the raw string it was given; nothing in this class
        /// transforms it.
        /// </summary>
        private string senhaField;

        /// <summary>
        /// CodigoReferencia and StatusReferencia both read 0 when unset, so 0 cannot mark a missing
        /// reference apart from a real 0.
        /// </summary>
        private long codigoReferenciaField;

        private int statusReferenciaField;

        private string nomeComputadorField;

        /// <summary>
        /// ListaDeAssinaturas is independent of Assinatura: nothing requires the single value to
        /// appear in the list or keeps the list free of duplicates. The list starts null.
        /// </summary>
        private List<int> listaDeAssinaturasField;

        public IdentificadorBasisTO()
        {
        }

        public int Assinatura
        {
            get
            {
                return assinaturaField;
            }
            set
            {
                assinaturaField = value;
            }
        }

        public string MacAddress
        {
            get
            {
                return macAddressField;
            }
            set
            {
                macAddressField = value;
            }
        }

        public string Ambiente
        {
            get
            {
                return ambienteField;
            }
            set
            {
                ambienteField = value;
            }
        }

        public string Solicitante
        {
            get
            {
                return solicitanteField;
            }
            set
            {
                solicitanteField = value;
            }
        }

        public string Login
        {
            get
            {
                return loginField;
            }
            set
            {
                loginField = value;
            }
        }

        public string Senha
        {
            get
            {
                return senhaField;
            }
            set
            {
                senhaField = value;
            }
        }

        public long CodigoReferencia
        {
            get
            {
                return codigoReferenciaField;
            }
            set
            {
                codigoReferenciaField = value;
            }
        }

        public int StatusReferencia
        {
            get
            {
                return statusReferenciaField;
            }
            set
            {
                statusReferenciaField = value;
            }
        }

        public string NomeComputador
        {
            get
            {
                return nomeComputadorField;
            }
            set
            {
                nomeComputadorField = value;
            }
        }

        public List<int> ListaDeAssinaturas
        {
            get
            {
                return listaDeAssinaturasField;
            }
            set
            {
                listaDeAssinaturasField = value;
            }
        }
    }
}
