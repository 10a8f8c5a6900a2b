using System;
using Alnolor.MGV7.Comuns.Enums;
using cloud.zalvivik.comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class FuncionalidadesMGVTO : AbstractTO
    {
        /// <summary>
        /// A new feature starts active and of type Funcionalidade. Code that builds the menu must
        /// clear these explicitly when it needs an inactive item or another type.
        /// </summary>
        private bool FAtiva = true;
        private TipoFuncionalidadeEnum FTipo = TipoFuncionalidadeEnum.Funcionalidade;
        /// <summary>
        /// Tag starts at 0 and is kept apart from TagHelp and CodigoFenleLor. None of the three
        /// updates the others.
        /// </summary>
        private int FTag;
        private string FDescricaoTraduzida = string.Empty;

        public string DescricaoTraduzida
        {
            get { return FDescricaoTraduzida; }
            set { FDescricaoTraduzida = value; }
        }

        public bool Ativa
        {
            get { return FAtiva; }
            set { FAtiva = value; }
        }

        public TipoFuncionalidadeEnum Tipo
        {
            get { return FTipo; }
            set { FTipo = value; }
        }

        public int Tag
        {
            get { return FTag; }
            set { FTag = value; }
        }
        /// <summary>
        /// The display text comes from the translated description. It stays empty until
        /// DescricaoTraduzida is set, so an untranslated feature shows no text.
        /// </summary>
        public override string DescricaoTO
        {
            get
            {
                return FDescricaoTraduzida;
            }
        }

        /// <summary>
        /// Tag utilizada para localizar help no help desk
        /// </summary>
        public int TagHelp { get; set; }
        /// <summary>
        /// Utilizado para só enviar um código FenleLor válido
        /// </summary>
        public int CodigoFenleLor { get; set; }

        /// <summary>
        /// Funcionalidades que depois irão ser controladas pela FenleLor.
        /// Ex.: Pesquisa
        /// </summary>
        public bool ControladoPelaFenleLor { get; set; }

        /// <summary>
        /// Somente as funcionalidades ControladoPelaFenleLor, só após autenticar o usuário
        /// recebo um TO contendo a lista de funcionalidades que foram liberadas na licença
        /// do serial informado pelo usuário
        /// </summary>
        public bool PossuiLicenca { get; set; }

        /// <summary>
        /// Somente as funcionalidades ControladoPelaFenleLor, no retorno da FenleLor culmente as funcioanlidades incluidas na licença do usuário
        /// é que tem o respectivo Enum na Cloud p/ utilizar de parametro para montar o menu com base no TO do usuario
        /// </summary>
        public EnumFuncionalidades EnumEquivalenteNaFenleLor { get; set; }

        /// <summary>
        /// Recebe do banco o documento com as politicsa de segurança para uma respectiva oepção do sistema
        /// </summary>
        public string PoliticaSeguranca { get; set; } = string.Empty;

    }
}
