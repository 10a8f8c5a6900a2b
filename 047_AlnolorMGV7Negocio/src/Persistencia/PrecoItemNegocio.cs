/*
 * Exposes items as price-only records: SelecionaTOs runs the inherited item query and copies each
 * item's code and price into a new PrecoItemTO. The Tipo getter returns the ItemNegocio type, not
 * this subclass's type.
 */
using Alnolor.Componentes;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Price-only view of items, built on the item query of the base class.
    /// </summary>
    public class PrecoItemNegocio : ItemNegocio
    {
        public PrecoItemNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {

        }

        public PrecoItemNegocio()
        {
           
        }

        /// <summary>
        /// Retorna uma lista de TOs relacionados à Entidade
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            // Each element of the base list is cast to ItemTO; a null or empty list yields an
            // empty result.
            List<AbstractTO> listaItem = base.SelecionaTOs();

            List<PrecoItemTO> listaPrecoItem = new List<PrecoItemTO>();

            if (listaItem != null && listaItem.Any())
            {
                foreach (ItemTO item in listaItem)
                {
                    PrecoItemTO precoItem = new PrecoItemTO();
                    precoItem.Codigo = item.Codigo;
                    precoItem.Preco = item.Preco;
                    listaPrecoItem.Add(precoItem);
                }
            }
            // Converted back to AbstractTO so the override keeps the base signature.
            return listaPrecoItem.Cast<AbstractTO>().ToList();
        }

        protected override Type Tipo
        {
            // The ?? assignment fills fe only while it is null, so later reads return the stored
            // type.
            get { return this.fe ?? (this.fe = typeof(ItemNegocio)); }
        }
    }
}
