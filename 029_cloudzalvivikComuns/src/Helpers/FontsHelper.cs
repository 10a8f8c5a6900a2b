/*
 * Supplies font-family and style names from four sources: the families Windows reports as
 * installed, a fixed list of standard names, a dictionary that maps names arriving at the API to
 * family names, and two nested structs of string constants. FontesPadrao provides the family text
 * that both the fixed list and the dictionary values read, while FontesWebSafeCss pairs the same
 * identifiers with CSS font-family lists. Style names are returned either untranslated or through
 * a translator object reached by reflection, and any failure on that path falls back to the
 * untranslated list. The class keeps no state; each call builds and returns a fresh collection.
 */
using cloud.zalvivik.comuns.Resourceful;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.InteropServices;

namespace cloud.zalvivik.comuns.Helpers
{
    /// <summary>
    /// Holds no fields, so no method depends on an earlier call and the methods can be called in
    /// any order, by any number of callers, with no data shared between them. The two nested
    /// structs carry only compile-time constants and are reached through the type name, for example
    /// FontsHelper.FontesPadrao.Arial; nothing in this class creates an instance of either struct.
    /// </summary>
    public static class FontsHelper
    {
        /// <summary>
        /// Retorna lista de fontes instaladas no Windows usando System.Drawing.
        /// Retorna null se não estiver rodando no Windows ou se der erro.
        /// </summary>
        public static List<string>? ObterFontesInstaladasOuNull()
        {
            // The platform test, the enumeration and the query all sit inside one try, so this
            // method reports every failure by returning null and never throws. A null result
            // therefore covers two cases a caller cannot tell apart: not running on Windows, or
            // the font collection failing. An empty list means something else: enumeration worked
            // but produced no non-blank names. Code that merges this result with ObterFontesPadrao
            // has to test for null first, since calling Contains or a LINQ operator on a null list
            // would throw.
            try
            {
                // Só Windows conta como "fonte do windows"
                if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                    return null;

                // Reached only on Windows, because of the early return just above; off Windows the
                // font collection is never constructed. The using declaration disposes the
                // collection when control leaves the try block, both on the normal return and when
                // an exception moves control to the catch. That is why the query below ends with
                // ToList: every name is copied into the new list while the collection is still
                // undisposed, and the caller gets plain strings with no link back to it.
                using var coll = new InstalledFontCollection();

                // Keeps only each family's Name, drops null, empty and whitespace-only names,
                // removes exact duplicates with the default case-sensitive comparison, then sorts
                // with the current culture's comparer. Trace: names "b", "A", " ", "A", "a" lose
                // the blank to give "b", "A", "A", "a"; Distinct keeps "b", "A", "a" because case
                // differs; a typical culture then sorts them "a", "A", "b". Since the sort depends
                // on culture settings, two machines with the same fonts installed may return them
                // in a different order.
                return coll.Families
                    .Select(f => f.Name)
                    .Where(n => !string.IsNullOrWhiteSpace(n))
                    .Distinct()
                    .OrderBy(n => n)
                    .ToList();
            }
            catch
            {
                // qualquer erro → devolve null
                return null;
            }
        }

