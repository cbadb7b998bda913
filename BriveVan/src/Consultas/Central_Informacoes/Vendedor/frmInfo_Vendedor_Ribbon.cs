/*
 * Ribbon form that shows one vendedor's information, with a lookup for switching to another
 * vendedor. The constructor fills the lookup with active vendedores and preselects the one passed
 * in. It loads that vendedor through Carregar_Vendedor on one shared connection, then builds the
 * Fechar button, and only after that subscribes to lookup changes. Each later selection reloads
 * the panel through Carregar_Vendedor, and clearing the selection empties the panel. A logged
 * vendedor without access to other vendedores' data is always shown their own record, with the
 * lookup locked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    public partial class frmInfo_Vendedor_Ribbon : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Holds the vendedor on display; its ID is overwritten by each selection or by the access
        /// rule, and Carregar then refreshes the rest.
        /// </summary>
        private BriveVan.Objetos.clsVendedor myVendedor = new Objetos.clsVendedor(Util.Sessao.Sessao_Atual);

        public frmInfo_Vendedor_Ribbon(BriveVan.Objetos.clsVendedor vendedor)
        {
            this.myVendedor.ID = vendedor.ID;

            InitializeComponent();

            Inicializar_Componentes();

            #region [ Eventos ]

            // Subscribed after Inicializar_Componentes, so setting the initial selection at
            // startup does not run this handler and load the vendedor a second time.
            this.caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (this.caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor == null)
                {
                    // With no vendedor selected, the previous info control is removed and nothing
                    // is loaded.
                    this.xtraUserControl_Main.Controls.Clear();
                    return;
                }
                        
                this.myVendedor.ID = this.caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor.ID;
                // No connection is passed here, so Carregar_Vendedor opens its own and closes it
                // when done.
                Carregar_Vendedor();
            };

            #endregion
        }

        private void Inicializar_Componentes()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                this.caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                // The list is limited to active vendedores, and the all option is turned off on
                // the line above.
                this.caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Carregar(objConexao, BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Apenas_Ativos);
                this.caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor = this.myVendedor;

                Carregar_Vendedor(objConexao);
            }
            catch (Exception erro)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro myErro = new Componentes.CALTARIXErro.caltarixErro();
                myErro.CALTARIX_Processar_Erro(erro, this);
            }
            finally
            {
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            // Runs after the finally block, so the Fechar button is created even when loading
            // failed.
            Criar_Ribbon();
        }

        private void Carregar_Vendedor(CALTARIX.ConexaoSqlClient objConexao = null)
        {
            this.xtraUserControl_Main.CALTARIX_Trabalho_Iniciar();

            // True only when this call opened the connection itself; a connection passed in by the
            // caller is left for the caller to close.
            bool bFechar_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                if (Util.Logon.Vendedor_Logado != null)
                {
                    // Without this permission the chosen ID is replaced by the logged vendedor's,
                    // and the lookup becomes read-only so no other vendedor can be picked.
                    if (!Util.Logon.Vendedor_Logado.Permitir_Acesso_Metas_Outros_Vendedores)
                    {
                        this.myVendedor.ID = Util.Logon.Vendedor_Logado.ID;
                        this.caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor = this.myVendedor;
                        this.caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;
                    }
                }

                //Carregar o vendedor
                this.myVendedor.Conexao = objConexao;
                this.myVendedor.Carregar();

                this.Text = "VENDEDOR: " + this.myVendedor.Codigo;

                // The previous info control is removed before the new one is added, so switching
                // vendedores leaves only one in the panel.
                this.xtraUserControl_Main.Controls.Clear();
                //Cria o form que exibe as informacoes do vendedor
                BriveVan.Consultas.Central_Informacoes.Vendedor.uscInfo_Vendedor _uscInfo_Vendedor = new Central_Informacoes.Vendedor.uscInfo_Vendedor(this.myVendedor);
                _uscInfo_Vendedor.Dock = System.Windows.Forms.DockStyle.Fill;
                _uscInfo_Vendedor.Carregar(objConexao);
                this.xtraUserControl_Main.Controls.Add(_uscInfo_Vendedor);
            }

            catch (Exception erro)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro myErro = new Componentes.CALTARIXErro.caltarixErro();
                myErro.CALTARIX_Processar_Erro(erro, this);
            }
            finally
            {
                if (bFechar_Conexao)
                    if (objConexao != null)
                        if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();

                // Pairs with CALTARIX_Trabalho_Iniciar at the top; because it sits in finally, it
                // also runs after an error.
                this.xtraUserControl_Main.CALTARIX_Trabalho_Descansar();
            }
        }

        public void Criar_Ribbon()
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Fechar = this.ribbonPage_Principal.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            barButtonItem_Fechar.ItemClick += (e, s) =>
            {
                this.Close();
            };
        }
    }
}
