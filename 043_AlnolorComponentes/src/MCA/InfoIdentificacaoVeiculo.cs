/*
 * Holds a vehicle identification read: the sender, the code read and the equipment side. Setters
 * store values as given, so a null or empty code is kept unchecked.
 */
using System.Xml.Serialization;

namespace Alnolor.Componentes.MCA
{
    public struct InfoIdentificacaoVeiculo
    {
        private LadoRetorno ladoEquipamento;
        private string codigoLido;
        private string remetente;

        public string Remetente
        {
            get { return remetente; }
            set { remetente = value; }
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