        /// <summary>
        /// Lista "padrão" que a gente considera certo tentar usar.
        /// </summary>
        public static List<string> ObterFontesPadrao()
        {
            // Builds a new list on each call by appending FontesPadrao constants one at a time, in
            // the order that struct declares them, with no sorting, de-duplication or check
            // against the machine. The result is never null and does not vary by platform, unlike
            // ObterFontesInstaladasOuNull, so it can be used when that method returns null; it can
            // also name families the machine lacks. Because each list is fresh, a caller may add
            // to, remove from or sort it without affecting any later call.
            var lista = new List<string>();

            // Windows
            lista.Add(FontesPadrao.Aharoni);
            // Each Add stores the constant's text, not its identifier: const values are
            // substituted at compile time, so FontesPadrao.AngsanaNew adds text with a space
            // between its two words. Identifiers and stored text therefore differ wherever a
            // family name contains a space, hyphen or underscore.
            lista.Add(FontesPadrao.Aldhabi);
            lista.Add(FontesPadrao.Andalus);
            lista.Add(FontesPadrao.AngsanaNew);
            lista.Add(FontesPadrao.AngsanaUPC);
            lista.Add(FontesPadrao.Aparajita);
            lista.Add(FontesPadrao.ArabicTypesetting);
            lista.Add(FontesPadrao.Arial);
            lista.Add(FontesPadrao.ArialBlack);
            lista.Add(FontesPadrao.ArialNova);
            lista.Add(FontesPadrao.ArialNovaCond);
            lista.Add(FontesPadrao.ArialNovaCondLight);
            lista.Add(FontesPadrao.ArialNovaLight);
            // Each width and weight variant of this family is its own entry, from here through the
            // SemiLight SemiConde variant; the list carries no grouping, so a caller who wants one
            // entry per family has to derive it from the text.
            lista.Add(FontesPadrao.Bahnschrift);
            lista.Add(FontesPadrao.BahnschriftCondensed);
            lista.Add(FontesPadrao.BahnschriftLight);
            lista.Add(FontesPadrao.BahnschriftLightCondensed);
            lista.Add(FontesPadrao.BahnschriftLightSemiCondensed);
            lista.Add(FontesPadrao.BahnschriftSemiBold);
            lista.Add(FontesPadrao.BahnschriftSemiBoldCondensed);
            // The identifier and its text both stop at SemiConden rather than a full word.
            // Matching is by exact text throughout this class, so this entry is found in the list,
            // and as a dictionary key, only under that shortened spelling.
            lista.Add(FontesPadrao.BahnschriftSemiBoldSemiConden);
            lista.Add(FontesPadrao.BahnschriftSemiCondensed);
            lista.Add(FontesPadrao.BahnschriftSemiLight);
            lista.Add(FontesPadrao.BahnschriftSemiLightCondensed);
            lista.Add(FontesPadrao.BahnschriftSemiLightSemiConde);
            lista.Add(FontesPadrao.Batang);
            lista.Add(FontesPadrao.BatangChe);
            lista.Add(FontesPadrao.BrowalliaNew);
            lista.Add(FontesPadrao.BrowalliaUPC);
            lista.Add(FontesPadrao.BrushScriptMT);
            lista.Add(FontesPadrao.Calibri);
            lista.Add(FontesPadrao.CalibriLight);
            lista.Add(FontesPadrao.Cambria);
            lista.Add(FontesPadrao.CambriaMath);
            lista.Add(FontesPadrao.Candara);
            lista.Add(FontesPadrao.CandaraLight);
            lista.Add(FontesPadrao.ComicSansMS);
            lista.Add(FontesPadrao.Consolas);
            lista.Add(FontesPadrao.Constantia);
            lista.Add(FontesPadrao.Copperplate);
            lista.Add(FontesPadrao.Corbel);
            lista.Add(FontesPadrao.CorbelLight);
            lista.Add(FontesPadrao.CordiaNew);
            lista.Add(FontesPadrao.CordiaUPC);
            lista.Add(FontesPadrao.CourierNew);
            lista.Add(FontesPadrao.DaunPenh);
            lista.Add(FontesPadrao.David);
            lista.Add(FontesPadrao.DengXian);
            lista.Add(FontesPadrao.DengXianLight);
            // The text of DFKaiSB carries a hyphen that the identifier cannot hold. A key built
            // from the identifier, for example with nameof(FontesPadrao.DFKaiSB), would give a
            // string without the hyphen and would match neither this entry nor the dictionary key.
            lista.Add(FontesPadrao.DFKaiSB);
            lista.Add(FontesPadrao.DilleniaUPC);
            lista.Add(FontesPadrao.DokChampa);
            lista.Add(FontesPadrao.Dotum);
            lista.Add(FontesPadrao.DotumChe);
            lista.Add(FontesPadrao.Ebrima);
            lista.Add(FontesPadrao.EstrangeloEdessa);
            lista.Add(FontesPadrao.EucrosiaUPC);
            lista.Add(FontesPadrao.Euphemia);
            lista.Add(FontesPadrao.FangSong);
            lista.Add(FontesPadrao.FranklinGothicMedium);
            lista.Add(FontesPadrao.FrankRuehl);
            lista.Add(FontesPadrao.FreesiaUPC);
            lista.Add(FontesPadrao.Gabriola);
            lista.Add(FontesPadrao.Gadugi);
            lista.Add(FontesPadrao.Gautami);
            // The order is written by hand and is not alphabetical: Gautami is added just before
            // Garamond, while the culture-sorted output of ObterFontesInstaladasOuNull would put
            // Garamond first. Comparing this list with the installed list position by position
            // would misalign; comparing by membership, with Contains or Intersect, does not depend
            // on order.
            lista.Add(FontesPadrao.Garamond);
            lista.Add(FontesPadrao.Georgia);
            lista.Add(FontesPadrao.GeorgiaPro);
            lista.Add(FontesPadrao.GeorgiaProBlack);
            lista.Add(FontesPadrao.GeorgiaProCond);
            lista.Add(FontesPadrao.GeorgiaProCondBlack);
            lista.Add(FontesPadrao.GeorgiaProCondLight);
            lista.Add(FontesPadrao.GeorgiaProCondSemibold);
            lista.Add(FontesPadrao.GeorgiaProLight);
            lista.Add(FontesPadrao.GeorgiaProSemibold);
            lista.Add(FontesPadrao.GillSansNova);
            lista.Add(FontesPadrao.GillSansNovaCond);
            lista.Add(FontesPadrao.GillSansNovaCondLt);
            lista.Add(FontesPadrao.GillSansNovaCondUltraBold);
            lista.Add(FontesPadrao.GillSansNovaCondXBd);
            lista.Add(FontesPadrao.GillSansNovaLight);
            lista.Add(FontesPadrao.GillSansNovaUltraBold);
            lista.Add(FontesPadrao.Gisha);
            lista.Add(FontesPadrao.Gulim);
            lista.Add(FontesPadrao.GulimChe);
            lista.Add(FontesPadrao.Gungsuh);
            lista.Add(FontesPadrao.GungsuhChe);
            // List<string>.Add accepts repeated text, so each family appears once only because
            // each constant is written once in this method. A second Add for an existing constant
            // would raise Count and show the name twice to anything that displays the list.
            lista.Add(FontesPadrao.Helvetica);
            lista.Add(FontesPadrao.Impact);
            lista.Add(FontesPadrao.InkFree);
            lista.Add(FontesPadrao.IrisUPC);
            lista.Add(FontesPadrao.IskoolaPota);
            lista.Add(FontesPadrao.JasmineUPC);
            lista.Add(FontesPadrao.JavaneseText);
            lista.Add(FontesPadrao.KaiTi);
            lista.Add(FontesPadrao.Kalinga);
            lista.Add(FontesPadrao.Kartika);
            lista.Add(FontesPadrao.KhmerUI);
            lista.Add(FontesPadrao.KodchiangUPC);
            lista.Add(FontesPadrao.Kokila);
            lista.Add(FontesPadrao.LaoUI);
            lista.Add(FontesPadrao.Latha);
            lista.Add(FontesPadrao.Leelawadee);
            lista.Add(FontesPadrao.LeelawadeeUI);
            lista.Add(FontesPadrao.LeelawadeeUISemilight);
            lista.Add(FontesPadrao.LevenimMT);
            lista.Add(FontesPadrao.LilyUPC);
            lista.Add(FontesPadrao.LucidaConsole);
            lista.Add(FontesPadrao.LucidaSansUnicode);
            lista.Add(FontesPadrao.MalgunGothic);
            lista.Add(FontesPadrao.MalgunGothicSemilight);
            lista.Add(FontesPadrao.Mangal);
            lista.Add(FontesPadrao.Marlett);
            lista.Add(FontesPadrao.Meiryo);
            lista.Add(FontesPadrao.MeiryoUI);
            lista.Add(FontesPadrao.MicrosoftHimalaya);
            lista.Add(FontesPadrao.MicrosoftJhengHei);
            lista.Add(FontesPadrao.MicrosoftJhengHeiLight);
            lista.Add(FontesPadrao.MicrosoftJhengHeiUI);
            lista.Add(FontesPadrao.MicrosoftJhengHeiUILight);
            lista.Add(FontesPadrao.MicrosoftNewTaiLue);
            lista.Add(FontesPadrao.MicrosoftPhagsPa);
            lista.Add(FontesPadrao.MicrosoftSansSerif);
            lista.Add(FontesPadrao.MicrosoftTaiLe);
            lista.Add(FontesPadrao.MicrosoftUighur);
            lista.Add(FontesPadrao.MicrosoftYaHei);
            lista.Add(FontesPadrao.MicrosoftYaHeiLight);
            lista.Add(FontesPadrao.MicrosoftYaHeiUI);
            lista.Add(FontesPadrao.MicrosoftYaHeiUILight);
            lista.Add(FontesPadrao.MicrosoftYiBaiti);
            lista.Add(FontesPadrao.MingLiU);
            // The HKSCS ExtB variant is added before the plain ExtB entry, although an ordinal
            // sort of the identifiers would put MingLiUExtB first. The texts of these three
            // entries also keep the underscore and hyphens that their identifiers drop.
            lista.Add(FontesPadrao.MingLiUHKSCS);
            lista.Add(FontesPadrao.MingLiUHKSCSExtB);
            lista.Add(FontesPadrao.MingLiUExtB);
            lista.Add(FontesPadrao.Miriam);
            lista.Add(FontesPadrao.MiriamFixed);
            // Families that appear in other families' CSS fallback chains, as this one does in the
            // LucidaConsole value, are still listed on their own; the list treats every constant
            // as an independent entry with no relation to the others.
            lista.Add(FontesPadrao.Monaco);
            lista.Add(FontesPadrao.MongolianBaiti);
            lista.Add(FontesPadrao.MoolBoran);
            lista.Add(FontesPadrao.MSGothic);
            lista.Add(FontesPadrao.MSMincho);
            lista.Add(FontesPadrao.MSPGothic);
            lista.Add(FontesPadrao.MSPMincho);
            lista.Add(FontesPadrao.MSUIGothic);
            lista.Add(FontesPadrao.MVBoli);
            lista.Add(FontesPadrao.MyanmarText);
            lista.Add(FontesPadrao.Narkisim);
            lista.Add(FontesPadrao.NeueHaasGroteskTextPro);
            lista.Add(FontesPadrao.NirmalaUI);
            lista.Add(FontesPadrao.NirmalaUISemilight);
            lista.Add(FontesPadrao.NSimSun);
            lista.Add(FontesPadrao.Nyala);
            lista.Add(FontesPadrao.PalatinoLinotype);
            lista.Add(FontesPadrao.Papyrus);
            lista.Add(FontesPadrao.PlantagenetCherokee);
            lista.Add(FontesPadrao.PMingLiU);
            lista.Add(FontesPadrao.PMingLiUExtB);
            lista.Add(FontesPadrao.Raavi);
            lista.Add(FontesPadrao.RockwellNova);
            lista.Add(FontesPadrao.RockwellNovaCond);
            lista.Add(FontesPadrao.RockwellNovaCondLight);
            lista.Add(FontesPadrao.RockwellNovaExtraBold);
            lista.Add(FontesPadrao.RockwellNovaLight);
            lista.Add(FontesPadrao.Rod);
            lista.Add(FontesPadrao.SakkalMajalla);
            lista.Add(FontesPadrao.SanskritText);
            lista.Add(FontesPadrao.SegoeMDL2Assets);
            lista.Add(FontesPadrao.SegoePrint);
            lista.Add(FontesPadrao.SegoeScript);
            lista.Add(FontesPadrao.SegoeUI);
            // Weight variants such as Black, Light, Semibold and Semilight are separate strings
            // next to the base family; nothing in the list marks which entries share a base name.
            lista.Add(FontesPadrao.SegoeUIBlack);
            lista.Add(FontesPadrao.SegoeUIEmoji);
            lista.Add(FontesPadrao.SegoeUIHistoric);
            lista.Add(FontesPadrao.SegoeUILight);
            lista.Add(FontesPadrao.SegoeUISemibold);
            lista.Add(FontesPadrao.SegoeUISemilight);
            lista.Add(FontesPadrao.SegoeUISymbol);
            lista.Add(FontesPadrao.ShonarBangla);
            lista.Add(FontesPadrao.Shruti);
            lista.Add(FontesPadrao.SimHei);
            lista.Add(FontesPadrao.SimplifiedArabic);
            lista.Add(FontesPadrao.SimplifiedArabicFixed);
            lista.Add(FontesPadrao.SimSun);
            lista.Add(FontesPadrao.SimSunExtB);
            lista.Add(FontesPadrao.SimSunExtG);
            // The Sitka entries come as pairs, a base name followed by its Semibold variant, for
            // six base names: twelve consecutive entries from here to SitkaTextSemibold.
            lista.Add(FontesPadrao.SitkaBanner);
            lista.Add(FontesPadrao.SitkaBannerSemibold);
            lista.Add(FontesPadrao.SitkaDisplay);
            lista.Add(FontesPadrao.SitkaDisplaySemibold);
            lista.Add(FontesPadrao.SitkaHeading);
            lista.Add(FontesPadrao.SitkaHeadingSemibold);
            lista.Add(FontesPadrao.SitkaSmall);
            lista.Add(FontesPadrao.SitkaSmallSemibold);
            lista.Add(FontesPadrao.SitkaSubheading);
            lista.Add(FontesPadrao.SitkaSubheadingSemibold);
            lista.Add(FontesPadrao.SitkaText);
            lista.Add(FontesPadrao.SitkaTextSemibold);
            lista.Add(FontesPadrao.Sylfaen);
            lista.Add(FontesPadrao.Symbol);
            lista.Add(FontesPadrao.Tahoma);
            lista.Add(FontesPadrao.TimesNewRoman);
            lista.Add(FontesPadrao.TraditionalArabic);
            lista.Add(FontesPadrao.TrebuchetMS);
            lista.Add(FontesPadrao.Tunga);
            lista.Add(FontesPadrao.UrduTypesetting);
            lista.Add(FontesPadrao.Utsaah);
            lista.Add(FontesPadrao.Vani);
            lista.Add(FontesPadrao.Verdana);
            lista.Add(FontesPadrao.VerdanaPro);
            lista.Add(FontesPadrao.VerdanaProBlack);
            lista.Add(FontesPadrao.VerdanaProCond);
            lista.Add(FontesPadrao.VerdanaProCondBlack);
            lista.Add(FontesPadrao.VerdanaProCondLight);
            lista.Add(FontesPadrao.VerdanaProCondSemiBold);
            lista.Add(FontesPadrao.VerdanaProLight);
            lista.Add(FontesPadrao.VerdanaProSemiBold);
            lista.Add(FontesPadrao.Vijaya);
            lista.Add(FontesPadrao.Vrinda);
            lista.Add(FontesPadrao.Webdings);
            lista.Add(FontesPadrao.Wingdings);
            // The Yu groups close the list; as with the Bahnschrift, Sitka and Verdana Pro groups,
            // every weight listed is its own entry.
            lista.Add(FontesPadrao.YuGothic);
            lista.Add(FontesPadrao.YuGothicLight);
            lista.Add(FontesPadrao.YuGothicMedium);
            lista.Add(FontesPadrao.YuGothicUI);
            lista.Add(FontesPadrao.YuGothicUILight);
            lista.Add(FontesPadrao.YuGothicUISemibold);
            lista.Add(FontesPadrao.YuGothicUISemilight);
            lista.Add(FontesPadrao.YuMincho);
            lista.Add(FontesPadrao.YuMinchoDemibold);
            // Last entry. None of the collections in this class is generated from another, so a
            // new family needs a constant in FontesPadrao, an Add here, a key in
            // ObterFontesWebSafeParaEncarte and, for web use, a value in FontesWebSafeCss; leaving
            // out any one leaves that collection without the family.
            lista.Add(FontesPadrao.YuMinchoLight);

            // Returns the list itself; the class keeps no reference to it. The method makes 230
            // Add calls, one for each of the 230 constants in FontesPadrao, so Count is 230 on
            // every call, and a test comparing it with the number of constants would show a
            // constant left out above.
            return lista;
        }

