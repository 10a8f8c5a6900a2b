/*
 * Holds one product's nutrition facts. Most nutrients pair a NaoContem flag with a nullable value.
 * The class also has optional RDC429, Colombia3332011 and InformacaoNutricionalChile blocks.
 * CopyFromMGV6 first runs the base copy, then uses reflection to read the source's RDC429 value
 * into a fresh block. Only when that property exists does it rebuild CamposAdicionaisRDC429
 * element by element.
 */
using cloud.zalvivik.comuns.Attributes;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace cloud.zalvivik.MGV.Shared.TO.Integracao
{
    [Serializable]
    public class InformacaoNutricionalTO : AbstractTO
    {
        #region [ PROPRIEDADES ]                
        public string Observacao { get; set; }
        public int QtdPorcao { get; set; }
        public int UnidadePorcao { get; set; }
        public int MedidaCaseira { get; set; }
        public int FracaoMedidaCaseira { get; set; }
        public int DescricaoMedidaCaseira { get; set; }
        /// <summary>
        /// Each NaoContem flag sits beside its nullable value, so that "absent" can be recorded
        /// apart from a zero amount.
        /// </summary>
        public bool NaoContemValEnergetico { get; set; }
        public int? ValorEnergetico { get; set; }
        public bool NaoContemCarboidrato { get; set; }
        public decimal? Carboidrato { get; set; }
        public bool NaoContemProteina { get; set; }
        public decimal? Proteina { get; set; }
        public bool NaoContemGorduraTotal { get; set; }
        public decimal? GorduraTotal { get; set; }
        public bool NaoContemGorduraSaturada { get; set; }
        public decimal? GorduraSaturada { get; set; }
        public bool NaoContemGorduraTrans { get; set; }
        public decimal? GorduraTrans { get; set; }
        public bool NaoContemFibraAlimentar { get; set; }
        public decimal? FibraAlimentar { get; set; }
        public bool NaoContemSodio { get; set; }
        public decimal? Sodio { get; set; }
        /// <summary>
        /// Starts as an empty list rather than null, so callers can add entries without a null
        /// check.
        /// </summary>
        public List<INCamposAdicionaisRDC429TO> CamposAdicionaisRDC429 { get; set; } = new List<INCamposAdicionaisRDC429TO>();
        public string DescricaoCompletaPorcao { get; set; }
        /// <summary>
        /// RDC429 stays null unless it is set or CopyFromMGV6 finds an RDC429 property on the
        /// source.
        /// </summary>
        public InformacaoNutricionalRDC429TO RDC429 { get; set; }

        public bool ExcessoGordura { get; set; }
        public bool ExcessoGorduraSaturada { get; set; }
        public bool ExcessoSodio { get; set; }
        public bool ExcessoAcucar { get; set; }
        [SwaggerIgnore]
        public InformacaoNutricional_333_2011TO Colombia3332011 { get; set; }
        [SwaggerIgnore]
        public InformacaoNutricionalChile20606TO InformacaoNutricionalChile { get; set; }
        /// <summary>
        /// JsonIgnore keeps DescricaoTO out of Json.NET output, while the accessors still read and
        /// write the base value.
        /// </summary>
        [JsonIgnore]
        public override string DescricaoTO { get => base.DescricaoTO; set => base.DescricaoTO = value; }
        #endregion        
        #region [ CONSTRUTORES ]

        public InformacaoNutricionalTO() { }
        #endregion

        #region [ MÉTODOS PÚBLICOS ]
        /// <summary>
        /// Matches properties on the source by name through reflection, so the source may be of any
        /// type that exposes RDC429 and CamposAdicionaisRDC429.
        /// </summary>
        public override void CopyFromMGV6(object origem)
        {
            base.CopyFromMGV6(origem);
            var propriedades = origem.GetType().GetProperties();
            // SingleOrDefault returns null when no property has the name and throws if more than
            // one public property carries it.
            var rdc = propriedades.SingleOrDefault(x => x.Name == "RDC429");
            if ( rdc != null )
            {
                // A new block is created on each copy, so no values from an earlier RDC429
                // survive.
                RDC429 = new InformacaoNutricionalRDC429TO();
                cloud.zalvivik.comuns.portable.Static.MetodosShared.CopiaPropriedades(rdc.GetValue(origem), RDC429);
                // This lookup happens only inside the RDC429 branch; without that property,
                // CamposAdicionaisRDC429 is left as it was after the base copy.
                var pCampos = propriedades.SingleOrDefault(x => x.Name == "CamposAdicionaisRDC429");
                if (pCampos != null)
                {
                    // Replacing the list discards any entries the base copy or earlier calls put
                    // there.
                    CamposAdicionaisRDC429 = new List<INCamposAdicionaisRDC429TO>();
                    // A null property value makes the cast null, which is treated as an empty list.
                    foreach(var i in (pCampos.GetValue(origem) as System.Collections.IEnumerable) ?? new object[0])
                    {
                        var to = new INCamposAdicionaisRDC429TO();
                        // Each source element is copied into a new INCamposAdicionaisRDC429TO; for
                        // example, three source entries yield three new entries in the same order.
                        cloud.zalvivik.comuns.portable.Static.MetodosShared.CopiaPropriedades(i, to);
                        this.CamposAdicionaisRDC429.Add(to);
                    }
                }
            }
        }
        #endregion
    }
}
