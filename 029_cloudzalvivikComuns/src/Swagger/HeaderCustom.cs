/*
 * Swagger operation filter that replaces each operation's parameter list with the parameters
 * declared through SwaggerParameterAttribute on the controller class and on the action method.
 */
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;
using System.Linq;
using System;
using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.comuns.Swagger
{
    public class HeaderCustom : IOperationFilter
    {
        public HeaderCustom()
        {
        }

        public void Apply(OpenApiOperation operation, OperationFilterContext context)
        {
            // Clearing first drops every parameter Swashbuckle inferred from the method signature,
            // so only attribute-declared ones remain.
            operation.Parameters.Clear();
            
            // Class-level attributes come first, and Union removes duplicates by attribute
            // equality, so an identical attribute on both class and method is added once.
            var attributes = context.MethodInfo.DeclaringType.GetCustomAttributes(true)
            .Union(context.MethodInfo.GetCustomAttributes(true))
            .OfType<SwaggerParameterAttribute>();

            foreach(var attribute in attributes) {
                operation.Parameters.Add(new OpenApiParameter() {
                    Name = attribute.Name,
                    Description = attribute.Description,
                    In = attribute.ParameterType,
                    Required = attribute.Required,
                    Schema = new OpenApiSchema
                    {
                        Type = attribute.DataType                
                    }
                });
            }
        }
    }
}