        /// <summary>
        /// Returns the six untranslated style names in a fixed order: Book, Black, Bold, ExBold,
        /// SemiBold and Light, read from Globalization.Estilo into a new list on each call. The
        /// translated overload below builds its list in the same six positions and also falls back
        /// to this one, so index i names the same style in both results. A style added, removed or
        /// moved here has to be changed there too, or translated and untranslated lists will
        /// disagree by position.
        /// </summary>
        public static List<string> ObterEstilosPadrao() 
            => new List<string>
            {
                Globalization.Estilo.Book,
                Globalization.Estilo.Black,
                Globalization.Estilo.Bold,
                Globalization.Estilo.ExBold,
                Globalization.Estilo.SemiBold,
                Globalization.Estilo.Light,
            };

        /// <summary>
        /// Translates the six style names through an object reached by reflection, so the parameter
        /// can be of any type that exposes a public method with the expected name and parameter
        /// types; the type is checked only at run time. Two paths lead back to the parameterless
        /// overload: no such method, or any exception during the six calls. In both, the caller
        /// receives untranslated names and no exception, so an untranslated result does not by
        /// itself show which path was taken.
        /// </summary>
        public static List<string> ObterEstilosPadrao(object tradutor)
        {
            // GetMethod with a Type[] matches only a public method, instance or static, whose
            // parameters are int, Enums.EnumTipoProduto and string, in that order, looked up on
            // the runtime type of tradutor rather than on object. An overload with the same name
            // but a different parameter list is not chosen. A null tradutor throws
            // NullReferenceException on this line, which lies outside the try, so that case
            // reaches the caller instead of falling back to the untranslated list.
            var metodo = tradutor.GetType().GetMethod("ObterTraducaoEnum", new Type[] { typeof(int), typeof(Enums.EnumTipoProduto), typeof(string) });
            // Null here means no public method with that name and parameter list was found on the
            // runtime type of tradutor.
            if (metodo == null)
            {
                // Returns the untranslated list without raising anything, so passing an object of
                // an unrelated type leads quietly to untranslated names.
                return ObterEstilosPadrao();
            }

            // All six Invoke calls share this try, so if any one fails none of the translations
            // are used, even those already obtained. An exception thrown inside the translation
            // method arrives wrapped in TargetInvocationException, and a result that is not a
            // string fails the cast with InvalidCastException; both land in the catch. A null
            // result fails neither: the cast of null to string gives null, and that null is stored
            // at the style's position in the list.
            try{
                // Each call passes an int argument, the fixed value Enums.EnumTipoProduto.MGVNuvem
                // and the untranslated style name. The int rises by one per style, from 2002737
                // with Book to 2002742 with Light, and the style order matches the parameterless
                // overload, so the third entry pairs 2002739 with Bold in both lists. The entries
                // are evaluated top to bottom as the initializer runs, so when one call fails, the
                // calls before it have already been made.
                return new List<string>
                {
                    (string)metodo.Invoke(tradutor,new object[] { 2002737, Enums.EnumTipoProduto.MGVNuvem, Globalization.Estilo.Book }),
                    (string)metodo.Invoke(tradutor,new object[] { 2002738, Enums.EnumTipoProduto.MGVNuvem, Globalization.Estilo.Black }),
                    (string)metodo.Invoke(tradutor,new object[] { 2002739, Enums.EnumTipoProduto.MGVNuvem, Globalization.Estilo.Bold }),
                    (string)metodo.Invoke(tradutor,new object[] { 2002740, Enums.EnumTipoProduto.MGVNuvem, Globalization.Estilo.ExBold }),
                    (string)metodo.Invoke(tradutor,new object[] { 2002741, Enums.EnumTipoProduto.MGVNuvem, Globalization.Estilo.SemiBold }),
                    (string)metodo.Invoke(tradutor,new object[] { 2002742, Enums.EnumTipoProduto.MGVNuvem, Globalization.Estilo.Light }),
                };

            }catch{
                // Same result as the no-method case above, so a caller cannot tell whether
                // translation was unavailable or failed; the exception itself is discarded.
                return ObterEstilosPadrao();
            }
        }


