/*
 * Links one department code to one item code as a binary-serializable record; both codes start at
 * 0.
 */
using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Entidade DEPTOSITEM
    /// </summary>
    [Serializable]
    public class DeptosItemTO : AbstractTO
    {
        /// <summary>
        /// Código do departamento
        /// </summary>
        public int CodigoDepto
        {
            get { return codigoDepto; }
            set { codigoDepto = value; }
        }
        private int codigoDepto = 0;
        /// <summary>
        /// Número do item
        /// </summary>
        public int CodigoItem
        {
            get { return codigoItem; }
            set { codigoItem = value; }
        }
        /// <summary>
        /// A record whose code was never assigned also reads 0, so it cannot be told apart from an
        /// explicit code 0.
        /// </summary>
        private int codigoItem = 0;

        public override string DescricaoTO
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }        
    }
}
