/*
 * Maps one row of WMS_tbFamilia to four properties, each backed by a private field with no logic
 * and bound by its Column attribute to a FAM_ column; the key is database-generated.
 */
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace cloud.zalvivik.comuns.Model.WMS
{
    [Table("WMS_tbFamilia")]
    public class WMSFamiliaViewModel : WMSViewModel
    {
        private int _Sequencial;
        private string _Codigo;
        private string _Nome;
        private bool _Inativo;

        public WMSFamiliaViewModel()
        { }

        /// <summary>
        /// FAM_SEQUENCIAL is also the column name used by SequencialFamilia on
        /// DadosMestresItemViewModel, the only shown link between the two classes.
        /// </summary>
        [Key, DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [Column("FAM_SEQUENCIAL")]
        public int Sequencial
        {
            get { return _Sequencial; }
            set { _Sequencial = value; }
        }

        [Column("FAM_CODIGO")]
        public string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        [Column("FAM_NOME")]
        public string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }

        [Column("FAM_INATIVO")]
        public bool Inativo
        {
            get { return _Inativo; }
            set { _Inativo = value; }
        }

    }
}
