/*
 * Shows, in a read-only grid with summed quantity columns, the production orders a stored
 * procedure returns for the product of a sales-order item row. Carregar takes the row from the
 * caller, sends only its seli_prod_fkey and binds the first result table. It closes the connection
 * and ends the busy state in a finally block. A fixed message panel above the grid explains the
 * list, and Limpar only unbinds the grid.
 */
using BriveVan.Componentes.Extensoes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Consultas.Central_Informacoes.Pedido_Venda
{
    /// <summary>
    /// Panel listing the production orders for one product. Callers must call Carregar again
    /// whenever the selected order item changes; nothing here reloads on its own.
    /// </summary>
    public class uscInfo_PV_OP : UserControl
    {
        /// <summary>
        /// Replaced on each Carregar and cleared by Limpar, and the footer totals follow whatever
        /// is bound.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        /// <summary>
        /// The twelve columns bind by FieldName. Solicitado, Produzido and Pendente (gridColumn7 to
        /// gridColumn9) carry Sum summaries formatted N2.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        /// <summary>
        /// Its text is set once in InitializeComponent, and Carregar does not change it.
        /// </summary>
        private Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem1;

        private System.ComponentModel.IContainer components = null;


        public uscInfo_PV_OP()
        {

            InitializeComponent();
            // Runs after InitializeComponent because it restyles gridView_Consulta, which only
            // exists once the designer code has built it.
            Inicializar_Componentes();
        } // public uscInfo_PV_OP()

        #region Métodos Privados

        private void Inicializar_Componentes()
        {
            // Uses the same settings as the invoice panel, but each panel builds its own object,
            // so changing one leaves the other as it is.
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

            // The footer is switched on in atrib so the Sum summaries on Solicitado, Produzido and
            // Pendente have a row to show in.
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, atrib);
        } // Inicializar_Componentes()

        #endregion

        #region Métodos Públicos
        public void Limpar()
        {
            // Clearing the source also empties the footer totals, since they sum over the bound
            // rows.
            gridControl_Consulta.DataSource = null;
        } // public void Limpar()

        /// <summary>
        /// The row must carry seli_prod_fkey. A missing column throws, and a DBNull value is sent
        /// as an empty string rather than as SQL NULL.
        /// </summary>
        public void Carregar(DataRow row)
        {
            // Started before the connection exists, and the matching CALTARIX_Trabalho_Descansar
            // runs in the finally block.
            ExtControl.CALTARIX_Trabalho_Iniciar(this);

            // Declared outside the try so the finally block can reach it to call Fechar.
            CALTARIX.ConexaoSqlClient atmos = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_uscInfo_PV_OP_Carregar");

                // Only the product key is sent, so every order item for the same product shows the
                // same list.
                sp.Adicionar_Parametro("@pror_prod_fkey", SqlDbType.Char, row["seli_prod_fkey"].ToString());

                // Runs the procedure and fills sp.Retorno_DataSet, whose first table is bound
                // next.
                atmos.Carregar_Stored_Procedure(sp);

                // Columns bind by FieldName. A result column the procedure renames shows as blank,
                // with no error.
                gridControl_Consulta.DataSource = sp.Retorno_DataSet.Tables[0];
            }
            finally
            {
                // These run even if the procedure call throws, so the connection is closed and the
                // panel leaves its busy state.
                atmos.Fechar();

                // Runs after Fechar, so the busy state ends only once the connection is closed.
                ExtControl.CALTARIX_Trabalho_Descansar(this);
            }
        } // public void Carregar(DataRow row)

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
        /// Adding the grid before the message panel makes WinForms dock the panel to the top first,
        /// which leaves the Fill grid 470 of the 508 pixels. The Sum items use N2, so rows with
        /// pror_qty 10 and 2.5 give a Solicitado footer of 12.50, with the decimal separator of the
        /// current culture.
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
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            caltarixPainelMensagem1 = new Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem();
            ((ISupportInitialize)gridControl_Consulta).BeginInit();
            ((ISupportInitialize)gridView_Consulta).BeginInit();
            SuspendLayout();
            // 
            // gridControl_Consulta
            // 
            gridControl_Consulta.Dock = DockStyle.Fill;
            gridControl_Consulta.Location = new Point(0, 38);
            gridControl_Consulta.MainView = gridView_Consulta;
            gridControl_Consulta.Name = "gridControl_Consulta";
            gridControl_Consulta.Size = new Size(855, 470);
            gridControl_Consulta.TabIndex = 0;
            gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Consulta });
            // 
            // gridView_Consulta
            // 
            gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn7, gridColumn8, gridColumn9, gridColumn10, gridColumn11, gridColumn12 });
            gridView_Consulta.GridControl = gridControl_Consulta;
            gridView_Consulta.Name = "gridView_Consulta";
            gridView_Consulta.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.Caption = "OP";
            gridColumn1.FieldName = "pror_docu_numb";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 85;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.Caption = "Emissão";
            gridColumn2.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn2.FieldName = "pror_regi_date";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 85;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "PV Atendido";
            gridColumn3.FieldName = "selo_docu_numb";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 85;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Cliente";
            gridColumn4.FieldName = "Cliente";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 150;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Vendedor";
            gridColumn5.FieldName = "Vendedor";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 4;
            gridColumn5.Width = 85;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.Caption = "Previsão";
            gridColumn6.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn6.FieldName = "pror_prev_date";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 5;
            gridColumn6.Width = 85;
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn7.Caption = "Solicitado";
            gridColumn7.DisplayFormat.FormatString = "{0:N2}";
            gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn7.FieldName = "pror_qty";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "pror_qty", "{0:N2}") });
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 6;
            // 
            // gridColumn8
            // 
            gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn8.Caption = "Produzido";
            gridColumn8.DisplayFormat.FormatString = "{0:N2}";
            gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn8.FieldName = "Produzido";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Produzido", "{0:N2}") });
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 7;
            // 
            // gridColumn9
            // 
            gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn9.Caption = "Pendente";
            gridColumn9.DisplayFormat.FormatString = "{0:N2}";
            gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn9.FieldName = "pror_qtde_pendente";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "pror_qtde_pendente", "{0:N2}") });
            gridColumn9.Visible = true;
            gridColumn9.VisibleIndex = 8;
            // 
            // gridColumn10
            // 
            gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn10.Caption = "Progr";
            gridColumn10.FieldName = "OP_Programada";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.Visible = true;
            gridColumn10.VisibleIndex = 9;
            gridColumn10.Width = 60;
            // 
            // gridColumn11
            // 
            gridColumn11.Caption = "Tipo OP";
            gridColumn11.FieldName = "Tipo_OP";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 10;
            // 
            // gridColumn12
            // 
            gridColumn12.Caption = "Status OP";
            gridColumn12.FieldName = "Status_OP";
            gridColumn12.Name = "gridColumn12";
            gridColumn12.Visible = true;
            gridColumn12.VisibleIndex = 11;
            // 
            // caltarixPainelMensagem1
            // 
            caltarixPainelMensagem1.BackColor = SystemColors.Info;
            caltarixPainelMensagem1.CALTARIX_Mensagem = "A lista abaixo exibe todas as Ordens de Produção Pendentes para o produto selecionado. Ordens de Produção concluídas não são exibidas.";
            caltarixPainelMensagem1.CALTARIX_Mensagem_Fonte = new Font("Tahoma", 8.25F);
            caltarixPainelMensagem1.CALTARIX_Mensagem_ForeColor = Color.FromArgb(40, 40, 40);
            caltarixPainelMensagem1.Dock = DockStyle.Top;
            caltarixPainelMensagem1.Location = new Point(0, 0);
            caltarixPainelMensagem1.Margin = new Padding(2);
            caltarixPainelMensagem1.Name = "caltarixPainelMensagem1";
            caltarixPainelMensagem1.Size = new Size(855, 38);
            caltarixPainelMensagem1.TabIndex = 15;
            // 
            // uscInfo_PV_OP
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Consulta);
            Controls.Add(caltarixPainelMensagem1);
            Name = "uscInfo_PV_OP";
            Size = new Size(855, 508);
            ((ISupportInitialize)gridControl_Consulta).EndInit();
            ((ISupportInitialize)gridView_Consulta).EndInit();
            ResumeLayout(false);
        }

        #endregion

    } // public class uscInfo_PV_OP
} // namespace BriveVan.Consultas.Central_Informacoes.Pedido_Venda
