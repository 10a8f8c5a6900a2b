/*
 * Identifies one device to check for Scan and Go commands by AssinaturaId, LojaId and DeviceId;
 * the same three values reappear in ScanAndGoVerificaComandoRespostaTO, and instances are grouped
 * in ScanAndGoVerificaComandosTO.
 */
namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoVerificaComandoTO
    {
        private int _assinaturaId;
        private int _lojaId;
        private string _deviceId;

        public ScanAndGoVerificaComandoTO()
        {
        }

        public int AssinaturaId {
            get { return _assinaturaId; }
            set { _assinaturaId = value; }
        }

        public int LojaId {
            get { return _lojaId; }
            set { _lojaId = value; }
        }

        public string DeviceId {
            get { return _deviceId; }
            set { _deviceId = value; }
        }
    }
}
