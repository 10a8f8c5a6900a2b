/*
 * Holds an operator record for the OPERADOR table: name, login, password, user type, logoff time,
 * logoff and block flags, and a barcode, all exchanged through the data contract. Estado, Balanca
 * and Data stay out of the data contract. The fields behind Estado and Balanca are also marked
 * NonSerialized, so binary serialization does not carry them either. A deserialized operator
 * therefore does not hold the source object's values for these members.
 */
using System;
using Alnolor.Componentes.Utils;
using System.Runtime.Serialization;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns.TOs
{
	/// <summary>
	/// Responsável por amarzenar todos os atributos da tabela OPERADOR.
	/// </summary>
    [DataContract, Serializable]
	public class OperadorTO: AbstractTO
	{	
		#region Atributos.
	
		/// <summary>
		/// The string fields start empty, so an operator that was never filled in reads "" for
		/// Nome, Operador and Senha.
		/// </summary>
		private String FNome = String.Empty;
		private String FOperador = String.Empty;
		private String FSenha = String.Empty;
		private int FTipoUsuario ;
		private int FTempoLogoff;
        [NonSerialized]
        private EstadoOperador FEstado = EstadoOperador.SemBalanca;
		[NonSerialized]
		private int FBalanca;
        private bool FLogoff = false;
        private bool FBloqueado = false;
        [DataMember]
        public string Nome
        {
            get { return FNome; }
            set { FNome = value; }
        }
		[DataMember]
		public string Operador
		{
			get { return FOperador; }
			set { FOperador = value; }
		}
		[DataMember]
		public string Senha
		{
			get { return FSenha; }
			set { FSenha = value; }
		}
		[DataMember]
		public int TipoUsuario
		{
			get { return FTipoUsuario; }
			set { FTipoUsuario = value; }
		}
		[DataMember]
		public int TempoLogoff
		{
			get { return FTempoLogoff; }
			set { FTempoLogoff = value; }
		}

        [IgnoreDataMember]
        public EstadoOperador Estado
        {
            get { return FEstado; }
            set { FEstado = value; }
        }

        [IgnoreDataMember]
        public int Balanca
        {
            get { return FBalanca; }
            set { FBalanca = value; }
        }

        [DataMember]
        public bool Logoff
        {
            get { return FLogoff; }
            set { FLogoff = value; }
        }

        [DataMember]
        public bool Bloqueado
        {
            get { return FBloqueado; }
            set { FBloqueado = value; }
        }
        [DataMember]
        public string CodBarras
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public DateTime Data
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            // DescricaoTO shows Nome, the person's name, not the Operador login.
            get { return this.Nome; }
        }

		#endregion
	}
}
