using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Representa os registros de Departamentos
    /// </summary>
    [DataContract]
    [Serializable]
    public class DepartamentoTO : AbstractTO
    {
        string FDescricao = string.Empty;
        /// <summary>
        /// NonSerialized only affects binary serialization. Over WCF, the DataContract attributes
        /// decide what travels.
        /// </summary>
        [NonSerialized]
        DateTime FData = DateTime.Now;

        /// <summary>
        /// Descrição livre do registro. Por exemplo, uma descrição completa,
        /// com outros campos para a identificação do registro (ex.: Código)
        /// </summary>
        [DataMember]
        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        /// <summary>
        /// Define se o modo de auditoria será ativado para o
        ///  departamento
        /// </summary>
        [DataMember]
        public bool AtivaModoAuditoria { get; set; }


        /// <summary>
        /// Data e Hora do registro (em UTC)
        /// </summary>
        [IgnoreDataMember]
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            // Departments are identified to users by Codigo.
            get { return this.Codigo; }
        }
        /// <summary>
        /// Retorna o departamento em formato numérico + Descrição
        /// para ser apresentado nos combos. Na maioria das vezes
        /// o departamento é numérico. Caso não seja, então retorna o próprio código
        /// que corresponde ao departamento.
        /// </summary>
        [IgnoreDataMember]
        public string DescricaoCombo
        {
            get
            {
                // With code "7" and description "Padaria" this yields "07 - Padaria". A code that
                // is not numeric throws inside Convert.ToInt32, and the catch then returns the raw
                // Codigo.
                try
                {
                    // A department with no code but with a description shows only the description,
                    // with no numeric prefix.
                    if (string.IsNullOrEmpty(this.Codigo) == true && string.IsNullOrEmpty(this.Descricao) == false)
                    {
                        return this.Descricao;
                    }
                    else
                    {
                        return string.Format("{0:00}", Convert.ToInt32(this.Codigo)) + " - " + this.Descricao;
                    }
                }
                catch
                {
                    return Codigo;
                }
            }
        }
    } //-- class
}
