using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Flow header whose ordered steps are held in FluxoSequencia.
    /// </summary>
    public class EFluxo : EBase
    {
        private string _descricao;
        private DateTime _data;
        private int _estado;
        /// <summary>
        /// Never initialised here, so FluxoSequencia is null until a list is assigned and must be
        /// checked before iterating.
        /// </summary>
        private List<EFluxoSequencia> _fluxo_sequencia;
        /// <summary>
        /// Inicializa a classe.
        /// </summary>
        public EFluxo()
            : base()
        {
        }

        /// <summary>
        /// This member is private but carries [DataMember], so a data contract serializer still
        /// writes it while code outside the class cannot read or set it.
        /// </summary>
        [DataMember]
        private string descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        /// <summary>
        /// Data de atualização ou criação do registro.
        /// </summary>
        [DataMember]
        public DateTime Data
        {
            get { return _data; }
            set { _data = value; }
        }
        /// <summary>
        /// Estado de utilização. Ativo/Inativo.
        /// </summary>
        [DataMember]
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        /// <summary>
        /// Retorna ou indica a sequencia de operações do fluxo utilizado 
        /// pelo item que está sendo processado.
        /// </summary>
        [DataMember]
        public List<EFluxoSequencia> FluxoSequencia
        {
            get { return _fluxo_sequencia; }
            set { _fluxo_sequencia = value; }
        }
    }
}
