/*
 * Data holder for one tare record: decimal values, a description, a date, and a tare type kept in
 * two separate enum fields plus a text description.
 */
using cloud.zalvivik.MGV.Shared.Enum;
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class TaraTO : AbstractTO
    {
        private decimal Tara_F;

        private string Descricao_F;

        private DateTime Data_F;

        /// <summary>
        /// TipoDeTaraInt_F and TipoDeTara_F are separate fields, so setting TipoDeTaraInt never
        /// changes TipoDeTara, or the reverse; callers must keep both in step.
        /// </summary>
        private EnumTipoTara TipoDeTaraInt_F;

        private EnumTipoTara TipoDeTara_F;

        /// <summary>
        /// TipoDeTaraDescricao is not derived from either enum field.
        /// </summary>
        private string TipoDeTaraDescricao_F;

        /// <summary>
        /// TaraMaxima is never compared with Tara, so Tara may exceed it here.
        /// </summary>
        private decimal TaraMaxima_F;

        public TaraTO()
            : base()
        {
        }

        public decimal Tara
        {
            get
            {
                return this.Tara_F;
            }
            set
            {
                this.Tara_F = value;
            }
        }

        public string Descricao
        {
            get
            {
                return this.Descricao_F;
            }
            set
            {
                this.Descricao_F = value;
            }
        }

        public DateTime Data
        {
            get
            {
                return this.Data_F;
            }
            set
            {
                this.Data_F = value;
            }
        }

        /// <summary>
        /// DescricaoTO returns the inherited Codigo unchanged rather than Descricao.
        /// </summary>
        public override string DescricaoTO
        {
            get
            {
                return Codigo;
            }
        }

        public int TipoDeTaraInt
        {
            get
            {
                return (int)this.TipoDeTaraInt_F;
            }
            // The int is cast to EnumTipoTara without checking that it is defined; for example, 99
            // is stored and returned as 99 even if no member has that value.
            set
            {
                this.TipoDeTaraInt_F = (EnumTipoTara)value;
            }
        }

        public EnumTipoTara TipoDeTara
        {
            get
            {
                return this.TipoDeTara_F;
            }
            set
            {
                this.TipoDeTara_F = value;
            }
        }

        public string TipoDeTaraDescricao
        {
            get
            {
                return this.TipoDeTaraDescricao_F;
            }
            set
            {
                this.TipoDeTaraDescricao_F = value;
            }
        }

        public decimal TaraMaxima
        {
            get
            {
                return this.TaraMaxima_F;
            }
            set
            {
                this.TaraMaxima_F = value;
            }
        }
    }
}
