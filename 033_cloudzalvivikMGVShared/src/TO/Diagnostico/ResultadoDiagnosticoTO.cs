using System.Collections.Generic;
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.TO.Diagnostico
{
    /// <summary>
    /// Result of one diagnostic test; TipoResultado on the test names the subclass that is
    /// serialized.
    /// </summary>
    public class ResultadoDiagnosticoTO
    {
        public EnumStatusPreRequisito Resultado { get; set; }

        /// <summary>
        /// Text shown under the result, one detail per line.
        /// </summary>
        public virtual string RecuperaTextoAdicionalResultado()
        {
            return string.Empty;
        }
    }

    public class ResultadoDiagnosticoComUnicoDetalheTO : ResultadoDiagnosticoTO
    {
        public string Detalhe { get; set; }

        public override string RecuperaTextoAdicionalResultado()
        {
            return Detalhe ?? string.Empty;
        }
    }

    public class ResultadoDiagnosticoComListaBalancasTO : ResultadoDiagnosticoTO
    {
        public List<string> Balancas { get; set; } = new List<string>();

        public override string RecuperaTextoAdicionalResultado()
        {
            return string.Join(System.Environment.NewLine, Balancas);
        }
    }

    public class ResultadoDiagnosticoComListaLojasTO : ResultadoDiagnosticoTO
    {
        public List<string> Lojas { get; set; } = new List<string>();

        public override string RecuperaTextoAdicionalResultado()
        {
            return string.Join(System.Environment.NewLine, Lojas);
        }
    }
}