        /// <summary>
        /// Mapeamento "web safe" da UI para a Web API.
        /// Chave: valor que chega na API.
        /// Valor: nome da fonte instalada no Windows.
        /// </summary>
        public static Dictionary<string, string> ObterFontesWebSafeParaEncarte()
        {
            // Builds a new Dictionary each call with index initializers, which assign through the
            // indexer: a repeated key would overwrite the earlier value instead of throwing as Add
            // does. Keys are literals, not the constants, so changing a FontesPadrao value leaves
            // its key as written. In the entries as they stand, key and value carry the same text,
            // so a hit returns its own key and a miss marks a name outside this set. The default
            // comparer is ordinal and case-sensitive: a lower-case request misses, TryGetValue
            // returns false, and the indexer throws KeyNotFoundException.
            return new Dictionary<string, string>
            {
                // chave = o que vem pra API       |   valor = fonte real instalada no Windows

                ["Aharoni"] = FontesPadrao.Aharoni,
                ["Aldhabi"] = FontesPadrao.Aldhabi,
                ["Andalus"] = FontesPadrao.Andalus,
                ["Angsana New"] = FontesPadrao.AngsanaNew,
                ["AngsanaUPC"] = FontesPadrao.AngsanaUPC,
                ["Aparajita"] = FontesPadrao.Aparajita,
                ["Arabic Typesetting"] = FontesPadrao.ArabicTypesetting,
                ["Arial"] = FontesPadrao.Arial,
                ["Arial Black"] = FontesPadrao.ArialBlack,
                ["Arial Nova"] = FontesPadrao.ArialNova,
                ["Arial Nova Cond"] = FontesPadrao.ArialNovaCond,
                ["Arial Nova Cond Light"] = FontesPadrao.ArialNovaCondLight,
                ["Arial Nova Light"] = FontesPadrao.ArialNovaLight,
                ["Bahnschrift"] = FontesPadrao.Bahnschrift,
                ["Bahnschrift Condensed"] = FontesPadrao.BahnschriftCondensed,
                ["Bahnschrift Light"] = FontesPadrao.BahnschriftLight,
                ["Bahnschrift Light Condensed"] = FontesPadrao.BahnschriftLightCondensed,
                ["Bahnschrift Light SemiCondensed"] = FontesPadrao.BahnschriftLightSemiCondensed,
                ["Bahnschrift SemiBold"] = FontesPadrao.BahnschriftSemiBold,
                ["Bahnschrift SemiBold Condensed"] = FontesPadrao.BahnschriftSemiBoldCondensed,
                ["Bahnschrift SemiBold SemiConden"] = FontesPadrao.BahnschriftSemiBoldSemiConden,
                ["Bahnschrift SemiCondensed"] = FontesPadrao.BahnschriftSemiCondensed,
                ["Bahnschrift SemiLight"] = FontesPadrao.BahnschriftSemiLight,
                ["Bahnschrift SemiLight Condensed"] = FontesPadrao.BahnschriftSemiLightCondensed,
                ["Bahnschrift SemiLight SemiConde"] = FontesPadrao.BahnschriftSemiLightSemiConde,
                ["Batang"] = FontesPadrao.Batang,
                ["BatangChe"] = FontesPadrao.BatangChe,
                ["Browallia New"] = FontesPadrao.BrowalliaNew,
                ["BrowalliaUPC"] = FontesPadrao.BrowalliaUPC,
                ["Brush Script MT"] = FontesPadrao.BrushScriptMT,
                ["Calibri"] = FontesPadrao.Calibri,
                ["Calibri Light"] = FontesPadrao.CalibriLight,
                ["Cambria"] = FontesPadrao.Cambria,
                ["Cambria Math"] = FontesPadrao.CambriaMath,
                ["Candara"] = FontesPadrao.Candara,
                ["Candara Light"] = FontesPadrao.CandaraLight,
                ["Comic Sans MS"] = FontesPadrao.ComicSansMS,
                ["Consolas"] = FontesPadrao.Consolas,
                ["Constantia"] = FontesPadrao.Constantia,
                ["Copperplate"] = FontesPadrao.Copperplate,
                ["Corbel"] = FontesPadrao.Corbel,
                ["Corbel Light"] = FontesPadrao.CorbelLight,
                ["Cordia New"] = FontesPadrao.CordiaNew,
                ["CordiaUPC"] = FontesPadrao.CordiaUPC,
                ["Courier New"] = FontesPadrao.CourierNew,
                ["DaunPenh"] = FontesPadrao.DaunPenh,
                ["David"] = FontesPadrao.David,
                ["DengXian"] = FontesPadrao.DengXian,
                ["DengXian Light"] = FontesPadrao.DengXianLight,
                ["DFKai-SB"] = FontesPadrao.DFKaiSB,
                ["DilleniaUPC"] = FontesPadrao.DilleniaUPC,
                ["DokChampa"] = FontesPadrao.DokChampa,
                ["Dotum"] = FontesPadrao.Dotum,
                ["DotumChe"] = FontesPadrao.DotumChe,
                ["Ebrima"] = FontesPadrao.Ebrima,
                ["Estrangelo Edessa"] = FontesPadrao.EstrangeloEdessa,
                ["EucrosiaUPC"] = FontesPadrao.EucrosiaUPC,
                ["Euphemia"] = FontesPadrao.Euphemia,
                ["FangSong"] = FontesPadrao.FangSong,
                ["Franklin Gothic Medium"] = FontesPadrao.FranklinGothicMedium,
                ["FrankRuehl"] = FontesPadrao.FrankRuehl,
                ["FreesiaUPC"] = FontesPadrao.FreesiaUPC,
                ["Gabriola"] = FontesPadrao.Gabriola,
                ["Gadugi"] = FontesPadrao.Gadugi,
                ["Gautami"] = FontesPadrao.Gautami,
                ["Garamond"] = FontesPadrao.Garamond,
                ["Georgia"] = FontesPadrao.Georgia,
                ["Georgia Pro"] = FontesPadrao.GeorgiaPro,
                ["Georgia Pro Black"] = FontesPadrao.GeorgiaProBlack,
                ["Georgia Pro Cond"] = FontesPadrao.GeorgiaProCond,
                ["Georgia Pro Cond Black"] = FontesPadrao.GeorgiaProCondBlack,
                ["Georgia Pro Cond Light"] = FontesPadrao.GeorgiaProCondLight,
                ["Georgia Pro Cond Semibold"] = FontesPadrao.GeorgiaProCondSemibold,
                ["Georgia Pro Light"] = FontesPadrao.GeorgiaProLight,
                ["Georgia Pro Semibold"] = FontesPadrao.GeorgiaProSemibold,
                ["Gill Sans Nova"] = FontesPadrao.GillSansNova,
                ["Gill Sans Nova Cond"] = FontesPadrao.GillSansNovaCond,
                ["Gill Sans Nova Cond Lt"] = FontesPadrao.GillSansNovaCondLt,
                ["Gill Sans Nova Cond Ultra Bold"] = FontesPadrao.GillSansNovaCondUltraBold,
                ["Gill Sans Nova Cond XBd"] = FontesPadrao.GillSansNovaCondXBd,
                ["Gill Sans Nova Light"] = FontesPadrao.GillSansNovaLight,
                ["Gill Sans Nova Ultra Bold"] = FontesPadrao.GillSansNovaUltraBold,
                ["Gisha"] = FontesPadrao.Gisha,
                ["Gulim"] = FontesPadrao.Gulim,
                ["GulimChe"] = FontesPadrao.GulimChe,
                ["Gungsuh"] = FontesPadrao.Gungsuh,
                ["GungsuhChe"] = FontesPadrao.GungsuhChe,
                ["Helvetica"] = FontesPadrao.Helvetica,
                ["Impact"] = FontesPadrao.Impact,
                ["Ink Free"] = FontesPadrao.InkFree,
                ["IrisUPC"] = FontesPadrao.IrisUPC,
                ["Iskoola Pota"] = FontesPadrao.IskoolaPota,
                ["JasmineUPC"] = FontesPadrao.JasmineUPC,
                ["Javanese Text"] = FontesPadrao.JavaneseText,
                ["KaiTi"] = FontesPadrao.KaiTi,
                ["Kalinga"] = FontesPadrao.Kalinga,
                ["Kartika"] = FontesPadrao.Kartika,
                ["Khmer UI"] = FontesPadrao.KhmerUI,
                ["KodchiangUPC"] = FontesPadrao.KodchiangUPC,
                ["Kokila"] = FontesPadrao.Kokila,
                ["Lao UI"] = FontesPadrao.LaoUI,
                ["Latha"] = FontesPadrao.Latha,
                ["Leelawadee"] = FontesPadrao.Leelawadee,
                ["Leelawadee UI"] = FontesPadrao.LeelawadeeUI,
                ["Leelawadee UI Semilight"] = FontesPadrao.LeelawadeeUISemilight,
                ["Levenim MT"] = FontesPadrao.LevenimMT,
                ["LilyUPC"] = FontesPadrao.LilyUPC,
                ["Lucida Console"] = FontesPadrao.LucidaConsole,
                ["Lucida Sans Unicode"] = FontesPadrao.LucidaSansUnicode,
                ["Malgun Gothic"] = FontesPadrao.MalgunGothic,
                ["Malgun Gothic Semilight"] = FontesPadrao.MalgunGothicSemilight,
                ["Mangal"] = FontesPadrao.Mangal,
                ["Marlett"] = FontesPadrao.Marlett,
                ["Meiryo"] = FontesPadrao.Meiryo,
                ["Meiryo UI"] = FontesPadrao.MeiryoUI,
                ["Microsoft Himalaya"] = FontesPadrao.MicrosoftHimalaya,
                ["Microsoft JhengHei"] = FontesPadrao.MicrosoftJhengHei,
                ["Microsoft JhengHei Light"] = FontesPadrao.MicrosoftJhengHeiLight,
                ["Microsoft JhengHei UI"] = FontesPadrao.MicrosoftJhengHeiUI,
                ["Microsoft JhengHei UI Light"] = FontesPadrao.MicrosoftJhengHeiUILight,
                ["Microsoft New Tai Lue"] = FontesPadrao.MicrosoftNewTaiLue,
                ["Microsoft PhagsPa"] = FontesPadrao.MicrosoftPhagsPa,
                ["Microsoft Sans Serif"] = FontesPadrao.MicrosoftSansSerif,
                ["Microsoft Tai Le"] = FontesPadrao.MicrosoftTaiLe,
                ["Microsoft Uighur"] = FontesPadrao.MicrosoftUighur,
                ["Microsoft YaHei"] = FontesPadrao.MicrosoftYaHei,
                ["Microsoft YaHei Light"] = FontesPadrao.MicrosoftYaHeiLight,
                ["Microsoft YaHei UI"] = FontesPadrao.MicrosoftYaHeiUI,
                ["Microsoft YaHei UI Light"] = FontesPadrao.MicrosoftYaHeiUILight,
                ["Microsoft Yi Baiti"] = FontesPadrao.MicrosoftYiBaiti,
                ["MingLiU"] = FontesPadrao.MingLiU,
                ["MingLiU_HKSCS"] = FontesPadrao.MingLiUHKSCS,
                ["MingLiU_HKSCS-ExtB"] = FontesPadrao.MingLiUHKSCSExtB,
                ["MingLiU-ExtB"] = FontesPadrao.MingLiUExtB,
                ["Miriam"] = FontesPadrao.Miriam,
                ["Miriam Fixed"] = FontesPadrao.MiriamFixed,
                ["Monaco"] = FontesPadrao.Monaco,
                ["Mongolian Baiti"] = FontesPadrao.MongolianBaiti,
                ["MoolBoran"] = FontesPadrao.MoolBoran,
                ["MS Gothic"] = FontesPadrao.MSGothic,
                ["MS Mincho"] = FontesPadrao.MSMincho,
                ["MS PGothic"] = FontesPadrao.MSPGothic,
                ["MS PMincho"] = FontesPadrao.MSPMincho,
                ["MS UI Gothic"] = FontesPadrao.MSUIGothic,
                ["MV Boli"] = FontesPadrao.MVBoli,
                ["Myanmar Text"] = FontesPadrao.MyanmarText,
                ["Narkisim"] = FontesPadrao.Narkisim,
                ["Neue Haas Grotesk Text Pro"] = FontesPadrao.NeueHaasGroteskTextPro,
                ["Nirmala UI"] = FontesPadrao.NirmalaUI,
                ["Nirmala UI Semilight"] = FontesPadrao.NirmalaUISemilight,
                ["NSimSun"] = FontesPadrao.NSimSun,
                ["Nyala"] = FontesPadrao.Nyala,
                ["Palatino Linotype"] = FontesPadrao.PalatinoLinotype,
                ["Papyrus"] = FontesPadrao.Papyrus,
                ["Plantagenet Cherokee"] = FontesPadrao.PlantagenetCherokee,
                ["PMingLiU"] = FontesPadrao.PMingLiU,
                ["PMingLiU-ExtB"] = FontesPadrao.PMingLiUExtB,
                ["Raavi"] = FontesPadrao.Raavi,
                ["Rockwell Nova"] = FontesPadrao.RockwellNova,
                ["Rockwell Nova Cond"] = FontesPadrao.RockwellNovaCond,
                ["Rockwell Nova Cond Light"] = FontesPadrao.RockwellNovaCondLight,
                ["Rockwell Nova Extra Bold"] = FontesPadrao.RockwellNovaExtraBold,
                ["Rockwell Nova Light"] = FontesPadrao.RockwellNovaLight,
                ["Rod"] = FontesPadrao.Rod,
                ["Sakkal Majalla"] = FontesPadrao.SakkalMajalla,
                ["Sanskrit Text"] = FontesPadrao.SanskritText,
                ["Segoe MDL2 Assets"] = FontesPadrao.SegoeMDL2Assets,
                ["Segoe Print"] = FontesPadrao.SegoePrint,
                ["Segoe Script"] = FontesPadrao.SegoeScript,
                ["Segoe UI"] = FontesPadrao.SegoeUI,
                ["Segoe UI Black"] = FontesPadrao.SegoeUIBlack,
                ["Segoe UI Emoji"] = FontesPadrao.SegoeUIEmoji,
                ["Segoe UI Historic"] = FontesPadrao.SegoeUIHistoric,
                ["Segoe UI Light"] = FontesPadrao.SegoeUILight,
                ["Segoe UI Semibold"] = FontesPadrao.SegoeUISemibold,
                ["Segoe UI Semilight"] = FontesPadrao.SegoeUISemilight,
                ["Segoe UI Symbol"] = FontesPadrao.SegoeUISymbol,
                ["Shonar Bangla"] = FontesPadrao.ShonarBangla,
                ["Shruti"] = FontesPadrao.Shruti,
                ["SimHei"] = FontesPadrao.SimHei,
                ["Simplified Arabic"] = FontesPadrao.SimplifiedArabic,
                ["Simplified Arabic Fixed"] = FontesPadrao.SimplifiedArabicFixed,
                ["SimSun"] = FontesPadrao.SimSun,
                ["SimSun-ExtB"] = FontesPadrao.SimSunExtB,
                ["SimSun-ExtG"] = FontesPadrao.SimSunExtG,
                ["Sitka Banner"] = FontesPadrao.SitkaBanner,
                ["Sitka Banner Semibold"] = FontesPadrao.SitkaBannerSemibold,
                ["Sitka Display"] = FontesPadrao.SitkaDisplay,
                ["Sitka Display Semibold"] = FontesPadrao.SitkaDisplaySemibold,
                ["Sitka Heading"] = FontesPadrao.SitkaHeading,
                ["Sitka Heading Semibold"] = FontesPadrao.SitkaHeadingSemibold,
                ["Sitka Small"] = FontesPadrao.SitkaSmall,
                ["Sitka Small Semibold"] = FontesPadrao.SitkaSmallSemibold,
                ["Sitka Subheading"] = FontesPadrao.SitkaSubheading,
                ["Sitka Subheading Semibold"] = FontesPadrao.SitkaSubheadingSemibold,
                ["Sitka Text"] = FontesPadrao.SitkaText,
                ["Sitka Text Semibold"] = FontesPadrao.SitkaTextSemibold,
                ["Sylfaen"] = FontesPadrao.Sylfaen,
                ["Symbol"] = FontesPadrao.Symbol,
                ["Tahoma"] = FontesPadrao.Tahoma,
                ["Times New Roman"] = FontesPadrao.TimesNewRoman,
                ["Traditional Arabic"] = FontesPadrao.TraditionalArabic,
                ["Trebuchet MS"] = FontesPadrao.TrebuchetMS,
                ["Tunga"] = FontesPadrao.Tunga,
                ["Urdu Typesetting"] = FontesPadrao.UrduTypesetting,
                ["Utsaah"] = FontesPadrao.Utsaah,
                ["Vani"] = FontesPadrao.Vani,
                ["Verdana"] = FontesPadrao.Verdana,
                ["Verdana Pro"] = FontesPadrao.VerdanaPro,
                ["Verdana Pro Black"] = FontesPadrao.VerdanaProBlack,
                ["Verdana Pro Cond"] = FontesPadrao.VerdanaProCond,
                ["Verdana Pro Cond Black"] = FontesPadrao.VerdanaProCondBlack,
                ["Verdana Pro Cond Light"] = FontesPadrao.VerdanaProCondLight,
                ["Verdana Pro Cond SemiBold"] = FontesPadrao.VerdanaProCondSemiBold,
                ["Verdana Pro Light"] = FontesPadrao.VerdanaProLight,
                ["Verdana Pro SemiBold"] = FontesPadrao.VerdanaProSemiBold,
                ["Vijaya"] = FontesPadrao.Vijaya,
                ["Vrinda"] = FontesPadrao.Vrinda,
                ["Webdings"] = FontesPadrao.Webdings,
                ["Wingdings"] = FontesPadrao.Wingdings,
                ["Yu Gothic"] = FontesPadrao.YuGothic,
                ["Yu Gothic Light"] = FontesPadrao.YuGothicLight,
                ["Yu Gothic Medium"] = FontesPadrao.YuGothicMedium,
                ["Yu Gothic UI"] = FontesPadrao.YuGothicUI,
                ["Yu Gothic UI Light"] = FontesPadrao.YuGothicUILight,
                ["Yu Gothic UI Semibold"] = FontesPadrao.YuGothicUISemibold,
                ["Yu Gothic UI Semilight"] = FontesPadrao.YuGothicUISemilight,
                ["Yu Mincho"] = FontesPadrao.YuMincho,
                ["Yu Mincho Demibold"] = FontesPadrao.YuMinchoDemibold,
                ["Yu Mincho Light"] = FontesPadrao.YuMinchoLight,
            };
        }


