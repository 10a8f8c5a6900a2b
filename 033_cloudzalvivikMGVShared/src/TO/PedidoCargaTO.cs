/*
 * Plain mutable request object with no base class and no serialization attributes. It carries two
 * ids, a list of ints in Balancas, a current number and three free-form strings, and each property
 * simply reads or writes its private field.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class PedidoCargaTO
    {
        #region Propriedades

        private int FAssinaturaId;

        public int AssinaturaId
        {
            get => FAssinaturaId;
            set => FAssinaturaId = value;
        }

        private int FLojaCodigo;

        public int LojaCodigo
        {
            get => FLojaCodigo;
            set => FLojaCodigo = value;
        }

        /// <summary>
        /// Starts as an empty list, so callers can call Add without a null check. The public setter
        /// accepts any list, including null, and the getter returns the stored instance, so changes
        /// made through it affect this object.
        /// </summary>
        private List<int> FBalancas = new List<int>();

        public List<int> Balancas
        {
            get => FBalancas;
            set => FBalancas = value;
        }

        private int FNumeroCargaAtualBalanca;

        public int NumeroCargaAtualBalanca
        {
            get => FNumeroCargaAtualBalanca;
            set => FNumeroCargaAtualBalanca = value;
        }

        private string FProgramaSolicitante;

        public string ProgramaSolicitante
        {
            get => FProgramaSolicitante;
            set => FProgramaSolicitante = value;
        }

        private string FDispositivoSolicitante;

        public string DispositivoSolicitante
        {
            get => FDispositivoSolicitante;
            set => FDispositivoSolicitante = value;
        }

        private string FOpcoesCargaPersonalizada;

        public string OpcoesCargaPersonalizada
        {
            get => FOpcoesCargaPersonalizada;
            set => FOpcoesCargaPersonalizada = value;
        }

        #endregion //Propriedades
    }
}
