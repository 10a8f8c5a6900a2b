using Microsoft.AspNetCore.Mvc.ApplicationModels;
using System;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    /// <summary>
    /// Atributo customizado para controle de quais controller e suas respectivas apis estarão mapeados na documentação do swagger
    /// </summary>
    public class SwaggerDocAttribute : Attribute
    {
        readonly string _documentoSwagger;
        /// <summary>
        /// A documentoSwagger of null is accepted and stored as is.
        /// </summary>
        public SwaggerDocAttribute(string documentoSwagger)
        {
            _documentoSwagger = documentoSwagger;
        }

        /// <summary>
        /// Obtém o documento do swagger o qual a api faz parte
        /// </summary>
        public string DocumentoSwagger
        {
            get
            {
                return _documentoSwagger;
            }
        }

        /// <summary>
        /// Verifica se a documentação costumizada do swagger está habilitada para o controller em questão
        /// </summary>
        public static bool ImplementaDocSwagger(ControllerModel controllerModel)
        {
            // The inherit flag is true, so a marker on a base controller class also counts for
            // derived controllers.
            return controllerModel.ControllerType.IsDefined(typeof(SwaggerDocAttribute), true);
        }
    }
}
