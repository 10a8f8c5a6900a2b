/*
 * Takes the item selection from ItemNegocio and reduces each item to its code and promotional
 * price, returning them as EDadosPrecoPromocional objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.EntidadesImportacao;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class PrecoPromocionalNegocio : ItemNegocio
    {
        public PrecoPromocionalNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
        }

        public PrecoPromocionalNegocio() : base() { }

        /// <summary>
        /// Each entry is cast to ItemTO by the foreach, so an entry of another type throws
        /// InvalidCastException. A null or empty base result gives an empty list.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            var tos = base.SelecionaTOs();
            var items = new List<EDadosPrecoPromocional>();

            if (tos != null && tos.Any())
            {
                foreach (ItemTO item in tos)
                {
                    EDadosPrecoPromocional dadosItem = new EDadosPrecoPromocional();
                    dadosItem.Codigo = item.Codigo;
                    dadosItem.PrecoPromocional = item.PrecoPromocional;
                    items.Add(dadosItem);
                }
            }

            return items.Cast<AbstractTO>().ToList();
        }

        /// <summary>
        /// Reports ItemNegocio as the type instead of PrecoPromocionalNegocio.
        /// </summary>
        protected override Type Tipo { get { return cp ?? (cp = typeof(ItemNegocio)); } }
    }
}
