/*
 * Shows the attachments of a third-party invoice in a repository browser, or a notice panel when
 * no repository is configured. Carregar stores the invoice, loads its attachment rows on the
 * caller's connection, then _Carregar resolves the repository root from a parameter and, if one is
 * found, swaps the panels, fills the browser and points it at a per-invoice folder. Browser events
 * then write to the database: upload inserts a row for each file that was sent, delete finds the
 * row by its path and removes it, and reload calls Carregar again. Each handler opens its own
 * connection and closes it in finally if it is open. Carregar must run before these events, since
 * they all read the stored invoice.
 */
using CALTARIX.Exceptions.SQL_Server;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Componentes.CALTARIXRepositorioAnexos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Repositorio;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;

namespace BriveVan.Fiscal.Manutencao_Nota_Terceiros
{
    public partial class uscNota_Fiscal_Terceiros_Anexos : XtraUserControl
    {
        // ----------------------------------------------------------------
        #region "Propriedades"
        // ---------------------------------------------------------------

        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros { get; set; }
        /// <summary>
        /// Read only inside _Carregar, so it must be set before Carregar to switch off upload and
        /// delete.
        /// </summary>
        public bool Somente_Consulta { get; set; }

        /// <summary>
        /// Repository root plus a fixed subfolder; _Carregar appends the invoice ID to it to get
        /// the folder the browser uses.
        /// </summary>
        private string myCaminho_Base_Anexos = string.Empty;

        #endregion
        // ----------------------------------------------------------------
        #region "Construtor"
        // --------------------------------------------------------------
        public uscNota_Fiscal_Terceiros_Anexos()
        {
            InitializeComponent();

            // Runs after InitializeComponent because it needs the layout items to exist; the
            // control starts with only the notice showing until a repository is found.
            Inicializar_Componentes();

            this.caltarixRepositorioAnexos.CALTARIX_Upload += CaltarixRepositorioAnexos_CALTARIX_Upload;
            this.caltarixRepositorioAnexos.CALTARIX_Excluir += CaltarixRepositorioAnexos_CALTARIX_Excluir;
            // Opens a fresh connection and reloads whatever invoice the last Carregar call stored.
            this.caltarixRepositorioAnexos.CALTARIX_Recarregar += (s, e) =>
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                try
                {
                    Carregar(objConexao, myNota_Fiscal_Terceiros);
                }
                finally
                {
                    // Closes the connection only if it is open.
                    if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
            };
        }

        private void CaltarixRepositorioAnexos_CALTARIX_Excluir(object sender, CALTARIXRepositorioAnexos.CALTARIX_Excluir_EventArgs e)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var objAnexo = new BriveVan.Objetos.clsNota_Fiscal_Terceiros_Anexo(Util.Sessao.Sessao_Atual, objConexao);
                // Only the invoice ID is needed to find the row, so a bare invoice object carrying
                // just that ID is built.
                objAnexo.Nota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(null) { ID = myNota_Fiscal_Terceiros.ID };
                objAnexo.Arquivo = e.Arquivo.Nome;
                objAnexo.Caminho = e.Arquivo.Local;
                objAnexo.Extensao = e.Arquivo.Extensao;

