/*
 * Flat record holding PesoBruto and Tara as text, three flags and a connection status, keyed by
 * two int identifiers. The empty constructor leaves the numbers at 0, the flags false and the
 * strings null. No member converts or checks any value.
 */
namespace cloud.zalvivik.Guardian.Shared
{
    using System;

    public class SinoticoBalancaTO
    {
        private int mPerifericoSequencial;
        private int mPontoControleSequencial;
        /// <summary>
        /// PesoBruto and Tara are strings, so this class imposes no number format or unit. Any
        /// arithmetic on them needs parsing by the consumer, which must also handle a null or empty
        /// value.
        /// </summary>
        private string mPesoBruto;
        private string mTara;
        private bool mSobrecarga;
        private bool mMovimento;
        private bool mCapturaZero;
        /// <summary>
        /// Int32 is the same type as int, so the field and the int property match exactly and no
        /// conversion happens.
        /// </summary>
        private Int32 mStatusConexao;

        public SinoticoBalancaTO()
        {
        }

        public int PerifericoSequencial
        {
            get
            {
                return mPerifericoSequencial;
            }
            set
            {
                mPerifericoSequencial = value;
            }
        }

        public int PontoControleSequencial
        {
            get
            {
                return mPontoControleSequencial;
            }
            set
            {
                mPontoControleSequencial = value;
            }
        }

        public string PesoBruto
        {
            get
            {
                return mPesoBruto;
            }
            set
            {
                mPesoBruto = value;
            }
        }

        public string Tara
        {
            get
            {
                return mTara;
            }
            set
            {
                mTara = value;
            }
        }

        public bool Sobrecarga
        {
            get
            {
                return mSobrecarga;
            }
            set
            {
                mSobrecarga = value;
            }
        }

        public bool Movimento
        {
            get
            {
                return mMovimento;
            }
            set
            {
                mMovimento = value;
            }
        }

        public bool CapturaZero
        {
            get
            {
                return mCapturaZero;
            }
            set
            {
                mCapturaZero = value;
            }
        }

        public int StatusConexao
        {
            get
            {
                return mStatusConexao;
            }
            set
            {
                mStatusConexao = value;
            }
        }
    }
}
