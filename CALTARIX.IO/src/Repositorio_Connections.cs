/*
 * Defines the arguments for duplicate-upload events, built by _Upload_Arquivo from the incoming
 * file and its metadata values plus the existing file's loaded metadata before
 * CALTARIX_Upload_Arquivo_Duplicado is raised.
 */
using CALTARIX.Exceptions;
using CALTARIX.Exceptions.IO;
using CALTARIX.Extensions;
using BriveVan.Global;
using System;

namespace CALTARIX.IO
{
    public static partial class Repositorio
    {
        /// <summary>
        /// Carries both copies of a duplicated file to the handlers of
        /// CALTARIX_Upload_Arquivo_Duplicado. Only Acao_Duplicacao and Acao_Mensagem_Cancelamento
        /// can be set. Their final values decide whether the upload replaces the file, cancels, or
        /// adds new metadata to the existing file.
        /// </summary>
        public class CALTARIX_Arquivo_Duplicado_EventArgs : EventArgs
        {
            /// <summary>
            /// Starts as the action the caller passed in, and whatever value the handlers leave is
            /// what the upload acts on.
            /// </summary>
            public BriveVan.Objetos.Repositorio.clsArquivo.eAcao_Arquivo_Duplicado Acao_Duplicacao { get; set; }
            /// <summary>
            /// Becomes the ArquivoJaExiste_Exception message when the action is Cancelar and this
            /// is not blank; otherwise a default naming the logical path is used.
            /// </summary>
            public string Acao_Mensagem_Cancelamento { get; set; } = string.Empty;
            public string Arquivo_Nome { get; private set; }
            public string Arquivo_Extensao { get; private set; }
            public long Arquivo_Origem_Tamanho { get; private set; }
            public string Arquivo_Origem_Tamanho_Formatado { get; private set; }
            public long Arquivo_Destino_Tamanho { get; private set; }
            public string Arquivo_Destino_Tamanho_Formatado { get; private set; }
            public string Origem_Diretorio { get; private set; }
            public string Destino_Diretorio { get; private set; }
            public DateTime Arquivo_Origem_Data_Alteracao { get; private set; }
            public DateTime Arquivo_Destino_Data_Alteracao { get; private set; }
            public DateTime Arquivo_Destino_Data_Upload { get; private set; }

            /// <summary>
            /// Origin values come from the incoming upload's metadata, and destination values from
            /// the existing file's stored metadata, including its upload date.
            /// objArquivo_Upload.Diretorio must be set before construction because its logical path
            /// is read here.
            /// </summary>
            public CALTARIX_Arquivo_Duplicado_EventArgs(
                BriveVan.Objetos.Repositorio.clsArquivo objArquivo_Upload,
                BriveVan.Objetos.Repositorio.clsArquivo_Meta_Dados objArquivo_Meta_Dados_Origem,
                BriveVan.Objetos.Repositorio.clsArquivo_Meta_Dados objArquivo_Meta_Dados_Destino)
            {
                this.Arquivo_Nome = objArquivo_Upload.Nome;
                this.Arquivo_Extensao = objArquivo_Upload.Extensao;

                // Caminho_Origem holds the source file's full path including its name, and is
                // empty for HTML uploads.
                this.Origem_Diretorio = objArquivo_Meta_Dados_Origem.Caminho_Origem;
                this.Destino_Diretorio = objArquivo_Upload.Diretorio.Caminho_Logico;

                this.Arquivo_Origem_Tamanho = objArquivo_Meta_Dados_Origem.Tamanho;
                this.Arquivo_Origem_Tamanho_Formatado = objArquivo_Meta_Dados_Origem.Tamanho_Formatado;

                this.Arquivo_Origem_Data_Alteracao = objArquivo_Meta_Dados_Origem.Data_Alteracao;

                this.Arquivo_Destino_Data_Alteracao = objArquivo_Meta_Dados_Destino.Data_Alteracao;
                this.Arquivo_Destino_Data_Upload = objArquivo_Meta_Dados_Destino.Data_Upload;

                this.Arquivo_Destino_Tamanho = objArquivo_Meta_Dados_Destino.Tamanho;
                this.Arquivo_Destino_Tamanho_Formatado = objArquivo_Meta_Dados_Destino.Tamanho_Formatado;
            }
        }
    }
}
