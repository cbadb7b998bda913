/*
 * Shows, in a read-only grid, the invoices a stored procedure returns for the sales-order item
 * held in Row, either for that item alone or for its whole order. The radio group's value picks
 * which key Carregar sends: the item key under SELECIONADO, the owning order key otherwise, with
 * the other parameter set to NULL. Each change of the radio group calls Carregar again, so Row
 * must be set before the user can touch the filter. Limpar only unbinds the grid, and Row and the
 * filter keep their values for the next load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Consultas.Central_Informacoes.Pedido_Venda
{
    /// <summary>
    /// Panel listing invoices for the sales order in Row. The radio group chooses one item or the
    /// whole order.
    /// </summary>
    public class uscInfo_PV_Nota : UserControl
    {
        /// <summary>
        /// Must be set before the first Carregar and before the user changes the filter, because
        /// the filter handler reads it right away. When it is null, Carregar throws.
        /// </summary>
        public DataRow Row { get; set; }

        /// <summary>
        /// Its DataSource is replaced with the procedure's first result table on each Carregar and
        /// set to null by Limpar.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Filtro;
        /// <summary>
        /// The eight columns bind by FieldName to result columns such as prod_bar__code and
        /// fiou_docu_numb, so a result column with another name shows blank.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;

        private System.ComponentModel.IContainer components = null;

        public uscInfo_PV_Nota()
        {

            // InitializeComponent sets the radio group to SELECIONADO before the handler below is
            // attached, so building the control runs no query while Row is still null.
            InitializeComponent();
            Inicializar_Componentes();

            // Each filter change queries the database again, using whatever Row holds at that
            // moment.
            radioGroup_Filtro.EditValueChanged += ((s, e) =>
            {
                Carregar();
            });
        } // public uscInfo_PV_Nota()

        #region Métodos Privados

        private void Inicializar_Componentes()
        {

            // Asks for a read-only grid with wrapped headers, zebra rows, horizontal lines only
            // and a footer, and no auto-filter row, group panel, search panel or selection
            // checkboxes.
            Componentes.Extensoes.ExtGridView.GridView_Atributos atrib = new Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
            };

            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, atrib);
        } // Inicializar_Componentes()

        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Unbinds the grid without touching Row or the filter, so the next Carregar or filter
        /// change fills it again.
        /// </summary>
        public void Limpar()
        {
            gridControl_Consulta.DataSource = null;
        } // public void Limpar()

        public void Carregar()
        {
            Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);

            // Each call builds its own connection object from the logon connection string, and
            // Fechar below closes it.
            CALTARIX.ConexaoSqlClient atmos = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_uscInfo_PV_Nota_Carregar");

            // The comparison is against the item values set in InitializeComponent. Renaming an
            // item value sends every selection to the whole-order branch.
            if (radioGroup_Filtro.EditValue.ToString() == "SELECIONADO")
            {
                // Exactly one of the two keys is non-null. The procedure is called either per item
                // or per order, never both.
                sp.Adicionar_Parametro("@fise_selo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                // Guid.Parse throws FormatException when seli_pkey is DBNull or not a GUID,
                // because the value is converted to text first.
                sp.Adicionar_Parametro("@fise_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Row["seli_pkey"].ToString()));
            }
            else
            {
                // Whole-order mode keys on the order that owns the selected item, so any item of
                // the order gives the same list.
                sp.Adicionar_Parametro("@fise_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Row["seli_selo_fkey"].ToString()));
                sp.Adicionar_Parametro("@fise_seli_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            }

            // Runs the procedure and fills sp.Retorno_DataSet, whose first table is bound next.
            atmos.Carregar_Stored_Procedure(sp);

            gridControl_Consulta.DataSource = sp.Retorno_DataSet.Tables[0];

            // As in the production-order panel, an exception before this point leaves the
            // connection open and the busy state on.
            atmos.Fechar();

            Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
        } // public void Carregar()

        #endregion
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is added before the radio group, so WinForms docks the radio group to the top
        /// first and the Fill grid takes the remaining 440 pixels. Reversing the two Add calls
        /// would let the grid cover the whole control and sit under the radio group.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            radioGroup_Filtro = new DevExpress.XtraEditors.RadioGroup();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((ISupportInitialize)gridControl_Consulta).BeginInit();
            ((ISupportInitialize)gridView_Consulta).BeginInit();
            ((ISupportInitialize)radioGroup_Filtro.Properties).BeginInit();
            SuspendLayout();
            // 
            // gridControl_Consulta
            // 
            gridControl_Consulta.Dock = DockStyle.Fill;
            gridControl_Consulta.Location = new Point(0, 33);
            gridControl_Consulta.MainView = gridView_Consulta;
            gridControl_Consulta.Name = "gridControl_Consulta";
            gridControl_Consulta.Size = new Size(1128, 440);
            gridControl_Consulta.TabIndex = 0;
            gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Consulta });
            // 
            // gridView_Consulta
            // 
            gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn7, gridColumn8 });
            gridView_Consulta.GridControl = gridControl_Consulta;
            gridView_Consulta.Name = "gridView_Consulta";
            gridView_Consulta.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Código";
            gridColumn1.FieldName = "prod_bar__code";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 105;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Descrição";
            gridColumn2.FieldName = "prod_desc";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 235;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "Emissão";
            gridColumn3.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn3.FieldName = "fiou_date";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 85;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.Caption = "Nota Fiscal";
            gridColumn4.FieldName = "fiou_docu_numb";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 85;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn5.Caption = "Quantidade";
            gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn5.FieldName = "fise_qty";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 4;
            gridColumn5.Width = 85;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Transportadora";
            gridColumn6.FieldName = "carr_desc";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 5;
            gridColumn6.Width = 210;
            // 
            // radioGroup_Filtro
            // 
            radioGroup_Filtro.Dock = DockStyle.Top;
            radioGroup_Filtro.EditValue = "SELECIONADO";
            radioGroup_Filtro.Location = new Point(0, 0);
            radioGroup_Filtro.Name = "radioGroup_Filtro";
            radioGroup_Filtro.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Center;
            radioGroup_Filtro.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem("SELECIONADO", "Faturamentos Apenas do Item Selecionado"), new DevExpress.XtraEditors.Controls.RadioGroupItem("TODOS", "Todos os Faturamentos do Pedido") });
            radioGroup_Filtro.Size = new Size(1128, 33);
            radioGroup_Filtro.TabIndex = 17;
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.Caption = "Saída Real";
            gridColumn7.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn7.FieldName = "fiex_data_saida_real";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 6;
            gridColumn7.Width = 85;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "Motorista";
            gridColumn8.FieldName = "fiou_carr_motorista_nome";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 7;
            gridColumn8.Width = 130;
            // 
            // uscInfo_PV_Nota
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Consulta);
            Controls.Add(radioGroup_Filtro);
            Name = "uscInfo_PV_Nota";
            Size = new Size(1128, 473);
            ((ISupportInitialize)gridControl_Consulta).EndInit();
            ((ISupportInitialize)gridView_Consulta).EndInit();
            ((ISupportInitialize)radioGroup_Filtro.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

    } // public class uscInfo_PV_Nota
} // namespace BriveVan.Consultas.Central_Informacoes.Pedido_Venda
