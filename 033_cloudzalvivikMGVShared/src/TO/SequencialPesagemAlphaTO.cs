/*
 * Ties a SequencialPesagemAlpha string to a MacAddress, a CodigoLoja and a CodigoBalanca. It also
 * holds creation and change timestamps and an AtualizaSequencial flag.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class SequencialPesagemAlphaTO
    {
        private string _MacAddress;

        /// <summary>
        /// The sequence is kept as a string, so any ordering or increment is up to callers.
        /// </summary>
        private string _SequencialPesagemAlpha;

        /// <summary>
        /// Set from local time when the object is built, so each instance records when it was
        /// created unless overwritten. DataAlteracao has no initializer and starts at
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _DataCriacao = DateTime.Now;

        private DateTime _DataAlteracao;

        private int _CodigoLoja;

        private int _CodigoBalanca;

        private bool _AtualizaSequencial;

        public SequencialPesagemAlphaTO()
        {
        }
        public string MacAddress { get => _MacAddress; set => _MacAddress = value; }
        public string SequencialPesagemAlpha { get => _SequencialPesagemAlpha; set => _SequencialPesagemAlpha = value; }
        public DateTime DataCriacao { get => _DataCriacao; set => _DataCriacao = value; }
        public DateTime DataAlteracao { get => _DataAlteracao; set => _DataAlteracao = value; }
        public int CodigoLoja { get => _CodigoLoja; set => _CodigoLoja = value; }
        public int CodigoBalanca { get => _CodigoBalanca; set => _CodigoBalanca = value; }
        public bool AtualizaSequencial { get => _AtualizaSequencial; set => _AtualizaSequencial = value; }
    }
}
