using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using priralix.iot.cloud.prix.core.Enums;

namespace Alnolor.MGV7.Comuns.Atributos
{
    /// <summary>
    /// Classe controladora do Leitor de Atributos do MGV.
    /// </summary>
    public static class LeitorAtributoMGV
    {
        /// <summary>
        /// Método estático que recupera a categoria de mídia a qual o determinado enumerador faz parte.
        /// </summary>
        public static TipoMidiaAttribute.CategoriaMidiaEnum RecuperaCategoriaMidiaAttribute(Enum valor)
        {
            // Precondition: the member carries TipoMidiaAttribute. Without it, indexing the empty
            // array throws.
            return ((TipoMidiaAttribute[])valor.GetType()
                                                   .GetField(valor.ToString())
                                                   .GetCustomAttributes(typeof(TipoMidiaAttribute), false))[0]
                                                   .Categoria;
        }

        #region Verificar se a mensagem suporta opção de transmissão
        /// <summary>
        /// Método estático que recupera a informação se a mensagem possui o tipo "trasmissão".
        /// </summary>
        public static bool RecuperaOpcaoTransmissaoAttribute(Enum valor)
        {
            System.Reflection.FieldInfo em = valor.GetType().GetField(valor.ToString());
            // IsDefined is checked first, so a member without the attribute returns false instead
            // of throwing.
            return em.IsDefined(typeof(OpcaoTransmissaoAttribute), false) && ((OpcaoTransmissaoAttribute)em.GetCustomAttributes(typeof(OpcaoTransmissaoAttribute), false).FirstOrDefault()).EhOpcaoTransmissao;
        }
        #endregion

        #region Verificar se o item aceita operação com Operador
        /// <summary>
        /// Método estático que recupera a informação se o item aceita operação com operador.
        /// </summary>
        public static bool RecuperaOperadorAttribute(Enum valor)
        {
            // Precondition: the member carries OperadorAttribute, because [0] throws on an empty
            // array.
            return ((OperadorAttribute[])valor.GetType()
                                                  .GetField(valor.ToString())
                                                  .GetCustomAttributes(typeof(OperadorAttribute), false))[0]
                                                  .AceitaOperacaoComOperador;
        }
        #endregion


        /// <summary>
        /// Método que recupera o tipo de informativa.
        /// </summary>
        public static TipoInformativaEnum RecuperaTipoInformativaAttribute(Enum valor)
        {
            // Precondition: the member carries TipoInformativaAttribute.
            return ((TipoInformativaAttribute[])valor.GetType()
                                                  .GetField(valor.ToString())
                                                  .GetCustomAttributes(typeof(TipoInformativaAttribute), false))[0]
                                                  .TipoInformativa;
        }

        /// <summary>
        /// Método que recupera o código da informativa.
        /// </summary>
        public static String RecuperaCodigoInformaAttribute(Enum valor)
        {
            // Precondition: the member carries CodigoInformaAttribute.
            return ((CodigoInformaAttribute[])valor.GetType()
                                                  .GetField(valor.ToString())
                                                  .GetCustomAttributes(typeof(CodigoInformaAttribute), false))[0]
                                                  .CodigoInformativa;
        }

        /// <summary>
        /// Método que recupera os códigos referente aos tipos de balanças que enviam acumulados.
        /// </summary>
        public static IEnumerable<Int32> RecuperaCodigosTipoBalancaAtrribute()
        {
            // GetFields here also returns the enum's internal value__ field, which has no
            // attribute and is filtered out. Only the members whose AcumuladoAttribute flag is
            // true are converted to their numeric values.
            return typeof(TipoBalancaEnum).GetFields().Where(e => e.IsDefined(typeof(AcumuladoAttribute)) &&
                                                                             ((AcumuladoAttribute)e.GetCustomAttribute(typeof(AcumuladoAttribute))).UtilizaAcumulados)
                                                              .Select(p => (Int32)(TipoBalancaEnum)p.GetValue(p))
                                                              .ToList();
        }

        /// <summary>
        /// Método estático que recupera o valor de evento log que o atributo carrega.
        /// </summary>
        public static EventosLogEnumP10? RecuperaEventoLogAttribute(Enum valor)
        {
            // Returns null when the member has no EventoLogAttribute, so a missing tag is not
            // mistaken for a real event.
            var retorno = ((EventoLogAttribute[])valor.GetType()
                                                      .GetField(valor.ToString())
                                                      .GetCustomAttributes(typeof(EventoLogAttribute), false));
            if (retorno.Length > 0)
            {
                return retorno[0].Evento;
            }
            return null;
        }

        #region Tipo HardKey Attribute

        /// <summary>
        /// Método que retorna se um determinado Enum tem o Atributo TipoHardKeyAttribute.
        /// </summary>
        /// <param name="valor">Enum a ser verificado</param>
        /// <returns>Enum possui o atributo</returns>
        public static bool PossuiAtributoTipoHardkey(Enum valor)
        {
            // Only whether the attribute is present counts, not what it contains.
            var retorno = ((TipoHardKeyAttribute[])valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof(TipoHardKeyAttribute), false));
            if (retorno.Length > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region Isento de Criptografia
        /// <summary>
        /// Verifica se o atributo isenta de criptografia e se o atributo é verdadeiro, retornando a informação ao chamador.
        /// </summary>
        /// <param name="valor">enumerador que possui o atributo</param>
        /// <returns>True se o atributo isenta de criptografia, false se o atributo não isenta de criptografia</returns>
        public static bool PossuiAtributoIsentoDeCriptografia(Enum valor)
        {
            var retorno = ((IsentoCriptografiaAttribute[])valor.GetType()
                                                            .GetField(valor.ToString())
                                                            .GetCustomAttributes(typeof(IsentoCriptografiaAttribute), false));
            if (retorno.Length > 0)
            {
                // Being tagged is not enough: the attribute's stored value decides the result.
                return retorno[0].IsentoCriptografia;
            }

            return false;
        }

        #endregion


        /// <summary>
        /// Generic reader. It returns null when the member has no attribute of type T, and list[0]
        /// assumes that a member with the value's name exists.
        /// </summary>
        public static T ObtemAtributoPeloTipo<T>(this Enum enumVal) where T : Attribute
        {
            var builder = enumVal.GetType();
            var list = builder.GetMember(enumVal.ToString());
            var type = typeof(T);
            var customAttributes = list[0].GetCustomAttributes(type, false);
            if (customAttributes.Length == 0) return null;
            var att = customAttributes[0] as T;
            return att;
        }
    }
}
