/*
 * Success flag plus an exception list that starts empty, so errors can be added without a null
 * check.
 */
using System;
using System.Collections.Generic;

namespace Alnolor.MGV7.Negocio.Controller.Zalvenex
{
    internal class RetornoProcessamentoZalvenex
    {
        public bool Sucesso { get; set; }
        public List<Exception> Erros { get; set; } = new List<Exception>();
    }
}
