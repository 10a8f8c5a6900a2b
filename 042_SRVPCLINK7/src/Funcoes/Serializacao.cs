using System;
using System.Collections.Generic;

namespace SRV_PCLINK7.Funcoes
{
    /// <summary>
    /// The [Serializable] attribute on a static class has no effect, because a static class can
    /// never be instantiated.
    /// </summary>
    [Serializable]
    public static class Serializacao
    {
        /// <summary>
        /// Serializa o objeto.
        /// </summary>
        /// <param name="obj">Objeto a ser serializado</param>
        /// <returns></returns>
        public static string Serialize(object obj)
        {
            string retorno = string.Empty;
            // The assigned empty string is always overwritten, so the result and any exception
            // come only from the external serializer singleton.
            retorno = Alnolor.Componentes.AlnolorSerializer.Instance.Serializar(obj);
            return retorno;
        }

        /// <summary> 
        /// Busca os tipos serializáveis
        /// </summary> 
        /// <param name="entrada"> Objeto alvo</param> 
        /// <returns> Retorna lista de Types derivados</returns>
        private static List<Type> GetObjectTypes(object entrada)
        {
            List<Type> list = new List<Type>();
            // Only types in the same assembly as the object's runtime type are searched; derived
            // types defined in other assemblies are not found.
            System.Reflection.Assembly asm = entrada.GetType().Assembly;
            var testType = entrada.GetType();

            // Assembly.GetTypes throws ReflectionTypeLoadException if any type in the assembly
            // cannot be loaded, and no partial list is returned.
            foreach (var testForAssignableType in asm.GetTypes())
            {
                // The result includes the runtime type itself when it is concrete, because
                // IsAssignableFrom is true for a type against itself. A null argument throws
                // NullReferenceException at GetType.
                if (testForAssignableType.IsAbstract == false && testForAssignableType.IsInterface == false && testType.IsAssignableFrom(testForAssignableType))
                {
                    list.Add(testForAssignableType);
                }
            }
            return list;
        }
    }
}
