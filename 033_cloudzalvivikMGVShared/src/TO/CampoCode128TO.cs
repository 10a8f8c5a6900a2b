/*
 * Serializable settings entry for a Code 128 field: its number, whether it is enabled, and an
 * optional order.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    [Serializable]
    public class CampoCode128TO : AbstractTO
    {
        //Métodos
        public CampoCode128TO() { }
        //getters and setters

        public int CampoCode128
        { get; set; }

        public bool Habilitado
        { get; set; }

        public int? Ordem
        { get; set; }

    }
}
