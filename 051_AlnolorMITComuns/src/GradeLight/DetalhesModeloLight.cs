/*
 * Builds the fixed screen layouts for the light grid. Given a ModeloGrade value, it returns a
 * Modelo whose regions are already placed, coloured, ordered and limited to certain content types.
 * The public entry point creates an empty Modelo and passes it to the private region factory. The
 * factory switches on the enum, constructs each Regiao with that same Modelo as its constructor
 * argument, and returns an array, which the entry point copies into the model's Regioes list.
 * Every layout uses a 0–100 coordinate space on both axes, so positions are proportions of the
 * screen rather than pixels. Each call builds fresh objects, and an enum value with no case raises
 * NotImplementedException.
 */
using System;
using System.Linq;
using System.Drawing;
using Alnolor.MIT.Comuns.Enumerates;
using static Alnolor.MIT.Comuns.Enumerates.ModeloGrade;

namespace Alnolor.MIT.Comuns.GradeLight
{
    /// <summary>
    /// Stateless holder of static factory code. It has no fields, so calls for different enum
    /// values never interfere with each other. Adding a new layout means adding one more case to
    /// the switch in ObtemRegioesDoModeloLight; the public method needs no change.
    /// </summary>
    public class DetalhesModeloLight
    {
        /// <summary>
        /// Método que retorna um objeto modelo com sua definição inicial, genérico para todos os modelos.
        /// É necessário ajustar os parâmetros do modelo de acordo com o objeto que vai estar utilizando.
        /// </summary>
        public static Modelo ObtemDefinicoesIniciaisDoModelo(ModeloGrade enumModelo)
        {
            // The model is created first because ObtemRegioesDoModeloLight needs this instance to
            // pass into every Regiao constructor. The regions built below are therefore tied to
            // this particular model, and each call produces its own set rather than reusing
            // objects from an earlier call.
            Modelo m = new Modelo();
            
            // aqui monta os RECTANGLEf do TAMANHO que aparece na tela
            m.Regioes = ObtemRegioesDoModeloLight(m, enumModelo).ToList();
            // The description is the enum member's name in upper case. For example,
            // ModeloGrade.Modelo12 gives "MODELO12" and ModeloGrade.ModeloT3 gives "MODELOT3". The
            // text comes from the identifier, so renaming an enum member changes this string. Only
            // members with a case in the switch ever reach this line, because the call above
            // throws for the rest.
            m.Descricao = enumModelo.ToString().ToUpper();
            // Keeps the enum value itself on the model next to the derived text. Unlike Descricao,
            // it does not depend on the spelling of the member name.
            m.EnumModelo = enumModelo;

            // Every model gets the same default font: Arial, size 6, regular style. This Font
            // constructor measures size in points by default. A new Font object is created on each
            // call, so two models never share one font instance.
            m.FonteConteudoAssociado = new Font("Arial", 6, FontStyle.Regular);
            
            // At this point the regions, description, enum and font have been assigned. Any other
            // Modelo member keeps whatever the Modelo constructor gave it.
            return m;
        }

        /// <summary>
        /// Maps one layout enum to an array of regions built from hard-coded literals. Each case
        /// allocates an array of exactly the size it fills. Every Regiao is built with the given
        /// modelo and gets a description, a draw order, sometimes a row and column, a rectangle in
        /// 0–100 units, a colour and its allowed content types. Each case returns at once, so none
        /// falls through. Array index order is not always OrdemDesenho order (Modelo3 shows this),
        /// so treat the two as separate values.
        /// </summary>
        private static Regiao[] ObtemRegioesDoModeloLight(Modelo modelo, ModeloGrade enumModelo)
        {
            // One variable is reused for every region in a case. Each new Regiao(modelo) replaces
            // the reference after the previous object has been stored in the array. Leaving out an
            // array assignment would therefore silently drop that region, and the slot would stay
            // null.
            Regiao r;

            // Every case ends with a return, and any unmatched value reaches the default branch.
            // So the method either returns a filled array or throws; it never returns null.
            switch (enumModelo)
            {
                // Modelo1 has a single region covering the whole area: X 0, Y 0, width 100, height
                // 100. It accepts the full nine-type media list, including Tabela. Later layouts
                // often reserve Tabela for their largest zone only.
                case ModeloGrade.Modelo1:

                    r = new Regiao(modelo);                    
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    // In the 0–100 space this rectangle is the entire screen. Other cases assign
                    // RectangleF values to the same property, and an integer Rectangle like this
                    // one converts implicitly to RectangleF.
                    r.AreaPercentual = new Rectangle(0, 0, 100, 100);
                    r.Cor = Color.Yellow;
                    // This is the nine-item main-zone list used throughout the file: Imagem,
                    // ImagemURL, ImagemNativa, ConteudoWEB, Noticia, Tabela, Video, VideoURL and
                    // CartazOferta. Secondary zones in later layouts usually get the same list
                    // without Tabela.
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };

                    // With only one region, the case returns an array literal instead of
                    // allocating and filling an indexed array as the larger cases do.
                    return new Regiao[] { r  };

                // Modelo2 places a main area above a footer strip. The zone covers Y 0 to 93 and
                // the footer starts at Y 93 with height 7. Since 93 + 7 = 100, the two stack with
                // no gap and no overlap.
                case ModeloGrade.Modelo2:
                    // The array length must match the number of regions filled below. A larger
                    // size would leave null entries in the result. A smaller size would throw
                    // IndexOutOfRangeException on the extra assignment.
                    Regiao[] regioes = new Regiao[2];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    // Height 93 from Y 0 ends exactly where the footer rectangle begins, so
                    // changing one value means changing the other to keep the total at 100.
                    r.AreaPercentual = new Rectangle(0, 0, 100, 93);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioes[0] = r;

                    r = new Regiao(modelo);
                    // The footer description carries its zone number, so footers are labelled
                    // "ZONA 2 - Rodapé", "ZONA 3 - Rodapé" and so on, depending on how many zones
                    // precede them in each layout.
                    r.Descricao = "ZONA 2 - Rodapé";
                    r.OrdemDesenho = 2;
                    // OrdemLinha 1 puts the footer in the row after the main zone, which is row 0.
                    // Both regions use column 0.
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 93, 100, 7);
                    r.Cor = Color.Orange;
                    // The footer accepts only NoticiaRodape. That makes it the one region in this
                    // layout that cannot hold media.
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioes[1] = r;

                    return regioes;

