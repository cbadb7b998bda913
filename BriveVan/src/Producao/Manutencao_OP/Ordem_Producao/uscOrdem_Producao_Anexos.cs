/*
 * Shows a production order's attachments in the repository component and keeps the attachment
 * records in the database in step with uploads and deletions made there. Until a load resolves a
 * repository path, only the unavailable-service message panel is visible. Either Carregar overload
 * stores the order and passes its attachment list to _Carregar, which resolves the base folder,
 * fills the component and turns on upload and delete. The upload, delete and reload handlers all
 * depend on the order stored by the last Carregar, so a load must come before them.
 */
using CALTARIX;
using CALTARIX.Exceptions.SQL_Server;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Componentes.CALTARIXPainelMensagem;
using BriveVan.Componentes.CALTARIXRepositorioAnexos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Repositorio;
using BriveVan.Negocios.Producao.OP;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    public partial class uscOrdem_Producao_Anexos : XtraUserControl
    {

        #region Modelo Padrão :: uscPedido_Compra_Anexos
        /// <summary>
        /// Set by each Carregar. The upload handler assigns this object to every new attachment,
        /// while the delete handler copies only its ID.
        /// </summary>
        private clsOrdem_Producao myOrdem_Producao { get; set; }

        #endregion


        /// <summary>
        /// Built by _Carregar as the repository unit plus "ANEXOS\ORDEM DE PRODUÇÃO\". The order ID
        /// folder is appended only when the component path is set.
        /// </summary>
        private string myCaminho_Base_Anexos = string.Empty;

        //-----------------------------------------------------------------------------------------------------------------------------
        //-----------------------------------------------------------------------------------------------------------------------------
        public uscOrdem_Producao_Anexos()
        {
            InitializeComponent();
            // Hides the attachment component and shows the message panel, since the designer
            // leaves both items visible.
            Inicializar_Componentes();

            caltarixRepositorioAnexos.CALTARIX_Upload += CaltarixRepositorioAnexos_CALTARIX_Upload;
            caltarixRepositorioAnexos.CALTARIX_Excluir += CaltarixRepositorioAnexos_CALTARIX_Excluir;
            // Reload opens its own connection, runs the first Carregar overload again with the
            // stored order to query the attachments anew, then closes the connection.
            caltarixRepositorioAnexos.CALTARIX_Recarregar += (s, e) => 
            {
                ConexaoSqlClient Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Carregar(Conexao, myOrdem_Producao);
                Conexao.Fechar();
            };
        }

        //-----------------------------------------------------------------------------------------------------------------------------
        private void CaltarixRepositorioAnexos_CALTARIX_Excluir(object sender, CALTARIX_Excluir_EventArgs e)
        {
            // Failures, including a record that is not found, are returned through e.Cancelar and
            // e.Cancelar_Exception instead of being thrown to the component.
            try
            {
                ConexaoSqlClient Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Objetos.clsOrdem_Producao_Anexo Anexo = new Objetos.clsOrdem_Producao_Anexo(Util.Sessao.Sessao_Atual, Conexao);
                // The lookup needs only the order's ID, so a bare order object that carries just
                // that ID is attached.
                Anexo.Ordem_Producao = new clsOrdem_Producao(null) { ID = this.myOrdem_Producao.ID };
                Anexo.Arquivo = e.Arquivo.Nome;
                Anexo.Caminho = e.Arquivo.Local;
                Anexo.Extensao = e.Arquivo.Extensao;

                // Looks up the row from the order, name, path and extension set above, and deletes
                // it only if it is found.
                if (Anexo.Carregar_Por_Caminho())
                {
                    Anexo.Excluir();
                    Conexao.Fechar();
                }
                else
                {
                    Conexao.Fechar();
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
        //-----------------------------------------------------------------------------------------------------------------------------
        void CaltarixRepositorioAnexos_CALTARIX_Upload(object sender, CALTARIX_Upload_EventArgs e)
        {
            // With no file list, the handler returns before opening a connection.
            if (e.Arquivos == null)
                return;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            List<string> listaErro = new List<string>();

            foreach (UtilRepositorio.clsArquivo objArquivo in e.Arquivos)
            {
                // Files the component marks as not successful get no record and no error entry.
                if (objArquivo.Sucesso)
                {
                    // The name and the extension are stored in separate fields, so the uploaded
                    // file name is split into the two.
                    Diretorio.Pegar_Arquivo_e_Extensao(objArquivo.Arquivo, out string nomeArquivo, out string extArquivo);
                    clsOrdem_Producao_Anexo Anexo = new clsOrdem_Producao_Anexo(Util.Sessao.Sessao_Atual, objConexao);
                    Anexo.Ordem_Producao = myOrdem_Producao;
                    Anexo.Arquivo = nomeArquivo;
                    Anexo.Extensao = extArquivo;
                    // This is the per-order folder that _Carregar gave the component: the base
                    // folder plus the order ID.
                    Anexo.Caminho = caltarixRepositorioAnexos.CALTARIX_Caminho_Completo;

                    // A ChaveDuplicada_Exception is ignored, so a file that is already registered
                    // is not reported. Any other exception is added to the list with the file name
                    // and the message, and the loop goes on to the next file.
                    try
                    {
                        Anexo.Inserir();
                    }
                    catch (ChaveDuplicada_Exception)
                    {

                    }
                    catch (Exception ex)
                    {
                        listaErro.Add(nomeArquivo + extArquivo + " - " + ex.Message);
                    }
                }
            }

            objConexao.Fechar();

            // The warning lists one line per failed file. Those files are already in the
            // repository but have no database record.
            if (listaErro.Count > 0)
                Util.Mensagem.Exibir_Aviso("Os anexos abaixo subiram para o repositório, mas não foram registrados na ordem de produção:"
                                            + Environment.NewLine + Environment.NewLine +
                                            string.Join(Environment.NewLine, listaErro));
        }

        //-----------------------------------------------------------------------------------------------------------------------------
        private void Inicializar_Componentes()
        {
            layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        //-----------------------------------------------------------------------------------------------------------------------------
        public void Carregar(ConexaoSqlClient objConexao, clsOrdem_Producao objOrdem_Producao)
        {
            // Queries the order's attachments from the database, with the whole load placed
            // between CALTARIX_Trabalho_Iniciar and CALTARIX_Trabalho_Descansar.
            this.CALTARIX_Trabalho_Iniciar();
            this.myOrdem_Producao = objOrdem_Producao;

            Negocios.Producao.OP.Ordem_Producao_Anexos Anexos = new Ordem_Producao_Anexos(Util.Sessao.Sessao_Atual, objConexao);
            Anexos.Carregar(this.myOrdem_Producao);

            _Carregar(objConexao, Anexos);

            this.CALTARIX_Trabalho_Descansar();
        }
        public void Carregar(ConexaoSqlClient objConexao, Negocios.Producao.OP.Ordem_Producao objOP)
        {
            this.CALTARIX_Trabalho_Iniciar();
            // Takes the order from the header and uses the attachment list already held by objOP,
            // without a new query.
            this.myOrdem_Producao = objOP.Cabecalho.Ordem_Producao;

            _Carregar(objConexao, objOP.Anexos);

            this.CALTARIX_Trabalho_Descansar();
        }

        private void _Carregar(ConexaoSqlClient objConexao, Ordem_Producao_Anexos objAnexos)
        {
            //Configuração do caminho dos anexos
            string parametroAnexo = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_ORDEM_PRODUCAO").Valor;
            // The parameter holds a local repository ID, which is replaced by that repository's
            // Unidade_Completa. If the record does not load, the value becomes empty and the
            // control stays in message mode.
            if (!parametroAnexo.IsNullOrWhiteSpace())
            {
                //Caso o parâmetro de anexo esteja definido, deve considerar o caminho do repositório
                clsRepositorio_Local repositorioLocal = new clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao);
                repositorioLocal.ID = parametroAnexo;
                if (repositorioLocal.Carregar())
                    parametroAnexo = repositorioLocal.Unidade_Completa;
                else
                    parametroAnexo = string.Empty;
            }

            // When the path is empty nothing here runs, so the visibility and list left by any
            // earlier load remain as they were.
            if (!parametroAnexo.IsNullOrWhiteSpace())
            {
                layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                // The unit is joined directly, so it must end with a backslash. For example,
                // "D:\REPOS\" gives "D:\REPOS\ANEXOS\ORDEM DE PRODUÇÃO\", and order 152 then uses
                // "...\152\".
                myCaminho_Base_Anexos = parametroAnexo + @"ANEXOS\ORDEM DE PRODUÇÃO\";
                // Cleared first so that a reload does not add the same entries twice.
                caltarixRepositorioAnexos.CALTARIX_Limpar();

                foreach (clsOrdem_Producao_Anexo objANOP in objAnexos.Anexos)
                {
                    CALTARIXRepositorioAnexos.clsArquivo objNovo = new CALTARIXRepositorioAnexos.clsArquivo();
                    objNovo.Extensao = objANOP.Extensao;
                    objNovo.Local = objANOP.Caminho;
                    objNovo.Nome = objANOP.Arquivo;
                    // Tag keeps the attachment row's ID next to the displayed file.
                    objNovo.Tag = objANOP.ID;
                    caltarixRepositorioAnexos.CALTARIX_Adicionar(objNovo);
                }

                // Turns on delete and upload, which the designer leaves disabled. All settings,
                // including the per-order path, are applied before CALTARIX_Carregar, which is
                // called last.
                this.caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
                this.caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = true;
                this.caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;
                caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = myCaminho_Base_Anexos + myOrdem_Producao.ID + @"\";
                this.caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = true;
                this.caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;
                this.caltarixRepositorioAnexos.CALTARIX_Carregar();
            }
        }
        //-----------------------------------------------------------------------------------------------------------------------------
    }
}
