/*
 * Describes a lot with an Id, a Modelo from EnumProdutoTALNEVAN, two text fields, two acceptance
 * flags and an integer ClasseAceita.
 */
using priralix.iot.cloud.prix.core.Enums;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class LoteIndicadorTO
    {
        /// <summary>
        /// Stored as _idLote but exposed as Id.
        /// </summary>
        private int _idLote;

        private EnumProdutoTALNEVAN _Modelo;

        private string _InformacaoGenerica;

        private string _Descricao;

        /// <summary>
        /// AceitaItemAmarelo and AceitaItemVerde both start false until set.
        /// </summary>
        private bool _AceitaItemAmarelo;

        private bool _AceitaItemVerde;

        /// <summary>
        /// A plain int; nothing here limits it to any set of classes.
        /// </summary>
        private int _ClasseAceita;

        public LoteIndicadorTO()
        {
        }
        public int Id { get => _idLote; set => _idLote = value; }
        public EnumProdutoTALNEVAN Modelo { get => _Modelo; set => _Modelo = value; }
        public string InformacaoGenerica { get => _InformacaoGenerica; set => _InformacaoGenerica = value; }
        public string Descricao { get => _Descricao; set => _Descricao = value; }
        public bool AceitaItemAmarelo { get => _AceitaItemAmarelo; set => _AceitaItemAmarelo = value; }
        public bool AceitaItemVerde { get => _AceitaItemVerde; set => _AceitaItemVerde = value; }
        public int ClasseAceita { get => _ClasseAceita; set => _ClasseAceita = value; }
    }
}
