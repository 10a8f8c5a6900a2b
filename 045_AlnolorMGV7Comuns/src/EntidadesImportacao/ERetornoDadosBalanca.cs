using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

namespace Alnolor.MGV7.Comuns.EntidadesImportacao
{
    /// <summary>
    /// Classe de entidade (modelo da tabela) que representa os dados de um registro
    /// </summary>
    [Serializable]
    [DataContract]
    public class ERetornoDadosBalanca
    {
        #region Campos, Propriedades e Indexadores (Públicos)

        [DataMember]
        public int Codigo { get; set; }

        /// <summary>
        /// Meio de Comunicação da Balança.
        /// </summary>
        [DataMember]
        public int MeioComunicacao { get; set; }

        /// <summary>
        /// Endereço IP da Balança.
        /// </summary>
        [DataMember]
        public string EnderecoIP { get; set; }


        [DataMember]
        public string VersaoFirmware { get; set; }

        [DataMember]
        public string Etiqueta { get; set; }

        [DataMember]
        public string Modelo { get; set; }

        [DataMember]
        public bool Ativa { get; set; }        
        /// <summary>
        /// Código do Departamento Primário da Balança
        /// </summary>
        [DataMember]
        public int DeptoCodigo { get; set; }
        
        /// <summary>
        /// Códigos dos Departamentos associados à Balança
        /// </summary>
        [DataMember]
        public IEnumerable<int> DeptosAssociados { get; set; }

        [DataMember]
        public string Observacao { get; set; }

        [DataMember]
        public int NumeroCargaBalanca { get; set; }

        [DataMember]
        public int NumeroCargaPrograma { get; set; }

        [DataMember]
        public int EtiquetasImpressas { get; set; }

        [DataMember]
        public int EstadoAtual { get; set; }
        #endregion
    }
}