                // Modelo3 has a header on top and two columns below. The header covers Y 0 with
                // height 7. The left column sits at X 0 with width 39 and the right at X 39 with
                // width 61, so 39 + 61 = 100. Both columns start at Y 7 with height 93 and reach
                // the bottom edge; there is no footer.
                case ModeloGrade.Modelo3:
                    Regiao[] regioesM3 = new Regiao[3];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    // Draw order differs from array order here. This first element is drawn
                    // second, the right zone at index 1 is drawn first, and the header at index 2
                    // is drawn last with OrdemDesenho 3.
                    r.OrdemDesenho = 2;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 7, 39, 93);
                    r.Cor = Color.Green;
                    // The narrower left zone gets the main-zone list without Tabela. Only the
                    // wider right zone accepts tables.
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM3[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 1;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 1;
                    // X 39 with width 61 ends at 100, the right edge. This column starts exactly
                    // where the left one, of width 39, stops.
                    r.AreaPercentual = new Rectangle(39, 7, 61, 93);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM3[1] = r;

                    r = new Regiao(modelo);
                    // The header is row 0, column 0. The two columns under it share row 1 and are
                    // told apart by column 0 and column 1.
                    r.Descricao = "CABEÇALHO";
                    r.OrdemDesenho = 3;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    // The header is the full width with height 7. Every header in this file uses
                    // these numbers except ModeloT4, whose header is height 10.
                    r.AreaPercentual = new Rectangle(0, 0, 100, 7);
                    r.Cor = Color.CornflowerBlue;
                    // The header accepts only Cabecalho content, a type that no zone other than a
                    // header allows.
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Cabecalho };
                    regioesM3[2] = r;

                    return regioesM3;

                // Modelo4 is Modelo3 plus a footer. The columns shrink to height 86 so that 7
                // (header) + 86 + 7 (footer) = 100. Rows are numbered 0 for the header, 1 for both
                // columns and 2 for the footer.
                case ModeloGrade.Modelo4:

                    Regiao[] regioesM4 = new Regiao[4];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 2;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 0;
                    // Y 7 with height 86 ends at 93, exactly where the footer rectangle below
                    // begins.
                    r.AreaPercentual = new Rectangle(0, 7, 39, 86);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM4[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 1;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 1;
                    r.AreaPercentual = new Rectangle(39, 7, 61, 86);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM4[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3 - Rodapé";
                    r.OrdemDesenho = 3;
                    r.OrdemLinha = 2;
                    r.OrdemColuna = 0;
                    // This is the same footer rectangle as in Modelo2, Y 93 with height 7. Here it
                    // is the third entry and is drawn third, before the header.
                    r.AreaPercentual = new Rectangle(0, 93, 100, 7);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM4[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "CABEÇALHO";
                    r.OrdemDesenho = 4;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 7);
                    r.Cor = Color.CornflowerBlue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Cabecalho };
                    regioesM4[3] = r;

                    return regioesM4;

                // Modelo5 has a header, a left column split into two stacked zones, and a
                // full-height right zone, with no footer. The upper-left zone covers Y 7 to 59
                // (height 52) and the lower-left Y 59 to 100 (height 41). The right zone covers Y
                // 7 to 100 (height 93).
                case ModeloGrade.Modelo5:
                    Regiao[] regioesM5 = new Regiao[4];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 2;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 0;
                    // 7 + 52 = 59. That is the Y where the lower-left zone below starts, so the
                    // two left pieces share one boundary.
                    r.AreaPercentual = new Rectangle(0, 7, 39, 52);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM5[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    // This lower-left zone is drawn third and sits in row 2, column 0. It comes
                    // after the right zone (OrdemDesenho 1) and the upper-left zone (OrdemDesenho
                    // 2).
                    r.OrdemDesenho = 3;
                    r.OrdemLinha = 2;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 59, 39, 41);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM5[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3";
                    r.OrdemDesenho = 1;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 1;
                    // The right zone keeps the Modelo3 rectangle and stays the only zone in this
                    // layout that accepts Tabela.
                    r.AreaPercentual = new Rectangle(39, 7, 61, 93);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM5[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "CABEÇALHO";
                    r.OrdemDesenho = 4;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 7);
                    r.Cor = Color.CornflowerBlue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Cabecalho };
                    regioesM5[3] = r;

                    return regioesM5;

                // Modelo6 is like Modelo5 but adds a footer. The upper-left zone covers Y 7 to 52
                // (height 45) and the lower-left Y 52 to 93 (height 41). The right zone covers Y 7
                // to 93 (height 86) and the footer Y 93 to 100. The five regions are two left
                // zones, one right zone, the footer and the header.
                case ModeloGrade.Modelo6:
                    Regiao[] regioesM6 = new Regiao[5];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 2;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 7, 39, 45);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM6[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 3;
                    r.OrdemLinha = 2;
                    r.OrdemColuna = 0;
                    // 52 + 41 = 93, so this lower-left zone ends at the footer line, matching the
                    // bottom of the right zone.
                    r.AreaPercentual = new Rectangle(0, 52, 39, 41);
                    r.Cor = Color.Olive;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM6[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3";
                    r.OrdemDesenho = 1;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 1;
                    // Height 86 instead of 93, as in Modelo4, because the footer takes the last 7
                    // units.
                    r.AreaPercentual = new Rectangle(39, 7, 61, 86);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM6[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 4 - Rodapé";
                    r.OrdemDesenho = 4;
                    // The footer is row 3 here because the two left zones use rows 1 and 2.
                    r.OrdemLinha = 3;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 93, 100, 7);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM6[3] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "CABEÇALHO";
                    r.OrdemDesenho = 5;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 7);
                    r.Cor = Color.CornflowerBlue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Cabecalho };
                    regioesM6[4] = r;

                    return regioesM6;

