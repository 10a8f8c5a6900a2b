/*
 * Data holder on AbstractTO with an image byte array, CodTeclado, LayerTeclado, Indice, CodItem, a
 * Reservada flag and a Descricao. Three constructors fill nothing, only the description, or only
 * the index.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class TeclaTO : AbstractTO
    {
        /// <summary>
        /// The image array is stored and returned by reference, not copied, and starts null.
        /// </summary>
        private Byte[] Imagem_F;

        private Int32 CodTeclado_F;

        private Int32 LayerTeclado_F;

        private Int32 Indice_F;

        private Int32 CodItem_F;

        private Boolean Reservada_F;

        private String Descricao_F;

        /// <summary>
        /// Chains to the parameterless constructor first, then sets Descricao through the property;
        /// every other field keeps its default.
        /// </summary>
        public TeclaTO(String descricao)
            : this()
        {
            this.Descricao = descricao;
        }

        /// <summary>
        /// Does not chain to this(), but that constructor is empty, so the effect is the same:
        /// base() runs implicitly and only Indice is set. For example, new TeclaTO(5) has Indice 5
        /// and Descricao null.
        /// </summary>
        public TeclaTO(Int32 indice)
        {
            this.Indice = indice;
        }

        public TeclaTO()
            : base()
        {
        }

        public Byte[] Imagem
        {
            get
            {
                return this.Imagem_F;
            }
            set
            {
                this.Imagem_F = value;
            }
        }

        public Int32 CodTeclado
        {
            get
            {
                return this.CodTeclado_F;
            }
            set
            {
                this.CodTeclado_F = value;
            }
        }

        public Int32 LayerTeclado
        {
            get
            {
                return this.LayerTeclado_F;
            }
            set
            {
                this.LayerTeclado_F = value;
            }
        }

        public Int32 Indice
        {
            get
            {
                return this.Indice_F;
            }
            set
            {
                this.Indice_F = value;
            }
        }

        public Int32 CodItem
        {
            get
            {
                return this.CodItem_F;
            }
            set
            {
                this.CodItem_F = value;
            }
        }

        public Boolean Reservada
        {
            get
            {
                return this.Reservada_F;
            }
            set
            {
                this.Reservada_F = value;
            }
        }

        public String Descricao
        {
            get
            {
                return this.Descricao_F;
            }
            set
            {
                this.Descricao_F = value;
            }
        }
    }
}
