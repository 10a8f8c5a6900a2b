/*
 * Carries one nutrition table: serving and contents text, calories, amounts for fats, trans fat,
 * sodium, carbohydrates, fiber, sugars, proteins and cholesterol, most paired with a VD integer,
 * plus vitamins, calcium and iron, and a free-text Observacao that doubles as its description.
 * Every property is a data member, and the string fields start as empty strings rather than null.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable]
    [DataContract]
    public class InformacaoNutricional_333_2011TO : AbstractTO
    {
        [DataMember]
        public override string Codigo { get; set; } = string.Empty;

        [DataMember]
        public string Observacao { get; set; } = string.Empty;

        [DataMember]
        public string Porcion { get; set; } = string.Empty;

        [DataMember]
        public string Contiene { get; set; } = string.Empty;

        [DataMember]
        public int Calorias { get; set; }

        [DataMember]
        public int CalGrasa { get; set; }

        [DataMember]
        public double Grasa { get; set; }

        [DataMember]
        public int GrasaVD { get; set; }

        [DataMember]
        public double GrasaSat { get; set; }

        [DataMember]
        public int GrasaSatVD { get; set; }

        [DataMember]
        public double Trans { get; set; }

        [DataMember]
        public int Sodio { get; set; }

        [DataMember]
        public int SodioVD { get; set; }

        [DataMember]
        public double CarbTotal { get; set; }

        [DataMember]
        public int CarbTotalVD { get; set; }

        [DataMember]
        public double Fibra { get; set; }

        [DataMember]
        public int FibraVD { get; set; }

        [DataMember]
        public double Azucares { get; set; }

        [DataMember]
        public double Proteina { get; set; }

        [DataMember]
        public int ProteinasVD { get; set; }

        [DataMember]
        public int Colest { get; set; }

        [DataMember]
        public int ColestVD { get; set; }

        [DataMember]
        public int VitA { get; set; }

        [DataMember]
        public int VitC { get; set; }

        [DataMember]
        public int Calcio { get; set; }

        [DataMember]
        public int Hierro { get; set; }

        /// <summary>
        /// Defaults to the creation time of the object.
        /// </summary>
        [DataMember]
        public DateTime Data { get; set; } = DateTime.Now;

        [DataMember]
        public override string DescricaoTO
        {
            get 
            {
                // Null and empty Observacao both yield string.Empty, so the description is never
                // null.
                if (!string.IsNullOrEmpty(Observacao))
                    return Observacao;
                else
                    return string.Empty;
            }
        }
    }
}