                // Modelo7 has the same geometry as Modelo6, but the lower-left slot becomes a
                // SENHA region limited to Senha content. That region is stored at index 3, after
                // the footer, rather than next to the upper-left zone.
                case ModeloGrade.Modelo7:
                    Regiao[] regioesM7 = new Regiao[5];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 2;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 7, 39, 45);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM7[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 1;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 1;
                    r.AreaPercentual = new Rectangle(39, 7, 61, 86);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM7[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3 - Rodapé";
                    r.OrdemDesenho = 4;
                    r.OrdemLinha = 3;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 93, 100, 7);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM7[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 3;
                    r.OrdemLinha = 2;
                    r.OrdemColuna = 0;
                    // Y 52 with height 41 ends at 93. This slot fills the space between the
                    // upper-left zone, which ends at 52, and the footer.
                    r.AreaPercentual = new Rectangle(0, 52, 39, 41);
                    r.Cor = Color.Blue;
                    // Accepts only Senha content. No media type can be placed in this slot.
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    regioesM7[3] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "CABEÇALHO";
                    r.OrdemDesenho = 5;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 7);
                    r.Cor = Color.CornflowerBlue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Cabecalho };
                    regioesM7[4] = r;

                    return regioesM7;

                // Modelo8 has six regions: the right zone, then the left column cut into three
                // stacked pieces, then the footer and the header. ZONA 1 covers Y 7 to 45 (height
                // 38), DEPARTAMENTO Y 45 to 57 (12) and SENHA Y 57 to 93 (36). Array indexes 0 to
                // 5 map to OrdemDesenho 1 to 6 in order.
                case ModeloGrade.Modelo8:
                    Regiao[] regioesM8 = new Regiao[6];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 1;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 1;
                    // The right zone is listed first and drawn first, unlike Modelo3 to Modelo7,
                    // where the upper-left zone comes first in the array.
                    r.AreaPercentual = new Rectangle(39, 7, 61, 86);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM8[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 2;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 0;
                    // Height 38 from Y 7 ends at 45, where the DEPARTAMENTO band below starts.
                    r.AreaPercentual = new Rectangle(0, 7, 39, 38);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM8[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPARTAMENTO";
                    r.OrdemDesenho = 3;
                    r.OrdemLinha = 2;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 45, 39, 12);
                    r.Cor = Color.Indigo;
                    // Accepts only Departamento content. This type appears in no media zone.
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioesM8[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 4;
                    r.OrdemLinha = 3;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 57, 39, 36);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    regioesM8[3] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3 - Rodapé";
                    r.OrdemDesenho = 5;
                    // Row 4 for the footer follows rows 1, 2 and 3 taken by the three stacked left
                    // pieces.
                    r.OrdemLinha = 4;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 93, 100, 7);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM8[4] = r;
                    
                    r = new Regiao(modelo);
                    r.Descricao = "CABEÇALHO";
                    r.OrdemDesenho = 6;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 7);
                    r.Cor = Color.CornflowerBlue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Cabecalho };
                    regioesM8[5] = r;

                    return regioesM8;

                // Modelo9 has no header or footer. The left half spans X 0 to 50 at full height.
                // The right half is split into two squares, Y 0 to 50 and Y 50 to 100. Both
                // right-hand pieces use column 1, in rows 0 and 1.
                case ModeloGrade.Modelo9:

                    Regiao[] regioesM9 = new Regiao[3];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    // X 0 with width 50 and full height 100 leaves X 50 to 100 for the two right
                    // squares.
                    r.AreaPercentual = new Rectangle(0, 0, 50, 100);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM9[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 2;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 1; ;
                    // Both right squares are 50 by 50 and lack Tabela. Only the tall left half
                    // accepts tables.
                    r.AreaPercentual = new Rectangle(50, 0, 50, 50);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM9[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3";
                    r.OrdemDesenho = 3;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 1; ;
                    r.AreaPercentual = new Rectangle(50, 50, 50, 50);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM9[2] = r;

                    return regioesM9;

                // Modelo10 sets no OrdemLinha or OrdemColuna, so those keep whatever the Regiao
                // constructor gives; many later cases do the same. The left half covers Y 0 to 93.
                // The right side has a top zone Y 0 to 35 and a bottom zone Y 35 to 93 (height
                // 58). The footer covers Y 93 to 100.
                case ModeloGrade.Modelo10:

                    Regiao[] regioesM10 = new Regiao[4];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    // The left half, X 0 to 50, stops at 93 so the footer can run under both
                    // sides.
                    r.AreaPercentual = new Rectangle(0, 0, 50, 93);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM10[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 2;
                    // 35 + 58 = 93. The two right zones together match the left zone's height, and
                    // both end at the footer line.
                    r.AreaPercentual = new Rectangle(50, 0, 50, 35);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM10[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new Rectangle(50, 35, 50, 58);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM10[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 4 - Rodapé";
                    r.OrdemDesenho = 4;
                    r.AreaPercentual = new Rectangle(0, 93, 100, 7);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM10[3] = r;

                    return regioesM10;

                // Modelo11 has a full-width top band from Y 0 to 38. Below it, two zones split
                // 39/61 cover Y 38 to 100 (height 62). None of the three accepts Tabela.
                case ModeloGrade.Modelo11:

                    Regiao[] regioesM11 = new Regiao[3];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    // The top band spans the full width with height 38, so the lower split begins
                    // at Y 38.
                    r.AreaPercentual = new Rectangle(0, 0, 100, 38);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM11[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 2;
                    // X 0 with width 39, next to X 39 with width 61 below: the same 39/61 column
                    // split used by the header layouts.
                    r.AreaPercentual = new Rectangle(0, 38, 39, 62);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM11[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new Rectangle(39, 38, 61, 62);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM11[2] = r;

                    return regioesM11;

                // Modelo12 is Modelo11 with a footer. The top band shrinks to 31 while the split
                // zones keep height 62, so 31 + 62 = 93 and the footer fills 93 to 100. No region
                // here accepts Tabela.
                case ModeloGrade.Modelo12:
                    Regiao[] regioesM12 = new Regiao[4];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    // Height 31, down from 38 in Modelo11. This frees the 7 units used by the
                    // footer.
                    r.AreaPercentual = new Rectangle(0, 0, 100, 31);
                    r.Cor = Color.Yellow;                    
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM12[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 2;
                    r.AreaPercentual = new Rectangle(0, 31, 39, 62);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM12[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new Rectangle(39, 31, 61, 62);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM12[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 4 - Rodapé";
                    r.OrdemDesenho = 4;
                    r.AreaPercentual = new Rectangle(0, 93, 100, 7);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM12[3] = r;

                    return regioesM12;

                // Modelo13 has a full-screen zone and a thinner footer than the earlier layouts.
                // The main area covers Y 0 to 96 and the footer Y 96 to 100, with height 4 instead
                // of 7.
                case ModeloGrade.Modelo13:

                    Regiao[] regioesM13 = new Regiao[2];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    // Height 96 leaves exactly 4 units for the footer. Every later footer of
                    // height 4 starts at this same Y 96.
                    r.AreaPercentual = new Rectangle(0, 0, 100, 96);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM13[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2 - Rodapé";
                    r.OrdemDesenho = 2;
                    r.AreaPercentual = new Rectangle(0, 96, 100, 4);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM13[1] = r;

                    return regioesM13;

                // Modelo14 has two full-width bands and a 4-unit footer. The top band covers Y 0
                // to 33, the middle Y 33 to 96 (height 63) and the footer Y 96 to 100. Only the
                // larger middle band accepts Tabela.
                case ModeloGrade.Modelo14:

                    Regiao[] regioesM14 = new Regiao[3];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 33);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM14[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 2;
                    // 33 + 63 = 96, ending where the thin footer starts.
                    r.AreaPercentual = new Rectangle(0, 33, 100, 63);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM14[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3 - Rodapé";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new Rectangle(0, 96, 100, 4);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM14[2] = r;

                    return regioesM14;

                // Modelo15 has two equal bands of height 48, Y 0 to 48 and Y 48 to 96, then the
                // 4-unit footer, so 48 + 48 + 4 = 100. As in Modelo14, Tabela is allowed only in
                // the second band.
                case ModeloGrade.Modelo15:
                    Regiao[] regioesM15 = new Regiao[3];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 48);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM15[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 2;
                    r.AreaPercentual = new Rectangle(0, 48, 100, 48);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM15[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3 - Rodapé";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new Rectangle(0, 96, 100, 4);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM15[2] = r;

                    return regioesM15;

                // Modelo16 has three full-width bands and a footer: Y 0 to 25, Y 25 to 50, Y 50 to
                // 96 (height 46), and the footer Y 96 to 100.
                case ModeloGrade.Modelo16:
                    Regiao[] regioesM16 = new Regiao[4];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 25);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM16[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 2;
                    // Y 25 with height 25 ends at 50, where the third, taller band begins.
                    r.AreaPercentual = new Rectangle(0, 25, 100, 25);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM16[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new Rectangle(0, 50, 100, 46);
                    r.Cor = Color.Indigo;
                    // This list holds the same nine types as the main-zone list, in a different
                    // order, with Tabela placed after VideoURL. It is the only band in this layout
                    // that accepts tables.
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM16[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 4 - Rodapé";
                    r.OrdemDesenho = 4;
                    r.AreaPercentual = new Rectangle(0, 96, 100, 4);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM16[3] = r;

                    return regioesM16;

                // Modelo17 has five full-width bands. Two media zones cover Y 0 to 32 and Y 32 to
                // 64. DEPARTAMENTO covers Y 64 to 74 and SENHA Y 74 to 96 (height 22). The footer
                // covers Y 96 to 100.
                case ModeloGrade.Modelo17:

                    Regiao[] regioesM17 = new Regiao[5];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 32);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM17[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 2;
                    r.AreaPercentual = new Rectangle(0, 32, 100, 32);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM17[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPARTAMENTO";
                    r.OrdemDesenho = 3;
                    // Y 64 with height 10 ends at 74. This is the same department band used by
                    // Modelo18.
                    r.AreaPercentual = new Rectangle(0, 64, 100, 10);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioesM17[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 4;
                    // Y 74 with height 22 ends at 96, leaving the last 4 units for the footer.
                    r.AreaPercentual = new Rectangle(0, 74, 100, 22);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    regioesM17[3] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3 - Rodapé";
                    r.OrdemDesenho = 5;
                    r.AreaPercentual = new Rectangle(0, 96, 100, 4);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM17[4] = r;

                    return regioesM17;

                // Modelo18 is Modelo17 with its two top zones merged into one, covering Y 0 to 64.
                // The DEPARTAMENTO, SENHA and footer bands below keep the same coordinates.
                case ModeloGrade.Modelo18:

                    Regiao[] regioesM18 = new Regiao[4];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    // Being the only media zone here, it gets the full list including Tabela.
                    r.AreaPercentual = new Rectangle(0, 0, 100, 64);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM18[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPARTAMENTO";
                    r.OrdemDesenho = 2;
                    r.AreaPercentual = new Rectangle(0, 64, 100, 10);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioesM18[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new Rectangle(0, 74, 100, 22);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    regioesM18[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2 - Rodapé";
                    r.OrdemDesenho = 4;
                    r.AreaPercentual = new Rectangle(0, 96, 100, 4);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM18[3] = r;

                    return regioesM18;

                // Modelo19 has a left column of width 39 holding three stacked widgets. DATA E
                // HORA covers Y 0 to 22, PREVISÃO DO TEMPO Y 22 to 52 and SENHA Y 52 to 93. The
                // right zone spans X 39 to 100 and Y 0 to 93. A footer runs across the bottom.
                case ModeloGrade.Modelo19:

                    Regiao[] regioesM19 = new Regiao[5];
                    r = new Regiao(modelo);
                    r.Descricao = "DATA E HORA";
                    r.OrdemDesenho = 2;
                    // X 0 with width 39 and height 22, the first slot of the left column, whose
                    // next piece starts at Y 22.
                    r.AreaPercentual = new Rectangle(0, 0, 39, 22);
                    r.Cor = Color.Gray;
                    // Limited to DataHora content. This type appears only in Modelo19 through
                    // Modelo22.
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.DataHora };
                    regioesM19[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "PREVISÃO DO TEMPO";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new Rectangle(0, 22, 39, 30);
                    r.Cor = Color.SteelBlue;
                    // Limited to PrevisaoDoTempo. Only Modelo19, Modelo20 and Modelo21 have a
                    // region for it.
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.PrevisaoDoTempo };
                    regioesM19[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 4;
                    r.AreaPercentual = new Rectangle(0, 52, 39, 41);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    regioesM19[2] = r;

                    // Although named ZONA 1, this main zone is stored at index 3 and drawn first
                    // (OrdemDesenho 1). The widgets at indexes 0 to 2 are drawn second to fourth.
                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    // X 39 with width 61 reaches the right edge. Height 93 stops at the footer
                    // line, and there is no header in this layout.
                    r.AreaPercentual = new Rectangle(39, 0, 61, 93);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM19[3] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2 - Rodapé";
                    r.OrdemDesenho = 5;
                    r.AreaPercentual = new Rectangle(0, 93, 100, 7);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM19[4] = r;
                    return regioesM19;

                // Modelo20 is Modelo19 with a DEPARTAMENTO band added to the left column. The date
                // covers Y 0 to 22, the weather Y 22 to 52 and the department Y 52 to 66 (height
                // 14). SENHA follows from Y 66 with height 28.
                case ModeloGrade.Modelo20:

                    Regiao[] regioesM20 = new Regiao[6];
                    r = new Regiao(modelo);
                    r.Descricao = "DATA E HORA";
                    r.OrdemDesenho = 2;
                    r.AreaPercentual = new Rectangle(0, 0, 39, 22);
                    r.Cor = Color.Gray;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.DataHora };
                    regioesM20[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "PREVISÃO DO TEMPO";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new Rectangle(0, 22, 39, 30);
                    r.Cor = Color.SteelBlue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.PrevisaoDoTempo };
                    regioesM20[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPARTAMENTO";
                    r.OrdemDesenho = 4;
                    // Y 52 with height 14 ends at 66, where the SENHA slot below starts.
                    r.AreaPercentual = new Rectangle(0, 52, 39, 14);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioesM20[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 5;
                    r.AreaPercentual = new Rectangle(0, 66, 39, 28);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    regioesM20[3] = r;
                                        
                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.AreaPercentual = new Rectangle(39, 0, 61, 93);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM20[4] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2 - Rodapé";
                    r.OrdemDesenho = 6;
                    r.AreaPercentual = new Rectangle(0, 93, 100, 7);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM20[5] = r;
                    return regioesM20;

                // Modelo21 moves Modelo20's left column below a header. The header covers Y 0 to
                // 7, the date Y 7 to 27, the weather Y 27 to 55, the department Y 55 to 69, SENHA
                // Y 69 to 93 and the footer Y 93 to 100. The right zone starts at Y 7 with height
                // 86 and also ends at 93. There are seven regions.
                case ModeloGrade.Modelo21:

                    Regiao[] regioesM21 = new Regiao[7];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.AreaPercentual = new Rectangle(39, 7, 61, 86);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM21[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DATA E HORA";
                    r.OrdemDesenho = 2;
                    // The date slot shrinks to height 20 here, from 22, because the column now
                    // starts at Y 7 instead of 0.
                    r.AreaPercentual = new Rectangle(0, 7, 39, 20);
                    r.Cor = Color.Gray;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.DataHora };
                    regioesM21[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "PREVISÃO DO TEMPO";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new Rectangle(0, 27, 39, 28);
                    r.Cor = Color.SteelBlue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.PrevisaoDoTempo };
                    regioesM21[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPARTAMENTO";
                    r.OrdemDesenho = 4;
                    r.AreaPercentual = new Rectangle(0, 55, 39, 14);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioesM21[3] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 5;
                    r.AreaPercentual = new Rectangle(0, 69, 39, 24);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    regioesM21[4] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2 - Rodapé";
                    r.OrdemDesenho = 6;
                    r.AreaPercentual = new Rectangle(0, 93, 100, 7);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM21[5] = r;
                    
                    // Only this header sets OrdemLinha and OrdemColuna in this case, both 0. The
                    // other six regions leave them unset.
                    r = new Regiao(modelo);
                    r.Descricao = "CABEÇALHO";
                    r.OrdemDesenho = 7;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 7);
                    r.Cor = Color.CornflowerBlue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Cabecalho };
                    regioesM21[6] = r;

                    return regioesM21;

                // Modelo22 has only two full-width bands: a date band from Y 0 to 16 over a main
                // zone from Y 16 to 100 (height 84). There is no header or footer.
                case ModeloGrade.Modelo22:

                    Regiao[] regioesM22 = new Regiao[2];
                    r = new Regiao(modelo);
                    r.Descricao = "DATA E HORA";
                    r.OrdemDesenho = 1;
                    // The date band spans the full width with height 16. The main zone below
                    // starts at Y 16.
                    r.AreaPercentual = new Rectangle(0, 0, 100, 16);
                    r.Cor = Color.Gray;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.DataHora };
                    regioesM22[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 2;
                    r.AreaPercentual = new Rectangle(0, 16, 100, 84);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM22[1] = r;

                    return regioesM22;

                // Modelo23 has a header, a left column of three DEPARTAMENTO/SENHA pairs, and a
                // right main zone. The pairs cover Y 7–17 with 17–38, Y 38–48 with 48–69, and Y
                // 69–79 with 79–100. Each pair takes 31 units, and 7 + 3 × 31 = 100. The right
                // zone spans X 39 to 100 and Y 7 to 100.
                case ModeloGrade.Modelo23:

                    Regiao[] regioesM23 = new Regiao[8];

                    r = new Regiao(modelo);
                    r.Descricao = "CABEÇALHO";
                    r.OrdemDesenho = 1;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 7);
                    r.Cor = Color.CornflowerBlue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Cabecalho };
                    regioesM23[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPARTAMENTO";
                    r.OrdemDesenho = 2;
                    // Department band of height 10 in the 39-wide left column. Each department
                    // band is directly followed by a SENHA slot of height 21.
                    r.AreaPercentual = new Rectangle(0, 7, 39, 10);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioesM23[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new Rectangle(0, 17, 39, 21);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    // These SENHA slots set PreenchimentoObrigatorio to false. Regions that do not
                    // assign it keep the value from the Regiao constructor.
                    r.PreenchimentoObrigatorio = false;
                    regioesM23[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPARTAMENTO";
                    r.OrdemDesenho = 4;
                    r.AreaPercentual = new Rectangle(0, 38, 39, 10);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioesM23[3] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 5;
                    r.AreaPercentual = new Rectangle(0, 48, 39, 21);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    r.PreenchimentoObrigatorio = false;
                    regioesM23[4] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPARTAMENTO";
                    r.OrdemDesenho = 6;
                    r.AreaPercentual = new Rectangle(0, 69, 39, 10);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioesM23[5] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 7;
                    r.AreaPercentual = new Rectangle(0, 79, 39, 21);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    r.PreenchimentoObrigatorio = false;
                    regioesM23[6] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    // Here the main zone is drawn last (OrdemDesenho 8). In layouts such as
                    // Modelo19 the main zone comes first.
                    r.OrdemDesenho = 8;
                    r.AreaPercentual = new Rectangle(39, 7, 61, 93);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM23[7] = r;

                    return regioesM23;

                // Modelo24 has fourteen regions. After the header come two columns of width 20, at
                // X 0 and X 20, each holding three DEPTO/SENHA pairs at the same Y values as
                // Modelo23 (7, 17, 38, 48, 69, 79). The main zone sits at X 40 with width 60. The
                // array is filled column by column, left first, and OrdemDesenho runs 1 to 14 in
                // array order.
                case ModeloGrade.Modelo24:

                    Regiao[] regioesM24 = new Regiao[14];
                    r = new Regiao(modelo);
                    r.Descricao = "CABEÇALHO";
                    r.OrdemDesenho = 1;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 7);
                    r.Cor = Color.CornflowerBlue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Cabecalho };
                    regioesM24[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPTO";
                    r.OrdemDesenho = 2;
                    // Width 20 instead of 39, so two department/SENHA columns fit where Modelo23
                    // had one.
                    r.AreaPercentual = new Rectangle(0, 7, 20, 10);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioesM24[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new Rectangle(0, 17, 20, 21);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    r.PreenchimentoObrigatorio = false;
                    regioesM24[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPTO";
                    r.OrdemDesenho = 4;
                    r.AreaPercentual = new Rectangle(0, 38, 20, 10);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioesM24[3] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 5;
                    r.AreaPercentual = new Rectangle(0, 48, 20, 21);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    r.PreenchimentoObrigatorio = false;
                    regioesM24[4] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPTO";
                    r.OrdemDesenho = 6;
                    r.AreaPercentual = new Rectangle(0, 69, 20, 10);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioesM24[5] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 7;
                    r.AreaPercentual = new Rectangle(0, 79, 20, 21);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    r.PreenchimentoObrigatorio = false;
                    regioesM24[6] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPTO";
                    r.OrdemDesenho = 8;
                    // This starts the second column. It uses the same vertical slots as the first,
                    // shifted right by 20, so 20 + 20 = 40 is where the main zone begins.
                    r.AreaPercentual = new Rectangle(20, 7, 20, 10);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioesM24[7] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 9;
                    r.AreaPercentual = new Rectangle(20, 17, 20, 21);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    r.PreenchimentoObrigatorio = false;
                    regioesM24[8] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPTO";
                    r.OrdemDesenho = 10;
                    r.AreaPercentual = new Rectangle(20, 38, 20, 10);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioesM24[9] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 11;
                    r.AreaPercentual = new Rectangle(20, 48, 20, 21);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    r.PreenchimentoObrigatorio = false;
                    regioesM24[10] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPTO";
                    r.OrdemDesenho = 12;
                    r.AreaPercentual = new Rectangle(20, 69, 20, 10);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioesM24[11] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 13;
                    r.AreaPercentual = new Rectangle(20, 79, 20, 21);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    r.PreenchimentoObrigatorio = false;
                    regioesM24[12] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 14;
                    // X 40 with width 60 reaches 100. This is a 40/60 split, unlike the 39/61
                    // split used by the other column layouts.
                    r.AreaPercentual = new Rectangle(40, 7, 60, 93);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM24[13] = r;

                    return regioesM24;

                // Modelo25 has a header over two equal halves, X 0 to 50 and X 50 to 100, both
                // covering Y 7 to 100. The left half lacks Tabela and the right half allows it.
                case ModeloGrade.Modelo25:

                    Regiao[] regioesM25 = new Regiao[3];
                    r = new Regiao(modelo);
                    r.Descricao = "CABEÇALHO";
                    r.OrdemDesenho = 1;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 7);
                    r.Cor = Color.CornflowerBlue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Cabecalho };
                    regioesM25[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 2;
                    // X 0, width 50, Y 7, height 93: the left half under the header, reaching the
                    // bottom edge.
                    r.AreaPercentual = new Rectangle(0, 7, 50, 93);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia,TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM25[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new Rectangle(50, 7, 50, 93);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM25[2] = r;
                    return regioesM25;
                    
                // Modelo26 has a header over one full-width zone from Y 7 to 100, which allows
                // every main-zone type.
                case ModeloGrade.Modelo26:
                    Regiao[] regioesM26 = new Regiao[2];
                    r = new Regiao(modelo);
                    r.Descricao = "CABEÇALHO";
                    r.OrdemDesenho = 1;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 7);
                    r.Cor = Color.CornflowerBlue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Cabecalho };
                    regioesM26[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 2;
                    r.AreaPercentual = new Rectangle(0, 7, 100, 93);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM26[1] = r;                    
                    return regioesM26;



                // Modelo27 has a header, a SENHA region spanning the full width from Y 7 with
                // height 93, and a footer at Y 93 with height 7.
                case ModeloGrade.Modelo27:
                    Regiao[] regioesM27 = new Regiao[3];
                    r = new Regiao(modelo);
                    r.Descricao = "CABEÇALHO";
                    r.OrdemDesenho = 1;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 7);
                    r.Cor = Color.CornflowerBlue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Cabecalho };
                    regioesM27[0] = r;
                                        
                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 2;
                    r.AreaPercentual = new Rectangle(0, 7, 100, 93);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    regioesM27[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2 - Rodapé";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new Rectangle(0, 93, 100, 7);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM27[2] = r;

                    return regioesM27;



                // Modelo28 has four equal 50 by 50 quadrants, filled row by row with OrdemLinha
                // and OrdemColuna set. Index 0 is row 0, column 0; index 1 is row 0, column 1;
                // index 2 is row 1, column 0; index 3 is row 1, column 1.
                case ModeloGrade.Modelo28:
                    Regiao[] regioesM28 = new Regiao[4];
                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 0, 50, 50);
                    r.Cor = Color.Green;
                    // From Modelo28 through Modelo35, the media lists omit ConteudoWEB and include
                    // Tabela in every media zone.
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM28[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 2;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 1;
                    r.AreaPercentual = new Rectangle(50, 0, 50, 50);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM28[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3";
                    r.OrdemDesenho = 3;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 50, 50, 50);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM28[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 4";
                    r.OrdemDesenho = 4;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 1;
                    r.AreaPercentual = new Rectangle(50, 50, 50, 50);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM28[3] = r;

                    return regioesM28;

                // Modelo29 is the first case with fractional coordinates; RectangleF lets the
                // thirds avoid integer rounding. The bands cover Y 0 to 33.33, 33.33 to 66.67
                // (height 33.34) and 66.67 to 95.67 (height 29). The footer covers 95.67 to 100
                // (height 4.33). The middle band takes 33.34 so that 33.33 + 33.34 = 66.67.
                case ModeloGrade.Modelo29:
                    Regiao[] regioesM29 = new Regiao[4];
                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    // Written with the f suffix so each value is a float literal, as RectangleF's
                    // constructor expects.
                    r.AreaPercentual = new RectangleF(0, 0, 100f, 33.33f);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM29[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 2;
                    r.AreaPercentual = new RectangleF(0, 33.33f, 100f, 33.34f);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM29[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new RectangleF(0, 66.67f, 100f, 29f);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM29[2] = r;
                    
                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 4 - Rodapé";
                    r.OrdemDesenho = 4;
                    // 95.67 + 4.33 = 100, so the footer closes the layout. Sums of these float
                    // values can show tiny rounding differences.
                    r.AreaPercentual = new RectangleF(0, 95.67f, 100f, 4.33f);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM29[3] = r;

                    return regioesM29;

                // Modelo30 has four equal vertical columns of width 25, at X 0, 25, 50 and 75,
                // each at full height.
                case ModeloGrade.Modelo30:

                    Regiao[] regioesM30 = new Regiao[4];
                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.AreaPercentual = new Rectangle(0, 0, 25, 100);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM30[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 2;                                       
                    r.AreaPercentual = new Rectangle(25, 0, 25, 100);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM30[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new Rectangle(50, 0, 25, 100);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM30[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 4";
                    r.OrdemDesenho = 4;
                    r.AreaPercentual = new Rectangle(75, 0, 25, 100);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM30[3] = r;

                    return regioesM30;

                // Modelo31 has four bands of height 25 from the top, except the last, which is
                // 20.75 tall. That gives 75 + 20.75 = 95.75, leaving room for a 4.25 footer that
                // ends at 100.
                case ModeloGrade.Modelo31:
                    Regiao[] regioesM31 = new Regiao[5];
                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 25);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM31[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 2;
                    r.AreaPercentual = new Rectangle(0, 25, 100, 25);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM31[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new Rectangle(0, 50, 100, 25);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM31[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 4";
                    r.OrdemDesenho = 4;
                    // RectangleF is used here because the height 20.75 has a fractional part,
                    // while the bands above use integer Rectangle values.
                    r.AreaPercentual = new RectangleF(0, 75f, 100f, 20.75f);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM31[3] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 5 - Rodapé";
                    r.OrdemDesenho = 5;
                    r.AreaPercentual = new RectangleF(0, 95.75f, 100f, 4.25f);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM31[4] = r;


                    return regioesM31;

                // Modelo32 has three vertical thirds with widths 33.33, 33.33 and 33.34, at X 0,
                // 33.33 and 66.66. The last column is 0.01 wider so that 66.66 + 33.34 = 100.
                case ModeloGrade.Modelo32:
                    Regiao[] regioesM32 = new Regiao[3];
                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    // The first third, 33.33 wide at full height. The next column starts at X
                    // 33.33.
                    r.AreaPercentual = new RectangleF(0, 0, 33.33f, 100f);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM32[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 2;
                    r.AreaPercentual = new RectangleF(33.33f, 0, 33.33f, 100f);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM32[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new RectangleF(66.66f, 0, 33.34f, 100f);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM32[2] = r;

                    return regioesM32;
                    
                // Modelo33 takes Modelo30's four columns and turns the rightmost one, X 75 to 100,
                // into a SENHA region.
                case ModeloGrade.Modelo33:
                    Regiao[] regioesM33 = new Regiao[4];
                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.AreaPercentual = new Rectangle(0, 0, 25, 100);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM33[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 2;
                    r.AreaPercentual = new Rectangle(25, 0, 25, 100);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM33[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new Rectangle(50, 0, 25, 100);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM33[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 4;
                    // The rightmost quarter, limited to Senha content.
                    r.AreaPercentual = new Rectangle(75, 0, 25, 100);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    regioesM33[3] = r;

                    return regioesM33;
                    
                // Modelo34 takes Modelo31's bands and turns the fourth band, Y 75 to 95.75, into a
                // SENHA region. The footer stays at 95.75 with height 4.25.
                case ModeloGrade.Modelo34:
                    Regiao[] regioesM34 = new Regiao[5];
                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 25);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM34[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 2;
                    r.AreaPercentual = new Rectangle(0, 25, 100, 25);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM34[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new Rectangle(0, 50, 100, 25);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM34[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 4;
                    // Same fractional rectangle as Modelo31's fourth band, so SENHA ends exactly
                    // at the footer line, 95.75.
                    r.AreaPercentual = new RectangleF(0, 75f, 100f, 20.75f);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    regioesM34[3] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 5 - Rodapé";
                    r.OrdemDesenho = 5;
                    r.AreaPercentual = new RectangleF(0, 95.75f, 100f, 4.25f);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM34[4] = r;


                    return regioesM34;

                // Modelo35 uses Modelo28's quadrants without row and column numbers, and makes the
                // bottom-right quadrant a SENHA region.
                case ModeloGrade.Modelo35:
                    Regiao[] regioesM35 = new Regiao[4];
                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.AreaPercentual = new Rectangle(0, 0, 50, 50);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM35[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 2;
                    r.AreaPercentual = new Rectangle(50, 0, 50, 50);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM35[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new Rectangle(0, 50, 50, 50);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta };
                    regioesM35[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 4;
                    // The bottom-right quadrant, X 50 to 100 and Y 50 to 100, reserved for Senha.
                    r.AreaPercentual = new Rectangle(50, 50, 50, 50);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    regioesM35[3] = r;

                    return regioesM35;

                // Modelo36 has a header, then two DEPARTAMENTO/SENHA pairs in a left column of
                // width 39. The first department covers Y 7 to 17 and SENHA Y 17 to 53 (height
                // 36). The second department covers Y 53 to 63 and SENHA Y 63 to 100 (height 37).
                // The main zone spans X 39 to 100 and Y 7 to 100.
                case ModeloGrade.Modelo36:
                    Regiao[] regioesM36 = new Regiao[6];
                    r = new Regiao(modelo);
                    r.Descricao = "CABEÇALHO";
                    r.OrdemDesenho = 1;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 7);
                    r.Cor = Color.CornflowerBlue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Cabecalho };
                    regioesM36[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPARTAMENTO";
                    r.OrdemDesenho = 2;
                    r.AreaPercentual = new Rectangle(0, 7, 39, 10);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioesM36[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 3;
                    // Y 17 with height 36 ends at 53, where the second department band starts.
                    r.AreaPercentual = new Rectangle(0, 17, 39, 36);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    // Unlike Modelo23 and Modelo24, these SENHA slots set PreenchimentoObrigatorio
                    // to true.
                    r.PreenchimentoObrigatorio = true;
                    regioesM36[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPARTAMENTO";
                    r.OrdemDesenho = 4;
                    r.AreaPercentual = new Rectangle(0, 53, 39, 10);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioesM36[3] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 5;
                    r.AreaPercentual = new Rectangle(0, 63, 39, 37);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    r.PreenchimentoObrigatorio = true;
                    regioesM36[4] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 8;
                    r.AreaPercentual = new Rectangle(39, 7, 61, 93);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta };
                    regioesM36[5] = r;
                    return regioesM36;

                // Modelo37 has three columns of about a third each. Every column holds a
                // DEPARTAMENTO band from Y 7 to 16 over a SENHA slot from Y 16 to 93, and a footer
                // and header complete the layout. Regions alternate SENHA then DEPARTAMENTO for
                // each column, so SENHA slots sit at indexes 0, 2 and 4 and departments at 1, 3
                // and 5.
                case ModeloGrade.Modelo37:
                    Regiao[] regioesM37 = new Regiao[8];

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 1;
                    // Y 16 with height 77 ends at 93, the footer line. This slot sits under a
                    // department band of height 9 that starts at Y 7.
                    r.AreaPercentual = new RectangleF(0, 16, 33.33f, 77);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    r.PreenchimentoObrigatorio = true;
                    regioesM37[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPARTAMENTO";
                    r.OrdemDesenho = 2;
                    // Only the department bands, footer and header get row and column numbers
                    // here. The departments are row 1 with columns 0, 1 and 2, the footer is row
                    // 2, and the header is row 0.
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new RectangleF(0, 7, 33.33f, 9);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioesM37[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new RectangleF(33.33f, 16, 33.33f, 77);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    r.PreenchimentoObrigatorio = true;
                    regioesM37[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPARTAMENTO";
                    r.OrdemDesenho = 4;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 1;
                    r.AreaPercentual = new RectangleF(33.33f, 7, 33.33f, 9);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioesM37[3] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 5;
                    // The third SENHA slot is 33.34 wide from X 66.66, so 66.66 + 33.34 = 100
                    // reaches the right edge.
                    r.AreaPercentual = new RectangleF(66.66f, 16, 33.34f, 77);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    r.PreenchimentoObrigatorio = true;
                    regioesM37[4] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPARTAMENTO";
                    r.OrdemDesenho = 6;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 2;
                    r.AreaPercentual = new RectangleF(66.66f, 7, 33.33f, 9);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioesM37[5] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1 - Rodapé";
                    r.OrdemDesenho = 7;
                    r.OrdemLinha = 2;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 93, 100, 7);
                    r.Cor = Color.Orange;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.NoticiaRodape };
                    regioesM37[6] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "CABEÇALHO";
                    r.OrdemDesenho = 8;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 7);
                    r.Cor = Color.CornflowerBlue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Cabecalho };
                    regioesM37[7] = r;


                    return regioesM37;

                // Modelo38 has three vertical thirds. The left third is split into a media zone
                // from the top, a DEPARTAMENTO band starting at Y 69 with height 9, and a SENHA
                // slot starting at Y 78. The middle and right thirds are full-height media zones.
                case ModeloGrade.Modelo38:
                    Regiao[] regioes38 = new Regiao[5];
                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.AreaPercentual = new RectangleF(0, 0, 33.33f, 70);
                    r.Cor = Color.Green;
                    // Modelo38 and Modelo39 bring ConteudoWEB back to the media list, appended
                    // after CartazOferta, and keep Tabela as well.
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta, TipoConteudoLight.ConteudoWEB };
                    regioes38[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPARTAMENTO";
                    r.OrdemDesenho = 2;
                    r.AreaPercentual = new RectangleF(0, 69, 33.33f, 9);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioes38[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new RectangleF(0, 78, 33.33f, 23);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    r.PreenchimentoObrigatorio = true;
                    regioes38[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 4;
                    r.AreaPercentual = new RectangleF(33.33f, 0, 33.33f, 100f);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta, TipoConteudoLight.ConteudoWEB };
                    regioes38[3] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3";
                    r.OrdemDesenho = 5;
                    r.AreaPercentual = new RectangleF(66.66f, 0, 33.34f, 100f);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta, TipoConteudoLight.ConteudoWEB };
                    regioes38[4] = r;

                    return regioes38;

                // Modelo39 is Modelo38 with the middle third split the same way as the left one.
                // That gives two zone/department/SENHA stacks followed by a full-height right
                // third: seven regions with OrdemDesenho 1 to 7 in array order.
                case ModeloGrade.Modelo39:
                    Regiao[] regioes39 = new Regiao[7];
                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.AreaPercentual = new RectangleF(0, 0, 34, 70);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta, TipoConteudoLight.ConteudoWEB };
                    regioes39[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPARTAMENTO";
                    r.OrdemDesenho = 2;
                    r.AreaPercentual = new RectangleF(0, 69, 33.33f, 9);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioes39[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 3;
                    r.AreaPercentual = new RectangleF(0, 78, 34, 23);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    r.PreenchimentoObrigatorio = true;
                    regioes39[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 4;
                    r.AreaPercentual = new RectangleF(33.33f, 0, 33.33f, 70);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta, TipoConteudoLight.ConteudoWEB };
                    regioes39[3] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "DEPARTAMENTO";
                    r.OrdemDesenho = 5;
                    r.AreaPercentual = new RectangleF(33.33f, 69, 33.33f, 9);
                    r.Cor = Color.Indigo;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Departamento };
                    regioes39[4] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "SENHA";
                    r.OrdemDesenho = 6;
                    r.AreaPercentual = new RectangleF(33.33f, 78, 33.33f, 23);
                    r.Cor = Color.Blue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Senha };
                    r.PreenchimentoObrigatorio = true;
                    regioes39[5] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3";
                    r.OrdemDesenho = 7;
                    r.AreaPercentual = new RectangleF(66.66f, 0, 33.34f, 100f);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta, TipoConteudoLight.ConteudoWEB };
                    regioes39[6] = r;

                    return regioes39;

                // ModeloT1 is the first of the T layouts: a header plus two halves below, X 0 to
                // 50 and X 50 to 100, from Y 7. These cases allow a narrower media list and use
                // DepartamentosTotem, a type that no numbered model uses.
                case ModeloGrade.ModeloT1:
                    Regiao[] regioesMT1 = new Regiao[3];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 2;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 7, 50, 93);
                    r.Cor = Color.Green;
                    // Only three media types here: Imagem, ImagemNativa and Video. The URL
                    // variants, web content, news, tables and offer posters are not accepted in T
                    // layouts.
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Video};
                    regioesMT1[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 1;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 1;
                    r.AreaPercentual = new Rectangle(50, 7, 50, 93);
                    r.Cor = Color.Yellow;
                    // The right half is drawn first (OrdemDesenho 1), before the media half and
                    // the header. It accepts only DepartamentosTotem.
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.DepartamentosTotem };
                    regioesMT1[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "CABEÇALHO";
                    r.OrdemDesenho = 3;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 7);
                    r.Cor = Color.CornflowerBlue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Cabecalho };
                    regioesMT1[2] = r;

                    return regioesMT1;

                // ModeloT2 has a header, then a full-width DepartamentosTotem band from Y 7 to 50
                // (height 43) over a media band from Y 50 to 100.
                case ModeloGrade.ModeloT2:
                    Regiao[] regioesMT2 = new Regiao[3];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.AreaPercentual = new Rectangle(0, 7, 100, 43);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.DepartamentosTotem };
                    regioesMT2[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 2;
                    // Y 50 with height 50 reaches the bottom edge. The band above stops at 7 + 43
                    // = 50.
                    r.AreaPercentual = new Rectangle(0, 50, 100, 50);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Video };
                    regioesMT2[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "CABEÇALHO";
                    r.OrdemDesenho = 3;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 7);
                    r.Cor = Color.CornflowerBlue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Cabecalho };
                    regioesMT2[2] = r;

                    return regioesMT2;

                // ModeloT3 uses the same rectangles as ModeloT2 with the content types swapped:
                // media on top and DepartamentosTotem below.
                case ModeloGrade.ModeloT3:
                    Regiao[] regioesMT3 = new Regiao[3];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.AreaPercentual = new Rectangle(0, 7, 100, 43);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemNativa, TipoConteudoLight.Video };
                    regioesMT3[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 2;
                    r.AreaPercentual = new Rectangle(0, 50, 100, 50);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.DepartamentosTotem };
                    regioesMT3[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "CABEÇALHO";
                    r.OrdemDesenho = 3;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 0, 100, 7);
                    r.Cor = Color.CornflowerBlue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Cabecalho };
                    regioesMT3[2] = r;

                    return regioesMT3;

                // ModeloT4 has four DepartamentosTotem quadrants under a taller header. The header
                // covers Y 0 to 10, and the quadrants are 50 wide and 45 tall at Y 10 and Y 55, so
                // 10 + 45 + 45 = 100.
                case ModeloGrade.ModeloT4:
                    Regiao[] regioesMT4 = new Regiao[5];

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 1";
                    r.OrdemDesenho = 1;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 0;
                    // The top-left quadrant is row 1, column 0. The quadrants are numbered row by
                    // row, with the header in row 0.
                    r.AreaPercentual = new Rectangle(0, 10, 50, 45);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.DepartamentosTotem };
                    regioesMT4[0] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 2";
                    r.OrdemDesenho = 2;
                    r.OrdemLinha = 1;
                    r.OrdemColuna = 1;
                    r.AreaPercentual = new Rectangle(50, 10, 50, 45);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.DepartamentosTotem };
                    regioesMT4[1] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 3";
                    r.OrdemDesenho = 3;
                    r.OrdemLinha = 2;
                    r.OrdemColuna = 0;
                    r.AreaPercentual = new Rectangle(0, 55, 50, 45);
                    r.Cor = Color.Yellow;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.DepartamentosTotem };
                    regioesMT4[2] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "ZONA 4";
                    r.OrdemDesenho = 4;
                    r.OrdemLinha = 2;
                    r.OrdemColuna = 1;
                    r.AreaPercentual = new Rectangle(50, 55, 50, 45);
                    r.Cor = Color.Green;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.DepartamentosTotem };
                    regioesMT4[3] = r;

                    r = new Regiao(modelo);
                    r.Descricao = "CABEÇALHO";
                    r.OrdemDesenho = 5;
                    r.OrdemLinha = 0;
                    r.OrdemColuna = 0;
                    // Height 10 here instead of the 7 used by every other header, matching the
                    // quadrants that start at Y 10.
                    r.AreaPercentual = new Rectangle(0, 0, 100, 10);
                    r.Cor = Color.CornflowerBlue;
                    r.ConteudosPermitidos = new TipoConteudoLight[] { TipoConteudoLight.Cabecalho };
                    regioesMT4[4] = r;

                    return regioesMT4;
                // Any ModeloGrade value without a case ends here, and the message names both the
                // value and this class. The exception passes through
                // ObtemDefinicoesIniciaisDoModelo, so a newly added enum member fails on first use
                // until a case is written for it.
                default:
                    throw new NotImplementedException($"É preciso implementar código para o enum {enumModelo} de grade na classe 'Alnolor.MIT.Comuns.GradeLight.DetalhesModeloLight'");
            }
        }
    }

}
