/*
 * Holds two integer codes that tie an EtiquetaCodigo to a TipoBalCodigo, both starting at 0.
 * Reading DescricaoTO always throws, so any code that asks this record for its description fails.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class EtiquetaTipoBalTO : AbstractTO
    {
        #region Attributes

        private int FEtiquetaCodigo;
        private int FTipoBalCodigo;

        #endregion

        #region Properties

        public int EtiquetaCodigo
        {
            get { return FEtiquetaCodigo; }
            set { FEtiquetaCodigo = value; }
        }

        public int TipoBalCodigo
        {
            get { return FTipoBalCodigo; }
            set { FTipoBalCodigo = value; }
        }

        public override string DescricaoTO
        {
            get { throw new Exception("Not implemented!"); }
        }

        #endregion

    }
}
