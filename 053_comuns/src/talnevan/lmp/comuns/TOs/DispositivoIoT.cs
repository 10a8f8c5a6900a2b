/*
 * Describes an IoT device built on EBase: identity and key, an optional parent device, whether it
 * is the main one, its registration state and product type, an on/off state and a frequency.
 * Ambiente, StatusComunicacao, Dados and Vigencia can be set only from inside this assembly, so
 * outside code can read them but not change them.
 */
using priralix.iot.cloud.prix.core.Enums;
using talnevan.lmp.comuns.Enums;
using Alnolor.Componentes;

namespace talnevan.lmp.comuns.TOs
{
    public class DispositivoIoT : EBase
    {
        private string deviceId;

        public string DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }

        private string chave;

        public string Chave
        {
            get { return chave; }
            set { chave = value; }
        }

        /// <summary>
        /// Nullable, so a device can exist with no parent recorded; it holds an int, not a
        /// reference to another DispositivoIoT.
        /// </summary>
        private int? dispositivoPai;

        public int? DispositivoPai
        {
            get { return dispositivoPai; }
            set { dispositivoPai = value; }
        }

        private bool principal;

        public bool Principal
        {
            get { return principal; }
            set { principal = value; }
        }

        private EnumSituacaoCadastroDispositivo situacaoCadastro;

        public EnumSituacaoCadastroDispositivo SituacaoCadastro
        {
            get { return situacaoCadastro; }
            set { situacaoCadastro = value; }
        }

        private EnumProdutoTALNEVAN tipoDispositivo;

        public EnumProdutoTALNEVAN TipoDispositivo
        {
            get { return tipoDispositivo; }
            set { tipoDispositivo = value; }
        }

        /// <summary>
        /// true - ativado
        /// false - inativo
        /// </summary>
        private bool estado;

        public bool Estado
        {
            get { return estado; }
            set { estado = value; }
        }

        private int frequencia;

        public int Frequencia
        {
            get { return frequencia; }
            set { frequencia = value; }
        }

        private string ambiente;

        public string Ambiente
        {
            get { return ambiente; }
            internal set { ambiente = value; }
        }

        private bool statusComunicacao;

        public bool StatusComunicacao
        {
            get { return statusComunicacao; }
            internal set { statusComunicacao = value; }
        }

        private string dados;

        public string Dados
        {
            get { return dados; }
            internal set { dados = value; }
        }

        private System.DateTime? vigencia;
        
        public System.DateTime? Vigencia
        {
            get { return vigencia; }
            internal set { vigencia = value; }
        }

        /// <summary>
        /// MemberwiseClone copies each field; those declared here are value types or strings, so
        /// changing them on the copy leaves the original as it was. The result is typed object and
        /// must be cast back.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
