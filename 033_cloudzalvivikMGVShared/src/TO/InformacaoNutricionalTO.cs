using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable;
using cloud.zalvivik.comuns.portable.Static;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Main nutrition record. It carries the generic panel plus optional RDC429, Colombian and
    /// Chilean sections, each of which may be null.
    /// </summary>
    [Serializable]
    public class InformacaoNutricionalTO : AbstractTO
    {
        /// <summary>
        /// Initialized to an empty list so callers can add to it without a null check; CopyFromMGV6
        /// replaces the instance rather than appending to it.
        /// </summary>
        public List<INCamposAdicionaisRDC429TO> CamposAdicionaisRDC429 { get; set; } = new List<INCamposAdicionaisRDC429TO>();
        public InformacaoNutricionalTO()
        {
        }

        /// <summary>Observacao
        /// PY_Observacao
        /// </summary>
        public string Observacao { get; set; }
        /// <summary>QtdPorcao
        /// PY_QtdPorcao
        /// </summary>
        public int QtdPorcao { get; set; }
        /// <summary>UnidadePorcao
        /// PY_UnidPorcao
        /// </summary>
        public int UnidadePorcao { get; set; }
        /// <summary>MedidaCaseira
        /// PY_UnidMedidaCaseira
        /// </summary>
        public int MedidaCaseira { get; set; }
        /// <summary>FracaoMedidaCaseira
        /// PY_FracaoMedidaCaseira
        /// </summary>
        public int FracaoMedidaCaseira { get; set; }
        /// <summary>DescricaoMedidaCaseira
        /// L_DescricaoMedidaCaseira
        /// </summary>
        public int DescricaoMedidaCaseira { get; set; }
        /// <summary>NaoContemValEnergetico
        /// PY_AO_NaoContemQtdEnergiaDisponivel
        /// </summary>
        public bool NaoContemValEnergetico { get; set; }
        /// <summary>ValorEnergetico
        /// PY_QtdEnergiaDisponivel
        /// </summary>
        public int? ValorEnergetico { get; set; }
        /// <summary>ValorEnergeticoVD
        /// PY_VD_QtdEnergiaDisponivel
        /// </summary>
        public int ValorEnergeticoVD { get; set; }
        /// <summary>ValorEnergeticokJ
        /// PY_QtdEnergiaDisponivel_kj
        /// </summary>
        public int ValorEnergeticokJ { get; set; }
        /// <summary>NaoContemCarboidrato
        /// PY_AO_NaoContemQtdCarboidrato
        /// </summary>
        public bool NaoContemCarboidrato { get; set; }
        /// <summary>Carboidrato
        /// PY_QtdCarboidrato
        /// </summary>
        public decimal? Carboidrato { get; set; }
        /// <summary>CarboidratoVD
        /// PY_VD_QtdCarboidrato
        /// </summary>
        public int CarboidratoVD { get; set; }
        /// <summary>NaoContemProteina
        /// PY_AO_NaoContemQtdProteina
        /// </summary>
        public bool NaoContemProteina { get; set; }
        /// <summary>Proteina
        /// PY_QtdProteina
        /// </summary>
        public decimal? Proteina { get; set; }
        /// <summary>ProteinaVD
        /// PY_VD_QtdProteina
        /// </summary>
        public int ProteinaVD { get; set; }
        /// <summary>NaoContemGorduraTotal
        /// PY_AO_NaoContemQtdGorduraTotal
        /// </summary>
        public bool NaoContemGorduraTotal { get; set; }
        /// <summary>GorduraTotal
        /// PY_QtdGorduraTotal
        /// </summary>
        public decimal? GorduraTotal { get; set; }
        /// <summary>GorduraTotalVD
        /// PY_VD_QtdGorduraTotal
        /// </summary>
        public int GorduraTotalVD { get; set; }
        /// <summary>NaoContemGorduraSaturada
        /// PY_AO_NaoContemQtdGorduraSaturada
        /// </summary>
        public bool NaoContemGorduraSaturada { get; set; }
        /// <summary>GorduraSaturada
        /// PY_QtdGorduraSaturada
        /// </summary>
        public decimal? GorduraSaturada { get; set; }
        /// <summary>GorduraSaturadaVD
        /// PY_VD_QtdGorduraSaturada
        /// </summary>
        public int GorduraSaturadaVD { get; set; }
        /// <summary>NaoContemGorduraTrans
        /// PY_AO_NaoContemQtdGorduraTrans
        /// </summary>
        public bool NaoContemGorduraTrans { get; set; }
        /// <summary>GorduraTrans
        /// PY_QtdGorduraTrans
        /// </summary>
        public decimal? GorduraTrans { get; set; }
        /// <summary>NaoContemFibraAlimentar
        /// PY_AO_NaoContemQtdFibraAlimentar
        /// </summary>
        public bool NaoContemFibraAlimentar { get; set; }
        /// <summary>FibraAlimentar
        /// PY_QtdFibraAlimentar
        /// </summary>
        public decimal? FibraAlimentar { get; set; }
        /// <summary>FibraAlimentarVD
        /// PY_VD_QtdFibraAlimentar
        /// </summary>
        public int FibraAlimentarVD { get; set; }
        /// <summary>NaoContemSodio
        /// PY_AO_NaoContemQtdSodio
        /// </summary>
        public bool NaoContemSodio { get; set; }
        /// <summary>Sodio
        /// PY_QtdSodio
        /// </summary>
        public decimal? Sodio { get; set; }
        /// <summary>SodioVD
        /// PY_VD_QtdSodio
        /// </summary>
        public int SodioVD { get; set; }
        /// <summary>Data
        /// PY_Data
        /// </summary>
        public DateTime Data { get; set; }
        /// <summary>DescricaoCompleta
        /// L_DescricaoCompleta
        /// </summary>
        public string DescricaoCompletaPorcao { get; set; }
        /// <summary>RDC429
        /// Info Nutricional RDC429
        /// </summary>
        public InformacaoNutricionalRDC429TO RDC429 { get; set; }

        /// <summary>RDC429UtilizaCampoAdicional
        /// PY_RDC429UtilizaCampoAdicional
        /// </summary>
        public bool RDC429UtilizaCampoAdicional { get; set; }
        /// <summary>
        /// Excess flags are independent booleans; this class never derives them from the nutrient
        /// amounts.
        /// </summary>
        public bool ExcessoGordura { get; set; }
        public bool ExcessoGorduraSaturada { get; set; }
        public bool ExcessoSodio { get; set; }
        public bool ExcessoAcucar { get; set; }

        /// <summary>
        /// Colombia_333_2011
        /// </summary>
        public InformacaoNutricional_333_2011TO Colombia3332011 { get; set; }


        /// <summary>IngredientBlob
        /// INFO_NUTRICIONAL_RDC429
        /// </summary>
        [IgnoreDataMember]
        [JsonIgnore]
        public string RDC429DATA { get; set; }

        /// <summary>
        /// Excluded from both DataContract and System.Text.Json serialization, so it only travels
        /// through code that sets it directly.
        /// </summary>
        [IgnoreDataMember]
        [JsonIgnore]
        public string RDC429CamposAdicional { get; set; }

        /// <summary>
        /// SwaggerIgnore sits above the doc comment, so the XML summary may not attach to this
        /// property in generated docs.
        /// </summary>
        [SwaggerIgnore]
        /// <summary>IngredientBlob/w>
        /// Colombia3332011
        /// </summary>
        public string Colombia3332011Data { get; set; }

        /// <summary>
        /// Hidden from Swagger but still serialized, since it has no JsonIgnore or
        /// IgnoreDataMember.
        /// </summary>
        [SwaggerIgnore]
        public InformacaoNutricionalChile20606TO Chile { get; set; }
        /// <summary>
        /// Campo para salvar o blob de informação nutricional para chile
        /// </summary>
        public string INChileDados { get; set; }


        /// <summary>
        /// Fills this record from an object of the previous generation. The base class copies
        /// first, and the RDC429 section is then rebuilt from the source instead of keeping
        /// whatever the base copy placed in it.
        /// </summary>
        public override void CopyFromMGV6(object origem)
        {
            base.CopyFromMGV6(origem);

            // Properties are looked up by name on the runtime type of the source, so the source
            // needs no shared base type. SingleOrDefault throws if more than one property has the
            // name, as can happen when a derived class hides a member with new.
            PropertyInfo[] props = origem.GetType().GetProperties();
            PropertyInfo rdc429 = props.SingleOrDefault(x => x.Name == nameof(RDC429));
            // When the source has no RDC429 property, both RDC429 and CamposAdicionaisRDC429 are
            // left as the base copy set them.
            if (rdc429 != null)
            {
                // A fresh instance is created so the copy never shares a reference with the
                // source's section.
                RDC429 = new InformacaoNutricionalRDC429TO();
                MetodosShared.CopiaPropriedades(rdc429.GetValue(origem), RDC429);
                // The extra fields are looked at only when RDC429 exists on the source.
                PropertyInfo campoADC = props.SingleOrDefault(x => x.Name == nameof(CamposAdicionaisRDC429));
                if (campoADC != null)
                {
                    CamposAdicionaisRDC429 = new List<INCamposAdicionaisRDC429TO>();
                    // The as-cast gives null when the value is null or is not enumerable, and
                    // such a value is treated as an empty list.
                    foreach (var item in (campoADC.GetValue(origem) as IEnumerable) ?? new object[0])
                    {
                        INCamposAdicionaisRDC429TO to = new INCamposAdicionaisRDC429TO();
                        MetodosShared.CopiaPropriedades(item, to);
                        CamposAdicionaisRDC429.Add(to);
                    }
                }
            }
        }
    }
}
