using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.Implementation;

namespace Alnolor.MIT.Comuns.VO.Integracao
{
    /// <summary>
    /// Estrutura a nivel de modelo para comunicação com o MIT Light
    /// </summary>
    [DataContract]
    public class ModeloMITLightVO
    {
        /// <summary>
        /// Only members marked DataMember are part of the contract, so a new property needs the
        /// attribute to reach the other side.
        /// </summary>
        [DataMember]
        public String Descricao { get; set; }
        /// <summary>
        /// Regioes and DadosIniciaisModelos have no initializer and are null until assigned, so
        /// check them before iterating.
        /// </summary>
        [DataMember]
        public List<RegiaoModeloMITLightVO> Regioes { get; set; }
        [DataMember]
        public ModeloGrade EnumModelo { get; set; }
        [DataMember]
        public PosicaoDisplayEnum DisposicaoDisplay { get; set; }

        /// <summary>
        /// Utilizado Apenas no PainelWEB
        /// </summary>
        [DataMember]
        public string NomeBancoDaLojaEmUso { get; set; }
        /// <summary>
        /// Data de Serial em uso 
        /// </summary>
        [DataMember]
        public String DataSerial { get; set; }
        /// <summary>
        /// Lista de Associação de propriedades utilizadas pelos usercontroll de cada região
        /// </summary>
        [DataMember]
        public List<DadosIniciaisModelos> DadosIniciaisModelos { get; set; }
        /// <summary>
        /// Imagem Modelo sem Conexão
        /// </summary>
        [DataMember]
        public String ImagemSemConexao { get; set; }
    }
    /// <summary>
    ///  contendo informações sobre a região do modelo.
    /// </summary>
    [DataContract]
    public class RegiaoModeloMITLightVO
    {
        [DataMember]
        public String Descricao { get; set; }
        /// <summary>
        /// Representa com valores entre 0.1 e 0.9 relacionado a toda tela.
        /// </summary>
        [DataMember]
        public RectangleF AreaPercentual { get; set; }
        [DataMember]
        public RectangleF AreaFisicaTela { get; set; }
        [DataMember]
        public int OrdemDesenho { get; set; }
        [DataMember]
        public DadosAssociadosRegiao DadosConteudoAssociado { get; set; }
        /// <summary>
        /// DimensaoTela is an integer Size, while both areas are float RectangleF values. Keep the
        /// units consistent when converting between them.
        /// </summary>
        [DataMember]
        public Size DimensaoTela { get; set; }
    }
}
