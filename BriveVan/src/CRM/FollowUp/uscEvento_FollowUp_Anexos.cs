/*
 * Shows the attachments of a CRM follow-up event in a repository control and keeps the event's
 * attachment records in step with files uploaded to or deleted from it. The control starts with
 * only the message panel visible. Either Carregar overload stores the event and its attachment
 * list, then _Carregar turns a parameter into a repository base path. Only when that path resolves
 * does it hide the panel, fill the repository control and point it at a folder for the event ID.
 * The upload and delete handlers write to or remove from the database through their own
 * connections, and the reload event calls Carregar again with the stored event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using BriveVan.Negocios.CRM.Eventos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXRepositorioAnexos;
using BriveVan.Componentes.CALTARIXPainelMensagem;
using BriveVan.Componentes.Repositorio;
using CALTARIX.Extensions;
using CALTARIX.IO;
using CALTARIX.Exceptions.SQL_Server;

namespace BriveVan.CRM.FollowUp {
    public partial class uscEvento_FollowUp_Anexos : XtraUserControl {
        private CALTARIXRepositorioAnexos caltarixRepositorioAnexos;

        private LayoutControl layoutControl_Anexos;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem_Anexos;
        private CALTARIXPainelMensagem caltarixPainelMensagem;
        private LayoutControlItem layoutControlItem_Mensagem;

        /// <summary>
        /// Set by both Carregar overloads and read by the upload, delete and reload handlers, so
        /// Carregar has to run before any of those events fire.
        /// </summary>
        private clsEvento_FollowUp myEvento_FollowUp { get; set; }
        public CALTARIXRepositorioAnexos CALTARIX_Controle_Repositorio_Anexos { get => caltarixRepositorioAnexos; }
        /// <summary>
        /// Holds the resolved repository drive plus ANEXOS\EVENTO CRM\; the per-event folder is
        /// appended to it in _Carregar.
        /// </summary>
        private string myCaminho_Base_Anexos = string.Empty;

        public uscEvento_FollowUp_Anexos() {
            InitializeComponent();

            // Runs after InitializeComponent so the message panel is shown and the repository
            // hidden until _Carregar finds a valid path.
            Inicializar_Componentes();

            caltarixRepositorioAnexos.CALTARIX_Upload += new EventHandler<CALTARIXRepositorioAnexos.CALTARIX_Upload_EventArgs>(CaltarixRepositorioAnexos_CALTARIX_Upload);
            caltarixRepositorioAnexos.CALTARIX_Excluir += new EventHandler<CALTARIXRepositorioAnexos.CALTARIX_Excluir_EventArgs>(CaltarixRepositorioAnexos_CALTARIX_Excluir);
            // Reload rebuilds the list from the database through the overload that queries the
            // attachments, using the stored event and a fresh connection.
            caltarixRepositorioAnexos.CALTARIX_Recarregar += delegate (object s, EventArgs e) 
            {
                var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                Carregar(objConexao, myEvento_FollowUp);
                objConexao.Fechar();
            };
        }


        /// <summary>
        /// Failure is reported back through e.Cancelar and e.Cancelar_Exception instead of by
        /// throwing, so the repository control can abort the deletion.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Excluir(object sender, CALTARIXRepositorioAnexos.CALTARIX_Excluir_EventArgs e) {
            try {
                var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                var clsEvento_Anexo = new clsEvento_FollowUp_Anexo(Util.Sessao.Sessao_Atual, objConexao);
                // Only the event ID is copied into a new event object, which is all the lookup
                // below needs from it.
                clsEvento_Anexo.Evento_FollowUp = new clsEvento_FollowUp(null) {
                    ID = myEvento_FollowUp.ID
                };
                clsEvento_Anexo.Arquivo = e.Arquivo.Nome;
                clsEvento_Anexo.Caminho = e.Arquivo.Local;
                clsEvento_Anexo.Extensao = e.Arquivo.Extensao;

                // Looks up the record using the event, name, path and extension set above; a
                // record is deleted only when one is found, otherwise the deletion is cancelled.
                if (clsEvento_Anexo.Carregar_Por_Caminho()) {
                    clsEvento_Anexo.Excluir();
                    objConexao.Fechar();
                }
                else {
                    objConexao.Fechar();

                    e.Cancelar = true;
                    e.Cancelar_Exception = new Exception("Anexo não localizado!");
                }

            }
            catch (Exception objException) {
                e.Cancelar = true;
                e.Cancelar_Exception = objException;
            }
        }

        /// <summary>
        /// Runs after the files have gone to the repository. A null list does nothing, and entries
        /// whose Sucesso is false are skipped without any message.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Upload(object sender, CALTARIXRepositorioAnexos.CALTARIX_Upload_EventArgs e) {
            if (e.Arquivos == null)
                return;
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            List<string> arqNaoInseridos = new List<string>();

            foreach (UtilRepositorio.clsArquivo objArquivo in e.Arquivos) {
                if (objArquivo.Sucesso) {
                    string nome, extensao;

                    // Splits the uploaded file name so name and extension are stored in separate
                    // fields.
                    Diretorio.Pegar_Arquivo_e_Extensao(objArquivo.Arquivo, out nome, out extensao);

                    var objEvento_Anexo = new clsEvento_FollowUp_Anexo(Util.Sessao.Sessao_Atual, objConexao);
                    objEvento_Anexo.Evento_FollowUp = myEvento_FollowUp;
                    objEvento_Anexo.Arquivo = nome;
                    objEvento_Anexo.Extensao = extensao;
                    // Records the current per-event folder, for example the base path followed by
                    // 42\ for event ID 42.
                    objEvento_Anexo.Caminho = caltarixRepositorioAnexos.CALTARIX_Caminho_Completo;

                    try {
                        objEvento_Anexo.Inserir();
                    }
                    catch (ChaveDuplicada_Exception) {
                        // ignora duplicidade
                    }
                    catch (Exception objException) {
                        // Other errors are collected as name, extension and message, and the loop
                        // goes on, so one failure does not stop the remaining files from being
                        // registered.
                        arqNaoInseridos.Add(nome + extensao + " - " + objException.Message);
                    }
                }
            }

            objConexao.Fechar();

            // One warning lists every file that reached the repository but got no follow-up
            // record.
            if (arqNaoInseridos.Count > 0) Util.Mensagem.Exibir_Aviso(
                "Os anexos abaixo subiram para o repositório, mas não foram registrados no follow-up:" + Environment.NewLine + Environment.NewLine +
                string.Join(Environment.NewLine, arqNaoInseridos));
        }


        #region Componentes

        private void Inicializar_Componentes() {
            layoutControlItem_Mensagem.Visibility = LayoutVisibility.Always;
            layoutControlItem_Anexos.Visibility = LayoutVisibility.Never;
        }

        #endregion

        #region Funções Públicas

        /// <summary>
        /// Carrega os dados
        /// </summary>
        public void Carregar(CALTARIX.ConexaoSqlClient objConexao, clsEvento_FollowUp objEvento_FollowUp) {
            this.CALTARIX_Trabalho_Iniciar();

            myEvento_FollowUp = objEvento_FollowUp;
            var objAnexos = new Evento_FollowUp_Anexos(Util.Sessao.Sessao_Atual, objConexao);
            // Fetches the attachment list for this event from the database; the other overload
            // gets the list already loaded.
            objAnexos.Carregar(myEvento_FollowUp);

            _Carregar(objConexao, objAnexos);

            this.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Carrega os dados
        /// </summary>
        public void Carregar(CALTARIX.ConexaoSqlClient objConexao, Evento_FollowUp objEvento) {
            this.CALTARIX_Trabalho_Iniciar();

            // Uses the event and attachments already held by Evento_FollowUp, so no query is made
            // for the list.
            this.myEvento_FollowUp = objEvento.Evento;

            _Carregar(objConexao, objEvento.Anexos);

            this.CALTARIX_Trabalho_Descansar();
        }

        #endregion

        #region Funções Privadas

        private void _Carregar(CALTARIX.ConexaoSqlClient objConexao, Evento_FollowUp_Anexos objAnexos) {
            // The parameter holds a repository ID, not a path, and defaults to an empty string
            // when it is not set.
            string caminho_anexo = clsParametro.Pegar(
                objConexao,
                "ERP_REPOS_ANEXO_EVENTO_CRM", "").Valor;

            // The ID is swapped for the repository's Unidade_Completa. If the repository record
            // does not load, the path becomes empty and the control stays hidden.
            if (!caminho_anexo.IsNullOrWhiteSpace()) {
                var objRepositorio = new clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao);
                objRepositorio.ID = caminho_anexo;
                if (objRepositorio.Carregar())
                    caminho_anexo = objRepositorio.Unidade_Completa;
                else
                    caminho_anexo = string.Empty;
            }

            // When no path is available, the message panel stays visible and the list is left as
            // it was.
            if (!caminho_anexo.IsNullOrWhiteSpace()) {
                layoutControlItem_Mensagem.Visibility = LayoutVisibility.Never;
                layoutControlItem_Anexos.Visibility = LayoutVisibility.Always;

                // The drive string is joined with no separator added, so it is expected to end
                // with one.
                myCaminho_Base_Anexos = caminho_anexo + @"ANEXOS\EVENTO CRM\";
                // Cleared first so that a reload does not append the same files a second time.
                caltarixRepositorioAnexos.CALTARIX_Limpar();

                foreach (clsEvento_FollowUp_Anexo objItem in objAnexos.Anexos) {
                    CALTARIXRepositorioAnexos.clsArquivo objArquivo = new CALTARIXRepositorioAnexos.clsArquivo();
                    objArquivo.Extensao = objItem.Extensao;
                    objArquivo.Local = objItem.Caminho;
                    objArquivo.Nome = objItem.Arquivo;
                    // Tag keeps the database ID of the attachment record with each file entry.
                    objArquivo.Tag = objItem.ID;
                    caltarixRepositorioAnexos.CALTARIX_Adicionar(objArquivo);
                }

                caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = true;
                caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;
                // Example: base X:\ANEXOS\EVENTO CRM\ with event ID 42 gives X:\ANEXOS\EVENTO
                // CRM\42\.
                caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = string.Format(@"{0}{1}\", myCaminho_Base_Anexos, myEvento_FollowUp.ID);
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = true;
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;
                // Called last, after the path and the upload, delete and download switches are
                // set.
                caltarixRepositorioAnexos.CALTARIX_Carregar();
            }
        }

        #endregion

    }
}