                // The lookup matches on the file's name, folder and extension under this invoice;
                // if no row matches, the removal is cancelled through the event args.
                if (objAnexo.Carregar_Por_Caminho())
                {
                    objAnexo.Excluir();
                }
                else
                {
                    e.Cancelar = true;
                    e.Cancelar_Exception = new Exception("Anexo não localizado!");
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a connection or delete error, is passed back through the
                // args with Cancelar set, and the exception does not propagate.
                e.Cancelar = true;
                e.Cancelar_Exception = ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        private void CaltarixRepositorioAnexos_CALTARIX_Upload(object sender, CALTARIXRepositorioAnexos.CALTARIX_Upload_EventArgs e)
        {
            // A null list means there is nothing to record.
            if (e.Arquivos == null)
            {
                return;
            }

            // acumula aqui os arquivos que subiram no repositório, mas cuja linha falhou no banco
            // depois do foreach, avisa o usuário — nada é desfeito automaticamente
            List<string> arquivos_com_falha_banco = new List<string>();

            // A single connection is shared by every insert in the loop.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                foreach (UtilRepositorio.clsArquivo objArquivo in e.Arquivos)
                {
                    // Files the repository did not accept get no database row.
                    if (objArquivo.Sucesso)
                    {
                        // Name and extension are stored apart, the same fields the delete handler
                        // matches on.
                        Diretorio.Pegar_Arquivo_e_Extensao(objArquivo.Arquivo, out string arquivo, out string extensao);

                        var objAnexo = new clsNota_Fiscal_Terceiros_Anexo(Util.Sessao.Sessao_Atual, objConexao);
                        objAnexo.Nota_Fiscal_Terceiros = myNota_Fiscal_Terceiros;
                        objAnexo.Arquivo = arquivo;
                        objAnexo.Extensao = extensao;
                        // This is the per-invoice folder set in _Carregar, which comes back as
                        // Local on reload, so a later delete can find the row.
                        objAnexo.Caminho = this.caltarixRepositorioAnexos.CALTARIX_Caminho_Completo;

                        try
                        {
                            objAnexo.Inserir();
                        }
                        catch (ChaveDuplicada_Exception)
                        {
                            // já existe o registro no banco — seguro ignorar
                        }
                        catch (Exception exBanco)
                        {
                            // The entry holds the file name with its extension and the error
                            // message, and the loop goes on to the next file.
                            arquivos_com_falha_banco.Add(arquivo + extensao + " - " + exBanco.Message);
                        }
                    }
                }
            }
            finally
            {
                if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            // The warning is shown only after the connection has been closed, and it lists every
            // file whose row failed.
            if (arquivos_com_falha_banco.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso(
                    "Os anexos abaixo subiram para o repositório, mas não foram registrados na nota fiscal:" +
                    Environment.NewLine + Environment.NewLine +
                    string.Join(Environment.NewLine, arquivos_com_falha_banco));
            }
        }

        private void Inicializar_Componentes()
        {
            // Starting state: the notice shows and the browser stays hidden until _Carregar finds
            // a repository.
            this.layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        #endregion
        // ----------------------------------------------------------------
        #region "Metodos"
        // --------------------------------------------------------------
        public void Carregar(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsNota_Fiscal_Terceiros objNota_Fiscal_Terceiros)
        {
            // Every exit path below must call CALTARIX_Trabalho_Descansar, or the busy state stays on.
            this.CALTARIX_Trabalho_Iniciar();

            myNota_Fiscal_Terceiros = objNota_Fiscal_Terceiros;

            var objAnexos = new BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Nota_Fiscal_Terceiros_Anexos(Util.Sessao.Sessao_Atual, objConexao);

            // Errors come back as a return value and are not thrown. On error the busy state is
            // ended, the error is reported, and the browser keeps its earlier contents.
            Exception ex = objAnexos.Carregar(myNota_Fiscal_Terceiros);

            if (ex != null)
            {
                this.CALTARIX_Trabalho_Descansar();

                Util.Erros.Processar_Erro(ex);
                return;
            }

            // The same connection is used for the parameter and repository lookups.
            _Carregar(objConexao, objAnexos);

            this.CALTARIX_Trabalho_Descansar();
        }

        private void _Carregar(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Nota_Fiscal_Terceiros_Anexos objAnexos)
        {
            //"ERP_REPOS_ANEXO_NFT_CABEC"
            string repositorio_local = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_NFT_CABEC", "").Valor;

            if (!repositorio_local.IsNullOrWhiteSpace())
            {
                var objRepositorio = new clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao);
                objRepositorio.ID = repositorio_local;
                // An ID that does not load is cleared, so the notice panel stays in place.
                if (objRepositorio.Carregar())
                {
                    repositorio_local = objRepositorio.Unidade_Completa;
                }
                else
                {
                    repositorio_local = string.Empty;
                }
            }

            // With no root, the panels are left exactly as they are.
            if (!repositorio_local.IsNullOrWhiteSpace())
            {
                this.layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                // No separator is added here, so the root must end with one for the path to be
                // well formed.
                myCaminho_Base_Anexos = repositorio_local + @"ANEXOS\NOTA FISCAL TERCEIROS\";

                // The browser is cleared first, so a reload does not add duplicate entries.
                caltarixRepositorioAnexos.CALTARIX_Limpar();

                foreach (var objAnexo in objAnexos.Anexos)
                {
                    CALTARIXRepositorioAnexos.clsArquivo objArquivo = new CALTARIXRepositorioAnexos.clsArquivo();
                    objArquivo.Extensao = objAnexo.Extensao;
                    objArquivo.Local = objAnexo.Caminho;
                    objArquivo.Nome = objAnexo.Arquivo;
                    // The Tag keeps the database row ID of the attachment.
                    objArquivo.Tag = objAnexo.ID;

                    caltarixRepositorioAnexos.CALTARIX_Adicionar(objArquivo);
                }

                caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
                // In read-only mode the browser shows no delete or upload; download stays on.
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = !Somente_Consulta;
                caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;

                // For example, invoice ID 42 gives the base path followed by "42\". The upload
                // handler reads this value back as the path of each new row.
                caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = $@"{myCaminho_Base_Anexos}{myNota_Fiscal_Terceiros.ID}\";

                caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = !Somente_Consulta;
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;

                // Called last, after the files, options and path are all set.
                caltarixRepositorioAnexos.CALTARIX_Carregar();
            }
        }
        #endregion
    }
}
