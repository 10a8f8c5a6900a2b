/*
 * Links a Balanca number to an AcumuladoTO. The reference is stored exactly as given, so Acumulado
 * stays null until a caller sets it.
 */
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comunicacao.Handlers
{
    public class ItemAcumuladoBalanca
    {
        private int balanca;
        private AcumuladoTO acumulado;

        public ItemAcumuladoBalanca()
        {


        }

        public int Balanca
        {
            get { return balanca; }
            set { balanca = value; }
        }

        public AcumuladoTO Acumulado
        {
            get { return acumulado; }
            set { acumulado = value; }
        }
    }
}
