/*
 * Exposes item data as promotional-price records. It reuses the base class's item selection and
 * reduces each returned item to its code and promotional price. It reports the item business type
 * as its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using System.Data;
using Alnolor.MGV7.Comuns.EntidadesImportacao;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class PrecoPromocionalNegocio : ItemNegocio, IPrecoPromocionalNegocio
    {
        public override List<AbstractTO> SelecionaTOs()
        {
            var itemTOs = base.SelecionaTOs();

            var precoPromocionalTOs = new List<EDadosPrecoPromocional>();

            if(itemTOs != null && itemTOs.Any())
            {
                // Each element is cast to ItemTO, so the base selection must return item objects;
                // a null or empty result yields an empty list.
                foreach (ItemTO itemTO in itemTOs)
                {
                    var pTO = new EDadosPrecoPromocional();
                    pTO.Codigo = itemTO.Codigo;
                    pTO.PrecoPromocional = itemTO.PrecoPromocional;

                    precoPromocionalTOs.Add(pTO);
                }
            }

            return precoPromocionalTOs.Cast<AbstractTO>().ToList() ;
        }

        private Type _tipo;

        protected override Type Tipo { get { return _tipo ?? (_tipo = typeof(ItemNegocio)); } }

        public PrecoPromocionalNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
           
        }

        public PrecoPromocionalNegocio() 
        {
      
        }
    }
}
