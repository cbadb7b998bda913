/*
 * Builds the order filter panel and exposes what the user chose through read-only properties. Each
 * control is a field, wrapped by Adicionar in a titled group and placed in a flow panel inside the
 * navigation filter container. That container's update event is raised again with this control as
 * sender, and its clear event resets the fields through Limpar_Filtros. The constructor loads the
 * branch and salesperson lookups on one connection, then applies the defaults last, so the default
 * branch is set into a lookup whose list is already filled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXPeriodo;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    /// <summary>
    /// Written from its callers (uscFluxo_Vendas_Pedido_Analitico.cs, uscFluxo_Vendas_Pedido_Analitico_Pivot.cs and
    /// uscFluxo_Vendas_Pedido_Sintetico_Pivot.cs dock it as their CALTARIX_Painel_Filtros): the sales flow's order filter, built as
    /// the quote filter (uscFluxo_Vendas_Pedido_Filtro) over the fields of Negocios' Pedido_Filtro that the order lists read:
    /// the seller restriction the host is given (Filtro_Sell_Restricao_IN_TSQL), branch, customers, products (by item or by grade),
    /// period (by emission or delivery), order number, customer's order, technical description and salesperson, in the filter
    /// container whose "Atualizar" raises CALTARIX_Atualizar_Grid and whose "Limpar" resets them (branch: the user's; period: last
    /// 30 days).
    /// </summary>
    public class uscFluxo_Vendas_Pedido_Filtro : XtraUserControl
    {
        /// <summary>
        /// Raised with this control as sender, not the container, so a handler can read the filter
        /// properties straight from the sender.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        private readonly CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal = new CALTARIXMenu_Navegacao_Filtro_Container();
        private readonly FlowLayoutPanel flowLayoutPanel_Filtros = new FlowLayoutPanel { Dock = DockStyle.Fill, Name = "flowLayoutPanel_Filtros", AutoScroll = true };
        private readonly CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit = new CALTARIXFiltro_Filial_searchLookUpEdit { Name = "caltarixFiltro_Filial_searchLookUpEdit", Size = new Size(220, 20) };
        private readonly CALTARIXFiltro_Cliente_Persistencia_Multi caltarixFiltro_Cliente_Persistencia_Multi = new CALTARIXFiltro_Cliente_Persistencia_Multi { Name = "caltarixFiltro_Cliente_Persistencia_Multi", Size = new Size(260, 22) };
        private readonly CALTARIXFiltro_Produto_Persistencia_Multi caltarixFiltro_Produto_Persistencia_Multi = new CALTARIXFiltro_Produto_Persistencia_Multi { Name = "caltarixFiltro_Produto_Persistencia_Multi", Size = new Size(260, 22) };
        private readonly RadioGroup radioGroup_Tipo_Produto = new RadioGroup { Name = "radioGroup_Tipo_Produto", Size = new Size(140, 24) };
        private readonly CALTARIXPeriodo caltarixPeriodo = new CALTARIXPeriodo { Name = "caltarixPeriodo", CALTARIX_Exibir_Atalho = true, Size = new Size(205, 43) };
        private readonly RadioGroup radioGroup_Tipo_Data = new RadioGroup { Name = "radioGroup_Tipo_Data", Size = new Size(150, 24) };
        private readonly TextEdit textEdit_Pedido = new TextEdit { Name = "textEdit_Pedido", Size = new Size(110, 20) };
        private readonly TextEdit textEdit_Pedido_Cliente = new TextEdit { Name = "textEdit_Pedido_Cliente", Size = new Size(110, 20) };
        private readonly TextEdit textEdit_Descricao_Tecnica = new TextEdit { Name = "textEdit_Descricao_Tecnica", Size = new Size(180, 20) };
        private readonly CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_searchLookUpEdit = new CALTARIXFiltro_Vendedor_searchLookUpEdit { Name = "caltarixFiltro_Vendedor_searchLookUpEdit", Size = new Size(220, 20) };

        /// <summary>
        /// Set once in the constructor, where null becomes an empty string, so readers never get
        /// null. No control shows or edits it.
        /// </summary>
        public string Filtro_Sell_Restricao_IN_TSQL { get; }
        public clsFilial Filial => caltarixFiltro_Filial_searchLookUpEdit.Filial;
        public string Clientes_SQL_IN => caltarixFiltro_Cliente_Persistencia_Multi.CALTARIX_Clientes_SQL_IN;
        /// <summary>
        /// Only the exact value "GRADE" selects Grade; null or any other value falls back to Item.
        /// The string must match the item value added in the constructor.
        /// </summary>
        public Pedido_Filtro.eTipo_Filtro_Produto Tipo_Filtro_Produto => Convert.ToString(radioGroup_Tipo_Produto.EditValue) == "GRADE" ? Pedido_Filtro.eTipo_Filtro_Produto.Grade : Pedido_Filtro.eTipo_Filtro_Produto.Item;
        public string Produtos_SQL_IN => caltarixFiltro_Produto_Persistencia_Multi.CALTARIX_Produtos_SQL_IN;
        /// <summary>
        /// Same rule as the product type: only "ENTREGA" selects delivery date, and anything else,
        /// null included, means emission date.
        /// </summary>
        public Pedido_Filtro.eTipo_Filtro_Data Tipo_Filtro_Data => Convert.ToString(radioGroup_Tipo_Data.EditValue) == "ENTREGA" ? Pedido_Filtro.eTipo_Filtro_Data.Entrega : Pedido_Filtro.eTipo_Filtro_Data.Emissao;
        public bool Data_Preenchida => caltarixPeriodo.CALTARIX_Data_Preenchida;
        public DateTime Data_Inicial => caltarixPeriodo.CALTARIX_Data_Inicial;
        public DateTime Data_Final => caltarixPeriodo.CALTARIX_Data_Final;
        /// <summary>
        /// Trimmed on every read, so a number typed with spaces, or only spaces, reaches the caller
        /// as the bare text or as an empty string.
        /// </summary>
        public string Pedido => textEdit_Pedido.Text.Trim();
        public string Pedido_Cliente => textEdit_Pedido_Cliente.Text.Trim();
        public string Descricao_Tecnica => textEdit_Descricao_Tecnica.Text.Trim();
        public clsVendedor Vendedor => caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor;

        public uscFluxo_Vendas_Pedido_Filtro(string sFiltro_Sell_Restricao_IN_TSQL)
        {
            Filtro_Sell_Restricao_IN_TSQL = sFiltro_Sell_Restricao_IN_TSQL ?? string.Empty;
            Name = "uscFluxo_Vendas_Pedido_Filtro";

            // The item values "ITEM", "GRADE", "EMISSAO" and "ENTREGA" are the strings that the
            // properties above and Limpar_Filtros compare and assign. Renaming one means changing
            // all three places.
            radioGroup_Tipo_Produto.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("ITEM", "Item"));
            radioGroup_Tipo_Produto.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("GRADE", "Grade"));
            radioGroup_Tipo_Data.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("EMISSAO", "Emissão"));
            radioGroup_Tipo_Data.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("ENTREGA", "Entrega"));

            // The order of these calls is the order the groups flow on screen, left to right and
            // then wrapping.
            Adicionar("Filial", caltarixFiltro_Filial_searchLookUpEdit);
            Adicionar("Clientes", caltarixFiltro_Cliente_Persistencia_Multi);
            Adicionar("Produtos", caltarixFiltro_Produto_Persistencia_Multi);
            Adicionar("Produto por", radioGroup_Tipo_Produto);
            Adicionar("Período", caltarixPeriodo);
            Adicionar("Data de", radioGroup_Tipo_Data);
            Adicionar("Pedido", textEdit_Pedido);
            Adicionar("Pedido do Cliente", textEdit_Pedido_Cliente);
            Adicionar("Descrição Técnica", textEdit_Descricao_Tecnica);
            Adicionar("Vendedor", caltarixFiltro_Vendedor_searchLookUpEdit);

            uscMenu_Navegacao_Filtro_Container_Principal.Name = "uscMenu_Navegacao_Filtro_Container_Principal";
            uscMenu_Navegacao_Filtro_Container_Principal.Dock = DockStyle.Fill;
            // The flow panel goes into the container's InternalPanel, and the container fills this
            // control, so the filters scroll inside the container's frame.
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(flowLayoutPanel_Filtros);
            Controls.Add(uscMenu_Navegacao_Filtro_Container_Principal);

            // The container's own sender is dropped and this control is passed instead; the event
            // arguments pass through unchanged.
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => CALTARIX_Atualizar_Grid?.Invoke(this, e);
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => Limpar_Filtros();

            // The lookups are loaded once, on one connection.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The "all" option is switched on before each lookup is loaded.
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(objConexao);
            caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Carregar(objConexao);
            objConexao.Fechar();

            // Runs after the lookups are loaded, so the user's branch and the empty salesperson
            // are set on filled lists. It also sets the 30-day period shown at first.
            Limpar_Filtros();
        }

        /// <summary>
        /// Wraps a control in a captioned group sized from the control. Example: a 220×20 control
        /// gives a 230×48 group, with the control at (5,23). The 23 clears the caption, and 28 = 23
        /// + 5 leaves a 5-pixel bottom margin.
        /// </summary>
        private void Adicionar(string sTitulo, Control objControle)
        {
            GroupControl groupControl = new GroupControl { Text = sTitulo, Name = "groupControl_" + objControle.Name, Size = new Size(objControle.Width + 10, objControle.Height + 28) };
            objControle.Location = new Point(5, 23);
            groupControl.Controls.Add(objControle);
            flowLayoutPanel_Filtros.Controls.Add(groupControl);
        }

        /// <summary>
        /// Called by the constructor and by the container's clear event, and public for hosts. It
        /// only resets values and does not raise CALTARIX_Atualizar_Grid, so the grid refreshes
        /// only when "Atualizar" is used.
        /// </summary>
        public void Limpar_Filtros()
        {
            caltarixFiltro_Filial_searchLookUpEdit.Filial = Util.Logon.Filial_Atual;
            caltarixFiltro_Cliente_Persistencia_Multi.CALTARIX_Limpar();
            caltarixFiltro_Produto_Persistencia_Multi.CALTARIX_Limpar();
            radioGroup_Tipo_Produto.EditValue = "ITEM";
            radioGroup_Tipo_Data.EditValue = "EMISSAO";
            // Both ends take DateTime.Now with its time of day. Example: at 14:00, the start is
            // 14:00 thirty days earlier and the end is 14:00 today.
            caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;
            textEdit_Pedido.Text = string.Empty;
            textEdit_Pedido_Cliente.Text = string.Empty;
            textEdit_Descricao_Tecnica.Text = string.Empty;
            // Null leaves no salesperson chosen, so Vendedor returns whatever the lookup yields
            // with no selection.
            caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor = null;
        }
    }
}
