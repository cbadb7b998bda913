/*
 * Shows the attachments of one note in the repository component and keeps the note's attachment
 * records in step with it. The control starts with the "unavailable" message panel and switches to
 * the repository only when `_Carregar` resolves a configured repository path. Either `Carregar`
 * overload stores the current note in `myNota_Fiscal_Propria`, and the upload, delete and reload
 * handlers read it from there, so `Carregar` must run before any of them fires. Each handler opens
 * its own connection from the logon string and closes it itself.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Componentes.CALTARIXRepositorioAnexos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Anexos : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Note whose attachments are shown; null until a `Carregar` overload sets it.
        /// </summary>
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria { get; set; }

        /// <summary>
        /// Base folder built in `_Carregar` from the repository unit path; each note gets its own
        /// subfolder under it.
        /// </summary>
        string myCaminho_Base_Anexos = string.Empty;

        public uscNota_Fiscal_Propria_Anexos()
        {
            InitializeComponent();

            // Must follow `InitializeComponent`, because it changes layout items created there;
            // the repository stays hidden until `_Carregar` finds a path.
            Inicializar_Componentes();

            caltarixRepositorioAnexos.CALTARIX_Upload += new EventHandler<CALTARIXRepositorioAnexos.CALTARIX_Upload_EventArgs>(CaltarixRepositorioAnexos_CALTARIX_Upload);
            caltarixRepositorioAnexos.CALTARIX_Excluir += new EventHandler<CALTARIXRepositorioAnexos.CALTARIX_Excluir_EventArgs>(CaltarixRepositorioAnexos_CALTARIX_Excluir);
            // Reload rereads the attachments from the database for the stored note, using a fresh
            // connection that is closed afterwards.
            caltarixRepositorioAnexos.CALTARIX_Recarregar += (s, e) =>
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Carregar(objConexao, myNota_Fiscal_Propria);
                objConexao.Fechar();
            };
        }

        /// <summary>
        /// Removes the attachment record that matches the note ID and the file's name, path and
        /// extension. If no record matches, or anything throws, it sets `Cancelar` on the event
        /// args and passes the exception back.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Excluir(object sender, CALTARIXRepositorioAnexos.CALTARIX_Excluir_EventArgs e)
        {
            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsNota_Fiscal_Propria_Anexo objAnexo = new clsNota_Fiscal_Propria_Anexo(Util.Sessao.Sessao_Atual, objConexao);
                // The lookup needs only the note ID, so a bare note object built with a null
                // session is enough.
                objAnexo.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria((BriveVan.Objetos.clsSessao)null) { ID = myNota_Fiscal_Propria.ID };
                objAnexo.Arquivo = e.Arquivo.Nome;
                objAnexo.Caminho = e.Arquivo.Local;
                objAnexo.Extensao = e.Arquivo.Extensao;

                if (objAnexo.Carregar_Por_Caminho())
                {
                    objAnexo.Excluir();
                    objConexao.Fechar();
                }
                else
                {
                    objConexao.Fechar();

                    e.Cancelar = true;
                    e.Cancelar_Exception = new Exception("Anexo não localizado!");
                }
            }
            catch (Exception ex)
            {
                e.Cancelar = true;
                e.Cancelar_Exception = ex;
            }
        }

        /// <summary>
        /// Registers each file the component reports as uploaded. Files with `Sucesso` false are
        /// skipped. A duplicate-key error is ignored, so re-uploading an already registered file
        /// adds no second record. Any other error is collected and reported in a single warning at
        /// the end.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Upload(object sender, CALTARIXRepositorioAnexos.CALTARIX_Upload_EventArgs e)
        {
            if (e.Arquivos == null)
                return;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            List<string> falhas = new List<string>();

            foreach (var item in e.Arquivos)
            {
                if (item.Sucesso)
                {
                    Diretorio.Pegar_Arquivo_e_Extensao(item.Arquivo, out string arq, out string ext);

                    clsNota_Fiscal_Propria_Anexo objAnexo = new clsNota_Fiscal_Propria_Anexo(Util.Sessao.Sessao_Atual, objConexao);
                    objAnexo.Nota_Fiscal_Propria = myNota_Fiscal_Propria;
                    objAnexo.Arquivo = arq;
                    objAnexo.Extensao = ext;
                    // The stored path is the component's current folder, which `_Carregar` sets to
                    // the base folder plus the note ID.
                    objAnexo.Caminho = caltarixRepositorioAnexos.CALTARIX_Caminho_Completo;

                    try
                    {
                        objAnexo.Inserir();
                    }
                    catch (CALTARIX.Exceptions.SQL_Server.ChaveDuplicada_Exception)
                    { }
                    catch (Exception ex)
                    {
                        falhas.Add($"{arq}{ext} - {ex.Message}");
                    }
                }
            }

            // One connection serves all inserts and is closed only after the loop.
            objConexao.Fechar();

            // The warning lists one line per failed file, as name plus extension and the error
            // message.
            if (falhas.Count > 0)
                Util.Mensagem.Exibir_Aviso($"Os anexos abaixo subiram para o repositório, mas não foram registrados na nota fiscal:{Environment.NewLine}{Environment.NewLine}{string.Join(Environment.NewLine, falhas)}");
        }

        /// <summary>
        /// Default state: only the message panel is visible.
        /// </summary>
        private void Inicializar_Componentes()
        {
            layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Carrega somente os anexos da nota fiscal
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="objNota_Fiscal_Propria"></param>
        public void Carregar(ConexaoSqlClient objConexao, clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            this.CALTARIX_Trabalho_Iniciar();

            this.myNota_Fiscal_Propria = objNota_Fiscal_Propria;

            // This overload reads the attachment list from the database for the given note.
            Nota_Fiscal_Propria_Anexos anexos = new Nota_Fiscal_Propria_Anexos(Util.Sessao.Sessao_Atual, objConexao);
            anexos.Carregar(myNota_Fiscal_Propria);

            _Carregar(objConexao, anexos);

            this.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Carrega os anexos a partir da nota fiscal já carregada
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="objNota_Fiscal"></param>
        public void Carregar(ConexaoSqlClient objConexao, BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal)
        {
            this.CALTARIX_Trabalho_Iniciar();

            // This overload reuses the header note and the attachment list already held by the
            // loaded note, so it reads no attachments from the database.
            this.myNota_Fiscal_Propria = objNota_Fiscal.Cabecalho.Nota_Fiscal;

            _Carregar(objConexao, objNota_Fiscal.Anexos);

            this.CALTARIX_Trabalho_Descansar();
        }

        private void _Carregar(ConexaoSqlClient objConexao, Nota_Fiscal_Propria_Anexos objAnexos)
        {
            // The parameter holds the ID of a repository location, not a path; it falls back to an
            // empty string.
            string caltarixCaminhoPath = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_NFP_CABEC", "").Valor;

            if (!caltarixCaminhoPath.IsNullOrWhiteSpace())
            {
                clsRepositorio_Local local = new clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao);
                local.ID = caltarixCaminhoPath;

                // If the location record loads, the ID is replaced by its full unit path;
                // otherwise the path is emptied, so the repository stays hidden.
                if (local.Carregar())
                    caltarixCaminhoPath = local.Unidade_Completa;
                else
                    caltarixCaminhoPath = string.Empty;
            }

            // With no path, the method leaves the layout and the file list exactly as they were.
            if (!caltarixCaminhoPath.IsNullOrWhiteSpace())
            {
                layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                // The concatenation relies on the unit path ending in a backslash.
                myCaminho_Base_Anexos = caltarixCaminhoPath + @"ANEXOS\NOTA FISCAL PROPRIA\";

                // Clearing first means a reload replaces the list instead of appending to it.
                caltarixRepositorioAnexos.CALTARIX_Limpar();

                foreach (clsNota_Fiscal_Propria_Anexo item in objAnexos.Anexos)
                {
                    var arquivo = new CALTARIXRepositorioAnexos.clsArquivo();
                    arquivo.Extensao = item.Extensao;
                    arquivo.Local = item.Caminho;
                    arquivo.Nome = item.Arquivo;
                    // `Tag` carries the attachment record's ID.
                    arquivo.Tag = item.ID;

                    caltarixRepositorioAnexos.CALTARIX_Adicionar(arquivo);
                }

                caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = true;
                caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;
                // Per-note folder: for note ID 57 this is the base folder followed by `57\`.
                // Uploads land here, and the upload handler records this as the attachment path.
                caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = $@"{myCaminho_Base_Anexos}{myNota_Fiscal_Propria.ID}\";
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = true;
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;

                // Called after all options are set, so it loads with the final folder and
                // permissions.
                caltarixRepositorioAnexos.CALTARIX_Carregar();
            }
        }
    }
}
