/*
 * Gathers the chat control's settings into one object: interface texts with ready defaults, the
 * dislike-reason and label lookups, asset, font and script paths, prompt ideas, the user name and
 * an input character limit. Every text has a default, so a caller only sets what it wants to
 * change. Paths, fonts, the user and the prompt ideas have no default and stay null until set. The
 * class holds values only and does no checks.
 */
using System.Collections.Generic;
using Alnolor.Izix.WindowsForms.UI.TO;

namespace PRIRALIX.Izix.WindowsForms.UserControls
{
    public class ChatControlConfig
    {
        public string TextoSelecionar { get; set; } = "Selecione...XX";

        /// <summary>
        /// Keyed by an integer code and starts empty, so there are no dislike reasons until a
        /// caller adds them.
        /// </summary>
        public Dictionary<int, string> TraducoesMotivoDislike { get; set; } = new Dictionary<int, string>();

        /// <summary>
        /// Twelve month names, January first; nothing here checks that a replacement array also has
        /// twelve entries.
        /// </summary>
        public string[] Meses { get; set; } = new string[]
        {
            "JaneiroXX",
            "FevereiroXX",
            "MarçoXX",
            "AbrilXX",
            "MaioXX",
            "JunhoXX",
            "JulhoXX",
            "AgostoXX",
            "SetembroXX",
            "OutubroXX",
            "NovembroXX",
            "DezembroXX"
        };

        public string TextoBotaoIniciarNovaConversa { get; set; } = "Iniciar nova conversaXX";
        public string TextoBotaoApagarConversa { get; set; } = "Apagar conversaXX";

        /// <summary>
        /// The \n splits this notice into two lines.
        /// </summary>
        public string TextoMsgIzix { get; set; } = "A izix pode cometer erros.\nConsidere verificar informações importantes.XX";
        public string TextoMsgBotBoasVindas { get; set; } = "Olá, eu sou a Izix, sua assistente virtual. Estou aqui para ajudar você com suas dúvidas e tarefas. Como posso ajudar hoje?XX";

        public string BotaoFechar { get; set; } = "FecharXX";
        public string BotaoEnviar { get; set; } = "EnviarXX";

        public string TextoCampoObrigatorio { get; set; } = "Campo obrigatórioXX";
        public string TextoMensagemTitulo { get; set; } = "Gostaríamos de entender o motivo da reprovaçãoXX";
        public string TextoMensagemTituloSelect { get; set; } = "Quais dos motivos abaixo levou você a avaliar negativamente a resposta?XX";
        public string TextoMensagemTituloCampoObservacao { get; set; } = "Deixe seu comentário abaixo dando mais detalhes sobre o motivo:XX";

        public string TextoTituloModalConsultarFonteDeDados { get; set; } = "Consulta de fonte de dadosXX";

        public string TextoMensagemConfApagarMensagens { get; set; } = "Você deseja realmente apagar seu histórico de mensagens?XX";
        public string BotaoSim { get; set; } = "SimXX";
        public string BotaoNao { get; set; } = "NãoXX";

        public string PlaceHolderTextArea { get; set; } = "Digite sua pergunta...XX";

        /// <summary>
        /// Defaults to 500 characters; nothing here rejects zero or negative values.
        /// </summary>
        public int LimiteMaximoCaracteresInputUsuario { get; set; } = 500;

        public string CssFile { get; set; }
        public string JavascriptFile { get; set; }
        public string ImgBotImagePath { get; set; }
        public string ImgLikeBtnPath { get; set; }
        public string ImgDislikeBtnPath { get; set; }
        public string ImgSourceDocumentPath { get; set; }
        public string ImgSendPromptIconPath { get; set; }
        public string ImgLoadingPromptPath { get; set; }
        public string ImgLoadingLogotipoIzixDesignMaiorPath { get; set; }
        public string ImgLoadingLogotipoIzixDesignMenorPath { get; set; }
        public string ImgIconeNovaConversaPath { get; set; }
        public string ImgIdeiaPath { get; set; }

        public string ImgFiltroAtivoPath { get; set; }
        public string ImgFiltroNaoAtivoPath { get; set; }
        public string ImgAbrirFiltroExpandidoPath { get; set; }

        /// <summary>
        /// A public field rather than a property, with no initializer, so it is null until a caller
        /// assigns a list.
        /// </summary>
        public List<IzixIdeiaPromptTO> IdeiasDePrompt;
        public string FontFamilySteelfishNormal { get; set; }
        public string FontFamilyRubikItalic { get; set; }
        public string FontFamilyExo2SemiBold { get; set; }
        public string FontFamilyExo2Regular { get; set; }
        public string FontFamilyRubikRegular { get; set; }

        public string Usuario { get; set; }
        public string WebCoreViewApplicationPath { get; set; }

        public string TituloAreaFiltro { get; set; } = "Documentação de pesquisaXX";

        /// <summary>
        /// Also a field rather than a property; it starts as an empty outer dictionary that maps a
        /// string key to an inner lookup from long ids to text.
        /// </summary>
        public Dictionary<string, Dictionary<long, string>> RotulosDisponiveis = new Dictionary<string, Dictionary<long, string>>();

        /// <summary>
        /// The {0} placeholder takes one argument if this text goes through string.Format, and any
        /// other brace added to it must then be doubled.
        /// </summary>
        public string MsgTrocaTopicosAutomatica { get; set; } = "Percebi que você não selecionou nenhuma documentação! Mas parece que gostaria de falar sobre a(s) seguinte(s) documentação(ões): {0}.Então eu já selecionei para você! agora deixa eu pensar um pouco sobre o que você me pediu...XX";

    }
}
