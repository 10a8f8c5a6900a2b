/*
 * Builds the fixed screen layouts for the light grid models. Given an EnumModeloGradeMIT value, it
 * produces a Modelo whose regions are tiles placed on a 0 to 100 scale on both axes.
 * ObtemDefinicoesIniciaisDoModelo first creates the empty Modelo and passes it to
 * ObtemRegioesDoModeloLight, so every Regiao is constructed with that same instance; only then
 * does it set the model's description, enum and font. ObtemRegioesDoModeloLight is one switch
 * holding a hard-coded array per layout. Each region carries a label, a drawing order number, a
 * rectangle, a colour and the content types it accepts. Every call builds fresh arrays and
 * objects, and a value with no case throws NotImplementedException.
 */
using cloud.zalvivik.MGV.Shared.Enum;
using System;
using System.Drawing;
using System.Linq;

namespace cloud.zalvivik.MGV.Shared.GradeLight
{
    /// <summary>
    /// Holds no state: both members are static and every layout is rebuilt from literals on each
    /// call. Repeated calls for the same enum value therefore produce equal but separate Regiao
    /// objects, and one caller can edit them without touching another caller's.
    /// </summary>
    public class DetalhesModeloLight
    {
        /// <summary>
        /// Produces a ready Modelo for one layout in three steps: create the empty model, attach
        /// the regions built for it, then fill its descriptive fields. It is the entry point that
        /// keeps the model and its regions linked; ObtemRegioesDoModeloLight on its own relies on
        /// the caller to supply the Modelo. Any exception from the region switch propagates out of
        /// this method, and no partial model is returned.
        /// </summary>
        public static Modelo ObtemDefinicoesIniciaisDoModelo(EnumModeloGradeMIT enumModelo)
        {
            // Created before the regions because every Regiao constructor call in the switch takes
            // this instance. Building the regions against a different Modelo would tie them to an
            // object that this method never returns.
            var modelo = new Modelo();
            // ToList copies the returned array into a new list for the model. The regions are
            // built while Descricao and EnumModelo are still unset, so anything the Regiao
            // constructor reads from the model at that moment sees default values. An enum value
            // without a case throws here, and none of the lines after this one run.
            modelo.Regioes = ObtemRegioesDoModeloLight(modelo, enumModelo).ToList();

            // Derived from the enum member name, not from any region. For example, Modelo12 gives
            // "MODELO12" and ModeloI6 gives "MODELOI6", so renaming an enum member changes this
            // text. Undefined numeric values never reach this line, because the switch throws
            // first.
            modelo.Descricao = enumModelo.ToString().ToUpper();
            // Set from the same argument that selected the switch case, so the stored enum and the
            // region set built above agree.
            modelo.EnumModelo = enumModelo;
            // A new Font is allocated on every call: Verdana, em size 6, regular style. With this
            // constructor the size is measured in points. Font holds a GDI+ handle and implements
            // IDisposable, and nothing in this method disposes it.
            modelo.FonteConteudoAssociado = new Font("Verdana", 6, FontStyle.Regular);

            return modelo;
        }

