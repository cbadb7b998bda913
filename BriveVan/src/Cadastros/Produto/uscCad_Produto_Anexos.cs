/*
 * Shows a product's attachments in a repository control and keeps the product's attachment records
 * in the database in step with files uploaded or deleted through that control. Carregar reads the
 * product's attachment records and a repository parameter. If that parameter resolves to a local
 * repository path, Carregar hides the unavailable-service message, fills the control and points it
 * at the product's own folder. The control's upload and delete events insert or remove attachment
 * rows, and its reload event calls Carregar again. Produto must be set before Carregar or any of
 * these events run.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Produto
{
    public partial class uscCad_Produto_Anexos : XtraUserControl
    {
        #region Propriedades

        /// <summary>
        /// Can only be set from outside; Carregar, both event handlers and Pode_Editar_Anexos read
        /// it.
        /// </summary>
        public BriveVan.Objetos.clsProduto Produto { private get; set; }

        /// <summary>
        /// Optional. While it is null, Pode_Editar_Anexos allows editing for any product that has a
        /// key.
        /// </summary>
        BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD myCALTARIXCadastroCRUD_Produto;

        /// <summary>
        /// Carregar sets this to the resolved repository path plus ANEXOS\PRODUTO\; the product key
        /// folder is added only when the control's path is set.
        /// </summary>
        string myCaminho_Base_Anexos = string.Empty;

        public BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos CALTARIX_Controle_RepositorioAnexos
        {
            get { return caltarixRepositorioAnexos; }
        }

        public BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD caltarixCadastroCRUD_Produto
        {
            set
            {
                myCALTARIXCadastroCRUD_Produto = value;
                // Every state change of the CRUD control recomputes edit permission, so upload and
                // delete follow its Carregado state.
                myCALTARIXCadastroCRUD_Produto.CALTARIX_Estado_Mudou_Depois += (s, e) => caltarixRepositorioAnexos.CALTARIX_Habilitar_Edicao(Pode_Editar_Anexos());
            }
        }

        #endregion

        #region Construtores

        public uscCad_Produto_Anexos()
        {
            // InitializeComponent must run first, because Inicializar_Componentes uses the layout
            // items it creates.
            InitializeComponent();

            Inicializar_Componentes();

            caltarixRepositorioAnexos.CALTARIX_Upload += CaltarixRepositorioAnexos_CALTARIX_Upload;
            caltarixRepositorioAnexos.CALTARIX_Excluir += CaltarixRepositorioAnexos_CALTARIX_Excluir;
            caltarixRepositorioAnexos.CALTARIX_Recarregar += (s, e) => Carregar();
        }

        #endregion

        #region Métodos de Eventos
        /// <summary>
        /// Builds a bare product that holds only the current key, then fills in name, path and
        /// extension from the file the control is deleting. The record is deleted only when
        /// Carregar_Por_Caminho finds it. Otherwise, or on any exception, the event is cancelled
        /// and the reason goes back to the control through Cancelar_Exception.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Excluir(object sender, BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.CALTARIX_Excluir_EventArgs e)
        {
            try
            {
                CALTARIX.ConexaoSqlClient objConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.clsProduto_Anexo objProduto_Anexo = new BriveVan.Objetos.clsProduto_Anexo(
                    Util.Sessao.Sessao_Atual,
                    objConn
                );

                objProduto_Anexo.Produto = new BriveVan.Objetos.clsProduto((BriveVan.Objetos.clsSessao)null) { Pkey = Produto.Pkey };
                objProduto_Anexo.Arquivo = e.Arquivo.Nome;
                objProduto_Anexo.Caminho = e.Arquivo.Local;
                objProduto_Anexo.Extensao = e.Arquivo.Extensao;

                if (objProduto_Anexo.Carregar_Por_Caminho())
                {
                    objProduto_Anexo.Excluir();
                    objConn.Fechar();
                }
                else
                {
                    objConn.Fechar();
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
        /// All files share one connection, and only files whose Sucesso flag is set get a record. A
        /// duplicate-key error is ignored, so an existing record stays as it is. Other errors are
        /// collected and reported together in one warning, because those files already reached the
        /// repository.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Upload(object sender, BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.CALTARIX_Upload_EventArgs e)
        {
            if (e.Arquivos == null)
                return;

            CALTARIX.ConexaoSqlClient objConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            List<string> erros = new List<string>();
            foreach (Componentes.Repositorio.UtilRepositorio.clsArquivo objArquivo in e.Arquivos)
            {
                if (objArquivo.Sucesso)
                {
                    string nome, extensao;
                    CALTARIX.IO.Diretorio.Pegar_Arquivo_e_Extensao(objArquivo.Arquivo, out nome, out extensao);

                    BriveVan.Objetos.clsProduto_Anexo objProduto_Anexo = new BriveVan.Objetos.clsProduto_Anexo(
                        Util.Sessao.Sessao_Atual,
                        objConn
                    );

                    objProduto_Anexo.Produto = this.Produto;
                    objProduto_Anexo.Arquivo = nome;
                    objProduto_Anexo.Extensao = extensao;
                    // The control's current path, which is the product folder that Carregar set.
                    objProduto_Anexo.Caminho = caltarixRepositorioAnexos.CALTARIX_Caminho_Completo;

                    try
                    {
                        objProduto_Anexo.Inserir();
                    }
                    catch (CALTARIX.Exceptions.SQL_Server.ChaveDuplicada_Exception)
                    {
                    }
                    catch (Exception ex)
                    {
                        erros.Add(nome + extensao + " - " + ex.Message);
                    }
                }
            }
            objConn.Fechar();

            if (erros.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso(
                    "Os anexos abaixo subiram para o repositório, mas não foram registrados no produto:" + 
                    Environment.NewLine + Environment.NewLine + 
                    string.Join(Environment.NewLine, erros)
                );
            }

        }
        #endregion
        #region Métodos

        void Inicializar_Componentes()
        {
            // The message panel shows until Carregar finds a usable repository path.
            layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Returns null on success or the caught exception, and never throws it. The records are
        /// loaded before the path is resolved, so a failure while loading leaves the control
        /// unchanged.
        /// </summary>
        public Exception Carregar()
        {
            CALTARIX.ConexaoSqlClient objConn = null;
            try { 
            objConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Negocios.Comum.Produto.Produto_Anexos objNegocio_Produto_Anexos = new BriveVan.Negocios.Comum.Produto.Produto_Anexos(
                Util.Sessao.Sessao_Atual,
                objConn
            );

            objNegocio_Produto_Anexos.Carregar(Produto);
            // Carregar caminho do repositorio de anexos
            string caminho = BriveVan.Objetos.clsParametro.Pegar(objConn, "ERP_REPOS_ANEXO_PRODUTO", "").Valor;
            if (!caminho.IsNullOrWhiteSpace())
            {
                BriveVan.Objetos.Repositorio.clsRepositorio_Local objRepositorio_Local = new BriveVan.Objetos.Repositorio.clsRepositorio_Local(
                    Util.Sessao.Sessao_Atual,
                    objConn
                );
                objRepositorio_Local.ID = caminho;
                if (objRepositorio_Local.Carregar())
                    caminho = objRepositorio_Local.Unidade_Completa;
                else
                    caminho = string.Empty;
            }
            // An empty path keeps the message panel visible and leaves the control unfilled.
            if (!caminho.IsNullOrWhiteSpace())
            {
                layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                // The base is joined without a separator, so Unidade_Completa must end with one.
                // For example, "D:\R\" and key "12" give D:\R\ANEXOS\PRODUTO\12\ at the line that
                // sets the control's path.
                myCaminho_Base_Anexos = caminho + @"ANEXOS\PRODUTO\";

                // Popular repositório de anexos
                caltarixRepositorioAnexos.CALTARIX_Limpar();
                foreach (BriveVan.Objetos.clsProduto_Anexo anexo in objNegocio_Produto_Anexos.Anexos)
                {
                    BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.clsArquivo repositorioArq =
                        new BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.clsArquivo();
                    repositorioArq.Extensao = anexo.Extensao;
                    repositorioArq.Local = anexo.Caminho;
                    repositorioArq.Nome = anexo.Arquivo;
                    // Keeps the record ID with each entry shown in the control.
                    repositorioArq.Tag = anexo.ID;
                    caltarixRepositorioAnexos.CALTARIX_Adicionar(repositorioArq);
                }

                // Upload and delete follow edit permission, while download stays on.
                bool edicao = Pode_Editar_Anexos();
                caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = edicao;
                caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;
                caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = myCaminho_Base_Anexos + Produto.Pkey + @"\";
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = edicao;
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;
                caltarixRepositorioAnexos.CALTARIX_Carregar();
            }

            // The finally block closes the connection again only if it is still open, which covers
            // the exception path.
            objConn.Fechar();

            
            return null;
            }

            catch(Exception ex) { return ex; }
            finally { if (objConn is not null && objConn.Estado_Conexao == System.Data.ConnectionState.Open) objConn.Fechar();}
        }

        /// <summary>
        /// Clears the control's entries and path but leaves the panel visibility as it is.
        /// </summary>
        public void Limpar()
        {
            caltarixRepositorioAnexos.CALTARIX_Limpar();
            caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = string.Empty;
        }

        bool Pode_Editar_Anexos()
        {
            // Returns false without a product key, true without a CRUD control, and otherwise true
            // only when the CRUD control's state is Carregado.
            if (Produto is null || Produto.Pkey.IsNullOrWhiteSpace())
                return false;
            else if (myCALTARIXCadastroCRUD_Produto is null)
                return true;
            else
                return myCALTARIXCadastroCRUD_Produto.CALTARIX_Estado_Atual == Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eStatus_Cadastro.Carregado;
        }

        public void Salvar()
        {
        }

        public void Validar(BriveVan._Util.Seguranca.clsRestricoes objRestricoes)
        {
        }

        #endregion
    }
}
