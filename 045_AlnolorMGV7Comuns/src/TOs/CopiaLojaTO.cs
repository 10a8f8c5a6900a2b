/*
 * Describes a store copy: the target store, a flag for copying all entities, and a list of chosen
 * entity kinds. It does not derive from AbstractTO, and the list starts null until assigned.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class CopiaLojaTO
    {

        private LojaTO FLoja;

        private bool FTodasEntidades;

        private IList<EntidadeLojaEnum> FCopiaEntidade;

        public LojaTO Loja
        {
            get { return FLoja; }
            set { FLoja = value; }
        }

        public bool TodasEntidades
        {
            get { return FTodasEntidades; }
            set { FTodasEntidades = value; }
        }

        public IList<EntidadeLojaEnum> CopiaEntidade
        {
            get { return FCopiaEntidade; }
            set { FCopiaEntidade = value; }
        }
    }
}
