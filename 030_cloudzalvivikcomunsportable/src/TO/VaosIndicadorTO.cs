/*
 * Transfer object holding indicator span values as strings. Each quantity has an AB and a BA
 * variant, and the cell variation values come in both directions as well. Nothing here parses or
 * checks the text, so any string, including null, is kept as given.
 */
namespace cloud.zalvivik.comuns.portable.TO
{
    public class VaosIndicadorTO
    {
        private string pesoVaoAB;
        private string pesoVaoBA;
        private string offABsetVao;
        private string offBAsetVao;
        private string varCABVao;
        private string varCBAVao;
        private string varCABVaoCel;
        private string varCBAVaoCel;

        #region 构造方法
        public VaosIndicadorTO() { }
        #endregion
        public string PesoVaoAB { get => pesoVaoAB; set => pesoVaoAB = value; }
        public string PesoVaoBA { get => pesoVaoBA; set => pesoVaoBA = value; }
        /// <summary>
        /// The offset names keep the direction letters in the middle, OffABsetVao and OffBAsetVao.
        /// </summary>
        public string OffABsetVao { get => offABsetVao; set => offABsetVao = value; }
        public string OffBAsetVao { get => offBAsetVao; set => offBAsetVao = value; }
        public string VarCABVao { get => varCABVao; set => varCABVao = value; }
        public string VarCBAVao { get => varCBAVao; set => varCBAVao = value; }
        /// <summary>
        /// The Cel variants hold the per-cell variation values for each direction.
        /// </summary>
        public string VarCABVaoCel { get => varCABVaoCel; set => varCABVaoCel = value; }
        public string VarCBAVaoCel { get => varCBAVaoCel; set => varCBAVaoCel = value; }
    }
}
