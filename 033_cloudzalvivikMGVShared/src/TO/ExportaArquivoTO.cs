/*
 * Gathers the inputs of one export run: which entity to export, the target file path and the
 * option objects for accumulated data (Acumulados) and general item export (Geral). It also holds
 * the scale identity (Balanca, ParametrosBalanca, Assinatura, Loja, CodBalanca) and the image and
 * video handling flags. The constructor initialises nothing, so every reference property is null
 * and ResolucaoMaxImgConsumidor is a 0 by 0 Size until set. A reader must null-check whichever
 * parts it uses. The class does not derive from AbstractTO.
 */
using System.Collections.Generic;
using System.Drawing;
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class ExportaArquivoTO
    {
        public ExportaArquivoTO()
        {
        }

        public EntidadeExportacaoEnumTemp EntidadeExportacao
        {
            get
            {
                return _entidade;
            }

            set
            {
                _entidade = value;
            }
        }

        /// <summary>
        /// A plain DepartamentoTO reference that is null until set; nothing ties it to the value of
        /// EntidadeExportacao.
        /// </summary>
        public DepartamentoTO DepartamentoItensMGV3
        {
            get
            {
                return _departamentoItensMGV3;
            }

            set
            {
                _departamentoItensMGV3 = value;
            }
        }

        public string CaminhoArquivo
        {
            get
            {
                return _caminhoArquivo;
            }

            set
            {
                _caminhoArquivo = value;
            }
        }

        public ExportarAcumuladosTO Acumulados
        {
            get
            {
                return _acumulados;
            }

            set
            {
                _acumulados = value;
            }
        }

        public ExportarGeralTO Geral
        {
            get
            {
                return _geral;
            }

            set
            {
                _geral = value;
            }
        }

        public bool IgnorarCriprografia
        {
            get
            {
                return _IgnorarCriprografia;
            }

            set
            {
                _IgnorarCriprografia = value;
            }
        }
        /// <summary>
        /// Recebe ou retorna o objeto BalancaTO.
        /// </summary>
        public BalancaTO Balanca
        {
            get
            {
                return _balanca;
            }

            set
            {
                _balanca = value;
            }
        }

        /// <summary>
        /// Recebe ou retorna os parametros da balanca
        /// </summary>
        public ParametroBalancaTO ParametrosBalanca
        {
            get
            {
                return _parametrosBalanca;
            }

            set
            {
                _parametrosBalanca = value;
            }
        }
        /// <summary>
        /// Recebe ou retorna uma lista genrica de objetos.
        /// </summary>
        public List<AbstractTO> Glaciadosbalanca
        {
            // Holds a mixed list of AbstractTO objects. The getter returns the stored list itself,
            // so callers that add to it change this object's content.
            get
            {
                return _glaciadosbalanca;
            }

            set
            {
                _glaciadosbalanca = value;
            }
        }
        /// <summary>
        /// Assinatura, Loja and CodBalanca are plain integers that default to 0, which cannot be
        /// told apart from an explicitly assigned 0.
        /// </summary>
        public int Assinatura
        {
            get
            {
                return _assinatura;
            }

            set
            {
                _assinatura = value;
            }
        }

        /// <summary>
        /// Loja is backed by _lojaId; the names differ, but the value passes through unchanged.
        /// </summary>
        public int Loja
        {
            get
            {
                return _lojaId;
            }

            set
            {
                _lojaId = value;
            }
        }

        public int CodBalanca
        {
            get
            {
                return _codBalanca;
            }

            set
            {
                _codBalanca = value;
            }
        }

        /// <summary>
        /// Backed by _converterImgConsumidor and false by default, so no BMP conversion is
        /// requested unless a caller sets it.
        /// </summary>
        public bool ConverteImgConsumidorParaBmp
        {
            get
            {
                return _converterImgConsumidor;
            }

            set
            {
                _converterImgConsumidor = value;
            }
        }
        public bool BalancaSuportaVideo
        {
            get
            {
                return _balancaSuportaVideo;
            }

            set
            {
                _balancaSuportaVideo = value;
            }
        }

        /// <summary>
        /// A System.Drawing.Size value type that is copied on get and set; when never assigned, it
        /// is Width 0 and Height 0.
        /// </summary>
        public Size ResolucaoMaxImgConsumidor
        {
            get
            {
                return _resolucaoMaxImgConsumidor;
            }

            set
            {
                _resolucaoMaxImgConsumidor = value;
            }
        }

        /// <summary>
        /// Each of these fields backs exactly one of the properties above.
        /// </summary>
        private EntidadeExportacaoEnumTemp _entidade;
        private DepartamentoTO _departamentoItensMGV3;
        private string _caminhoArquivo;
        private ExportarAcumuladosTO _acumulados;
        private ExportarGeralTO _geral;
        private bool _IgnorarCriprografia;
        private BalancaTO _balanca;
        private ParametroBalancaTO _parametrosBalanca;
        private List<AbstractTO> _glaciadosbalanca;
        private int _assinatura;
        private int _lojaId;
        private int _codBalanca;
        private bool _converterImgConsumidor;
        private bool _balancaSuportaVideo;
        private Size _resolucaoMaxImgConsumidor;
    }
}
