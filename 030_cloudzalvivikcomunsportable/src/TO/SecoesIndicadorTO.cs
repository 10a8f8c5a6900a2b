namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Objeto de Seções do Indicador de Movimento
    /// </summary>
    public class SecoesIndicadorTO
    {
        /// <summary>
        /// Only FxCorrSp is numeric. The other values are kept as text exactly as exchanged with
        /// the indicator, so they must be parsed before any arithmetic.
        /// </summary>
        int fxCorrSp;
        string ftCorrSp;
        string conSec;
        /// <summary>
        /// The AB and BA pairs describe the two directions of a section, and each pair should be
        /// filled together.
        /// </summary>
        string pesoSecaoAB;
        string pesoSecaoBA;
        /// <summary>
        /// The offset and count names mix the AB/BA suffix into different positions (OffABsetSec,
        /// VarCountABSec). These names are the serialised keys, so they must not be "tidied".
        /// </summary>
        string offABsetSec;
        string offBAsetSec;
        string varCountABSec;

        string varCountBASec;
        #region Construtor
        /// <summary>
        /// Construtor Padrão.
        /// </summary>
        public SecoesIndicadorTO()
        {
        }

        #endregion

        /// <summary>
        /// Faixa de correção de setpoint.
        /// </summary>
        public int FxCorrSp
        {
            get { return fxCorrSp; }
            set { fxCorrSp = value; }
        }
        /// <summary>
        /// Fator de correção de setpoint.
        /// </summary>
        public string FtCorrSp
        {
            get { return ftCorrSp; }
            set { ftCorrSp = value; }
        }

        /// <summary>
        /// Configurações da seção_
        /// </summary>
        public string ConSec
        {
            get { return conSec; }
            set { conSec = value; }
        }

        /// <summary>
        /// Peso da Seção AB.
        /// </summary>
        public string PesoSecaoAB
        {
            get { return pesoSecaoAB; }
            set { pesoSecaoAB = value; }
        }

        /// <summary>
        /// Peso da Seção BA
        /// </summary>
        public string PesoSecaoBA
        {
            get { return pesoSecaoBA; }
            set { pesoSecaoBA = value; }
        }

        /// <summary>
        /// Offset da Seção AB
        /// </summary>
        public string OffABsetSec
        {
            get { return offABsetSec; }
            set { offABsetSec = value; }
        }

        /// <summary>
        /// Offset da Seção BA
        /// </summary>
        public string OffBAsetSec
        {
            get { return offBAsetSec; }
            set { offBAsetSec = value; }
        }

        /// <summary>
        /// Variável Count da Seção AB
        /// </summary>
        public string VarCountABSec
        {
            get { return varCountABSec; }
            set { varCountABSec = value; }
        }

        /// <summary>
        /// Variável Count da Seção BA
        /// </summary>
        public string VarCountBASec
        {
            get { return varCountBASec; }
            set { varCountBASec = value; }
        }
    }
}
