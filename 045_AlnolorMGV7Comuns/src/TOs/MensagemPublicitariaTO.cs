/*
 * Holds an advertising message as a data object: an observation, a list of message lines, a
 * dynamic flag and several display-only text fields. The lines live in one list, which is exposed
 * both as the contract member ListaMensagemLinha and through MensagensLinha, a comma-joined string
 * rebuilt from that list on every read. Only [DataMember] members cross the data contract, and the
 * [NonSerialized] fields are skipped by binary serialization too, so they deserialize as type
 * defaults.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Alnolor.MGV7.Comuns.Atributos;
    using System.Runtime.Serialization;

    /// <summary>
    /// Classe TO que representa uma Mensagem Publicitária.
    /// </summary>
    [DataContract, Serializable]
    public class MensagemPublicitariaTO : AbstractTO
    {
        private String FObservacao = String.Empty;
        [DataMember()]
        public String Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        /// <summary>
        /// Set to DateTime.Now at construction. Because the field is [NonSerialized], a
        /// deserialized copy holds DateTime.MinValue.
        /// </summary>
        [NonSerialized]
        private DateTime FData = DateTime.Now;
        [IgnoreDataMember()]
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        /// <summary>
        /// The list starts as null, and the field carries IgnoraAtributoExportacao.
        /// </summary>
        [IgnoraAtributoExportacao()]
        private List<MensagemLinhaTO> FListaMensagemLinha = default(List<MensagemLinhaTO>);

        // *.NET - [610735] (Curiosidade) Mudar a forma de transferência de algumas mensagens da balança para a retaguarda, a exemplo da §pagmsgpubpadr§ (04/07/2018).
        public String MensagensLinha
        {
            get 
            { 
                // Runs on each read, so the result reflects the current list, and a null or empty
                // list gives an empty string. Lines that are null or whose Descricao is null or
                // empty are dropped, so descriptions "A", null, "", "B" give "A,B". Having no
                // [DataMember], this property is outside the data contract.
                if ((this.FListaMensagemLinha != null) && this.FListaMensagemLinha.Count > 0)
                {
                    IEnumerable<MensagemLinhaTO> listaDeLinhas = this.FListaMensagemLinha.Where(l => l != null && !string.IsNullOrEmpty(l.Descricao));
                    return string.Join(",", listaDeLinhas.Select(d => d.Descricao));

                }
                else
                    return string.Empty; 
            }
        }

        [DataMember()]
        public List<MensagemLinhaTO> ListaMensagemLinha
        {
            get { return FListaMensagemLinha; }
            set
            {
                FListaMensagemLinha = value;
            }
        }

        [NonSerialized]
        private String FNumeroDaLinha = String.Empty;
        [IgnoreDataMember()]
        public String NumeroDaLinha
        {
            get { return FNumeroDaLinha; }
            set { FNumeroDaLinha = value; }
        }

        [NonSerialized]
        private String FEstado = String.Empty;
        [IgnoreDataMember()]
        public String Estado
        {
            get { return FEstado; }
            set { FEstado = value; }
        }

        [NonSerialized]
        private String FMensagemLinhas = String.Empty;
        [IgnoreDataMember()]
        public String MensagemLinhas
        {
            get { return FMensagemLinhas; }
            set { FMensagemLinhas = value; }
        }

        private Boolean FMensagemDinamica = default(Boolean);
        [DataMember()]
        public Boolean MensagemDinamica
        {
            get { return FMensagemDinamica; }
            set { FMensagemDinamica = value; }
        }

        /// <summary>
        /// Returns the inherited Codigo as the description.
        /// </summary>
        [IgnoreDataMember()]
        public override String DescricaoTO
        {
            get { return Codigo; }
        }

        /// <summary>
        /// Const values are copied into calling assemblies at compile time, so changing them
        /// requires rebuilding those callers.
        /// </summary>
        public struct CONSTANTES
        {
            public const Int32 MAX_MSG = 10;
            public const Int32 MAX_TEXTO_MSG = 150;
        }
    }
}
