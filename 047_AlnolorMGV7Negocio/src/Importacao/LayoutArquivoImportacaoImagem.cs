/*
 * Converts image records to and from one text line. The line holds a fixed-width prefix of code,
 * position and observation, then the name and the image bytes in Base64, with a pipe closing each
 * part. EscreveLinha and LeLinha use the same layout, so a written line can be read back into an
 * equivalent ImagemTO.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    public class LayoutArquivoImportacaoImagem : ILayoutArquivo
    {
        private const char SEPARADOR_DADOS = '|';

        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }
        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            StringBuilder linhaArquivoExportacao = new StringBuilder();

            var imagem = TOParaTransformar as ImagemTO;
            // Anything that is not an ImagemTO is skipped without writing.
            if (imagem == null)
            {
                return;
            }

            // Code 7 with position 2 yields 00072, followed by the observation padded to 100
            // characters.
            linhaArquivoExportacao.Append(Convert.ToInt32(imagem.Codigo).ToString("0000"));
            linhaArquivoExportacao.Append(Convert.ToInt32(imagem.Posicionamento).ToString("0"));
            linhaArquivoExportacao.Append(imagem.Observacao.PadRight(100, ' '));
            linhaArquivoExportacao.Append(SEPARADOR_DADOS);
            linhaArquivoExportacao.Append(imagem.Nome);
            linhaArquivoExportacao.Append(SEPARADOR_DADOS);
            linhaArquivoExportacao.Append(Convert.ToBase64String(imagem.Imagem));
            linhaArquivoExportacao.Append(SEPARADOR_DADOS);

            arquivoExportacao.WriteLine(linhaArquivoExportacao.ToString());

        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            ImagemTO imagem = new ImagemTO();
            // Base64 text uses no pipe characters, so the image lands in the third field. The
            // trailing pipe adds an empty fourth field, which is ignored.
            string[] camposLinha = linha.Split(SEPARADOR_DADOS);
            int posicao = 0;
            string codigo = camposLinha[0];
            string nome = camposLinha[1];
            string imagemBase64 = camposLinha[2];
            imagem.Codigo = codigo.Substring(posicao, 4).Trim();
            posicao += 4;
            imagem.Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(codigo.Substring(posicao, 1).Trim());
            posicao += 1;
            // Characters 5 to 104 of the first field hold the observation; padding spaces are
            // trimmed away.
            imagem.Observacao = codigo.Substring(posicao, 100).Trim();
            posicao += 100;
            imagem.Nome = nome;
            imagem.Imagem = Convert.FromBase64String(imagemBase64);


            return imagem;
        }
    }
}
