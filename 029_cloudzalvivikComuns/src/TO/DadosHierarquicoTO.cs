/*
 * Carries the flat record that links a device to its parent device, its subscription and its
 * organization, as a mutable property bag with no logic of its own. Every property reads and
 * writes its backing field directly. Nothing validates the ids or keeps the numeric and string
 * device identifiers consistent with each other.
 */
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.TO
{
    public class DadosHierarquicoTO
    {
        private int _IdAssinatura;
        private int _IdOrganizacao;
        /// <summary>
        /// Nullable, so a device with no parent can be told apart from one whose parent id is zero.
        /// </summary>
        private int? _IdDeviceIdPai;
        private int _IdDeviceId;
        private string _DeviceIdPai;
        private string _DeviceId;
        private bool _AssinaturaAtiva;
        private string _DeviceIdAssinatura;
        /// <summary>
        /// Nullable like the parent id, so null means no device id was set for the subscription.
        /// </summary>
        private int? _IdDeviceAssinatura;
        /// <summary>
        /// Starts as Desconhecido explicitly, so an instance whose state was never assigned reports
        /// that value.
        /// </summary>
        private EnumSituacaoDevice _SituacaoDevice = EnumSituacaoDevice.Desconhecido;

        public int IdAssinatura
        {
            get { return _IdAssinatura; }
            set { _IdAssinatura = value; }
        }
        public int IdOrganizacao
        {
            get { return _IdOrganizacao; }
            set { _IdOrganizacao = value; }
        }
        public int? IdDeviceIdPai
        {
            get { return _IdDeviceIdPai; }
            set { _IdDeviceIdPai = value; }
        }
        public int IdDeviceId
        {
            get { return _IdDeviceId; }
            set { _IdDeviceId = value; }
        }
        public string DeviceIdPai
        {
            get { return _DeviceIdPai; }
            set { _DeviceIdPai = value; }
        }
        public string DeviceId
        {
            get { return _DeviceId; }
            set { _DeviceId = value; }
        }
        public bool AssinaturaAtiva
        {
            get { return _AssinaturaAtiva; }
            set { _AssinaturaAtiva = value; }
        }
        public string DeviceIdAssinatura
        {
            get { return _DeviceIdAssinatura; }
            set { _DeviceIdAssinatura = value; }
        }
        public EnumSituacaoDevice SituacaoDevice
        {
            get { return _SituacaoDevice; }
            set { _SituacaoDevice = value; }
        }
        public int? IdDeviceAssinatura
        {
            get { return _IdDeviceAssinatura; }
            set { _IdDeviceAssinatura = value; }
        }
    }
}
