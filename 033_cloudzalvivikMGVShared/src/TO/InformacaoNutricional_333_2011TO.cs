/*
 * Holds a nutrition-facts record with Spanish-named fields (serving, calories, fats, carbohydrate,
 * fibre, sugars, protein, cholesterol, vitamins and minerals) as plain get/set properties over
 * private fields. It also has a timestamp set at construction. It derives from AbstractTO and
 * overrides DescricaoTO so the record's description comes from its observation text. In this
 * document, InformacaoNutricionalTO keeps one instance in its Colombia3332011 property.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable;
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class InformacaoNutricional_333_2011TO : AbstractTO
    {
        /// <summary>
        /// The three strings start as string.Empty rather than null, so a new instance returns
        /// empty text from Observacao, Porcion and Contiene; a setter may still store null.
        /// </summary>
        string _Observacao = string.Empty;
        string _Porcion = string.Empty;
        string _Contiene = string.Empty;
        /// <summary>
        /// Calories, sodium, cholesterol, vitamins, minerals and every VD value are whole ints,
        /// while fat, saturated and trans fat, carbohydrate, fibre, sugars and protein are doubles
        /// that can carry fractions.
        /// </summary>
        int _Calorias;
        int _CalGrasa;
        /// <summary>
        /// Double amounts keep binary rounding: 0.1 plus 0.2 gives 0.30000000000000004, so
        /// comparing these values for equality needs a tolerance.
        /// </summary>
        double _Grasa;
        int _GrasaVD;
        double _GrasaSat;
        int _GrasaSatVD;
        double _Trans;
        int _Sodio;
        int _SodioVD;
        double _CarbTotal;
        int _CarbTotalVD;
        double _Fibra;
        int _FibraVD;
        double _Azucares;
        double _Proteina;
        int _ProteinasVD;
        int _Colest;
        int _ColestVD;
        int _VitA;
        int _VitC;
        int _Calcio;
        int _Hierro;
        /// <summary>
        /// DateTime.Now is read once per instance, when the object is constructed, and gives local
        /// time; each record gets its own timestamp until the setter replaces it.
        /// </summary>
        DateTime _Data = DateTime.Now;

        /// <summary>
        /// The constructor runs only the field initialisers, giving empty strings, zero nutrients
        /// and the construction time in Data.
        /// </summary>
        public InformacaoNutricional_333_2011TO()
        {
        }

        /// <summary>OBSERVACAO
        /// PY_Observacao
        /// </summary>
        public string Observacao
        {
            get { return _Observacao; }
            set { _Observacao = value; }
        }

        /// <summary>Porcion
        /// PY_Porcion - PT_Porcion
        /// </summary>
        public string Porcion
        {
            get { return _Porcion; }
            set { _Porcion = value; }
        }

        /// <summary>Contiene
        /// PY_Contiene - PT_Contiene
        /// </summary>
        public string Contiene
        {
            get { return _Contiene; }
            set { _Contiene = value; }
        }

        /// <summary>Calorias
        /// PY_Calorias
        /// </summary>
        public int Calorias
        {
            get { return _Calorias; }
            set { _Calorias = value; }
        }

        /// <summary>CalGrasa
        /// PY_CalGrasa
        /// </summary>
        public int CalGrasa
        {
            get { return _CalGrasa; }
            set { _CalGrasa = value; }
        }

        /// <summary>Grasa
        /// PY_Grasa
        /// </summary>
        public double Grasa
        {
            get { return _Grasa; }
            set { _Grasa = value; }
        }

        /// <summary>GrasaVD
        /// PY_GrasaVD
        /// </summary>
        public int GrasaVD
        {
            get { return _GrasaVD; }
            set { _GrasaVD = value; }
        }

        /// <summary>GrasaSat
        /// PY_GrasaSat
        /// </summary>
        public double GrasaSat
        {
            get { return _GrasaSat; }
            set { _GrasaSat = value; }
        }

        /// <summary>GrasaSatVD
        /// PY_GrasaSatVD
        /// </summary>
        public int GrasaSatVD
        {
            get { return _GrasaSatVD; }
            set { _GrasaSatVD = value; }
        }

        /// <summary>Trans
        /// PY_Trans
        /// </summary>
        public double Trans
        {
            get { return _Trans; }
            set { _Trans = value; }
        }

        /// <summary>Sodio
        /// PY_Sodio
        /// </summary>
        public int Sodio
        {
            get { return _Sodio; }
            set { _Sodio = value; }
        }

        /// <summary>SodioVD
        /// PY_SodioVD
        /// </summary>
        public int SodioVD
        {
            get { return _SodioVD; }
            set { _SodioVD = value; }
        }

        /// <summary>CarbTotal
        /// PY_CarbTotal
        /// </summary>
        public double CarbTotal
        {
            get { return _CarbTotal; }
            set { _CarbTotal = value; }
        }

        /// <summary>CarbTotalVD
        /// PY_CarbTotalVD
        /// </summary>
        public int CarbTotalVD
        {
            get { return _CarbTotalVD; }
            set { _CarbTotalVD = value; }
        }

        /// <summary>Fibra
        /// PY_Fibra
        /// </summary>
        public double Fibra
        {
            get { return _Fibra; }
            set { _Fibra = value; }
        }

        /// <summary>FibraVD
        /// PY_FibraVD
        /// </summary>
        public int FibraVD
        {
            get { return _FibraVD; }
            set { _FibraVD = value; }
        }

        /// <summary>Azucares
        /// PY_Azucares
        /// </summary>
        public double Azucares
        {
            get { return _Azucares; }
            set { _Azucares = value; }
        }

        /// <summary>Proteina
        /// PY_Proteina
        /// </summary>
        public double Proteina
        {
            get { return _Proteina; }
            set { _Proteina = value; }
        }

        /// <summary>ProteinasVD
        /// PY_ProteinasVD
        /// </summary>
        public int ProteinasVD
        {
            get { return _ProteinasVD; }
            set { _ProteinasVD = value; }
        }

        /// <summary>Colest
        /// PY_Colest
        /// </summary>
        public int Colest
        {
            get { return _Colest; }
            set { _Colest = value; }
        }

        /// <summary>ColestVD
        /// PY_ColestVD
        /// </summary>
        public int ColestVD
        {
            get { return _ColestVD; }
            set { _ColestVD = value; }
        }

        /// <summary>VitA
        /// PY_VitA
        /// </summary>
        public int VitA
        {
            get { return _VitA; }
            set { _VitA = value; }
        }

        /// <summary>VitC
        /// PY_VitC
        /// </summary>
        public int VitC
        {
            get { return _VitC; }
            set { _VitC = value; }
        }

        /// <summary>Calcio
        /// PY_Calcio
        /// </summary>
        public int Calcio
        {
            get { return _Calcio; }
            set { _Calcio = value; }
        }

        /// <summary>Hierro
        /// PY_Hierro
        /// </summary>
        public int Hierro
        {
            get { return _Hierro; }
            set { _Hierro = value; }
        }

        /// <summary>Data
        /// PY_Data
        /// </summary>
        public DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        /// <summary>
        /// The getter turns a null or empty Observacao into string.Empty, so it never returns null.
        /// A value of "abc" comes back as "abc". A single space " " also comes back unchanged,
        /// because IsNullOrEmpty does not trim.
        /// </summary>
        public override string DescricaoTO
        {
            get
            {
                if (!string.IsNullOrEmpty(Observacao))
                    return Observacao;
                // This branch is reached only for null or "", so callers can concatenate the
                // result without a null check.
                return string.Empty;
            }
        }
    }
}
