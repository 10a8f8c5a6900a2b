/*
 * Serializable EBase-derived request holding when it was made, whether it has been answered, and a
 * Loja number. Data starts as DateTime.MinValue, SolicitacaoAtendidada as false and Loja as 0
 * until assigned.
 */
using System;
using Alnolor.Componentes;

namespace talnevan.lmp.comuns.TOs
{
    [Serializable]
    public class RequisicaoVerificacaoSoftwareTO : EBase
    {
        public RequisicaoVerificacaoSoftwareTO()
        {
        }

        private DateTime _Data;
        public DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        private bool _SolicitacaoAtendidada;
        public bool SolicitacaoAtendidada
        {
            get { return _SolicitacaoAtendidada; }
            set { _SolicitacaoAtendidada = value; }
        }

        private int _Loja;
        public int Loja
        {
            get { return _Loja; }
            set { _Loja = value; }
        }
    }
}
