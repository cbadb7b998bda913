/*
 * Hosts the Kardex sheet user control in a ribbon form and keeps the window title in step with the
 * product it shows. The constructor builds the control and hooks its events. Carregar_Produto
 * reads a product by key on its own connection, hands it to the control, lets the control add its
 * items to the Principal ribbon page, and then swaps the control into the main panel or shows the
 * error there instead.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace BriveVan.Estoque.Kardex
{
    public partial class frmManutencao_Kardex_Ficha : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private uscManutencao_Kardex_Ficha myUscManutencao_Kardex_Ficha;

        public frmManutencao_Kardex_Ficha()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            myUscManutencao_Kardex_Ficha = new uscManutencao_Kardex_Ficha(this);
            myUscManutencao_Kardex_Ficha.Dock = System.Windows.Forms.DockStyle.Fill;
            myUscManutencao_Kardex_Ficha.Carregar();

            // Until one of these two events fires, the title keeps the designer text "Kardex:
            // {0}".
            myUscManutencao_Kardex_Ficha.CALTARIX_Carregou_Produto += (s, e) =>
            {
                this.Text = "Kardex: " + myUscManutencao_Kardex_Ficha.CALTARIX_Produto.Codigo.Trim();
            };

            myUscManutencao_Kardex_Ficha.CALTARIX_Descarregou_Produto += (s, e) =>
            {
                this.Text = "Kardex: Vazio";
            };
        }

        public void Carregar_Produto(String sProd_Pkey)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                Objetos.clsProduto produto = new Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                produto.Pkey = sProd_Pkey;
                produto.Carregar_Para_Persistencia(Objetos.ClasseBase.eCarregar_Persistencia_Por.Pkey);

                // The connection is closed as soon as the product is read; the control receives
                // the loaded object, not the connection.
                objConexao.Fechar();

                myUscManutencao_Kardex_Ficha.Carregar_Produto(produto, true);
                myUscManutencao_Kardex_Ficha.Criar_Ribbon(ribbonPage_Principal);

                // Clearing first removes any earlier control or error display, so the panel holds
                // only this one child.
                panelControl_Main.Controls.Clear();
                panelControl_Main.Controls.Add(myUscManutencao_Kardex_Ficha);
            }
            catch (Exception ex)
            {
                Componentes.CALTARIXErro.caltarixErro objErro = new Componentes.CALTARIXErro.caltarixErro();

                panelControl_Main.Controls.Clear();
                objErro.CALTARIX_Processar_Erro(ex, panelControl_Main);
            }
            finally
            {
                // Covers an exception thrown before the earlier Fechar call, which would otherwise
                // leave the connection open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
