/*
 * Carries a user's login data, profiles and password history as a data-contract EBase subclass.
 * Under DataContract only DataMember members are serialized, and every property here is marked,
 * Senha included.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    [DataContract]
    public class EUsuario : EBase
    {
        private String login;
        private String nome;
        private String senha;
        private String informacao;
        private Int32 estado;
        private DateTime data;
        private String email;
        private Int32 tipo;
        /// <summary>
        /// Both flags default to false on a new object.
        /// </summary>
        private Boolean expirar_Senha;
        private Boolean adLdap;
        private List<EPerfisDoUsuario> perfisDoUsuario;
        private List<EHistoricoSenhasUsuario> historicosUsuario;


        /// <summary>
        /// Seeds HistoricosUsuario with an empty list so callers can add to it without a null
        /// check. PerfisDoUsuario gets no list and stays null until assigned.
        /// DataContractSerializer does not run constructors, so after it deserializes an object the
        /// history list is null when the input omits it.
        /// </summary>
        public EUsuario()
        {
            this.HistoricosUsuario = new List<EHistoricoSenhasUsuario>();
        }

        [DataMember]
        public String Login
        {
            get { return login; }
            set
            {
                login = value;
            }
        }
        [DataMember]
        public String Nome { get => nome; set => nome = value; }
        [DataMember]
        public String Senha { get => senha; set => senha = value; }
        [DataMember]
        public String Informacao { get => informacao; set => informacao = value; }
        [DataMember]
        public Int32 Estado { get => estado; set => estado = value; }
        [DataMember]
        public DateTime Data { get => data; set => data = value; }
        [DataMember]
        public String Email { get => email; set => email = value; }
        [DataMember]
        public Int32 Tipo { get => tipo; set => tipo = value; }
        [DataMember]
        public Boolean Expirar_Senha { get => expirar_Senha; set => expirar_Senha = value; }
        [DataMember]
        public Boolean AdLdap { get => adLdap; set => adLdap = value; }
        [DataMember]
        public List<EPerfisDoUsuario> PerfisDoUsuario { get => perfisDoUsuario; set => perfisDoUsuario = value; }
        [DataMember]
        public List<EHistoricoSenhasUsuario> HistoricosUsuario { get => historicosUsuario; set => historicosUsuario = value; }
    }
}