        /// <summary>
        /// Maps each layout enum to a hard-coded set of regions. Every region gets the supplied
        /// Modelo as its constructor argument, plus a label in Descricao, an OrdemDesenho number,
        /// an AreaPercentual rectangle given as (x, y, width, height) on a 0 to 100 scale, a
        /// display colour and the TipoConteudoLight values it accepts. Integer Rectangle literals
        /// and RectangleF literals are both assigned to AreaPercentual, and bands that need thirds
        /// or fractional heights use RectangleF. The modelo argument is passed straight into each
        /// constructor without any check here.
        /// </summary>
        public static Regiao[] ObtemRegioesDoModeloLight(Modelo modelo, EnumModeloGradeMIT enumModelo)
        {
            // Each case ends in return or throw, so nothing falls through. The two pairs of
            // stacked labels (Modelo54 with Modelo56, Modelo55 with Modelo57) share one array
            // literal each. Many layouts reuse the same bands: a 7-high header at y 0, a 7-high
            // footer at y 93, and a 39-wide left column beside a 61-wide main area starting at x
            // 39.
            switch (enumModelo)
            {
                // Simplest layout: one region covering the whole screen from (0,0) with width and
                // height 100, leaving no space for any other region.
                case EnumModeloGradeMIT.Modelo1:
                    // The array has one element, so OrdemDesenho 1 is the only drawing order value
                    // in this layout.
                    return new[]
                    {
                new Regiao(modelo)
                {
                    // This single region accepts the full set of eight general content types, from
                    // Imagem through CartazOferta. It accepts none of the special types such as
                    // Senha, Cabecalho or NoticiaRodape.
                    Descricao = "CONTEÚDO",
                    OrdemDesenho = 1,
                    AreaPercentual = new Rectangle(0, 0, 100, 100),
                    Cor = Color.Yellow,
                    ConteudosPermitidos = new[]{
                        TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                    }
                }
            };

                // Main area plus a footer ticker. The content region runs from y 0 to 93 and the
                // NOTÍCIAS strip fills y 93 to 100 (93 + 7 = 100); both span the full width.
                case EnumModeloGradeMIT.Modelo2:
                    // Array order matches OrdemDesenho here: the content region is 1 and the
                    // footer is 2.
                    return new[]
                    {
                new Regiao(modelo)
                {
                    // Unlike Modelo1, this list omits VideoURL. A Video item is allowed in this
                    // main area, but a URL-sourced video is not.
                    Descricao = "CONTEÚDO",
                    OrdemDesenho = 1,
                    AreaPercentual = new Rectangle(0, 0, 100, 93),
                    Cor = Color.Yellow,
                    ConteudosPermitidos = new[]{
                        TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.CartazOferta
                    }
                },
                new Regiao(modelo)
                {
                     Descricao = "NOTÍCIAS",
                    OrdemDesenho = 2,
                    AreaPercentual = new Rectangle(0, 93, 100, 7),
                    Cor = Color.Orange,
                    ConteudosPermitidos = new[]{
                        TipoConteudoLight.NoticiaRodape
                    },
                },
            };

                // Header plus two columns. CABEÇALHO takes y 0 to 7 across the full width. VIDEO
                // covers x 0 to 39 and OTIMIZAÇÕES covers x 39 to 100 (39 + 61), both from y 7 to
                // the bottom (7 + 93 = 100). This layout has no footer.
                case EnumModeloGradeMIT.Modelo3:
                    // Array position differs from OrdemDesenho. The array lists VIDEO,
                    // OTIMIZAÇÕES, CABEÇALHO, but their numbers are 2, 1, 3, so position and
                    // drawing order are not interchangeable.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // The left column omits Tabela but accepts VideoURL. The wider right
                            // column below accepts all eight general types, including Tabela.
                            Descricao = "VIDEO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 7, 39, 93),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "OTIMIZAÇÕES",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(39, 7, 61, 93),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                             Descricao = "CABEÇALHO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 0, 100, 7),
                            Cor = Color.CornflowerBlue,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Cabecalho
                            },
                        }
                    };

                // Same two columns as Modelo3, but shortened to height 86 so they end at y 93 (7 +
                // 86). This leaves room for the full-width NOTÍCIAS footer from 93 to 100, while
                // the header stays at y 0 to 7.
                case EnumModeloGradeMIT.Modelo4:
                    // OrdemDesenho runs 2, 1, 3, 4 in array order. The main OTIMIZAÇÕES area is 1,
                    // and the header has the last value, 4.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // Same content list as Modelo3's left column: seven general types,
                            // without Tabela.
                            Descricao = "VIDEO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 7, 39, 86),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "OTIMIZAÇÕES",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(39, 7, 61, 86),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                         new Regiao(modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 93, 100, 7),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.NoticiaRodape
                            },
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CABEÇALHO",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(0, 0, 100, 7),
                            Cor = Color.CornflowerBlue,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Cabecalho
                            },
                        }
                    };

                // Header, a split left column and a full-height right area. The left column (x 0
                // to 39) holds VIDEO from y 7 to 59 (7 + 52) and ÚLTIMO MOMENTO from 59 to 100 (59
                // + 41). OTIMIZAÇÕES fills x 39 to 100 from y 7 to 100. This layout has no footer.
                case EnumModeloGradeMIT.Modelo5:
                    // Four regions with OrdemDesenho 2, 3, 1, 4 in array order; the header has the
                    // highest value, 4.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // VIDEO and ÚLTIMO MOMENTO share the same seven-type list without
                            // Tabela; only OTIMIZAÇÕES adds Tabela.
                            Descricao = "VIDEO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 7, 39, 52),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "ÚLTIMO MOMENTO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 59, 39, 41),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "OTIMIZAÇÕES",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(39, 7, 61, 93),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                             Descricao = "CABEÇALHO",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(0, 0, 100, 7),
                            Cor = Color.CornflowerBlue,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Cabecalho
                            },
                        }
                    };

                // Modelo5 with a footer added. The left column now splits at y 52: VIDEO runs from
                // 7 to 52 (height 45) and ÚLTIMO MOMENTO from 52 to 93 (height 41). OTIMIZAÇÕES is
                // cut to height 86 so it also ends at 93, and NOTÍCIAS fills 93 to 100.
                case EnumModeloGradeMIT.Modelo6:
                    // Five regions. OrdemDesenho 1 belongs to OTIMIZAÇÕES, which is second in the
                    // array, and the header has the highest value, 5.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // Same rectangle as Modelo7's VIDEO. In this layout the region below
                            // it is ÚLTIMO MOMENTO drawn in Olive, where Modelo5 uses Indigo for
                            // the same label.
                            Descricao = "VIDEO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 7, 39, 45),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "ÚLTIMO MOMENTO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 52, 39, 41),
                            Cor = Color.Olive,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "OTIMIZAÇÕES",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(39, 7, 61, 86),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                             Descricao = "NOTÍCIAS",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(0, 93, 100, 7),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.NoticiaRodape
                            },
                        },
                        new Regiao(modelo)
                        {
                             Descricao = "CABEÇALHO",
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(0, 0, 100, 7),
                            Cor = Color.CornflowerBlue,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Cabecalho
                            },
                        }
                    };

                // Same geometry as Modelo6, but the lower-left slot at y 52 to 93 (height 41) is a
                // SENHA region instead of ÚLTIMO MOMENTO. The header sits at 0 to 7 and NOTÍCIAS
                // at 93 to 100.
                case EnumModeloGradeMIT.Modelo7:
                    // The array order is VIDEO, OTIMIZAÇÕES, NOTÍCIAS, SENHA, CABEÇALHO, while
                    // OrdemDesenho reads 2, 1, 4, 3, 5. The footer and SENHA are therefore swapped
                    // relative to their numbers.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // General content list without Tabela. The SENHA region below accepts
                            // Senha alone and none of these types.
                            Descricao = "VIDEO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 7, 39, 45),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "OTIMIZAÇÕES",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(39, 7, 61, 86),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(0, 93, 100, 7),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.NoticiaRodape
                            },
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 52, 39, 41),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Senha
                            },
                        },
                        new Regiao(modelo)
                        {
                             Descricao = "CABEÇALHO",
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(0, 0, 100, 7),
                            Cor = Color.CornflowerBlue,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Cabecalho
                            },
                        }
                    };

                // A left column of three stacked regions sits beside OTIMIZAÇÕES, which covers x
                // 39 to 100 and y 7 to 93. The left column heights add up to the same 86: VIDEO 7
                // to 45 (38), DEPARTAMENTO 45 to 57 (12) and SENHA 57 to 93 (36). The header and
                // footer use the usual 7-high bands.
                case EnumModeloGradeMIT.Modelo8:
                    // Here array order equals OrdemDesenho, 1 through 6, with the wide content
                    // area listed first and the header last.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // The main area lists all eight general types on one line, while VIDEO
                            // below omits Tabela. DEPARTAMENTO and SENHA each accept a single
                            // special type.
                            Descricao = "OTIMIZAÇÕES",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(39, 7, 61, 86),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "VIDEO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 7, 39, 38),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 45, 39, 12),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(0, 57, 39, 36),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                        new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(0, 93, 100, 7),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CABEÇALHO",
                            OrdemDesenho = 6,
                            AreaPercentual = new Rectangle(0, 0, 100, 7),
                            Cor = Color.CornflowerBlue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Cabecalho }
                        }
                    };

                // Three content regions with no header or footer. The left half (x 0 to 50) is
                // full height, and the right half splits at y 50 into a top region and ÚLTIMO
                // MOMENTO below it.
                case EnumModeloGradeMIT.Modelo9:
                    // OrdemDesenho follows array order: 1, 2, 3.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // Only this left half accepts Tabela; the two right-hand regions carry
                            // the seven-type list without it. Two regions share the label
                            // CONTEÚDO, so the label alone does not identify a region.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 50, 100),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(50, 0, 50, 50),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "ÚLTIMO MOMENTO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(50, 50, 50, 50),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        }
                    };

                // Modelo9 shortened to make room for a footer. The left half runs from y 0 to 93.
                // The right half splits at y 35 into 0 to 35 and 35 to 93 (35 + 58 = 93). NOTÍCIAS
                // fills 93 to 100 across the full width.
                case EnumModeloGradeMIT.Modelo10:
                    // OrdemDesenho runs 1 to 4 in array order, with the footer last.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // As in Modelo9, Tabela is allowed only in this left region; the two
                            // right-hand regions leave it out.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 50, 93),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(50, 0, 50, 35),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "ÚLTIMO MOMENTO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(50, 35,50, 58),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                           new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(0, 93, 100, 7),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        }
                    };

                // A top band plus two bottom columns, with no header or footer. CONTEÚDO spans the
                // full width from y 0 to 38. Below it, ÚLTIMO MOMENTO (x 0 to 39) and VIDEO
                // PALESTRANTES (x 39 to 100) both run from 38 to 100 (38 + 62).
                case EnumModeloGradeMIT.Modelo11:
                    // OrdemDesenho runs 1, 2, 3 in array order.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // None of the three regions in this layout lists Tabela; all use the
                            // seven general types that include VideoURL.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 38),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "ÚLTIMO MOMENTO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 38,39, 62),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "VIDEO PALESTRANTES",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(39, 38, 61, 62),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL,TipoConteudoLight.CartazOferta
                            }
                        }
                    };

                // Modelo11 with a footer added. The top band is 31 high, the two columns run from
                // y 31 to 93 (31 + 62), and NOTÍCIAS takes 93 to 100.
                case EnumModeloGradeMIT.Modelo12:
                    // Four regions, with OrdemDesenho 1 to 4 in array order.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // As in Modelo11, no region here accepts Tabela.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 31),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "ÚLTIMO MOMENTO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 31,39, 62),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "VIDEO PALESTRANTES",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(39, 31, 61, 62),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL,TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(0, 93, 100, 7),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        }
                    };

                // Nearly full-screen content with a thinner footer. CONTEÚDO runs from y 0 to 96
                // and NOTÍCIAS from 96 to 100, a 4-high strip where Modelo2 uses 7.
                case EnumModeloGradeMIT.Modelo13:
                    // Two regions, with OrdemDesenho 1 and 2.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // All eight general types are allowed. The region is coloured Green,
                            // where the similar main area in Modelo2 uses Yellow.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 96),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 96, 100, 4),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        }
                    };

                // Three full-width bands: 0 to 33, 33 to 96 (33 + 63), and a 4-high strip from 96
                // to 100.
                case EnumModeloGradeMIT.Modelo14:
                    // OrdemDesenho follows array order: 1, 2, 3.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // The top band omits Tabela and the middle band includes it. The
                            // bottom strip, labelled DEPARTAMENTO, allows NoticiaRodape alone.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 33),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                         new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 33, 100, 63),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 96, 100, 4),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        }
                    };

                // Two equal full-width bands of 48, at y 0 to 48 and 48 to 96, over a 4-high strip
                // from 96 to 100 (48 + 48 + 4 = 100).
                case EnumModeloGradeMIT.Modelo15:
                    // OrdemDesenho runs 1, 2, 3 in array order.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // The upper band omits Tabela and the lower band includes it. As in
                            // Modelo14, the bottom strip, labelled DEPARTAMENTO, allows
                            // NoticiaRodape alone.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 48),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                         new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 48, 100, 48),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 96, 100, 4),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        }
                    };

                // Four full-width bands: 0 to 25, 25 to 50, ÚLTIMO MOMENTO from 50 to 96 (height
                // 46) and NOTÍCIAS from 96 to 100. The heights sum to 100 (25 + 25 + 46 + 4).
                case EnumModeloGradeMIT.Modelo16:
                    // OrdemDesenho runs 1 to 4 in array order.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // The two upper bands omit Tabela. ÚLTIMO MOMENTO lists Tabela after
                            // VideoURL, giving the same set of eight types in a different order.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 25),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                         new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 25, 100, 25),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "ÚLTIMO MOMENTO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 50, 100, 46),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL,TipoConteudoLight.Tabela ,TipoConteudoLight.CartazOferta}
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(0, 96, 100, 4),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        }
                    };

                // Five full-width bands: CONTEÚDO 0 to 32, CONTEÚDO 32 to 64, DEPARTAMENTO 64 to
                // 74, SENHA 74 to 96 and NOTÍCIAS 96 to 100. The heights sum to 100 (32 + 32 + 10
                // + 22 + 4).
                case EnumModeloGradeMIT.Modelo17:
                    // OrdemDesenho runs 1 to 5 in array order.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // Both content bands use the seven-type list without Tabela.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 32),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 32,100, 32),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 64, 100, 10),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(0,74 , 100, 22),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(0, 96, 100, 4),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        }
                    };

                // Modelo17 with its two content bands merged into one: CONTEÚDO runs from 0 to 64.
                // It is followed by the same DEPARTAMENTO (64 to 74), SENHA (74 to 96) and
                // NOTÍCIAS (96 to 100) bands.
                case EnumModeloGradeMIT.Modelo18:
                    // OrdemDesenho runs 1 to 4 in array order.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // Unlike Modelo17's bands, the merged band accepts all eight general
                            // types, Tabela included.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 64),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 64, 100, 10),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0,74 , 100, 22),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                        },
                        new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(0, 96, 100, 4),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        },
                    };

                // Left information column, right content area and full-width footer, with no
                // header. The column at x 0 to 39 stacks DATA E HORA from 0 to 22, PREVISÃO DO
                // TEMPO from 22 to 52 and SENHA from 52 to 93 (22 + 30 + 41 = 93). CONTEÚDO covers
                // x 39 to 100 and y 0 to 93, and NOTÍCIAS takes 93 to 100.
                case EnumModeloGradeMIT.Modelo19:
                    // CONTEÚDO is fourth in the array but has OrdemDesenho 1. The left column
                    // items are 2, 3 and 4, and the footer is 5.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // Accepts DataHora alone. The region below accepts PrevisaoDoTempo
                            // alone, so each of these two slots takes exactly one special type.
                            Descricao = "DATA E HORA",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 0, 39, 22),
                            Cor = Color.Gray,
                            ConteudosPermitidos = new[] { TipoConteudoLight.DataHora }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "PREVISÃO DO TEMPO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 22, 39, 30),
                            Cor = Color.SteelBlue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.PrevisaoDoTempo },
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(0, 52, 39, 41),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(39, 0, 61, 93),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(0, 93, 100, 7),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        },
                    };

                // Modelo19 with a DEPARTAMENTO slot added to the left column. Below DATA E HORA (0
                // to 22) and PREVISÃO DO TEMPO (22 to 52) come DEPARTAMENTO from y 52 with height
                // 14 and SENHA from y 66 with height 28. CONTEÚDO and NOTÍCIAS keep Modelo19's
                // rectangles.
                case EnumModeloGradeMIT.Modelo20:
                    // Six regions. CONTEÚDO is fifth in the array but has OrdemDesenho 1, and the
                    // footer has 6.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // Same DataHora-only region as Modelo19, at the same rectangle.
                            Descricao = "DATA E HORA",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 0, 39, 22),
                            Cor = Color.Gray,
                            ConteudosPermitidos = new[] { TipoConteudoLight.DataHora }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "PREVISÃO DO TEMPO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 22, 39, 30),
                            Cor = Color.SteelBlue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.PrevisaoDoTempo },
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(0, 52, 39, 14),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento },
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(0, 66, 39, 28),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(39, 0, 61, 93),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 6,
                            AreaPercentual = new Rectangle(0, 93, 100, 7),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        },
                    };

                // Header plus Modelo20's left column moved down beneath it. From y 7 the column
                // stacks DATA E HORA (20 high), PREVISÃO (28), DEPARTAMENTO (14) and SENHA (24),
                // ending at 93 (20 + 28 + 14 + 24 = 86). CONTEÚDO fills x 39 to 100 and y 7 to 93,
                // and the footer takes 93 to 100.
                case EnumModeloGradeMIT.Modelo21:
                    // Array order runs CONTEÚDO, the four left-column regions, the footer and then
                    // the header. OrdemDesenho follows it from 1 to 7, so the header is numbered
                    // last at 7.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // The main area accepts all eight general types.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(39, 7, 61, 86),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DATA E HORA",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 7, 39, 20),
                            Cor = Color.Gray,
                            ConteudosPermitidos = new[] { TipoConteudoLight.DataHora }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "PREVISÃO DO TEMPO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 27, 39, 28),
                            Cor = Color.SteelBlue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.PrevisaoDoTempo },
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(0, 55, 39, 14),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento },
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(0, 69, 39, 24),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                        },
                        new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 6,
                            AreaPercentual = new Rectangle(0, 93, 100, 7),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        },
                        new Regiao (modelo)
                        {
                            Descricao = "CABEÇALHO",
                            OrdemDesenho = 7,
                            AreaPercentual = new Rectangle(0, 0, 100, 7),
                            Cor = Color.CornflowerBlue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Cabecalho }
                        },
                    };

                // Two full-width bands: DATA E HORA from 0 to 16 and CONTEÚDO from 16 to 100 (16 +
                // 84).
                case EnumModeloGradeMIT.Modelo22:
                    // OrdemDesenho runs 1 and 2 in array order, so the clock band is drawn first
                    // here.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // Accepts DataHora alone. The content band below omits VideoURL.
                            Descricao = "DATA E HORA",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 16),
                            Cor = Color.Gray,
                            ConteudosPermitidos = new[] { TipoConteudoLight.DataHora }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 16, 100, 84),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video,  TipoConteudoLight.CartazOferta
                            }
                        }
                    };

                // Header over two columns. The left column (x 0 to 39) holds three
                // DEPARTAMENTO/SENHA pairs, each a 10-high department above a 21-high senha: 7 to
                // 17 and 17 to 38, 38 to 48 and 48 to 69, 69 to 79 and 79 to 100. CONTEÚDO fills x
                // 39 to 100 and y 7 to 100, and its list omits VideoURL.
                case EnumModeloGradeMIT.Modelo23:
                    // OrdemDesenho runs 1 to 8 in array order, with the header first and CONTEÚDO
                    // last. Every SENHA here sets PreenchimentoObrigatorio = false explicitly.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // Header band at y 0 to 7, accepting Cabecalho alone.
                            Descricao = "CABEÇALHO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 7),
                            Cor = Color.CornflowerBlue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Cabecalho }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 7,39, 10),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            PreenchimentoObrigatorio = false,
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 17, 39, 21),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(0, 38, 39, 10),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            PreenchimentoObrigatorio = false,
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(0, 48, 39, 21),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 6,
                            AreaPercentual = new Rectangle(0, 69, 39, 10),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            PreenchimentoObrigatorio = false,
                            OrdemDesenho = 7,
                            AreaPercentual = new Rectangle(0, 79, 39, 21),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 8,
                            AreaPercentual = new Rectangle(39, 7, 61, 93),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.CartazOferta
                            }
                        }
                    };

                // Header over a 40-wide left block made of two 20-wide columns (x 0 to 20 and 20
                // to 40). Each column holds the same three DEPARTAMENTO/SENHA pairs as Modelo23: 7
                // to 17 and 17 to 38, 38 to 48 and 48 to 69, 69 to 79 and 79 to 100. CONTEÚDO
                // covers x 40 to 100 (60 wide) and y 7 to 100, without VideoURL.
                case EnumModeloGradeMIT.Modelo24:
                    // Fourteen regions numbered 1 to 14 in array order: the header, the left
                    // column pairs 2 to 7, the right column pairs 8 to 13, and CONTEÚDO 14. Every
                    // SENHA sets PreenchimentoObrigatorio = false.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // The header and CONTEÚDO keep plain labels, while every department
                            // and senha label in this layout carries the same bracketed suffix.
                            Descricao = "CABEÇALHO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 7),
                            Cor = Color.CornflowerBlue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Cabecalho }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO (FINDE/FERIADO)",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 7,20, 10),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA (FINDE/FERIADO)",
                            PreenchimentoObrigatorio = false,
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 17, 20, 21),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO (FINDE/FERIADO)",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(0, 38, 20, 10),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA (FINDE/FERIADO)",
                            PreenchimentoObrigatorio = false,
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(0, 48, 20, 21),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO (FINDE/FERIADO)",
                            OrdemDesenho = 6,
                            AreaPercentual = new Rectangle(0, 69, 20, 10),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA (FINDE/FERIADO)",
                            PreenchimentoObrigatorio = false,
                            OrdemDesenho = 7,
                            AreaPercentual = new Rectangle(0, 79, 20, 21),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO (FINDE/FERIADO)",
                            OrdemDesenho = 8,
                            AreaPercentual = new Rectangle(20, 7,20, 10),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA (FINDE/FERIADO)",
                            PreenchimentoObrigatorio = false,
                            OrdemDesenho = 9,
                            AreaPercentual = new Rectangle(20, 17, 20, 21),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO (FINDE/FERIADO)",
                            OrdemDesenho = 10,
                            AreaPercentual = new Rectangle(20, 38, 20, 10),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA (FINDE/FERIADO)",
                            PreenchimentoObrigatorio = false,
                            OrdemDesenho = 11,
                            AreaPercentual = new Rectangle(20, 48, 20, 21),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO (FINDE/FERIADO)",
                            OrdemDesenho = 12,
                            AreaPercentual = new Rectangle(20, 69, 20, 10),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA (FINDE/FERIADO)",
                            PreenchimentoObrigatorio = false,
                            OrdemDesenho = 13,
                            AreaPercentual = new Rectangle(20, 79, 20, 21),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 14,
                            AreaPercentual = new Rectangle(40, 7, 60, 93),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.CartazOferta
                            }
                        }
                    };

                // Header plus two equal halves, x 0 to 50 and 50 to 100, both running from y 7 to
                // 100.
                case EnumModeloGradeMIT.Modelo25:
                    // OrdemDesenho runs 1 to 3 in array order.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // Cabecalho-only header. Below it, the left half omits Tabela while
                            // the right half allows all eight general types.
                            Descricao = "CABEÇALHO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 7),
                            Cor = Color.CornflowerBlue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Cabecalho }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 7,50, 93),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(50, 7,50, 93),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                    };

                // Header plus one body region from y 7 to 100 across the full width.
                case EnumModeloGradeMIT.Modelo26:
                    // Two regions, with OrdemDesenho 1 and 2.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // Same header rectangle as the other header layouts. The body accepts
                            // all eight general types.
                            Descricao = "CABEÇALHO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 7),
                            Cor = Color.CornflowerBlue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Cabecalho }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 7,100, 93),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        }
                    };

                // Header, one full-width SENHA region starting at y 7, and a NOTÍCIAS footer in
                // the usual 93 to 100 band. This layout has no general content region.
                case EnumModeloGradeMIT.Modelo27:
                    // OrdemDesenho runs 1 to 3 in array order.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // Cabecalho-only header at y 0 to 7.
                            Descricao = "CABEÇALHO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 7),
                            Cor = Color.CornflowerBlue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Cabecalho }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 7,100, 93),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 93, 100, 7),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        }
                    };

                // Four 50 by 50 quadrants at (0,0), (50,0), (0,50) and (50,50), coloured green,
                // yellow, yellow and green.
                case EnumModeloGradeMIT.Modelo28:
                    // OrdemDesenho runs 1 to 4 in array order, reading left to right and then top
                    // to bottom.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // The quadrant lists hold seven types. Unlike most earlier layouts,
                            // Tabela is present but ConteudoWEB is absent.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 50, 50),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(50, 0, 50, 50),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 50,50, 50),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL,TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(50, 50,50, 50),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        }
                    };

                // Three full-width bands in thirds plus a footer, using RectangleF for the
                // fractions: 0 to 33.33, 33.33 to 66.67 (33.34 high), 66.67 to 95.67 (29 high),
                // then NOTÍCIAS from 95.67 to 100 (4.33). With the middle band 0.01 taller, 33.33
                // + 33.34 + 29 + 4.33 = 100.
                case EnumModeloGradeMIT.Modelo29:
                    // OrdemDesenho runs 1 to 4 in array order.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // As in Modelo28, the content lists include Tabela but not
                            // ConteudoWEB.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new RectangleF(0, 0, 100, 33.33f),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new RectangleF(0, 33.33f, 100, 33.34f),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 3,
                            AreaPercentual = new RectangleF(0, 66.67f,100, 29f),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL,TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 4,
                            AreaPercentual = new RectangleF(0, 95.67f, 100, 4.33f),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        }
                    };

                // Four full-height columns of width 25 at x 0, 25, 50 and 75, alternating green
                // and yellow, with no header or footer.
                case EnumModeloGradeMIT.Modelo30:
                    // OrdemDesenho runs 1 to 4 from left to right, matching array order.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // Seven-type list without ConteudoWEB, repeated for each column.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 25, 100),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(25, 0, 25, 100),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(50, 0,25, 100),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL,TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(75, 0,25, 100),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL,TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                    };

                // Three 25-high full-width bands (0 to 25, 25 to 50, 50 to 75). Below them, a band
                // labelled DATA HORA E CLIMA runs from 75 to 95.75 (20.75 high) and NOTÍCIAS from
                // 95.75 to 100 (4.25); 75 + 20.75 + 4.25 = 100.
                case EnumModeloGradeMIT.Modelo31:
                    // OrdemDesenho runs 1 to 5 in array order.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // None of the lists here include ConteudoWEB. The DATA HORA E CLIMA
                            // band accepts the same seven general types as the bands above, and
                            // not DataHora or PrevisaoDoTempo.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 25),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 25, 100, 25),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 50,100, 25),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL,TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "DATA HORA E CLIMA",
                            OrdemDesenho = 4,
                            AreaPercentual = new RectangleF(0, 75, 100, 20.75f),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta }
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 5,
                            AreaPercentual = new RectangleF(0, 95.75f, 100, 4.25f),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        }
                    };

                // Three full-height columns with RectangleF widths 33.33, 33.33 and 33.34 at x 0,
                // 33.33 and 66.66. The last column reaches 66.66 + 33.34 = 100.
                case EnumModeloGradeMIT.Modelo32:
                    // OrdemDesenho runs 1 to 3 from left to right.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // All eight general types, ConteudoWEB included, in every column.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new RectangleF(0, 0, 33.33f, 100),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new RectangleF(33.33f, 0, 33.33f, 100),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 3,
                            AreaPercentual = new RectangleF(66.66f, 0,33.34f, 100),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                    };

                // Four 25-wide full-height columns as in Modelo30. The rightmost column is
                // labelled DEPARTAMENTO and drawn in Blue.
                case EnumModeloGradeMIT.Modelo33:
                    // OrdemDesenho runs 1 to 4 from left to right.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // The three content columns accept all eight general types. The fourth
                            // column's list holds Senha alone.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 25, 100),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(25, 0, 25, 100),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(50, 0, 25, 100),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(75, 0, 25, 100),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                    };

                // Three 25-high bands (0 to 75), then a band labelled DEPARTAMENTO from 75 to
                // 95.75 and NOTÍCIAS from 95.75 to 100. This is the same band split as Modelo31.
                case EnumModeloGradeMIT.Modelo34:
                    // OrdemDesenho runs 1 to 5 in array order.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // The three content bands allow all eight general types. The
                            // DEPARTAMENTO band's list holds Senha alone.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 25),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 25, 100, 25),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 50, 100, 25),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 4,
                            AreaPercentual = new RectangleF(0, 75, 100, 20.75f),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 5,
                            AreaPercentual = new RectangleF(0, 95.75f, 100, 4.25f),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        }
                    };

                // Four 50 by 50 quadrants, with the bottom-right one at (50,50) being a SENHA
                // region instead of content.
                case EnumModeloGradeMIT.Modelo35:
                    // OrdemDesenho runs 1 to 4 in array order.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // The three content quadrants accept all eight general types; the
                            // SENHA quadrant accepts Senha alone.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 50, 50),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(50, 0, 50, 50),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 50,50, 50),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL,TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(50, 50,50, 50),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Senha
                            }
                        }
                    };

                // Header, then a 39-wide left column of two DEPARTAMENTO/SENHA pairs: departments
                // 10 high at y 7 and 53, senhas 36 high at y 17 and 63. CONTEÚDO sits at x 39 to
                // 100, from y 7 with height 93.
                case EnumModeloGradeMIT.Modelo36:
                    // OrdemDesenho takes the values 1 to 5 and then 8 for CONTEÚDO, with no 6 or
                    // 7. Both SENHA regions set PreenchimentoObrigatorio = true, where Modelo23
                    // sets false.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // Cabecalho-only header at y 0 to 7.
                            Descricao = "CABEÇALHO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 7),
                            Cor = Color.CornflowerBlue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Cabecalho }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 7,39, 10),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 17, 39, 36),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(0, 53, 39, 10),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(0, 63, 39, 36),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 8,
                            AreaPercentual = new Rectangle(39, 7, 61, 93),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        }
                    };

                // Three columns of roughly a third each (x 0, 33.33 and 66.66), between a header
                // at 0 to 7 and a footer at 93 to 100. Each column holds a 9-high DEPARTAMENTO at
                // y 7 to 16 over a 77-high SENHA from 16 to 93 (7 + 9 + 77 = 93).
                case EnumModeloGradeMIT.Modelo37:
                    // The array interleaves SENHA and DEPARTAMENTO per column, but OrdemDesenho
                    // numbers the departments 1 to 3, the senhas 4 to 6, the header 7 and the
                    // footer 8. Each SENHA sets PreenchimentoObrigatorio = true.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // Left-column SENHA at x 0 with width 33.33. The third column's SENHA
                            // uses width 33.34 to reach x 100.
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            AreaPercentual = new RectangleF(0, 16, 33.33f, 77),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 1,
                            AreaPercentual = new RectangleF(0, 7, 33.33f, 9),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 5,
                            AreaPercentual = new RectangleF(33.33f, 16, 33.33f, 77),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 2,
                            AreaPercentual = new RectangleF(33.33f, 7, 33.33f, 9),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 6,
                            AreaPercentual = new RectangleF(66.66f, 16, 33.34f, 77),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 3,
                            AreaPercentual = new RectangleF(66.66f, 7, 33.33f, 9),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 8,
                            AreaPercentual = new Rectangle(0, 93, 100, 7),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "CABEÇALHO",
                            OrdemDesenho = 7,
                            AreaPercentual = new Rectangle(0, 0, 100, 7),
                            Cor = Color.CornflowerBlue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Cabecalho }
                        }
                    };

                // Three columns of about a third each. The middle column (x 33.33) and the right
                // column (x 66.66, width 33.34) are full-height content. The left column stacks
                // CONTEÚDO from y 0 (70 high), DEPARTAMENTO from y 69 (9 high) and SENHA from y 77
                // (22 high).
                case EnumModeloGradeMIT.Modelo38:
                    // OrdemDesenho runs 1 to 5 in array order, with the left column first. The
                    // SENHA region sets PreenchimentoObrigatorio = true.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // The content lists here name ConteudoWEB last; the set is the full
                            // eight general types.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new RectangleF(0, 0, 33.33f, 70),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta, TipoConteudoLight.ConteudoWEB
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 2,
                            AreaPercentual = new RectangleF(0, 69,33.33f, 9),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 3,
                            AreaPercentual = new RectangleF(0, 77, 33.33f, 22),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 4,
                            AreaPercentual = new RectangleF(33.33f, 0,33.33f, 100),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta, TipoConteudoLight.ConteudoWEB
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 5,
                            AreaPercentual = new RectangleF(66.66f, 0,33.34f, 100),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta, TipoConteudoLight.ConteudoWEB
                            }
                        }
                    };

                // Like Modelo38, except that the middle column also stacks CONTEÚDO (70 high),
                // DEPARTAMENTO from y 69 and SENHA from y 78. Only the right column, at x 66.66
                // with width 33.34, stays full-height.
                case EnumModeloGradeMIT.Modelo39:
                    // OrdemDesenho runs 1 to 7 in array order. Both SENHA regions set
                    // PreenchimentoObrigatorio = true.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // All eight general types in each content region.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 34, 70),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 2,
                            AreaPercentual = new RectangleF(0, 69,33.33f, 9),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 78, 34, 23),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha  },
                            PreenchimentoObrigatorio = true
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 4,
                            AreaPercentual = new RectangleF(33.33f, 0,33.33f, 70),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 5,
                            AreaPercentual = new RectangleF(33.33f, 69,33.33f, 9),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 6,
                            AreaPercentual = new RectangleF(33.33f, 78, 33.33f, 23),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 7,
                            AreaPercentual = new RectangleF(66.66f, 0,33.34f, 100),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        }
                    };

                // Two content columns, x 0 to 33 and 33 to 67 (width 34), beside a 33-wide right
                // column. The right column splits at y 50 into two SENHA regions.
                case EnumModeloGradeMIT.Modelo40:

                    // OrdemDesenho runs 1 to 4 in array order.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // The content columns accept all eight general types.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 33, 100),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(33, 0, 34, 100),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(67, 0,33, 50),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Senha
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(67, 50, 33, 50),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        }
                    };

                // Three 23-wide content columns at x 0, 23 and 46, then a 31-wide right column
                // from x 69 to 100 split at y 50 into two SENHA regions (46 + 23 = 69, 69 + 31 =
                // 100).
                case EnumModeloGradeMIT.Modelo41:
                    // OrdemDesenho runs 1 to 5 in array order.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // The same full eight-type list appears in each content column.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 23, 100),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(23, 0, 23, 100),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(46, 0, 23, 100),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(69, 0,31, 50),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Senha
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(69, 50, 31, 50),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        }
                    };

                // Three 25-high full-width content bands covering 0 to 75. Below them sit two
                // SENHA regions side by side from y 75 with height 20.75 (x 0 to 50 and 50 to
                // 100), then NOTÍCIAS from 95.75 to 100.
                case EnumModeloGradeMIT.Modelo42:
                    // OrdemDesenho runs 1 to 6 in array order.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // All eight general types in each content band.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 25),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 25, 100, 25),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 50, 100, 25),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            AreaPercentual = new RectangleF(0, 75,50, 20.75f),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Senha
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 5,
                            AreaPercentual = new RectangleF(50, 75, 50, 20.75f),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                        new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 6,
                            AreaPercentual = new RectangleF(0, 95.75f, 100, 4.25f),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        }
                    };

                // Two 35-high content bands (0 to 35, 35 to 70), then two side-by-side SENHA
                // regions from 70 to 95.75 (25.75 high), then NOTÍCIAS from 95.75 to 100; 35 + 35
                // + 25.75 + 4.25 = 100.
                case EnumModeloGradeMIT.Modelo43:
                    // OrdemDesenho runs 1 to 5 in array order.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // Full eight-type list in both content bands.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 35),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 35, 100, 35),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 3,
                            AreaPercentual = new RectangleF(0, 70,50, 25.75f),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Senha
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            AreaPercentual = new RectangleF(50, 70, 50, 25.75f),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                        new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 5,
                            AreaPercentual = new RectangleF(0, 95.75f, 100, 4.25f),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        }
                    };

                // The left half splits into two SENHA regions (y 0 to 50 and 50 to 100), and the
                // right half is one full-height CONTEÚDO region. There is no header or footer.
                case EnumModeloGradeMIT.Modelo44:
                    // OrdemDesenho runs 1 to 3 in array order, with the SENHA regions first.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // Top-left SENHA, accepting Senha alone.
                            Descricao = "SENHA",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 50, 50),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Senha
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 50, 50, 50),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(50, 0,50, 100),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                    };

                // Header, then a 40-wide left column of two 43-high SENHA regions (7 to 50 and 50
                // to 93). CONTEÚDO covers x 40 to 100 from 7 to 93 (height 86), and the footer
                // takes 93 to 100.
                case EnumModeloGradeMIT.Modelo45:
                    // OrdemDesenho runs 1 to 5 in array order.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // Cabecalho-only header at y 0 to 7.
                            Descricao = "CABEÇALHO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 7),
                            Cor = Color.CornflowerBlue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Cabecalho }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 7, 40, 43),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 50, 40, 43),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(40, 7,60, 86),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(0, 93, 100, 7),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        }
                    };

                // Four 25-wide columns. The leftmost (x 0 to 25) splits at y 50 into two SENHA
                // regions, and the other three, at x 25, 50 and 75, are full-height content.
                case EnumModeloGradeMIT.Modelo46:
                    // The content columns come first in the array with OrdemDesenho 1 to 3, and
                    // the two SENHA regions on the left are numbered 4 and 5.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // All eight general types in each content column.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new RectangleF(25f, 0, 25, 100),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(50, 0, 25, 100),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(75, 0, 25, 100),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(0, 0,25, 50),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Senha
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(0, 50, 25, 50),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                    };

                // Four 50 by 50 quadrants, with the bottom-right quadrant split at y 75 into two
                // 25-high SENHA regions (50 to 75 and 75 to 100).
                case EnumModeloGradeMIT.Modelo47:
                    // OrdemDesenho runs 1 to 5 in array order.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // Three content quadrants, each with all eight general types.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 50, 50),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(50, 0, 50, 50),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 50,50, 50),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(50, 50,50, 25),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Senha
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(50, 75, 50, 25),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                    };

                // Four quadrants, with the bottom-right one being a SENHA region from y 50 to 97
                // (height 47). Below it, a NOTÍCIAS strip runs from 97 to 100 and spans only the
                // right half, x 50 to 100.
                case EnumModeloGradeMIT.Modelo48:
                    // OrdemDesenho runs 1 to 5 in array order.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // All eight general types; this list places Tabela after VideoURL.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 50, 50),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(50, 0, 50, 50),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 50,50, 50),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(50, 50,50, 47),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Senha
                            }
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(50, 97, 50, 3),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        }
                    };

                // Same shape as Modelo48, but the bottom-right quadrant above the half-width
                // NOTÍCIAS strip (y 97 to 100) is a fourth content region instead of SENHA.
                case EnumModeloGradeMIT.Modelo49:
                    // OrdemDesenho runs 1 to 5 in array order.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // All four content regions accept the same eight general types.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 50, 50),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(50, 0, 50, 50),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 50,50, 50),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(50, 50,50, 47),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(50, 97, 50, 3),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        }
                    };

                // Four quadrants. The bottom-right one holds a 5-high DEPARTAMENTO band (y 50 to
                // 55) above a SENHA region from 55 to 100 (height 45).
                case EnumModeloGradeMIT.Modelo50:
                    // The array lists the three content quadrants first, but OrdemDesenho gives
                    // them 1, 4 and 5, and gives DEPARTAMENTO and SENHA 2 and 3.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // All eight general types in each content quadrant.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 50, 50),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(50, 0, 50, 50),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(0, 50,50, 50),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(50, 50,50, 5),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Departamento
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(50, 55, 50, 45),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                    };

                // Two top quadrants, then a bottom-left content region from 50 to 95 with a
                // half-width NOTÍCIAS strip from 95 to 100 beneath it. The bottom-right quadrant
                // splits at y 75 into two SENHA regions.
                case EnumModeloGradeMIT.Modelo51:

                    // OrdemDesenho is 1, 2, 3, 6, 4, 5 in array order, so the footer strip, fourth
                    // in the array, is numbered last.
                    return new[]
                    {
                        new Regiao(modelo)
                        {
                            // Allows the eight general types, as do the other two content regions
                            // in this layout.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 50, 50),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(50, 0, 50, 50),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 50,50, 45),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 6,
                            AreaPercentual = new Rectangle(0, 95, 50, 5),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(50, 50,50, 25),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(50, 75, 50, 25),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                    };

                // Two half-width columns, each with a 12-high DEPARTAMENTO band at the top over a
                // SENHA region from y 12 to 100 (height 88).
                case EnumModeloGradeMIT.Modelo52:

                    // The array puts each SENHA before its DEPARTAMENTO, while OrdemDesenho gives
                    // the departments 1 and 2 and the senhas 3 and 4. Both SENHA regions set
                    // PreenchimentoObrigatorio = true.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // Left SENHA at x 0 to 50, accepting Senha alone.
                            Descricao = "SENHA",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 12, 50, 88),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 50, 12),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(50, 12, 50, 88),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(50, 0, 50, 12),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                    };

                // Three columns built with RectangleF, each a 12-high DEPARTAMENTO over an 88-high
                // SENHA. The department bands sit at x 0, 33.4 and 66.7 with widths 33.4, 33.3 and
                // 33.3, so they end at 33.4, 66.7 and 100.
                case EnumModeloGradeMIT.Modelo53:
                    // The array alternates SENHA and DEPARTAMENTO, but OrdemDesenho gives the
                    // departments 1 to 3 and the senhas 4 to 6. Only the department regions set
                    // OrdemLinha and OrdemColuna here.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // Left SENHA, required to be filled (PreenchimentoObrigatorio = true)
                            // like its two neighbours.
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            AreaPercentual = new RectangleF(0, 12, 33.4f, 88),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 1,
                            OrdemLinha = 1,
                            OrdemColuna = 0,
                            AreaPercentual = new RectangleF(0, 0, 33.4f, 12),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] {
                                TipoConteudoLight.Departamento
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 5,
                            AreaPercentual = new RectangleF(33.4f, 12, 33.4f, 88),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 2,
                            OrdemLinha = 1,
                            OrdemColuna = 1,
                            AreaPercentual = new RectangleF(33.4f, 0, 33.3f, 12),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 6,
                            AreaPercentual = new RectangleF(66.7f, 12, 33.3f, 88),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 3,
                            OrdemLinha = 1,
                            OrdemColuna = 1,
                            AreaPercentual = new RectangleF(66.7f, 0, 33.3f, 12),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        }
                    };
                // Two full-width DEPARTAMENTO/SENHA pairs stacked: department 0 to 12, senha 12 to
                // 50 (38 high), department 50 to 62, senha 62 to 100. Each pair spans 12 + 38 =
                // 50.
                case EnumModeloGradeMIT.Modelo54:
                // Modelo56 has no body of its own and takes the same array as Modelo54. Giving one
                // of them a different layout means separating these two labels.
                case EnumModeloGradeMIT.Modelo56:
                    // OrdemDesenho runs 1 to 4 in array order. Both SENHA regions set
                    // PreenchimentoObrigatorio = true.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // Top department band, accepting Departamento alone.
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 12),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 12, 100, 38),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 50, 100, 12),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(0, 62, 100, 38),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        }
                    };
                // Three full-width DEPARTAMENTO/SENHA pairs stacked. Each is a 7-high department
                // band over a senha band about 26.3 to 26.4 high, written as RectangleF from y 7
                // onward.
                case EnumModeloGradeMIT.Modelo55:
                // Modelo57 shares Modelo55's array, so both produce identical regions.
                case EnumModeloGradeMIT.Modelo57:
                    // OrdemDesenho runs 1 to 6 in array order. Every SENHA sets
                    // PreenchimentoObrigatorio = true.
                    return new[]
                    {
                       new Regiao(modelo)
                        {
                            // Top department band from y 0 to 7. This one uses an integer
                            // Rectangle, and the rest of the layout uses RectangleF.
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 100, 7),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 2,
                            AreaPercentual = new RectangleF(0, 7, 100, 26.4f),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 3,
                            AreaPercentual = new RectangleF(0, 33.4f, 100, 7),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            AreaPercentual = new RectangleF(0, 40.4f, 100, 26.3f),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 5,
                            AreaPercentual = new RectangleF(0, 66.3f, 100, 7),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 6,
                            AreaPercentual = new RectangleF(0, 73.3f, 100, 26.3f),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        }
                    };

                // Two half-width DEPARTAMENTO/SENHA pairs in the top half of the screen. In each
                // column the department runs from 0 to 12 and the senha from 12 to 50 (38 high).
                // The regions occupy y 0 to 50 only.
                case EnumModeloGradeMIT.ModeloI1:
                    {
                        // OrdemDesenho runs 1 to 4 in array order. The departments carry
                        // OrdemLinha 1 with OrdemColuna 0 and 1. The SENHA regions set neither,
                        // and set PreenchimentoObrigatorio = true.
                        return new[]
                    {
                       new Regiao(modelo)
                        {
                            // Left department band at x 0 to 50.
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 1,
                            OrdemLinha = 1,
                            OrdemColuna = 0,
                            AreaPercentual = new Rectangle(0, 0, 50, 12),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 12, 50, 38),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 3,
                            OrdemLinha = 1,
                            OrdemColuna = 1,
                            AreaPercentual = new Rectangle(50, 0, 50, 12),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(50, 12, 50, 38),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                    };
                    }
                // ModeloI1 plus a third DEPARTAMENTO/SENHA pair in the lower-left quadrant: the
                // department runs from 50 to 62 and the senha from 62 to 100.
                case EnumModeloGradeMIT.ModeloI2:
                    {
                        // OrdemDesenho runs 1 to 6 in array order. All three SENHA regions set
                        // PreenchimentoObrigatorio = true.
                        return new[]
                        {
                       new Regiao(modelo)
                        {
                            // First department band, at the same rectangle as in ModeloI1.
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 1,
                            OrdemLinha = 1,
                            OrdemColuna = 0,
                            AreaPercentual = new Rectangle(0, 0, 50, 12),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 12, 50, 38),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 3,
                            OrdemLinha = 1,
                            OrdemColuna = 1,
                            AreaPercentual = new Rectangle(50, 0, 50, 12),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(50, 12, 50, 38),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 5,
                            OrdemLinha = 1,
                            OrdemColuna = 1,
                            AreaPercentual = new Rectangle(0, 50, 50, 12),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 6,
                            AreaPercentual = new Rectangle(0, 62, 50, 38),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                    };
                    }

                // The two top quadrants each stack CONTEÚDO (0 to 30), DEPARTAMENTO (30 to 35) and
                // SENHA (35 to 50), since 30 + 5 + 15 = 50. A third CONTEÚDO fills the lower-left
                // quadrant, y 50 to 100.
                case EnumModeloGradeMIT.ModeloI3:
                    {
                        // OrdemDesenho runs 1 to 7 in array order: the left stack first, then the
                        // right stack, then the lower content region.
                        return new[]
                    {

                       new Regiao(modelo)
                        {
                            // The content lists in this layout omit ConteudoWEB but include
                            // Tabela.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 50, 30),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 30, 50, 5),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 35, 50, 15),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(50, 0,50, 30),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(50, 30, 50, 5),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 6,
                            AreaPercentual = new Rectangle(50, 35,50, 15),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 7,
                            AreaPercentual = new Rectangle(0, 50, 50, 50),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                    };
                    }

                // Two top quadrants, then a lower-left content region from y 50 to 95 with a
                // half-width NOTÍCIAS strip from 95 to 100 beneath it. This is the same
                // arrangement as the left side of Modelo51.
                case EnumModeloGradeMIT.ModeloI4:
                    {
                        // OrdemDesenho runs 1 to 4 in array order.
                        return new[]
                   {
                       new Regiao(modelo)
                        {
                            // All eight general types, with ConteudoWEB listed after Noticia.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 50, 50),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(50, 0, 50, 50),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(0, 50, 50, 45),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Tabela, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(0, 95, 50, 5),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        }
                    };
                    }

                // Only the top-left quadrant is stacked. It holds CONTEÚDO from 0 to 30, then a
                // DEPARTAMENTO RectangleF at y 30.2 with height 2, and a SENHA at y 34.7 with
                // height 16.5. The top-right and lower-left quadrants are single 50 by 50 content
                // regions.
                case EnumModeloGradeMIT.ModeloI5:
                    {
                        // OrdemDesenho runs 1 to 5 in array order. The SENHA region sets
                        // PreenchimentoObrigatorio = true.
                        return new[]
                    {
                       new Regiao(modelo)
                        {
                            // All eight general types in each content region.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 0, 50, 30),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 2,
                            AreaPercentual = new RectangleF(0, 30.2f, 50, 2),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Departamento
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 3,
                            AreaPercentual = new RectangleF(0, 34.7f, 50, 16.5f),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Senha
                            },
                            PreenchimentoObrigatorio = true
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(50, 0,50, 50),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(0, 50, 50, 50),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.ConteudoWEB, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                    };
                    }

                // A header at 0 to 7 and a footer at 93 to 100 frame three DEPARTAMENTO/SENHA
                // pairs. Top-left and top-right each have a department from 7 to 16 over a senha
                // from 16 to 50; lower-left has a department from 50 to 59 over a senha from 59 to
                // 93. Each pair spans 9 + 34 = 43.
                case EnumModeloGradeMIT.ModeloI6:
                    {
                        // Here each SENHA precedes its DEPARTAMENTO both in OrdemDesenho and in
                        // the array (1 then 2, 3 then 4, 5 then 6); the footer is 7 and the header
                        // 8. Only the footer sets OrdemLinha (2) and OrdemColuna (0).
                        return new[]
                    {
                       new Regiao(modelo)
                        {
                            // Top-left SENHA, with PreenchimentoObrigatorio = true like the other
                            // two.
                            Descricao = "SENHA",
                            OrdemDesenho = 1,
                            AreaPercentual = new Rectangle(0, 16, 50, 34),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 2,
                            AreaPercentual = new Rectangle(0, 7, 50, 9),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 3,
                            AreaPercentual = new Rectangle(50, 16, 50, 34),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 4,
                            AreaPercentual = new Rectangle(50, 7, 50, 9),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 5,
                            AreaPercentual = new Rectangle(0, 59, 50, 34),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha },
                            PreenchimentoObrigatorio = true
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "DEPARTAMENTO",
                            OrdemDesenho = 6,
                            AreaPercentual = new Rectangle(0, 50, 50, 9),
                            Cor = Color.Indigo,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Departamento }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "NOTÍCIAS",
                            OrdemDesenho = 7,
                            OrdemLinha = 2,
                            OrdemColuna = 0,
                            AreaPercentual = new Rectangle(0, 93, 100, 7),
                            Cor = Color.Orange,
                            ConteudosPermitidos = new[] { TipoConteudoLight.NoticiaRodape }
                        },
                       new Regiao (modelo)
                        {
                            Descricao = "CABEÇALHO",
                            OrdemDesenho = 8,
                            AreaPercentual = new Rectangle(0, 0, 100, 7),
                            Cor = Color.CornflowerBlue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Cabecalho }
                        },
                    };
                    }

                // The top-left quadrant splits at y 25 into two SENHA regions, and the other three
                // quadrants are content.
                case EnumModeloGradeMIT.ModeloI7:
                    {
                        // The array lists the three content quadrants first (OrdemDesenho 1 to 3)
                        // and the two SENHA regions last (4 and 5). Every region here sets
                        // OrdemLinha and OrdemColuna.
                        return new[]
                    {
                        new Regiao(modelo)
                        {
                            // Top-right quadrant at x 50. The content lists in this layout omit
                            // ConteudoWEB.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            OrdemLinha = 0,
                            OrdemColuna = 1,
                            AreaPercentual = new Rectangle(50, 0, 50, 50),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            OrdemLinha = 1,
                            OrdemColuna = 0,
                            AreaPercentual = new Rectangle(0, 50, 50, 50),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 3,
                            OrdemLinha = 1,
                            OrdemColuna = 1,
                            AreaPercentual = new Rectangle(50, 50, 50, 50),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            OrdemLinha = 0,
                            OrdemColuna = 1,
                            AreaPercentual = new Rectangle(0, 0, 50, 25),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 5,
                            OrdemLinha = 1,
                            OrdemColuna = 1,
                            AreaPercentual = new Rectangle(0, 25, 50, 25),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        }
                    };
                    }

                // Two top content quadrants, plus two SENHA regions stacked in the lower-left
                // quadrant at y 50 to 75 and 75 to 100.
                case EnumModeloGradeMIT.ModeloI8:
                    {
                        // OrdemDesenho runs 1 to 4 in array order, and every region sets
                        // OrdemLinha and OrdemColuna.
                        return new[]
                    {
                        new Regiao(modelo)
                        {
                            // Top-left quadrant. As in ModeloI7, ConteudoWEB is not among the
                            // allowed types.
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 1,
                            OrdemLinha = 0,
                            OrdemColuna = 0,
                            AreaPercentual = new Rectangle(0, 0, 50, 50),
                            Cor = Color.Green,
                            ConteudosPermitidos = new[]{
                                TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "CONTEÚDO",
                            OrdemDesenho = 2,
                            OrdemLinha = 0,
                            OrdemColuna = 1,
                            AreaPercentual = new Rectangle(50, 0, 50, 50),
                            Cor = Color.Yellow,
                            ConteudosPermitidos = new[]{
                                 TipoConteudoLight.Imagem, TipoConteudoLight.ImagemURL, TipoConteudoLight.Noticia, TipoConteudoLight.Video, TipoConteudoLight.VideoURL, TipoConteudoLight.Tabela, TipoConteudoLight.CartazOferta
                            }
                        },
                        new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 3,
                            OrdemLinha = 0,
                            OrdemColuna = 1,
                            AreaPercentual = new Rectangle(0, 50, 50, 25),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        },
                       new Regiao(modelo)
                        {
                            Descricao = "SENHA",
                            OrdemDesenho = 4,
                            OrdemLinha = 1,
                            OrdemColuna = 1,
                            AreaPercentual = new Rectangle(0, 75, 50, 25),
                            Cor = Color.Blue,
                            ConteudosPermitidos = new[] { TipoConteudoLight.Senha }
                        }
                    };
                    }

                // Reached by any enum value without a case above, including a value cast from an
                // integer outside the defined members.
                default:
                    // The message embeds the enum value through string.Format, so an undefined
                    // numeric value appears as its number. Because this line throws,
                    // ObtemDefinicoesIniciaisDoModelo never returns a Modelo for such a value.
                    throw new NotImplementedException(string.Format("O modelo de grade {0} ainda não está implementado ou definido no método 'ObtemRegioesDoModelo'", enumModelo));
            }
        }

    }
}
