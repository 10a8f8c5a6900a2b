/*
 * Binary-serializable pair on the AbstractTO base that ties a department code to a
 * CodigoConfDeteccaoAutomaticaPromocao value. Both values sit in private fields, which
 * [Serializable] copies, behind plain get/set properties.
 */
using System;
using Alnolor.MGV7.Comuns;

namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable]
    public class DeptosDeteccaoPromoAutTO : AbstractTO
    {
        private int codigoDepto;
        private int codigoConfDeteccaoAutomaticaPromocao;

        public int CodigoDepto
        {
            get { return codigoDepto; }
            set { codigoDepto = value; }
        }
        public int CodigoConfDeteccaoAutomaticaPromocao
        {
            get { return codigoConfDeteccaoAutomaticaPromocao; }
            set { codigoConfDeteccaoAutomaticaPromocao = value; }
        }
        public override string DescricaoTO
        {
            get {
                throw new System.Exception("The method or operation is not implemented.");
            }
        }
    }
}
