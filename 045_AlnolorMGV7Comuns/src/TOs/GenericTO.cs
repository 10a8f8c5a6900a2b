/*
 * Pairs a string code with a description, plus an integer code, an access flag and an untyped
 * extra payload. The two-argument constructor fills Codigo and Descricao, and DescricaoTO returns
 * that same description.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class GenericTO : AbstractTO
    {
        private bool FAcesso;
        private int FCodigoInt;
        public GenericTO()
        { }

        public GenericTO(string codigo, string descricao)
        {
            this.Codigo = codigo;
            this.Descricao = descricao;
        }

        public int CodigoInt
        {
            get { return FCodigoInt; }
            set 
            { 
                FCodigoInt = value;
            }
        }

        /// <summary>
        /// Starts empty, so an object built with the parameterless constructor reports "" from
        /// DescricaoTO rather than null.
        /// </summary>
        private string FDescricao = string.Empty;
        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        public bool Acesso
        {
            get { return FAcesso; }
            set { FAcesso = value; }
        }
        
        /// <summary>
        /// Typed as object, so callers must cast it back to whatever type was stored.
        /// </summary>
        public Object DadosAdicionais { get; set; }
        
        public override string DescricaoTO
        {
            get { return FDescricao; }
        }
    }
}
