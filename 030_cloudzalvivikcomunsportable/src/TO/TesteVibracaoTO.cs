/*
 * Transfer object for a vibration test. It holds the id, address, two timing settings, the UTC
 * start time and a status. Each property is backed by a private field.
 */
using cloud.zalvivik.comuns.portable.Enums;
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class TesteVibracaoTO
    {
        private int id;
        private string endereco;
        private int tempoMinTesteBateria;
        private int tempoSegEnvioFrameTesteBateria;
        private DateTime dataInicioUTC;
        private EnumSituacaoTesteManufatura situacao;
        #region 构造方法
        public TesteVibracaoTO() { }
        #endregion
        public int Id { get => id; set => id = value; }
        public string IP { get => endereco; set => endereco = value; }
        /// <summary>
        /// The properties named TesteVibracao are backed by fields named TesteBateria, so only the
        /// property names appear to callers and serializers.
        /// </summary>
        public int TempoMinTesteVibracao { get => tempoMinTesteBateria; set => tempoMinTesteBateria = value; }
        public int TempoSegEnvioFrameTesteVibracao { get => tempoSegEnvioFrameTesteBateria; set => tempoSegEnvioFrameTesteBateria = value; }
        public DateTime DataInicioUTC { get => dataInicioUTC; set => dataInicioUTC = value; }
        /// <summary>
        /// Status is stored in the field situacao; an unset object reads as Pendente.
        /// </summary>
        public EnumSituacaoTesteManufatura Status { get => situacao; set => situacao = value; }
    }
}
