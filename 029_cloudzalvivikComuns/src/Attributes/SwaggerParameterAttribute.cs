using System;
using Microsoft.OpenApi.Models;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Parâmetro (cabeçalho, query...) documentado no Swagger para o controller ou a action (HeaderCustom).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public class SwaggerParameterAttribute : Attribute
    {
        public SwaggerParameterAttribute(string name, string description = null, ParameterLocation parameterType = ParameterLocation.Header, bool required = false, string dataType = "string")
        {
            Name = name;
            Description = description;
            ParameterType = parameterType;
            Required = required;
            DataType = dataType;
        }

        public string Name { get; }

        public string Description { get; }

        public ParameterLocation ParameterType { get; }

        public bool Required { get; }

        public string DataType { get; }
    }
}