        /// <summary>
        /// Only public const strings, one per family; each identifier is the text with spaces,
        /// hyphens and underscores removed. Const values are copied into the calling code at
        /// compile time, so another assembly that uses them sees a changed value only after it is
        /// recompiled. Nothing in this class creates an instance, and an instance would hold
        /// nothing, since constants are not instance fields. The list in ObterFontesPadrao and the
        /// values of the dictionary read these constants directly.
        /// </summary>
        public struct FontesPadrao
        {
            /// <summary>
            /// These texts are compared as exact strings with whatever a caller checks them
            /// against; only an entry whose text equals a name returned by
            /// ObterFontesInstaladasOuNull is found among the installed families under an ordinal
            /// comparison.
            /// </summary>
            public const string Aharoni = "Aharoni";
            public const string Aldhabi = "Aldhabi";
            public const string Andalus = "Andalus";
            public const string AngsanaNew = "Angsana New";
            public const string AngsanaUPC = "AngsanaUPC";
            public const string Aparajita = "Aparajita";
            public const string ArabicTypesetting = "Arabic Typesetting";
            public const string Arial = "Arial";
            public const string ArialBlack = "Arial Black";
            public const string ArialNova = "Arial Nova";
            public const string ArialNovaCond = "Arial Nova Cond";
            public const string ArialNovaCondLight = "Arial Nova Cond Light";
            public const string ArialNovaLight = "Arial Nova Light";
            public const string Bahnschrift = "Bahnschrift";
            public const string BahnschriftCondensed = "Bahnschrift Condensed";
            public const string BahnschriftLight = "Bahnschrift Light";
            public const string BahnschriftLightCondensed = "Bahnschrift Light Condensed";
            public const string BahnschriftLightSemiCondensed = "Bahnschrift Light SemiCondensed";
            public const string BahnschriftSemiBold = "Bahnschrift SemiBold";
            public const string BahnschriftSemiBoldCondensed = "Bahnschrift SemiBold Condensed";
            /// <summary>
            /// Shortened at the same point as the dictionary key that maps to it, but that key is a
            /// separate literal: editing this text alone would leave key and value different.
            /// </summary>
            public const string BahnschriftSemiBoldSemiConden = "Bahnschrift SemiBold SemiConden";
            public const string BahnschriftSemiCondensed = "Bahnschrift SemiCondensed";
            public const string BahnschriftSemiLight = "Bahnschrift SemiLight";
            public const string BahnschriftSemiLightCondensed = "Bahnschrift SemiLight Condensed";
            public const string BahnschriftSemiLightSemiConde = "Bahnschrift SemiLight SemiConde";
            public const string Batang = "Batang";
            public const string BatangChe = "BatangChe";
            public const string BrowalliaNew = "Browallia New";
            public const string BrowalliaUPC = "BrowalliaUPC";
            public const string BrushScriptMT = "Brush Script MT";
            public const string Calibri = "Calibri";
            public const string CalibriLight = "Calibri Light";
            public const string Cambria = "Cambria";
            public const string CambriaMath = "Cambria Math";
            public const string Candara = "Candara";
            public const string CandaraLight = "Candara Light";
            public const string ComicSansMS = "Comic Sans MS";
            public const string Consolas = "Consolas";
            public const string Constantia = "Constantia";
            public const string Copperplate = "Copperplate";
            public const string Corbel = "Corbel";
            public const string CorbelLight = "Corbel Light";
            public const string CordiaNew = "Cordia New";
            public const string CordiaUPC = "CordiaUPC";
            public const string CourierNew = "Courier New";
            public const string DaunPenh = "DaunPenh";
            public const string David = "David";
            public const string DengXian = "DengXian";
            public const string DengXianLight = "DengXian Light";
            /// <summary>
            /// Values are free text: this one keeps a hyphen, and several further down keep
            /// underscores and hyphens, none of which the identifiers carry.
            /// </summary>
            public const string DFKaiSB = "DFKai-SB";
            public const string DilleniaUPC = "DilleniaUPC";
            public const string DokChampa = "DokChampa";
            public const string Dotum = "Dotum";
            public const string DotumChe = "DotumChe";
            public const string Ebrima = "Ebrima";
            public const string EstrangeloEdessa = "Estrangelo Edessa";
            public const string EucrosiaUPC = "EucrosiaUPC";
            public const string Euphemia = "Euphemia";
            public const string FangSong = "FangSong";
            public const string FranklinGothicMedium = "Franklin Gothic Medium";
            public const string FrankRuehl = "FrankRuehl";
            public const string FreesiaUPC = "FreesiaUPC";
            public const string Gabriola = "Gabriola";
            public const string Gadugi = "Gadugi";
            public const string Gautami = "Gautami";
            public const string Garamond = "Garamond";
            public const string Georgia = "Georgia";
            public const string GeorgiaPro = "Georgia Pro";
            public const string GeorgiaProBlack = "Georgia Pro Black";
            public const string GeorgiaProCond = "Georgia Pro Cond";
            public const string GeorgiaProCondBlack = "Georgia Pro Cond Black";
            public const string GeorgiaProCondLight = "Georgia Pro Cond Light";
            public const string GeorgiaProCondSemibold = "Georgia Pro Cond Semibold";
            public const string GeorgiaProLight = "Georgia Pro Light";
            public const string GeorgiaProSemibold = "Georgia Pro Semibold";
            public const string GillSansNova = "Gill Sans Nova";
            public const string GillSansNovaCond = "Gill Sans Nova Cond";
            public const string GillSansNovaCondLt = "Gill Sans Nova Cond Lt";
            public const string GillSansNovaCondUltraBold = "Gill Sans Nova Cond Ultra Bold";
            public const string GillSansNovaCondXBd = "Gill Sans Nova Cond XBd";
            public const string GillSansNovaLight = "Gill Sans Nova Light";
            public const string GillSansNovaUltraBold = "Gill Sans Nova Ultra Bold";
            public const string Gisha = "Gisha";
            public const string Gulim = "Gulim";
            public const string GulimChe = "GulimChe";
            public const string Gungsuh = "Gungsuh";
            public const string GungsuhChe = "GungsuhChe";
            public const string Helvetica = "Helvetica";
            public const string Impact = "Impact";
            public const string InkFree = "Ink Free";
            public const string IrisUPC = "IrisUPC";
            public const string IskoolaPota = "Iskoola Pota";
            public const string JasmineUPC = "JasmineUPC";
            public const string JavaneseText = "Javanese Text";
            public const string KaiTi = "KaiTi";
            public const string Kalinga = "Kalinga";
            public const string Kartika = "Kartika";
            public const string KhmerUI = "Khmer UI";
            public const string KodchiangUPC = "KodchiangUPC";
            public const string Kokila = "Kokila";
            public const string LaoUI = "Lao UI";
            public const string Latha = "Latha";
            public const string Leelawadee = "Leelawadee";
            public const string LeelawadeeUI = "Leelawadee UI";
            public const string LeelawadeeUISemilight = "Leelawadee UI Semilight";
            public const string LevenimMT = "Levenim MT";
            public const string LilyUPC = "LilyUPC";
            public const string LucidaConsole = "Lucida Console";
            public const string LucidaSansUnicode = "Lucida Sans Unicode";
            public const string MalgunGothic = "Malgun Gothic";
            public const string MalgunGothicSemilight = "Malgun Gothic Semilight";
            public const string Mangal = "Mangal";
            public const string Marlett = "Marlett";
            public const string Meiryo = "Meiryo";
            public const string MeiryoUI = "Meiryo UI";
            public const string MicrosoftHimalaya = "Microsoft Himalaya";
            public const string MicrosoftJhengHei = "Microsoft JhengHei";
            public const string MicrosoftJhengHeiLight = "Microsoft JhengHei Light";
            public const string MicrosoftJhengHeiUI = "Microsoft JhengHei UI";
            public const string MicrosoftJhengHeiUILight = "Microsoft JhengHei UI Light";
            public const string MicrosoftNewTaiLue = "Microsoft New Tai Lue";
            public const string MicrosoftPhagsPa = "Microsoft PhagsPa";
            public const string MicrosoftSansSerif = "Microsoft Sans Serif";
            public const string MicrosoftTaiLe = "Microsoft Tai Le";
            public const string MicrosoftUighur = "Microsoft Uighur";
            public const string MicrosoftYaHei = "Microsoft YaHei";
            public const string MicrosoftYaHeiLight = "Microsoft YaHei Light";
            public const string MicrosoftYaHeiUI = "Microsoft YaHei UI";
            public const string MicrosoftYaHeiUILight = "Microsoft YaHei UI Light";
            public const string MicrosoftYiBaiti = "Microsoft Yi Baiti";
            public const string MingLiU = "MingLiU";
            /// <summary>
            /// Underscore and hyphens appear in the values of this and the next two constants but
            /// not in their identifiers, so searching the code for the displayed text does not find
            /// the identifier.
            /// </summary>
            public const string MingLiUHKSCS = "MingLiU_HKSCS";
            public const string MingLiUHKSCSExtB = "MingLiU_HKSCS-ExtB";
            public const string MingLiUExtB = "MingLiU-ExtB";
            public const string Miriam = "Miriam";
            public const string MiriamFixed = "Miriam Fixed";
            public const string Monaco = "Monaco";
            public const string MongolianBaiti = "Mongolian Baiti";
            public const string MoolBoran = "MoolBoran";
            public const string MSGothic = "MS Gothic";
            public const string MSMincho = "MS Mincho";
            public const string MSPGothic = "MS PGothic";
            public const string MSPMincho = "MS PMincho";
            public const string MSUIGothic = "MS UI Gothic";
            public const string MVBoli = "MV Boli";
            public const string MyanmarText = "Myanmar Text";
            public const string Narkisim = "Narkisim";
            public const string NeueHaasGroteskTextPro = "Neue Haas Grotesk Text Pro";
            public const string NirmalaUI = "Nirmala UI";
            public const string NirmalaUISemilight = "Nirmala UI Semilight";
            public const string NSimSun = "NSimSun";
            public const string Nyala = "Nyala";
            public const string PalatinoLinotype = "Palatino Linotype";
            public const string Papyrus = "Papyrus";
            public const string PlantagenetCherokee = "Plantagenet Cherokee";
            public const string PMingLiU = "PMingLiU";
            public const string PMingLiUExtB = "PMingLiU-ExtB";
            public const string Raavi = "Raavi";
            public const string RockwellNova = "Rockwell Nova";
            public const string RockwellNovaCond = "Rockwell Nova Cond";
            public const string RockwellNovaCondLight = "Rockwell Nova Cond Light";
            public const string RockwellNovaExtraBold = "Rockwell Nova Extra Bold";
            public const string RockwellNovaLight = "Rockwell Nova Light";
            public const string Rod = "Rod";
            public const string SakkalMajalla = "Sakkal Majalla";
            public const string SanskritText = "Sanskrit Text";
            public const string SegoeMDL2Assets = "Segoe MDL2 Assets";
            public const string SegoePrint = "Segoe Print";
            public const string SegoeScript = "Segoe Script";
            public const string SegoeUI = "Segoe UI";
            public const string SegoeUIBlack = "Segoe UI Black";
            public const string SegoeUIEmoji = "Segoe UI Emoji";
            public const string SegoeUIHistoric = "Segoe UI Historic";
            public const string SegoeUILight = "Segoe UI Light";
            public const string SegoeUISemibold = "Segoe UI Semibold";
            public const string SegoeUISemilight = "Segoe UI Semilight";
            public const string SegoeUISymbol = "Segoe UI Symbol";
            public const string ShonarBangla = "Shonar Bangla";
            public const string Shruti = "Shruti";
            public const string SimHei = "SimHei";
            public const string SimplifiedArabic = "Simplified Arabic";
            public const string SimplifiedArabicFixed = "Simplified Arabic Fixed";
            public const string SimSun = "SimSun";
            public const string SimSunExtB = "SimSun-ExtB";
            public const string SimSunExtG = "SimSun-ExtG";
            public const string SitkaBanner = "Sitka Banner";
            public const string SitkaBannerSemibold = "Sitka Banner Semibold";
            public const string SitkaDisplay = "Sitka Display";
            public const string SitkaDisplaySemibold = "Sitka Display Semibold";
            public const string SitkaHeading = "Sitka Heading";
            public const string SitkaHeadingSemibold = "Sitka Heading Semibold";
            public const string SitkaSmall = "Sitka Small";
            public const string SitkaSmallSemibold = "Sitka Small Semibold";
            public const string SitkaSubheading = "Sitka Subheading";
            public const string SitkaSubheadingSemibold = "Sitka Subheading Semibold";
            public const string SitkaText = "Sitka Text";
            public const string SitkaTextSemibold = "Sitka Text Semibold";
            public const string Sylfaen = "Sylfaen";
            /// <summary>
            /// An identifier that is also an ordinary word; being a member of FontesPadrao, it is
            /// reached as FontesPadrao.Symbol and does not collide with other uses of the name.
            /// </summary>
            public const string Symbol = "Symbol";
            public const string Tahoma = "Tahoma";
            public const string TimesNewRoman = "Times New Roman";
            public const string TraditionalArabic = "Traditional Arabic";
            public const string TrebuchetMS = "Trebuchet MS";
            public const string Tunga = "Tunga";
            public const string UrduTypesetting = "Urdu Typesetting";
            public const string Utsaah = "Utsaah";
            public const string Vani = "Vani";
            public const string Verdana = "Verdana";
            public const string VerdanaPro = "Verdana Pro";
            public const string VerdanaProBlack = "Verdana Pro Black";
            public const string VerdanaProCond = "Verdana Pro Cond";
            public const string VerdanaProCondBlack = "Verdana Pro Cond Black";
            public const string VerdanaProCondLight = "Verdana Pro Cond Light";
            public const string VerdanaProCondSemiBold = "Verdana Pro Cond SemiBold";
            public const string VerdanaProLight = "Verdana Pro Light";
            public const string VerdanaProSemiBold = "Verdana Pro SemiBold";
            public const string Vijaya = "Vijaya";
            public const string Vrinda = "Vrinda";
            public const string Webdings = "Webdings";
            public const string Wingdings = "Wingdings";
            public const string YuGothic = "Yu Gothic";
            public const string YuGothicLight = "Yu Gothic Light";
            public const string YuGothicMedium = "Yu Gothic Medium";
            public const string YuGothicUI = "Yu Gothic UI";
            public const string YuGothicUILight = "Yu Gothic UI Light";
            public const string YuGothicUISemibold = "Yu Gothic UI Semibold";
            public const string YuGothicUISemilight = "Yu Gothic UI Semilight";
            public const string YuMincho = "Yu Mincho";
            public const string YuMinchoDemibold = "Yu Mincho Demibold";
            /// <summary>
            /// Last constant. FontesWebSafeCss below declares the same identifiers in the same
            /// order, but the compiler does not tie the two structs together, so a constant added
            /// to one is not added to the other.
            /// </summary>
            public const string YuMinchoLight = "Yu Mincho Light";
        }

