#region

using System;

#endregion

namespace Alnolor.Componentes.Atributos
{
    /// <summary>
    /// Marks a member for auditing with a numeric tag. By default the member is audited, and so are
    /// its lists and complex-typed values.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class AuditoriaAttribute : Attribute
    {
        /// <summary>
        /// Nome amigável da propriedade na Auditoria.
        /// </summary>
        private int? _tag;

        /// <summary>
        /// Informa se o campo será, ou não, auditado. 
        /// </summary>
        private bool _auditavel = true;

        /// <summary>
        /// Informa se uma propriedade de um determinado tipo, ou uma lista de objetos, será auditada ou não.
        /// </summary>
        private bool _auditarListasETipoComplexo = true;


        /// <summary>
        /// This overload keeps both flags at their field defaults, which are true.
        /// </summary>
        public AuditoriaAttribute(int tag) { Tag = tag; }

        public AuditoriaAttribute(int tag, bool auditavel)
        {
            Auditavel = auditavel;
            Tag = tag;
            AuditarListasETipoComplexo = true;
        }

        public AuditoriaAttribute(int tag, bool auditavel, bool auditarListasETipoComplexo)
        {
            Auditavel = auditavel;
            Tag = tag;
            AuditarListasETipoComplexo = auditarListasETipoComplexo;
        }


        /// <summary>
        /// Nullable only so a reader can report "no tag". Every constructor sets a value.
        /// </summary>
        public int? Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public bool Auditavel { get { return _auditavel; } set { _auditavel = value; } }
        public bool AuditarListasETipoComplexo { get { return _auditarListasETipoComplexo; } set { _auditarListasETipoComplexo = value; } }
    }
}
