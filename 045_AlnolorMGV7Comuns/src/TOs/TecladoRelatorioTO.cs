/*
 * Carries one keyboard report row: layer and key number, the item on that key with its
 * description, the department code and description, and a date.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Has no base class, unlike the other TOs here, so it has no inherited Codigo or DescricaoTO
    /// and declares its own int Codigo.
    /// </summary>
    public class TecladoRelatorioTO
    {
        #region private members

        /// <summary>
        /// None of these fields has an initializer, so until assigned Data reads as
        /// DateTime.MinValue and the strings read as null.
        /// </summary>
        private int FCodigo;
        private int FLayerTeclado;        
        private int FNumeroTecla;
        private int FCodigoItem;
        private string FDescricaoItem;
        private DateTime FData;
        private int FCodigoDepartamento;
        private string FDescricaoDepartamento;

        #endregion 

        #region public members
	    
        public int Codigo
        {
	        get { return FCodigo;}
	        set { FCodigo = value;}
        }

        public int LayerTeclado
        {
	        get { return FLayerTeclado;}
	        set { FLayerTeclado = value;}
        }

        public int NumeroTecla
        {
            get { return FNumeroTecla; }
            set { FNumeroTecla = value;}
        }

        public int CodigoItem
        {
            get { return FCodigoItem; }
            set { FCodigoItem = value; }
        }

        public string DescricaoItem
        {
            get { return FDescricaoItem; }
            set { FDescricaoItem = value; }
        }

        public DateTime Data
	    {
		    get { return FData;}
		    set { FData = value;}
	    }

        /// <summary>
        /// Exposed as CodDepartamento although the backing field is FCodigoDepartamento.
        /// </summary>
        public int CodDepartamento
        {
            get { return FCodigoDepartamento; }
            set { FCodigoDepartamento = value; }
        }

        public string DescricaoDepartamento
        {
            get { return FDescricaoDepartamento; }
            set { FDescricaoDepartamento = value; }
        }
        #endregion 
    }
}
