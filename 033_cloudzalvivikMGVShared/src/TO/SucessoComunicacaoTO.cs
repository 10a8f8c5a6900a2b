/*
 * Data holder built on AbstractTO that groups an identifier, integer codes, a DateTime and an
 * EnumTipoDado array for one communication result. Every property just reads or writes its private
 * field, so nothing is validated or derived.
 */
using cloud.zalvivik.MGV.Shared.Enum;
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class SucessoComunicacaoTO : AbstractTO
    {
        private IdentificadorTO Identificador_F;

        private int CodigoBal_F;

        /// <summary>
        /// The array is stored and returned by reference, so a caller that changes its elements
        /// also changes what this object reports; it stays null until set.
        /// </summary>
        private EnumTipoDado[] OpcoesComunicacao_F;

        /// <summary>
        /// Backs BalancaRedeFast; the field and property names differ, so search for both when
        /// renaming.
        /// </summary>
        private bool Balancarede_F;

        /// <summary>
        /// Stays at DateTime's default (DateTime.MinValue) until assigned, because the constructor
        /// does not set it.
        /// </summary>
        private DateTime DataPreparacao_F;

        private int NumeroCargaBalanca_F;

        private int CodigoConfiguracaoComunicacao_F;

        /// <summary>
        /// Explicitly set to false, which matches the bool default, so ModoProducao is false on a
        /// new instance.
        /// </summary>
        private bool ModoProducao_F = false;

        public SucessoComunicacaoTO()
            : base()
        {
        }

        public IdentificadorTO Identificador
        {
            get
            {
                return this.Identificador_F;
            }
            set
            {
                this.Identificador_F = value;
            }
        }

        public int CodigoBal
        {
            get
            {
                return this.CodigoBal_F;
            }
            set
            {
                this.CodigoBal_F = value;
            }
        }

        public EnumTipoDado[] OpcoesComunicacao
        {
            get
            {
                return this.OpcoesComunicacao_F;
            }
            set
            {
                this.OpcoesComunicacao_F = value;
            }
        }

        public bool BalancaRedeFast
        {
            get
            {
                return this.Balancarede_F;
            }
            set
            {
                this.Balancarede_F = value;
            }
        }

        public DateTime DataPreparacao
        {
            get
            {
                return this.DataPreparacao_F;
            }
            set
            {
                this.DataPreparacao_F = value;
            }
        }

        public int NumeroCargaBalanca
        {
            get
            {
                return this.NumeroCargaBalanca_F;
            }
            set
            {
                this.NumeroCargaBalanca_F = value;
            }
        }

        public int CodigoConfiguracaoComunicacao
        {
            get
            {
                return this.CodigoConfiguracaoComunicacao_F;
            }
            set
            {
                this.CodigoConfiguracaoComunicacao_F = value;
            }
        }

        public bool ModoProducao
        {
            get
            {
                return this.ModoProducao_F;
            }
            set
            {
                this.ModoProducao_F = value;
            }
        }
    }
}
