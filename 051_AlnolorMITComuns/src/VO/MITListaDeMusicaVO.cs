using System;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Entry that links a list to a MITPlayer with a position. Descricao and Duracao are carried
    /// alongside.
    /// </summary>
    public class MITListaDeMusicaVO : PadraoVO, IComparable
    {
        public int CodigoMITPlayer { get; set; }
        public int CodigoLista { get; set; }
        public int Ordem { get; set; }
        public string Descricao { get; set; }
        public int Duracao { get; set; }

        /// <summary>
        /// Returns 0 only when CodigoLista, CodigoMITPlayer and Ordem all match. Otherwise the
        /// first differing field, in that order, decides the result, and null gives 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null) return 1;
            MITListaDeMusicaVO c = obj as MITListaDeMusicaVO;
            if (c != null)
            {
                if (CodigoLista.CompareTo((c).CodigoLista) != 0)
                    return CodigoLista.CompareTo((c).CodigoLista);
                if (CodigoMITPlayer.CompareTo(c.CodigoMITPlayer) != 0)
                    return CodigoMITPlayer.CompareTo(c.CodigoMITPlayer);
                if (Ordem.CompareTo(c.Ordem) != 0)
                    return Ordem.CompareTo(c.Ordem);
                return 0;
            }
            else
                throw new ArgumentException("Object is not a MITListaDeMusicaVO");
                
        }

    }
}
