/*
 * Data contract for an import result, exposing a code, a message and whether the item was
 * imported, through IERetorno.
 */
using System;
using System.Runtime.Serialization;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;

namespace TALNEVAN.MGV.Integracao.Arquivos.EntidadesImportacao
{
	[DataContract]
	public class ERetornoImp : IERetorno
	{
		[DataMember]
		public String Codigo { get; set; }
		
		[DataMember]
		public String Msg { get; set; }

		[DataMember]
		public Boolean Importado { get; set; }

	}
}