        /// <summary>
        /// Each constant is a CSS font-family value: a comma-separated list that a browser tries
        /// from left to right, using the first family it has and otherwise the trailing generic
        /// keyword, here one of sans-serif, serif, monospace, cursive or fantasy. Names containing
        /// spaces are wrapped in single quotes, while the generic keywords stay bare, since a
        /// quoted keyword would be read as a family name. Because each value holds commas and
        /// fallbacks, it will not equal a name from ObterFontesInstaladasOuNull or a key of the
        /// dictionary.
        /// </summary>
        public struct FontesWebSafeCss
        {
            /// <summary>
            /// Shortest form: one unquoted family followed by a generic keyword. An unquoted name
            /// is valid CSS when it is a single identifier, as here.
            /// </summary>
            public const string Aharoni = "Aharoni, sans-serif";
            public const string Aldhabi = "Aldhabi, sans-serif";
            public const string Andalus = "Andalus, sans-serif";
            /// <summary>
            /// Quoted because of the space. CSS would also accept the two words unquoted and join
            /// them with one space, but the quotes keep the name as one unit even when it holds
            /// characters not allowed in identifiers.
            /// </summary>
            public const string AngsanaNew = "'Angsana New', sans-serif";
            public const string AngsanaUPC = "AngsanaUPC, sans-serif";
            public const string Aparajita = "Aparajita, sans-serif";
            public const string ArabicTypesetting = "'Arabic Typesetting', sans-serif";
            /// <summary>
            /// Three-step chain traced: a browser with the first family uses it; lacking it but
            /// having the second, it uses the second; lacking both, it falls to its default
            /// sans-serif face. The second family here is also a FontesPadrao constant, Helvetica.
            /// </summary>
            public const string Arial = "Arial, Helvetica, sans-serif";
            public const string ArialBlack = "'Arial Black', Gadget, sans-serif";
            public const string ArialNova = "'Arial Nova', Arial, sans-serif";
            public const string ArialNovaCond = "'Arial Nova Cond', Arial, sans-serif";
            public const string ArialNovaCondLight = "'Arial Nova Cond Light', Arial, sans-serif";
            public const string ArialNovaLight = "'Arial Nova Light', Arial, sans-serif";
            public const string Bahnschrift = "Bahnschrift, sans-serif";
            public const string BahnschriftCondensed = "'Bahnschrift Condensed', sans-serif";
            public const string BahnschriftLight = "'Bahnschrift Light', sans-serif";
            public const string BahnschriftLightCondensed = "'Bahnschrift Light Condensed', sans-serif";
            public const string BahnschriftLightSemiCondensed = "'Bahnschrift Light SemiCondensed', sans-serif";
            public const string BahnschriftSemiBold = "'Bahnschrift SemiBold', sans-serif";
            public const string BahnschriftSemiBoldCondensed = "'Bahnschrift SemiBold Condensed', sans-serif";
            public const string BahnschriftSemiBoldSemiConden = "'Bahnschrift SemiBold SemiConden', sans-serif";
            public const string BahnschriftSemiCondensed = "'Bahnschrift SemiCondensed', sans-serif";
            public const string BahnschriftSemiLight = "'Bahnschrift SemiLight', sans-serif";
            public const string BahnschriftSemiLightCondensed = "'Bahnschrift SemiLight Condensed', sans-serif";
            public const string BahnschriftSemiLightSemiConde = "'Bahnschrift SemiLight SemiConde', sans-serif";
            /// <summary>
            /// Bare single-word name with the generic serif; the generic differs per value,
            /// sans-serif for most and serif here, and the browser uses it only when the named
            /// family is missing.
            /// </summary>
            public const string Batang = "Batang, serif";
            public const string BatangChe = "BatangChe, serif";
            public const string BrowalliaNew = "'Browallia New', sans-serif";
            public const string BrowalliaUPC = "BrowalliaUPC, sans-serif";
            /// <summary>
            /// Uses the cursive generic with no second family, so a browser lacking the named
            /// family goes straight to its own cursive face.
            /// </summary>
            public const string BrushScriptMT = "'Brush Script MT', cursive";
            public const string Calibri = "Calibri, sans-serif";
            /// <summary>
            /// Light variant falling back to its base family before the generic keyword; several
            /// Light, Pro, Nova and Cond values in this struct follow the same pattern, so a
            /// machine without the variant still renders with the base family.
            /// </summary>
            public const string CalibriLight = "'Calibri Light', Calibri, sans-serif";
            public const string Cambria = "Cambria, serif";
            public const string CambriaMath = "'Cambria Math', Cambria, serif";
            public const string Candara = "Candara, sans-serif";
            public const string CandaraLight = "'Candara Light', Candara, sans-serif";
            /// <summary>
            /// Lists two generic keywords after the family; a browser moves on to the trailing
            /// sans-serif only if it cannot resolve cursive to a face.
            /// </summary>
            public const string ComicSansMS = "'Comic Sans MS', cursive, sans-serif";
            /// <summary>
            /// Monospace chain whose second entry is the LucidaConsole family, whose own value in
            /// turn lists Monaco second; the generic monospace at the end keeps every glyph the
            /// same width when none of them is present.
            /// </summary>
            public const string Consolas = "Consolas, 'Lucida Console', monospace";
            public const string Constantia = "Constantia, serif";
            /// <summary>
            /// Quotes a one-word name as well, which CSS allows but does not require. The second
            /// entry is a family that FontesPadrao does not declare, so it exists only as fallback
            /// text here.
            /// </summary>
            public const string Copperplate = "'Copperplate', 'Copperplate Gothic Light', fantasy";
            public const string Corbel = "Corbel, sans-serif";
            public const string CorbelLight = "'Corbel Light', Corbel, sans-serif";
            public const string CordiaNew = "'Cordia New', sans-serif";
            public const string CordiaUPC = "CordiaUPC, sans-serif";
            /// <summary>
            /// Three-step monospace chain whose middle entry is a family not declared in
            /// FontesPadrao.
            /// </summary>
            public const string CourierNew = "'Courier New', Courier, monospace";
            public const string DaunPenh = "DaunPenh, sans-serif";
            public const string David = "David, serif";
            public const string DengXian = "DengXian, sans-serif";
            public const string DengXianLight = "'DengXian Light', DengXian, sans-serif";
            public const string DFKaiSB = "'DFKai-SB', serif";
            public const string DilleniaUPC = "DilleniaUPC, serif";
            public const string DokChampa = "DokChampa, sans-serif";
            public const string Dotum = "Dotum, sans-serif";
            public const string DotumChe = "DotumChe, sans-serif";
            public const string Ebrima = "Ebrima, sans-serif";
            public const string EstrangeloEdessa = "'Estrangelo Edessa', serif";
            public const string EucrosiaUPC = "EucrosiaUPC, sans-serif";
            public const string Euphemia = "Euphemia, sans-serif";
            public const string FangSong = "FangSong, serif";
            public const string FranklinGothicMedium = "'Franklin Gothic Medium', sans-serif";
            public const string FrankRuehl = "FrankRuehl, serif";
            public const string FreesiaUPC = "FreesiaUPC, sans-serif";
            public const string Gabriola = "Gabriola, cursive";
            public const string Gadugi = "Gadugi, sans-serif";
            public const string Gautami = "Gautami, sans-serif";
            public const string Garamond = "Garamond, serif";
            public const string Georgia = "Georgia, serif";
            public const string GeorgiaPro = "'Georgia Pro', Georgia, serif";
            public const string GeorgiaProBlack = "'Georgia Pro Black', Georgia, serif";
            public const string GeorgiaProCond = "'Georgia Pro Cond', Georgia, serif";
            public const string GeorgiaProCondBlack = "'Georgia Pro Cond Black', Georgia, serif";
            public const string GeorgiaProCondLight = "'Georgia Pro Cond Light', Georgia, serif";
            public const string GeorgiaProCondSemibold = "'Georgia Pro Cond Semibold', Georgia, serif";
            public const string GeorgiaProLight = "'Georgia Pro Light', Georgia, serif";
            public const string GeorgiaProSemibold = "'Georgia Pro Semibold', Georgia, serif";
            public const string GillSansNova = "'Gill Sans Nova', sans-serif";
            public const string GillSansNovaCond = "'Gill Sans Nova Cond', sans-serif";
            public const string GillSansNovaCondLt = "'Gill Sans Nova Cond Lt', sans-serif";
            public const string GillSansNovaCondUltraBold = "'Gill Sans Nova Cond Ultra Bold', sans-serif";
            public const string GillSansNovaCondXBd = "'Gill Sans Nova Cond XBd', sans-serif";
            public const string GillSansNovaLight = "'Gill Sans Nova Light', sans-serif";
            public const string GillSansNovaUltraBold = "'Gill Sans Nova Ultra Bold', sans-serif";
            public const string Gisha = "Gisha, sans-serif";
            public const string Gulim = "Gulim, sans-serif";
            public const string GulimChe = "GulimChe, sans-serif";
            public const string Gungsuh = "Gungsuh, serif";
            public const string GungsuhChe = "GungsuhChe, serif";
            /// <summary>
            /// This value and the Arial value each list the other as the first fallback, so either
            /// one covers a machine that has only one of the two.
            /// </summary>
            public const string Helvetica = "Helvetica, Arial, sans-serif";
            public const string Impact = "Impact, Charcoal, sans-serif";
            public const string InkFree = "'Ink Free', cursive";
            public const string IrisUPC = "IrisUPC, sans-serif";
            public const string IskoolaPota = "'Iskoola Pota', sans-serif";
            public const string JasmineUPC = "JasmineUPC, sans-serif";
            public const string JavaneseText = "'Javanese Text', sans-serif";
            public const string KaiTi = "KaiTi, serif";
            public const string Kalinga = "Kalinga, sans-serif";
            public const string Kartika = "Kartika, sans-serif";
            public const string KhmerUI = "'Khmer UI', sans-serif";
            public const string KodchiangUPC = "KodchiangUPC, sans-serif";
            public const string Kokila = "Kokila, serif";
            public const string LaoUI = "'Lao UI', sans-serif";
            public const string Latha = "Latha, sans-serif";
            public const string Leelawadee = "Leelawadee, sans-serif";
            public const string LeelawadeeUI = "'Leelawadee UI', sans-serif";
            public const string LeelawadeeUISemilight = "'Leelawadee UI Semilight', sans-serif";
            public const string LevenimMT = "'Levenim MT', sans-serif";
            public const string LilyUPC = "LilyUPC, sans-serif";
            public const string LucidaConsole = "'Lucida Console', Monaco, monospace";
            /// <summary>
            /// Both family names are quoted; the second is not declared in FontesPadrao and appears
            /// only as CSS fallback.
            /// </summary>
            public const string LucidaSansUnicode = "'Lucida Sans Unicode', 'Lucida Grande', sans-serif";
            public const string MalgunGothic = "'Malgun Gothic', sans-serif";
            public const string MalgunGothicSemilight = "'Malgun Gothic Semilight', sans-serif";
            public const string Mangal = "Mangal, sans-serif";
            public const string Marlett = "Marlett, sans-serif";
            public const string Meiryo = "Meiryo, sans-serif";
            public const string MeiryoUI = "'Meiryo UI', sans-serif";
            public const string MicrosoftHimalaya = "'Microsoft Himalaya', sans-serif";
            public const string MicrosoftJhengHei = "'Microsoft JhengHei', sans-serif";
            public const string MicrosoftJhengHeiLight = "'Microsoft JhengHei Light', sans-serif";
            public const string MicrosoftJhengHeiUI = "'Microsoft JhengHei UI', sans-serif";
            public const string MicrosoftJhengHeiUILight = "'Microsoft JhengHei UI Light', sans-serif";
            public const string MicrosoftNewTaiLue = "'Microsoft New Tai Lue', sans-serif";
            public const string MicrosoftPhagsPa = "'Microsoft PhagsPa', sans-serif";
            public const string MicrosoftSansSerif = "'Microsoft Sans Serif', sans-serif";
            public const string MicrosoftTaiLe = "'Microsoft Tai Le', sans-serif";
            public const string MicrosoftUighur = "'Microsoft Uighur', sans-serif";
            public const string MicrosoftYaHei = "'Microsoft YaHei', sans-serif";
            public const string MicrosoftYaHeiLight = "'Microsoft YaHei Light', sans-serif";
            public const string MicrosoftYaHeiUI = "'Microsoft YaHei UI', sans-serif";
            public const string MicrosoftYaHeiUILight = "'Microsoft YaHei UI Light', sans-serif";
            public const string MicrosoftYiBaiti = "'Microsoft Yi Baiti', sans-serif";
            public const string MingLiU = "MingLiU, serif";
            public const string MingLiUHKSCS = "'MingLiU_HKSCS', serif";
            public const string MingLiUHKSCSExtB = "'MingLiU_HKSCS-ExtB', serif";
            public const string MingLiUExtB = "'MingLiU-ExtB', serif";
            public const string Miriam = "Miriam, sans-serif";
            public const string MiriamFixed = "'Miriam Fixed', monospace";
            public const string Monaco = "Monaco, 'Lucida Console', monospace";
            public const string MongolianBaiti = "'Mongolian Baiti', sans-serif";
            public const string MoolBoran = "MoolBoran, sans-serif";
            public const string MSGothic = "'MS Gothic', sans-serif";
            public const string MSMincho = "'MS Mincho', serif";
            public const string MSPGothic = "'MS PGothic', sans-serif";
            public const string MSPMincho = "'MS PMincho', serif";
            public const string MSUIGothic = "'MS UI Gothic', sans-serif";
            public const string MVBoli = "'MV Boli', cursive";
            public const string MyanmarText = "'Myanmar Text', sans-serif";
            public const string Narkisim = "Narkisim, serif";
            public const string NeueHaasGroteskTextPro = "'Neue Haas Grotesk Text Pro', sans-serif";
            public const string NirmalaUI = "'Nirmala UI', sans-serif";
            public const string NirmalaUISemilight = "'Nirmala UI Semilight', sans-serif";
            public const string NSimSun = "NSimSun, serif";
            public const string Nyala = "Nyala, sans-serif";
            /// <summary>
            /// Four entries, the first two quoted, tried in order before the generic serif; the
            /// last two families are not declared in FontesPadrao.
            /// </summary>
            public const string PalatinoLinotype = "'Palatino Linotype', 'Book Antiqua', Palatino, serif";
            /// <summary>
            /// Quoted single word ending in the fantasy generic; this value and the Copperplate
            /// value are the only two here that end in fantasy.
            /// </summary>
            public const string Papyrus = "'Papyrus', fantasy";
            public const string PlantagenetCherokee = "'Plantagenet Cherokee', serif";
            public const string PMingLiU = "PMingLiU, serif";
            public const string PMingLiUExtB = "'PMingLiU-ExtB', serif";
            public const string Raavi = "Raavi, sans-serif";
            public const string RockwellNova = "'Rockwell Nova', serif";
            public const string RockwellNovaCond = "'Rockwell Nova Cond', serif";
            public const string RockwellNovaCondLight = "'Rockwell Nova Cond Light', serif";
            public const string RockwellNovaExtraBold = "'Rockwell Nova Extra Bold', serif";
            public const string RockwellNovaLight = "'Rockwell Nova Light', serif";
            public const string Rod = "Rod, serif";
            public const string SakkalMajalla = "'Sakkal Majalla', sans-serif";
            public const string SanskritText = "'Sanskrit Text', serif";
            public const string SegoeMDL2Assets = "'Segoe MDL2 Assets', sans-serif";
            public const string SegoePrint = "'Segoe Print', cursive";
            public const string SegoeScript = "'Segoe Script', cursive";
            public const string SegoeUI = "'Segoe UI', sans-serif";
            public const string SegoeUIBlack = "'Segoe UI Black', sans-serif";
            public const string SegoeUIEmoji = "'Segoe UI Emoji', sans-serif";
            public const string SegoeUIHistoric = "'Segoe UI Historic', sans-serif";
            public const string SegoeUILight = "'Segoe UI Light', sans-serif";
            public const string SegoeUISemibold = "'Segoe UI Semibold', sans-serif";
            public const string SegoeUISemilight = "'Segoe UI Semilight', sans-serif";
            public const string SegoeUISymbol = "'Segoe UI Symbol', sans-serif";
            public const string ShonarBangla = "'Shonar Bangla', sans-serif";
            public const string Shruti = "Shruti, sans-serif";
            public const string SimHei = "SimHei, sans-serif";
            public const string SimplifiedArabic = "'Simplified Arabic', sans-serif";
            /// <summary>
            /// Falls back to monospace, as do other fixed-width values in this struct such as
            /// MiriamFixed, Consolas, CourierNew, LucidaConsole and Monaco.
            /// </summary>
            public const string SimplifiedArabicFixed = "'Simplified Arabic Fixed', monospace";
            public const string SimSun = "SimSun, serif";
            public const string SimSunExtB = "'SimSun-ExtB', serif";
            public const string SimSunExtG = "'SimSun-ExtG', serif";
            public const string SitkaBanner = "'Sitka Banner', serif";
            public const string SitkaBannerSemibold = "'Sitka Banner Semibold', serif";
            public const string SitkaDisplay = "'Sitka Display', serif";
            public const string SitkaDisplaySemibold = "'Sitka Display Semibold', serif";
            public const string SitkaHeading = "'Sitka Heading', serif";
            public const string SitkaHeadingSemibold = "'Sitka Heading Semibold', serif";
            public const string SitkaSmall = "'Sitka Small', serif";
            public const string SitkaSmallSemibold = "'Sitka Small Semibold', serif";
            public const string SitkaSubheading = "'Sitka Subheading', serif";
            public const string SitkaSubheadingSemibold = "'Sitka Subheading Semibold', serif";
            public const string SitkaText = "'Sitka Text', serif";
            public const string SitkaTextSemibold = "'Sitka Text Semibold', serif";
            public const string Sylfaen = "Sylfaen, serif";
            public const string Symbol = "Symbol, sans-serif";
            public const string Tahoma = "Tahoma, Geneva, sans-serif";
            /// <summary>
            /// Serif chain: the quoted primary, then a second family not declared in FontesPadrao,
            /// then the generic serif.
            /// </summary>
            public const string TimesNewRoman = "'Times New Roman', Times, serif";
            public const string TraditionalArabic = "'Traditional Arabic', serif";
            public const string TrebuchetMS = "'Trebuchet MS', Helvetica, sans-serif";
            public const string Tunga = "Tunga, sans-serif";
            public const string UrduTypesetting = "'Urdu Typesetting', serif";
            public const string Utsaah = "Utsaah, sans-serif";
            public const string Vani = "Vani, sans-serif";
            /// <summary>
            /// Shares its middle entry with the Tahoma value; that family is not declared in
            /// FontesPadrao and appears only as fallback text.
            /// </summary>
            public const string Verdana = "Verdana, Geneva, sans-serif";
            public const string VerdanaPro = "'Verdana Pro', Verdana, sans-serif";
            public const string VerdanaProBlack = "'Verdana Pro Black', Verdana, sans-serif";
            public const string VerdanaProCond = "'Verdana Pro Cond', Verdana, sans-serif";
            public const string VerdanaProCondBlack = "'Verdana Pro Cond Black', Verdana, sans-serif";
            public const string VerdanaProCondLight = "'Verdana Pro Cond Light', Verdana, sans-serif";
            public const string VerdanaProCondSemiBold = "'Verdana Pro Cond SemiBold', Verdana, sans-serif";
            public const string VerdanaProLight = "'Verdana Pro Light', Verdana, sans-serif";
            public const string VerdanaProSemiBold = "'Verdana Pro SemiBold', Verdana, sans-serif";
            public const string Vijaya = "Vijaya, sans-serif";
            public const string Vrinda = "Vrinda, sans-serif";
            public const string Webdings = "Webdings, sans-serif";
            public const string Wingdings = "Wingdings, sans-serif";
            public const string YuGothic = "'Yu Gothic', sans-serif";
            public const string YuGothicLight = "'Yu Gothic Light', sans-serif";
            public const string YuGothicMedium = "'Yu Gothic Medium', sans-serif";
            public const string YuGothicUI = "'Yu Gothic UI', sans-serif";
            public const string YuGothicUILight = "'Yu Gothic UI Light', sans-serif";
            public const string YuGothicUISemibold = "'Yu Gothic UI Semibold', sans-serif";
            public const string YuGothicUISemilight = "'Yu Gothic UI Semilight', sans-serif";
            public const string YuMincho = "'Yu Mincho', serif";
            public const string YuMinchoDemibold = "'Yu Mincho Demibold', serif";
            /// <summary>
            /// Last constant. A family added to FontesPadrao needs a value here under the same
            /// identifier to keep the two structs aligned by name and order; the generic keyword at
            /// the end of the new value decides what a browser shows when neither the family nor
            /// its fallbacks are present.
            /// </summary>
            public const string YuMinchoLight = "'Yu Mincho Light', serif";
        }
    }
}
