/*
 * Shows a purchase order's attachments in the repository component, or the "unavailable" message
 * panel when no attachment repository is set up. Either Carregar overload stores the order, and
 * _Carregar then resolves the parameter ERP_REPOS_ANEXO_PEDIDO_COMPRA to a local repository drive,
 * swaps which layout item is visible, fills the component with the order's attachments and points
 * it at a per-order folder. After that, the component's upload and delete events insert or remove
 * the matching attachment records, each on a new connection, and its reload event calls Carregar
 * again with the stored order. Carregar must run before any of these events, since they all read
 * myPedido_Compra.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.IO;

using BriveVan.Componentes.CALTARIXRepositorioAnexos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Compras.Pedido_Compra;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;


namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    public partial class uscPedido_Compra_Anexos : DevExpress.XtraEditors.XtraUserControl
    {
        #region Construtor e Destrutor

        public uscPedido_Compra_Anexos()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the control starts with the message panel shown
            // and the repository hidden until _Carregar finds a repository.
            Inicializar_Componentes();

            caltarixRepositorioAnexos.CALTARIX_Upload += CaltarixRepositorioAnexos_CALTARIX_Upload;
            caltarixRepositorioAnexos.CALTARIX_Excluir += CaltarixRepositorioAnexos_CALTARIX_Excluir;
            
            // Reload opens its own connection from the logon string and reloads through the
            // clsPedido_Compra overload, so the attachment list is queried again from the
            // database.
            caltarixRepositorioAnexos.CALTARIX_Recarregar += delegate(object s, EventArgs e)
            {
                ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Carregar(myConexao, this.myPedido_Compra);
                myConexao.Fechar();
            };
        }

        /// <summary>
        /// Finds the stored record by order ID, name, location and extension, then deletes it. When
        /// the record is not found, or any step throws, the handler reports back by setting
        /// e.Cancelar and e.Cancelar_Exception instead of throwing.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Excluir(object sender, CALTARIXRepositorioAnexos.CALTARIX_Excluir_EventArgs e)
        {
            try
            {
                ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                
                clsPedido_Compra_Anexo myAnexo = new clsPedido_Compra_Anexo(Util.Sessao.Sessao_Atual, myConexao);
                // The lookup only needs the order's ID, so a new order object carrying just that
                // ID is built.
                myAnexo.Pedido_Compra = new clsPedido_Compra(null) { ID = myPedido_Compra.ID };
                myAnexo.Arquivo = e.Arquivo.Nome;
                myAnexo.Caminho = e.Arquivo.Local;
                myAnexo.Extensao = e.Arquivo.Extensao;

                if(myAnexo.Carregar_Por_Caminho())
                {
                    myAnexo.Excluir();
                    myConexao.Fechar();
                }
                else
                {
                    myConexao.Fechar();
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
        /// Runs once files have been sent to the repository and links each item marked Sucesso to
        /// the current order. Items without Sucesso are skipped silently.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Upload(object sender, CALTARIXRepositorioAnexos.CALTARIX_Upload_EventArgs e)
        {
            if (e.Arquivos == null)
                return;

            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            List<string> lstErros = new List<string>();

            foreach (Componentes.Repositorio.UtilRepositorio.clsArquivo item in e.Arquivos)
            {
                if (item.Sucesso)
                {
                    string ArquivoNome, ArquivoExtensao;
                    Diretorio.Pegar_Arquivo_e_Extensao(item.Arquivo, out ArquivoNome, out ArquivoExtensao);

                    clsPedido_Compra_Anexo myAnexo = new clsPedido_Compra_Anexo(Util.Sessao.Sessao_Atual, myConexao);
                    myAnexo.Pedido_Compra = this.myPedido_Compra;
                    myAnexo.Arquivo = ArquivoNome;
                    myAnexo.Extensao = ArquivoExtensao;
                    // The record's path is the component's current folder, which _Carregar sets to
                    // the base path plus the order ID.
                    myAnexo.Caminho = this.caltarixRepositorioAnexos.CALTARIX_Caminho_Completo;

                    try
                    {
                        myAnexo.Inserir();

                    }
                    catch (CALTARIX.Exceptions.SQL_Server.ChaveDuplicada_Exception)
                    { }
                    catch (Exception ex)
                    {
                        lstErros.Add(ArquivoNome + ArquivoExtensao + " - " + ex.Message);
                    }
                }
            }

            myConexao.Fechar();

            // Other insert failures are gathered and shown together in a single warning, because
            // those files are already in the repository but are not linked to the order.
            if (lstErros.Count > 0)

                Util.Mensagem.Exibir_Aviso("Os anexos abaixo subiram para o repositório, mas não foram registrados no pedido de compra:" + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, lstErros));
        }

        #endregion

        #region Componentes

        private void Inicializar_Componentes()
        {
            layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Set by both Carregar overloads and read by the upload, delete and reload handlers.
        /// </summary>
        private clsPedido_Compra myPedido_Compra { get; set; }

        #endregion

        #region Carregamento

        string myCaminho_Base_Anexos = string.Empty;

        /// <summary>
        /// Queries the order's attachments from the database before filling the component.
        /// </summary>
        public void Carregar(ConexaoSqlClient objConexao,clsPedido_Compra objPedido_Compra)
        {
            this.CALTARIX_Trabalho_Iniciar();

            this.myPedido_Compra = objPedido_Compra;

            Pedido_Compra_Anexos myAnexos = new Pedido_Compra_Anexos(Util.Sessao.Sessao_Atual,objConexao);
            myAnexos.Carregar(this.myPedido_Compra);

            _Carregar(objConexao,myAnexos);

            this.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Uses the order header and the attachment list already loaded into the Pedido_Compra
        /// object, without querying again.
        /// </summary>
        public void Carregar(ConexaoSqlClient objConexao, Pedido_Compra objPedido)
        {
            this.CALTARIX_Trabalho_Iniciar();

            this.myPedido_Compra = objPedido.Cabecalho.Pedido;
            _Carregar(objConexao, objPedido.Anexos);

            this.CALTARIX_Trabalho_Descansar();
        }

        private void _Carregar(ConexaoSqlClient objConexao, Pedido_Compra_Anexos objAnexos)
        {
            // The parameter holds a repository ID; a blank value means no repository is
            // configured.
            string myParametro = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_PEDIDO_COMPRA", "").Valor;

            if (!myParametro.IsNullOrWhiteSpace())
            {
                clsRepositorio_Local myRepositorio = new clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao);
                myRepositorio.ID = myParametro;

                // An ID whose repository does not load is cleared, so the control is treated as
                // having no repository.
                if (myRepositorio.Carregar())
                    myParametro = myRepositorio.Unidade_Completa;
                else
                    myParametro = string.Empty;
            }


            // Without a resolved drive, visibility and contents stay as they were.
            if (!myParametro.IsNullOrWhiteSpace())
            {
                layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                // With a drive of R:\ and order 57, this gives R:\ANEXOS\PEDIDO DE COMPRA\ here
                // and R:\ANEXOS\PEDIDO DE COMPRA\57\ as the component path further down. No
                // separator is added between the two, so the value is used exactly as it ends.
                myCaminho_Base_Anexos = myParametro + @"ANEXOS\PEDIDO DE COMPRA\";

                // Cleared first so that a reload replaces the list rather than appending
                // duplicates.
                caltarixRepositorioAnexos.CALTARIX_Limpar();

                foreach (clsPedido_Compra_Anexo myAnexo in objAnexos.Anexos)
                {
                    CALTARIXRepositorioAnexos.clsArquivo myArquivo = new CALTARIXRepositorioAnexos.clsArquivo();
                    myArquivo.Extensao = myAnexo.Extensao;
                    myArquivo.Local = myAnexo.Caminho;
                    myArquivo.Nome = myAnexo.Arquivo;
                    // Keeps the record ID with each file entry.
                    myArquivo.Tag = myAnexo.ID;

                    caltarixRepositorioAnexos.CALTARIX_Adicionar(myArquivo);
                }

                caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = true;
                caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;
                caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = myCaminho_Base_Anexos + this.myPedido_Compra.ID + @"\";
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = true;
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;
                // Called last, after the path and the options have been set.
                caltarixRepositorioAnexos.CALTARIX_Carregar();

            }
        }

        #endregion
    }
}
