using System.Collections.Generic;
using System.Reflection;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Consistency checks of a Chile (20606) nutrition table before it is saved; each message names the field at fault.
    /// </summary>
    public static class InformacaoNutricionalChile20606Helper
    {
        public static IEnumerable<string> ValidaInformacaoNutricional(InformacaoNutricionalChile20606 informacao)
        {
            List<string> erros = new List<string>();
            if (informacao.Porcao <= 0)
                erros.Add("Porcao: " + informacao.Porcao);
            if (informacao.PorcoesPorEmbalagem < 0)
                erros.Add("PorcoesPorEmbalagem: " + informacao.PorcoesPorEmbalagem);
            if (informacao.NumeradorFracaoMedidaCaseira.HasValue != informacao.DenominadorFracaoMedidaCaseira.HasValue
                || informacao.DenominadorFracaoMedidaCaseira == 0)
                erros.Add("FracaoMedidaCaseira: " + informacao.NumeradorFracaoMedidaCaseira + "/" + informacao.DenominadorFracaoMedidaCaseira);

            // Nutrient amounts cannot be negative.
            foreach (PropertyInfo propriedade in typeof(InformacaoNutricionalChile20606).GetProperties())
            {
                if (propriedade.PropertyType == typeof(double) && (double)propriedade.GetValue(informacao, null) < 0)
                    erros.Add(propriedade.Name + ": " + propriedade.GetValue(informacao, null));
            }
            return erros;
        }
    }
}
