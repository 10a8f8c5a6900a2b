/*
 * Flat set of start-up values for a region's user control; ModeloMITLightVO carries a list of
 * these, and nothing here validates them.
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MIT.Comuns.VO.Integracao
{
    /// <summary>
    /// Dados iniciais utilizados pelos usercontroll de cada região
    /// </summary>
    public class DadosIniciaisModelos
    {
        [DataMember]
        public Int32 DepartamentoAssociado { get; set; }
        /// <summary>
        /// UltimaSenha and UltimoAtendimento are strings, so their text is carried as given.
        /// </summary>
        [DataMember]
        public String UltimaSenha { get; set; }
        [DataMember]
        public Boolean OcultarTitulo { get; set; }
        [DataMember]
        public Boolean ExibeHistoricoSenha { get; set; }
        [DataMember]
        public String Titulo { get; set; }
        [DataMember]
        public String UltimoAtendimento { get; set; }
        [DataMember]
        public String PrefixoSenha { get; set; }
        [DataMember]
        public Boolean UtilizaPopUpSenhaZonaUnica { get; set; }
        [DataMember]
        public Int32 ZonaUnicaSelecionada { get; set; }
        /// <summary>
        /// The switch and its prefix are separate values, so the prefix is carried even when the
        /// switch is false.
        /// </summary>
        [DataMember]
        public Boolean HabilitaTipoEspecificoSenha { get; set; }
        [DataMember]
        public String PrefixoTipoEspecificoSenha { get; set; }
    }
}
