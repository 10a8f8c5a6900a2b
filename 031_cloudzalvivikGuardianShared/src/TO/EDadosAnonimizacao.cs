/*
 * Pairs an anonymization data type with a list of int record numbers. Registros has no
 * initializer, so it is null until assigned.
 */
using cloud.zalvivik.Guardian.Shared.Enums;
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class EDadosAnonimizacao
    {
        private EnumTipoDadoAnonimizacaoGuardian tipoDado;
        private List<int> registros;

        public EnumTipoDadoAnonimizacaoGuardian TipoDado { get => tipoDado; set => tipoDado = value; }
        public List<int> Registros { get => registros; set => registros = value; }
    }
}
