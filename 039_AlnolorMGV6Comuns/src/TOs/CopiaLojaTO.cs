/*
 * Describes what to copy for a store: either every entity, through TodasEntidades, or the kinds
 * listed in CopiaEntidade. It has no base class and no logic, and the list stays null until
 * assigned.
 */
using System.Collections.Generic;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class CopiaLojaTO
    {
        LojaTO FLoja;
        public LojaTO Loja
        {
            get { return FLoja; }
            set { FLoja = value; }
        }

        bool FTodasEntidades;
        public bool TodasEntidades
        {
            get { return FTodasEntidades; }
            set { FTodasEntidades = value; }
        }

        IList<Alnolor.MGV6.Comuns.Enums.EntidadeLojaEnum> FCopiaEntidade;
        public IList<Alnolor.MGV6.Comuns.Enums.EntidadeLojaEnum> CopiaEntidade
        {
            get { return FCopiaEntidade; }
            set { FCopiaEntidade = value; }
        }
    }
}
