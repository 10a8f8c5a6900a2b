/*
 * Holds one API access of a profile: profile sequence, API, type code and description, and a date.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    using System;

    public class AcessosPerfilAPITO : GenericTO
    {
        public int SequencialPerfil { get; set; }

        public int API { get; set; }

        public int TipoAPI { get; set; }

        public string DescTipoAPI { get; set; }

        public DateTime Data { get; set; }
    }
}
