/*
 * Carries a list of strings in retorno, a mudouData flag and the last modification time. Nothing
 * here ties the three together.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class ConfiguracoesGeraisMITTO
    {
        public List<String> retorno { get; set; }
        public bool mudouData { get; set; }
        public DateTime ultimaDataModificacao { get; set; }
    }
}
