/*
 * Carries a user's account data across the API, with every property a plain get/set pair marked
 * DataMember. Besides identity fields, it holds a list of password-history entries, a list of
 * profile sequence numbers, and flags for a new record and for password expiry. No property
 * validates or transforms its value, and nothing here ties the flags to the other fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOUsuario
    {
        private string fCodigo;
        /// <summary>
        /// NovoRegistro defaults to false, so an instance reports a new record only after a caller
        /// sets it explicitly.
        /// </summary>
        private bool fNovoRegistro;
        private string fLogin;
        private string fNome;
        /// <summary>
        /// Senha is stored exactly as assigned; this class applies no transformation to it.
        /// </summary>
        private string fSenha;
        private string fEmail;
        /// <summary>
        /// Tipo, ConfiguracaoEnvio and Estado are plain ints whose allowed values are not defined
        /// here, and each defaults to 0 when unassigned.
        /// </summary>
        private int fTipo;
        private int fConfiguracaoEnvio;
        private string fInformacao;
        /// <summary>
        /// fData is a non-nullable DateTime, so an unset user reports DateTime.MinValue.
        /// </summary>
        private DateTime fData;
        private int fEstado;
        /// <summary>
        /// Both lists start null because the constructor initializes nothing, so readers must check
        /// for null before iterating. The setters keep the caller's list reference rather than a
        /// copy.
        /// </summary>
        private List<CVOHistoricoSenhasUsuario> fListaHistoricoSenhasUsuario;
        private List<int> fListaSequenciaisPerfil;
        /// <summary>
        /// ExpirarSenha defaults to false, and the class does not relate it to the password-history
        /// list.
        /// </summary>
        private bool fExpirarSenha;

        public CVOUsuario()
        {
        }

        [DataMember]
        public string Codigo
        {
            get
            {
                return this.fCodigo;
            }
            set
            {
                this.fCodigo = value;
            }
        }

        [DataMember]
        public bool NovoRegistro
        {
            get
            {
                return this.fNovoRegistro;
            }
            set
            {
                this.fNovoRegistro = value;
            }
        }

        [DataMember]
        public string Login
        {
            get
            {
                return this.fLogin;
            }
            set
            {
                this.fLogin = value;
            }
        }

        [DataMember]
        public string Nome
        {
            get
            {
                return this.fNome;
            }
            set
            {
                this.fNome = value;
            }
        }

        [DataMember]
        public string Senha
        {
            get
            {
                return this.fSenha;
            }
            set
            {
                this.fSenha = value;
            }
        }

        [DataMember]
        public string Email
        {
            get
            {
                return this.fEmail;
            }
            set
            {
                this.fEmail = value;
            }
        }

        [DataMember]
        public int Tipo
        {
            get
            {
                return this.fTipo;
            }
            set
            {
                this.fTipo = value;
            }
        }

        [DataMember]
        public int ConfiguracaoEnvio
        {
            get
            {
                return this.fConfiguracaoEnvio;
            }
            set
            {
                this.fConfiguracaoEnvio = value;
            }
        }

        [DataMember]
        public string Informacao
        {
            get
            {
                return this.fInformacao;
            }
            set
            {
                this.fInformacao = value;
            }
        }

        [DataMember]
        public DateTime Data
        {
            get
            {
                return this.fData;
            }
            set
            {
                this.fData = value;
            }
        }

        [DataMember]
        public int Estado
        {
            get
            {
                return this.fEstado;
            }
            set
            {
                this.fEstado = value;
            }
        }
        [DataMember]
        public List<CVOHistoricoSenhasUsuario> ListaHistoricoSenhasUsuario
        {
            get
            {
                return this.fListaHistoricoSenhasUsuario;
            }
            set
            {
                this.fListaHistoricoSenhasUsuario = value;
            }
        }

        [DataMember]
        public List<int> ListaSequenciaisPerfil
        {
            get
            {
                return this.fListaSequenciaisPerfil;
            }
            set
            {
                this.fListaSequenciaisPerfil = value;
            }
        }

        [DataMember]
        public bool ExpirarSenha
        {
            get
            {
                return this.fExpirarSenha;
            }
            set
            {
                this.fExpirarSenha = value;
            }
        }
    }
}
