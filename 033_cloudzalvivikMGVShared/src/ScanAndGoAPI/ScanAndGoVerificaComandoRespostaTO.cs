/*
 * Carries the reply to a Scan and Go command check: Sucesso, the AssinaturaId, LojaId and DeviceId
 * it concerns, and the Comando text. It repeats the three identifiers of
 * ScanAndGoVerificaComandoTO and adds the two result fields; with a parameterless constructor and
 * settable properties it can be filled member by member.
 */
namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoVerificaComandoRespostaTO
    {
        private bool _successo;
        private int _assinaturaId;
        private int _lojaId;
        private string _deviceId;
        private string _comando;

        public ScanAndGoVerificaComandoRespostaTO()
        {
        }

        public bool Sucesso
        {
            get { return _successo; }
            set { _successo = value; }
        }

        public int AssinaturaId
        {
            get { return _assinaturaId; }
            set { _assinaturaId = value; }
        }

        public int LojaId
        {
            get { return _lojaId; }
            set { _lojaId = value; }
        }

        public string DeviceId
        {
            get { return _deviceId; }
            set { _deviceId = value; }
        }

        public string Comando
        {
            get { return _comando; }
            set { _comando = value; }
        }
    }
}
