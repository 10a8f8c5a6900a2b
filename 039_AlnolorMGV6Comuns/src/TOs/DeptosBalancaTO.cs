/*
 * Links one department code to one scale code as a binary-serializable record; both codes start at
 * 0.
 */
using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Entidade DEPTOSBALANCA
    /// </summary>
    [Serializable]
    public class DeptosBalancaTO : AbstractTO
    {
        /// <summary>
        /// Código do departamento
        /// </summary>
        public int CodigoDepto
        {
            get { return codigoDepto; }
            set { codigoDepto = value; }
        }
        /// <summary>
        /// A record whose code was never assigned also reads 0, so it cannot be told apart from an
        /// explicit code 0.
        /// </summary>
        private int codigoDepto = 0;
        /// <summary>
        /// Código da balança
        /// </summary>
        public int CodigoBalanca
        {
            get { return codigoBalanca; }
            set { codigoBalanca = value; }
        }
        private int codigoBalanca = 0;

        public override string DescricaoTO
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
    }
}
