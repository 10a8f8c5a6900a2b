/*
 * Snapshot of sensor and weighing readings shaped for Json.NET: six DadosSensorVO slots, one
 * DadosVeiculoIdentificado and two integer states, each mapped to a fixed JSON key by its
 * JsonProperty attribute. Every object-typed field is created at declaration, so a new SensorVO
 * never exposes null for them unless a setter is given null.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared
{
    public class SensorVO
    {
        private int mEstadoPeriferico;
        private int mEstadoBalanca;
        /// <summary>
        /// Because these instances already exist, Json.NET's default object handling fills them in
        /// place during deserialization. A key missing from the JSON leaves the empty instance in
        /// place, while an explicit JSON null replaces it with null.
        /// </summary>
        private DadosSensorVO mSensorA = new DadosSensorVO();
        private DadosSensorVO mSensorB = new DadosSensorVO();
        private DadosSensorVO mSensorEsquerda = new DadosSensorVO();
        private DadosSensorVO mSensorDireita = new DadosSensorVO();
        private DadosSensorVO mSensorInternoA = new DadosSensorVO();
        private DadosSensorVO mSensorInternoB = new DadosSensorVO();
        private DadosVeiculoIdentificado mDadosVeiculoIdentificado = new DadosVeiculoIdentificado();

        public SensorVO()
        {
        }

        /// <summary>
        /// Renaming a property keeps the wire format only while its attribute stays, since
        /// serialization writes exactly the PropertyName given here.
        /// </summary>
        [JsonProperty(PropertyName = "SensorA")]
        public DadosSensorVO SensorA
        {
            get
            {
                return mSensorA;
            }
            set
            {
                mSensorA = value;
            }
        }

        [JsonProperty(PropertyName = "SensorB")]
        public DadosSensorVO SensorB
        {
            get
            {
                return mSensorB;
            }
            set
            {
                mSensorB = value;
            }
        }

        [JsonProperty(PropertyName = "SensorEsquerda")]
        public DadosSensorVO SensorEsquerda
        {
            get
            {
                return mSensorEsquerda;
            }
            set
            {
                mSensorEsquerda = value;
            }
        }

        [JsonProperty(PropertyName = "SensorDireita")]
        public DadosSensorVO SensorDireita
        {
            get
            {
                return mSensorDireita;
            }
            set
            {
                mSensorDireita = value;
            }
        }

        [JsonProperty(PropertyName = "SensorInternoA")]
        public DadosSensorVO SensorInternoA
        {
            get
            {
                return mSensorInternoA;
            }
            set
            {
                mSensorInternoA = value;
            }
        }

        [JsonProperty(PropertyName = "SensorInternoB")]
        public DadosSensorVO SensorInternoB
        {
            get
            {
                return mSensorInternoB;
            }
            set
            {
                mSensorInternoB = value;
            }
        }

        /// <summary>
        /// The JSON key "balanca" differs from the property name, so payloads carry this vehicle
        /// data under that key.
        /// </summary>
        [JsonProperty(PropertyName = "balanca")]
        public DadosVeiculoIdentificado DadosVeiculoIdentificado
        {
            get
            {
                return mDadosVeiculoIdentificado;
            }
            set
            {
                mDadosVeiculoIdentificado = value;
            }
        }
        /// <summary>
        /// If the JSON omits estadoPeriferico or estadoBalanca, the int keeps its default of 0,
        /// which cannot be told apart from a 0 that was actually sent.
        /// </summary>
        [JsonProperty(PropertyName = "estadoPeriferico")]
        public int EstadoPeriferico
        {
            get
            {
                return mEstadoPeriferico;
            }
            set
            {
                mEstadoPeriferico = value;
            }
        }

        [JsonProperty(PropertyName = "estadoBalanca")]
        public int EstadoBalanca
        {
            get
            {
                return mEstadoBalanca;
            }
            set
            {
                mEstadoBalanca = value;
            }
        }
    }
}
