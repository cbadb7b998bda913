// Written from its callers: frmManutencao_Clientes creates one and hands it to its four views (uscManutencao_Clientes_Sintetico,
// _Movimento, _Ciclo_Faturamento, _Financeiro), which dock it (Carregar_Filtro) and build their list procedure through it
// (CALTARIX_Montar_Stored_Procedure(name, out bool filter set)); the form reloads the selected view on CALTARIX_Atualizar_Grid
// and the views reset their own fields on CALTARIX_Limpar_Filtros. The panel stands in no part of the first commit. Its
// fields are the customers (the customers' multi filter) and the customer's salesperson; like the invoices' filter
// (uscManutencao_Nota_Propria_Filtro) it always sends both parameters, a value when set and DBNull otherwise
// (@Cust_Pkey_IN: the chosen keys as an SQL IN list; @Cliente_Sell_Pkey_IN: the salesperson's key), and reports whether any
// was set, so the views can ask before loading every customer.
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Filtros;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes
{
    [ToolboxItem(false)]
    public class uscManutencao_Clientes_Filtro : XtraUserControl
    {
        private readonly CALTARIXFiltro_Cliente_Persistencia_Multi caltarixFiltro_Clientes = new CALTARIXFiltro_Cliente_Persistencia_Multi();
        private readonly CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor = new CALTARIXFiltro_Vendedor_searchLookUpEdit();
        private readonly SimpleButton simpleButton_Atualizar = new SimpleButton { Text = "Atualizar" };
        private readonly SimpleButton simpleButton_Limpar = new SimpleButton { Text = "Limpar filtros" };
        private bool myVendedores_Carregados;

        /// <summary>Asks the form to reload the view it shows.</summary>
        public event EventHandler CALTARIX_Atualizar_Grid;
        /// <summary>Raised after this panel's fields were cleared, so each view clears its own.</summary>
        public event EventHandler CALTARIX_Limpar_Filtros;

        public uscManutencao_Clientes_Filtro()
        {
            Dock = DockStyle.Fill;
            caltarixFiltro_Vendedor.CALTARIX_Permitir_Opcao_Todos = true;

            TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(4) };
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Clientes", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(caltarixFiltro_Clientes);
            caltarixFiltro_Clientes.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Vendedor", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(caltarixFiltro_Vendedor);
            caltarixFiltro_Vendedor.Dock = DockStyle.Fill;

            FlowLayoutPanel flowLayoutPanel_Botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Atualizar);
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Limpar);
            Controls.Add(tableLayoutPanel_Campos);
            Controls.Add(flowLayoutPanel_Botoes);

            simpleButton_Atualizar.Click += (s, e) => CALTARIX_Atualizar_Grid?.Invoke(this, EventArgs.Empty);
            simpleButton_Limpar.Click += (s, e) => Limpar();
            // The salespeople are read once, when the panel first shows in a view.
            VisibleChanged += (s, e) => { if (Visible && !myVendedores_Carregados) Carregar_Vendedores(); };
        }

        private void Carregar_Vendedores()
        {
            myVendedores_Carregados = true;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                caltarixFiltro_Vendedor.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Todos);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                objConexao?.Fechar();
            }
        }

        private void Limpar()
        {
            caltarixFiltro_Clientes.CALTARIX_Limpar();
            caltarixFiltro_Vendedor.CALTARIX_Limpar();
            CALTARIX_Limpar_Filtros?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The procedure named, with both filter parameters always present. bAlgum_Filtro_Preenchido is true when customers
        /// or a salesperson narrow the list.
        /// </summary>
        public Stored_Procedure CALTARIX_Montar_Stored_Procedure(string sNome_Stored_Procedure, out bool bAlgum_Filtro_Preenchido)
        {
            Stored_Procedure objSP = new Stored_Procedure(sNome_Stored_Procedure);
            bAlgum_Filtro_Preenchido = false;

            string sClientes = caltarixFiltro_Clientes.CALTARIX_Count > 0 ? caltarixFiltro_Clientes.CALTARIX_Clientes_SQL_IN : string.Empty;
            if (!string.IsNullOrWhiteSpace(sClientes))
            {
                objSP.Adicionar_Parametro("@Cust_Pkey_IN", SqlDbType.VarChar, sClientes, false);
                bAlgum_Filtro_Preenchido = true;
            }
            else
            {
                objSP.Adicionar_Parametro("@Cust_Pkey_IN", SqlDbType.VarChar, DBNull.Value, false);
            }

            BriveVan.Objetos.clsVendedor objVendedor = caltarixFiltro_Vendedor.CALTARIX_Vendedor;
            if (objVendedor != null)
            {
                objSP.Adicionar_Parametro("@Cliente_Sell_Pkey_IN", SqlDbType.VarChar, "'" + objVendedor.ID + "'", false);
                bAlgum_Filtro_Preenchido = true;
            }
            else
            {
                objSP.Adicionar_Parametro("@Cliente_Sell_Pkey_IN", SqlDbType.VarChar, DBNull.Value, false);
            }

            return objSP;
        }
    }
}
