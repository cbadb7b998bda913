/*
 * Collects the pre-quote list's filter values and hands them out through read-only properties that
 * read the editors each time they are called, so a caller always gets the current screen state.
 * The constructor places each editor in a titled box inside the shared filter container, relays
 * the container's refresh event as this control's own with itself as the sender, and loads the
 * salesperson lookup once. It then applies the defaults through Limpar_Filtros, the same method
 * the container's Limpar event runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXPeriodo;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    /// <summary>
    /// Written from its callers (uscFluxo_Vendas_CRM.cs creates it; uscFluxo_Vendas_CRM_Pre_Cotacao_Sintetico.cs docks it at its
    /// height and reads it for sp_uscFluxo_Vendas_CRM_Pre_Cotacao_Sintetico_Atualizar_Grid): the pre-quotes' filter. Situation
    /// (pending, quoted or all), period, customers, the pre-quote's ID, the customer's reference and the salesperson, in the filter
    /// container whose "Atualizar" raises CALTARIX_Atualizar_Grid and whose "Limpar" resets them (pending; last 30 days).
    /// </summary>
    public class uscFluxo_Vendas_CRM_Pre_Cotacao_Filtro : XtraUserControl
    {
        /// <summary>
        /// The enum names double as the radio items' stored values, which is what lets
        /// CALTARIX_Situacao turn the selection back into this enum.
        /// </summary>
        public enum eSit { Todos, Pendente, Cotados }

        public event EventHandler CALTARIX_Atualizar_Grid;

        private readonly CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal = new CALTARIXMenu_Navegacao_Filtro_Container();
        private readonly FlowLayoutPanel flowLayoutPanel_Filtros = new FlowLayoutPanel { Dock = DockStyle.Fill, Name = "flowLayoutPanel_Filtros", AutoScroll = true };
        private readonly RadioGroup radioGroup_Situacao = new RadioGroup { Name = "radioGroup_Situacao", Size = new Size(230, 24) };
        private readonly CALTARIXPeriodo caltarixPeriodo = new CALTARIXPeriodo { Name = "caltarixPeriodo", CALTARIX_Exibir_Atalho = true, Size = new Size(205, 43) };
        private readonly CALTARIXFiltro_Cliente_Persistencia_Multi caltarixFiltro_Cliente_Persistencia_Multi = new CALTARIXFiltro_Cliente_Persistencia_Multi { Name = "caltarixFiltro_Cliente_Persistencia_Multi", Size = new Size(260, 22) };
        private readonly TextEdit textEdit_ID = new TextEdit { Name = "textEdit_ID", Size = new Size(90, 20) };
        private readonly TextEdit textEdit_Referencia_Cliente = new TextEdit { Name = "textEdit_Referencia_Cliente", Size = new Size(140, 20) };
        private readonly CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_searchLookUpEdit = new CALTARIXFiltro_Vendedor_searchLookUpEdit { Name = "caltarixFiltro_Vendedor_searchLookUpEdit", Size = new Size(220, 20) };

        public eSit CALTARIX_Situacao => (eSit)Enum.Parse(typeof(eSit), Convert.ToString(radioGroup_Situacao.EditValue ?? eSit.Todos.ToString()));
        public bool CALTARIX_Data_Preenchida => caltarixPeriodo.CALTARIX_Data_Preenchida;
        public DateTime CALTARIX_Data_Inicial => caltarixPeriodo.CALTARIX_Data_Inicial;
        public DateTime CALTARIX_Data_Final => caltarixPeriodo.CALTARIX_Data_Final;
        public string CALTARIX_Cliente_SQL_IN => caltarixFiltro_Cliente_Persistencia_Multi.CALTARIX_Clientes_SQL_IN;
        /// <summary>
        /// Trimmed, so text made only of spaces reads as empty.
        /// </summary>
        public string CALTARIX_ID_Especifico => textEdit_ID.Text.Trim();
        public string CALTARIX_Referencia_Cliente => textEdit_Referencia_Cliente.Text.Trim();
        public clsVendedor CALTARIX_Vendedor => caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor;

        public uscFluxo_Vendas_CRM_Pre_Cotacao_Filtro()
        {
            Name = "uscFluxo_Vendas_CRM_Pre_Cotacao_Filtro";
            // Fixed height, which is the height hosts dock the filter at.
            Height = 132;
            radioGroup_Situacao.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(eSit.Pendente.ToString(), "Pendentes"));
            radioGroup_Situacao.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(eSit.Cotados.ToString(), "Cotados"));
            radioGroup_Situacao.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(eSit.Todos.ToString(), "Todos"));

            Adicionar("Situação", radioGroup_Situacao);
            Adicionar("Período", caltarixPeriodo);
            Adicionar("Clientes", caltarixFiltro_Cliente_Persistencia_Multi);
            Adicionar("Pré-Cotação", textEdit_ID);
            Adicionar("Referência do Cliente", textEdit_Referencia_Cliente);
            Adicionar("Vendedor", caltarixFiltro_Vendedor_searchLookUpEdit);

            uscMenu_Navegacao_Filtro_Container_Principal.Name = "uscMenu_Navegacao_Filtro_Container_Principal";
            uscMenu_Navegacao_Filtro_Container_Principal.Dock = DockStyle.Fill;
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(flowLayoutPanel_Filtros);
            Controls.Add(uscMenu_Navegacao_Filtro_Container_Principal);

            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => CALTARIX_Atualizar_Grid?.Invoke(this, e);
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => Limpar_Filtros();

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            // Only the salesperson lookup needs the database here, and its connection is closed
            // right after loading.
            caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Carregar(objConexao);
            objConexao.Fechar();

            // Runs last, so the defaults are applied to editors that are already built and loaded.
            Limpar_Filtros();
        }

        private void Adicionar(string sTitulo, Control objControle)
        {
            // Each box is sized from its control, 10 pixels wider and 28 taller, with the control
            // placed at (5, 23) below the caption. For example, the 230x24 radio group gets a
            // 240x52 box.
            GroupControl groupControl = new GroupControl { Text = sTitulo, Name = "groupControl_" + objControle.Name, Size = new Size(objControle.Width + 10, objControle.Height + 28) };
            objControle.Location = new Point(5, 23);
            groupControl.Controls.Add(objControle);
            flowLayoutPanel_Filtros.Controls.Add(groupControl);
        }

        public void Limpar_Filtros()
        {
            radioGroup_Situacao.EditValue = eSit.Pendente.ToString();
            // The period is recomputed from the clock on every reset, running from 30 days ago to
            // now, times included.
            caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;
            caltarixFiltro_Cliente_Persistencia_Multi.CALTARIX_Limpar();
            textEdit_ID.Text = string.Empty;
            textEdit_Referencia_Cliente.Text = string.Empty;
            // Null clears the salesperson choice, so CALTARIX_Vendedor returns null until one is
            // picked.
            caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor = null;
        }
    }
}
