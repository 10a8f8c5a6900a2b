/*
 * Holds an additional identification read: the sender, the vehicle tag, the code that was read and
 * the equipment side. Properties are plain field accessors with no validation, and unlike
 * InfoIdentificacaoVeiculo it also carries a separate tag string.
 */
using System.Xml.Serialization;

namespace Alnolor.Componentes.MCA
{
    public struct InfoIdentificacaoAdicional
    {
        private string remetente;
        private string tagVeiculo;
        private string codigoLido;
        private LadoRetorno ladoEquipamento;

        public string Remetente
        {
            get { return remetente; }
            set { remetente = value; }
        }

        public string TagVeiculo
        {
            get { return tagVeiculo; }
            set { tagVeiculo = value; }
        }

        public string CodigoLido
        {
            get { return codigoLido; }
            set { codigoLido = value; }
        }

        public LadoRetorno LadoEquipamento
        {
            get { return ladoEquipamento; }
            set { ladoEquipamento = value; }
        }
    }
}
