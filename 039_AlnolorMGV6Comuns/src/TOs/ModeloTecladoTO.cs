// #TfsCheckin_Level2 - 11/Maio/2010 - Começo do controle de Check-In...

using System;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Holds a description, a date and observations for one record, with Data starting at the
    /// moment of construction. It answers the DescricaoTO declared in AbstractTO with Descricao, so
    /// the record is shown by its description text.
    /// </summary>
    public class ModeloTecladoTO : AbstractTO
    {
        #region Atributos
        string FDescricao = string.Empty;
        DateTime FData = DateTime.Now;
        string FObservacoes = string.Empty;
        #endregion

        #region Propriedades
        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }
        public string Observacoes
        {
            get { return FObservacoes; }
            set { FObservacoes = value; }
        }
        public override string DescricaoTO
        {
            get
            {
                return Descricao;
            }
        }
        #endregion
    }
}
