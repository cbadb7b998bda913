/*
 * Shows one vendedor's information in a plain form. The constructor keeps only the vendedor's ID,
 * and the public Carregar must be called afterwards to open a connection, load the vendedor, set
 * the window title and fill the main area with a uscInfo_Vendedor control. Errors go to the shared
 * error handler, and the connection is closed at the end if it is still open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    public partial class frmInfo_Vendedor : XtraForm
    {
        private BriveVan.Objetos.clsVendedor myVendedor = new Objetos.clsVendedor(Util.Sessao.Sessao_Atual);

        public frmInfo_Vendedor(BriveVan.Objetos.clsVendedor vendedor)
        {
            // Only the ID is taken from the argument; every other field of myVendedor is filled
            // later by Carregar.
            this.myVendedor.ID = vendedor.ID;

            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            //Atualizar o form
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(true);
        }

        public void Carregar()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                //Carregar o vendedor
                this.myVendedor.Conexao = objConexao;
                this.myVendedor.Carregar();

                this.Text = "VENDEDOR: " + this.myVendedor.Codigo + " - " + this.myVendedor.Fantasia;
                    
                //Cria o form que exibe as informacoes do vendedor
                BriveVan.Consultas.Central_Informacoes.Vendedor.uscInfo_Vendedor _uscInfo_Vendedor = new Central_Informacoes.Vendedor.uscInfo_Vendedor(this.myVendedor);
                _uscInfo_Vendedor.Dock = System.Windows.Forms.DockStyle.Fill;
                // The child control loads through the same connection before the finally block
                // closes it.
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
                // objConexao stays null if its constructor threw, so this check keeps the finally
                // block from raising a second exception.
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
