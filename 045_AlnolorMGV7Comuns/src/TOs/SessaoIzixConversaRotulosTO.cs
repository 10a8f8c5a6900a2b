/*
 * Links a session GUID to a CodRotulo value. Both properties are tagged PrimaryKey, so only the
 * pair identifies a row, and one session may appear with many codes. DescricaoTO returns the
 * inherited Codigo.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    [TransferObject("SSCDBMax.SessaoIzixConversaRotulosTO", "SSCDBMax")]
    public class SessaoIzixConversaRotulosTO : AbstractTO
    {
        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get
            {
                return Codigo;
            }
        }

        [DisplayName("Guid da Sessão")]
        [ColumnName("GuidSessao")]
        [PrimaryKey]
        [DisplayGridAttribute(true)]
        public string GuidSessao { get; set; }

        [DisplayName("Codigo do Rótulo")]
        [ColumnName("CodRotulo")]
        [PrimaryKey]
        [DisplayGridAttribute(true)]
        public int CodRotulo { get; set; }
    }
}
