using System;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.Componentes;
using System.Runtime.Serialization;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Classe que existe os dados do operador
    /// </summary>
    [DataContract]
    [Serializable]
    public class OperadorTO : AbstractTO
    {
        #region Propriedades
        
        [DataMember]
        public String Nome
        {
            get { return FNome; }
            set { FNome = value; }
        }
        [DataMember]
        public String Operador
        {
            get { return FOperador; }
            set { FOperador = value; }
        }
        [DataMember]
        public String Senha
        {
            // Sent in the data contract as stored, so the same value reaches every receiver of the
            // contract.
            get { return FSenha; }
            set { FSenha = value; }
        }
        [DataMember]
        public Int32 TipoUsuario
        {
            get { return FTipoUsuario; }
            set { FTipoUsuario = value; }
        }
        [DataMember]
        public Int32 TempoLogoff
        {
            get { return FTempoLogoff; }
            set { FTempoLogoff = value; }
        }
        /// <summary>
        /// Indica se o operador está na vez ou não
        /// </summary>
        [IgnoreDataMember]
        public EstadoOperador Estado
        {
            // Kept out of both serialization formats. A received copy starts as SemBalanca with
            // scale 0.
            get { return FEstado; }
            set { FEstado = value; }
        }
        /// <summary>
        /// Balança atual em que o recurso está sendo movimentado
        /// </summary>
        [IgnoreDataMember]
        public Int32 Balanca
        {
            get { return FBalanca; }
            set { FBalanca = value; }
        }
        [DataMember]
        public Boolean Logoff
        {
            get { return FLogoff; }
            set { FLogoff = value; }
        }
        [DataMember]
        public Boolean Bloqueado
        {
            get { return FBloqueado; }
            set { FBloqueado = value; }
        }
        [DataMember]
        public String CodBarras { get; set; }

        /// <summary>
        /// Atributo utilizado no cancelamento do operador, armazena a
        /// data do desbloqueio do usuario
        /// </summary>
        [IgnoreDataMember]
        public DateTime Data { get; set; }
        /// <summary>
        /// Método sobrescrito que retorna a descrição do to
        /// </summary>
        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get{ return Nome; }
        }
        #endregion
        
        #region Variáveis

        private String FNome = String.Empty;

        private String FOperador = String.Empty;

        private String FSenha = String.Empty;

        private Int32 FTipoUsuario = 0;

        private Int32 FTempoLogoff = 0;

        /// <summary>
        /// Runtime-only state, so a deserialized operator is always unattached to a scale.
        /// </summary>
        [NonSerialized]
        private EstadoOperador FEstado = EstadoOperador.SemBalanca;
        
        [NonSerialized]
        private Int32 FBalanca = 0;
        
        private Boolean FLogoff = false;  
        
        private Boolean FBloqueado = false;
        #endregion
    }
}
