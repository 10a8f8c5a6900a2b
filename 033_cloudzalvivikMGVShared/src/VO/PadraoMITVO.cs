/*
 * Serializable base class that gives MitVO and ProgramacaoVO a Sequencial number and a Data value.
 * Until they are set, these default to zero and DateTime.MinValue.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.VO
{
    [Serializable]
    public class PadraoMITVO
    {
        private int _Sequencial;
        private DateTime _Data;

        public PadraoMITVO()
        {

        }

        public int Sequencial
        {
            get { return _Sequencial; }
            set { _Sequencial = value; }
        }

        public DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
    }
}
