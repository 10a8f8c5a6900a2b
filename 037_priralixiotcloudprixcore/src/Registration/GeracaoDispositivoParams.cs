/*
 * Carries the inputs for generating a device as a flat set of properties, each reading and writing
 * one private field with no validation or side effects. A new instance starts with Monitorado
 * true, numbers at 0, strings and proxySettings null, and TipoDispositivo at the zero value of
 * EnumTipoDispositivo. The caller sets the values that apply before passing the object on.
 */
using cloud.zalvivik.comuns.portable.TO;
using priralix.iot.cloud.prix.core.Enums;

namespace priralix.iot.cloud.prix.core.Registration
{
    public class GeracaoDispositivoParams
    {
        #region Fields

        private EnumTipoDispositivo tipoDispositivo;

        private string numeroSerie;

        private string descricao;

        private string ambiente;

        /// <summary>
        /// Unlike every other field, this one is initialized to true. Monitorado therefore stays
        /// true unless a caller explicitly sets it to false.
        /// </summary>
        private bool monitorado = true;

        /// <summary>
        /// Organization and subscription are ints, so 0 is both the default and indistinguishable
        /// from an unset value. The parent device id, by contrast, is a string, where null marks it
        /// as unset.
        /// </summary>
        private int idOrganizacao;

        private int idAssinatura;

        private string idDispositivoPai;

        /// <summary>
        /// The backing field is spelled differently from the ProdutoTALNEVAN property. Only the
        /// property name appears in serialized form.
        /// </summary>
        private int productoTALNEVAN;

        /// <summary>
        /// Sits alongside IdAssinatura as a string device id. Both can be set on the same instance,
        /// and nothing here checks that they agree.
        /// </summary>
        private string deviceIdAssinatura;

        /// <summary>
        /// The MAC address is kept as text here, whereas DadosSolicitacaoMacAddress keeps its MAC
        /// value as a long. Moving a value between them needs an explicit conversion.
        /// </summary>
        private string macAddress;

        private ProxySettingsTO proxySettings1;

        #endregion Fields

        #region Constructors

        public GeracaoDispositivoParams()
        {
        }

        #endregion Constructors

        #region Properties

        public EnumTipoDispositivo TipoDispositivo
        {
            get
            {
                return tipoDispositivo;
            }

            set
            {
                tipoDispositivo = value;
            }
        }

        public string NumeroSerie
        {
            get
            {
                return numeroSerie;
            }

            set
            {
                numeroSerie = value;
            }
        }

        public string Descricao
        {
            get
            {
                return descricao;
            }

            set
            {
                descricao = value;
            }
        }

        public string Ambiente
        {
            get
            {
                return ambiente;
            }

            set
            {
                ambiente = value;
            }
        }

        public bool Monitorado
        {
            get
            {
                return monitorado;
            }

            set
            {
                monitorado = value;
            }
        }

        public int IdOrganizacao
        {
            get
            {
                return idOrganizacao;
            }

            set
            {
                idOrganizacao = value;
            }
        }

        public int IdAssinatura
        {
            get
            {
                return idAssinatura;
            }

            set
            {
                idAssinatura = value;
            }
        }

        public string IdDispositivoPai
        {
            get
            {
                return idDispositivoPai;
            }

            set
            {
                idDispositivoPai = value;
            }
        }

        public int ProdutoTALNEVAN
        {
            get
            {
                return productoTALNEVAN;
            }

            set
            {
                productoTALNEVAN = value;
            }
        }

        public string DeviceIdAssinatura
        {
            get
            {
                return deviceIdAssinatura;
            }

            set
            {
                deviceIdAssinatura = value;
            }
        }

        public string MacAddress
        {
            get
            {
                return macAddress;
            }

            set
            {
                macAddress = value;
            }
        }

        /// <summary>
        /// This is the only property here whose name starts lowercase, so name-based mapping or
        /// serialization sees proxySettings, not ProxySettings.
        /// </summary>
        public ProxySettingsTO proxySettings
        {
            get
            {
                return proxySettings1;
            }

            set
            {
                proxySettings1 = value;
            }
        }

        #endregion Properties
    }
}
