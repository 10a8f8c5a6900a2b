/*
 * Serializable settings entry for a QR code field, with a DataMatrix flag and an enabled value
 * kept as text.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    [Serializable]
    public class CampoQRCodeTO : AbstractTO
    {
        //Métodos
        public CampoQRCodeTO() { }
        //getters and setters

        public int CampoQRCode
        { get; set; }

        public bool DataMatrix
        { get; set; }

        public string Habilitado
        { get; set; }

    }
}
