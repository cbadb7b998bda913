/*
 * Lists the parameters of a saved SQL query in a grid and supplies their values to SQL text or to
 * a Crystal report. Carregar fetches the parameter rows for a query ID and adjusts their default
 * values. It then binds the rows to the grid. Only the Preencher button column can be edited, and
 * its button is the one way shown to change a value. Resolver_Formulas and
 * Adicionar_Parametros_Crystal read whatever rows are bound at the time they are called. Limpar
 * unbinds the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Componentes.Extensoes;
using BriveVan.Idiomas;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using static BriveVan.Util;

namespace BriveVan.Consultas._SQLQuery
{
    public class uscSQL_Explorer_Parametros : UserControl
    {
        /// <summary>
        /// Created in Carregar, keeping only the query ID. The Preencher button attaches it to each
        /// parameter it loads.
        /// </summary>
        private clsConsulta_SQL myConsulta;
        private DevExpress.XtraGrid.GridControl gridControl_Parametros;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Parametros;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn11;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private RepositoryItemButtonEdit repositoryItemButtonEdit_Preencher;
        private System.ComponentModel.IContainer components = null;

        public uscSQL_Explorer_Parametros()
        {
            InitializeComponent();
        }

        private void uscSQL_Explorer_Parametros_Load(object sender, EventArgs e)
        {
            // The handlers are attached on Load, and the grid styling is applied at the same
            // point.
            gridView_Parametros.ShowingEditor += GridView_Parametros_ShowingEditor;
            repositoryItemButtonEdit_Preencher.ButtonClick += RepositoryItemButtonEdit_Preencher_ButtonClick;
            Inicializar_Componentes();
        }

        private void RepositoryItemButtonEdit_Preencher_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // A negative handle means no data row has focus, for example when the grid is empty.
            if (gridView_Parametros.FocusedRowHandle<0)
                return;

            clsConsulta_SQL_Parametro objParametro = new clsConsulta_SQL_Parametro(Sessao.Sessao_Atual, Logon.String_Conexao);
            objParametro.Consulta_SQL = myConsulta;
            // The focused row's formula picks the parameter. The user is prompted only when
            // Carregar finds it, and the cell changes only when Pegar_Parametro returns true, so a
            // cancelled prompt leaves the old value.
            objParametro.Formula = gridView_Parametros.GetFocusedRowCellValue("sqlpr_formula").ToString();
            if (objParametro.Carregar())
            {
                string sValor = string.Empty;
                if (SQLQuery_Util.Pegar_Parametro(objParametro.Descricao, gridView_Parametros.GetFocusedRowCellValue("sqlpr_valor_padrao").ToString(), objParametro.Tipo, out sValor))
                {
                    gridView_Parametros.SetFocusedRowCellValue("sqlpr_valor_padrao", sValor);
                }
            }
            // Closed whether or not the parameter was found.
            objParametro.Conexao.Fechar();
            objParametro = null;
        }

        private void GridView_Parametros_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView objView = (GridView)sender;
            var objColunasPermitidas = new List<string> { "Preencher" };
            // Every column except Preencher cancels its editor. The grid is marked editable only
            // so the button can work.
            e.Cancel = !objColunasPermitidas.Contains(objView.FocusedColumn.FieldName.ToString());
        }

        private void Inicializar_Componentes()
        {
            var objAtributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.False
            };
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Parametros, objAtributos);

            gridView_Parametros.ViewCaption = Mensagens_Telas.SQLQuery_Util___GridView_Filtros_Caption;
        }

        internal void Limpar()
        {
            gridControl_Parametros.DataSource = null;
        }

        /// <summary>
        /// Replaces every occurrence of each row's formula with that row's value, going through the
        /// rows in grid order. String.Replace is ordinal and case-sensitive, and later rows see
        /// text that earlier rows have already replaced. For example, with one row whose formula is
        /// P1 and value is 10, "x = P1" becomes "x = 10".
        /// </summary>
        internal string Resolver_Formulas(string sTSQL)
        {
            string sRetorno = sTSQL;
            for (int q = 0; q <= gridView_Parametros.DataRowCount - 1; q++)
            {
                string sFormula = gridView_Parametros.GetRowCellValue(q, "sqlpr_formula").ToString();
                string sValor = gridView_Parametros.GetRowCellValue(q, "sqlpr_valor_padrao").ToString();
                sRetorno = sRetorno.Replace(sFormula, sValor);
            }
            return sRetorno;
        }

        /// <summary>
        /// Sends the same formula/value pairs to the report, using the formula text as the
        /// parameter name.
        /// </summary>
        internal void Adicionar_Parametros_Crystal(CALTARIXCrystalReports crystal)
        {
            for (int q = 0; q <= gridView_Parametros.DataRowCount - 1; q++)
            {
                string sFormula = gridView_Parametros.GetRowCellValue(q, "sqlpr_formula").ToString();
                string sValor = gridView_Parametros.GetRowCellValue(q, "sqlpr_valor_padrao").ToString();
                crystal.CALTARIX_Adicionar_Parametro(sFormula, sValor);
            }
        }

        internal void Carregar(string sID)
        {
            // Only the ID is set. This object serves purely as an identifier for the parameter
            // lookups.
            myConsulta = new clsConsulta_SQL(null);
            myConsulta.ID = sID;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            var objSP = new Stored_Procedure("sp_frmSQL_Explorer_Carregar_Consulta_Parametros");
            // Guid.Parse throws FormatException if sID is not a GUID.
            objSP.Adicionar_Parametro("@sqlpr_sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(myConsulta.ID), false);
            objConexao.Carregar_Stored_Procedure(objSP);

            // Adjusted before binding, so the grid shows the final values. The open connection is
            // reused for formula resolution and closed only after binding.
            Ajustar_Parametros(objConexao, objSP.Retorno_DataSet.Tables[0]);

            gridControl_Parametros.DataSource = objSP.Retorno_DataSet.Tables[0];
            objConexao.Fechar();
        }

        private void Ajustar_Parametros(ConexaoSqlClient objConexao, DataTable dtDados)
        {
            foreach (DataRow drLinha in dtDados.Rows)
            {
                int qTipo = Convert.ToInt32(drLinha["sqlpr_tipo"]);
                // For type 100, a user who cannot switch branches gets Filial_Padrao.ID forced as
                // the value. Other users keep the stored default.
                if (qTipo == 100)
                {
                    if (!Logon.Usuario_Logado.Pode_Alternar_Filiais)
                    {
                        drLinha["sqlpr_valor_padrao"] = Logon.Usuario_Logado.Filial_Padrao.ID;
                    }
                }
                
                string sValorPadrao = drLinha["sqlpr_valor_padrao"].ToString();
                string sPrimeiroCaractere = sValorPadrao.CALTARIX_Pegar_Esquerda(1);
                // A value starting with '#' is treated as a formula and replaced by what
                // Resolver_Formula returns. This check runs after the type-100 override, so it
                // sees the forced value.
                if (sPrimeiroCaractere == "#")
                {
                    drLinha["sqlpr_valor_padrao"] = clsConsulta_SQL_Parametro.Resolver_Formula(objConexao, sValorPadrao);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            gridControl_Parametros = new DevExpress.XtraGrid.GridControl();
            gridView_Parametros = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn5 = new GridColumn();
            gridColumn6 = new GridColumn();
            gridColumn11 = new GridColumn();
            gridColumn7 = new GridColumn();
            gridColumn8 = new GridColumn();
            gridColumn9 = new GridColumn();
            repositoryItemButtonEdit_Preencher = new RepositoryItemButtonEdit();
            ((ISupportInitialize)gridControl_Parametros).BeginInit();
            ((ISupportInitialize)gridView_Parametros).BeginInit();
            ((ISupportInitialize)repositoryItemButtonEdit_Preencher).BeginInit();
            SuspendLayout();

            gridControl_Parametros.Dock = DockStyle.Fill;
            gridControl_Parametros.Location = new System.Drawing.Point(0, 0);
            gridControl_Parametros.MainView = gridView_Parametros;
            gridControl_Parametros.Name = "gridControl_Parametros";
            gridControl_Parametros.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemButtonEdit_Preencher });
            gridControl_Parametros.Size = new System.Drawing.Size(802, 358);
            gridControl_Parametros.TabIndex = 3;
            gridControl_Parametros.ViewCollection.AddRange(new BaseView[] { gridView_Parametros });

            gridView_Parametros.Columns.AddRange(new GridColumn[] { gridColumn5, gridColumn6, gridColumn11, gridColumn7, gridColumn8, gridColumn9 });
            gridView_Parametros.GridControl = gridControl_Parametros;
            gridView_Parametros.Name = "gridView_Parametros";
            gridView_Parametros.OptionsView.ShowGroupPanel = false;
            gridView_Parametros.OptionsView.ShowViewCaption = true;
            gridView_Parametros.ViewCaption = "###";

            gridColumn5.Caption = "Parâmetro";
            gridColumn5.FieldName = "sqlpr_nome";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 0;
            gridColumn5.Width = 235;

            gridColumn6.Caption = "Valor";
            gridColumn6.FieldName = "sqlpr_valor_padrao";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.FixedWidth = true;
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 1;
            gridColumn6.Width = 165;

            gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn11.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn11.Caption = "Preencher";
            gridColumn11.ColumnEdit = repositoryItemButtonEdit_Preencher;
            gridColumn11.FieldName = "Preencher";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.OptionsColumn.FixedWidth = true;
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 2;

            gridColumn7.Caption = "Descrição";
            gridColumn7.FieldName = "sqlpr_descricao";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 3;
            gridColumn7.Width = 678;

            gridColumn8.Caption = "sqlpr_formula";
            gridColumn8.FieldName = "sqlpr_formula";
            gridColumn8.Name = "gridColumn8";

            gridColumn9.Caption = "sqlpr_tipo";
            gridColumn9.FieldName = "sqlpr_tipo";
            gridColumn9.Name = "gridColumn9";

            repositoryItemButtonEdit_Preencher.AutoHeight = false;
            repositoryItemButtonEdit_Preencher.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Redo) });
            repositoryItemButtonEdit_Preencher.ButtonsStyle = BorderStyles.Office2003;
            repositoryItemButtonEdit_Preencher.Name = "repositoryItemButtonEdit_Preencher";
            repositoryItemButtonEdit_Preencher.TextEditStyle = TextEditStyles.DisableTextEditor;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Parametros);
            Name = "uscSQL_Explorer_Parametros";
            Size = new System.Drawing.Size(802, 358);
            Load += uscSQL_Explorer_Parametros_Load;
            ((ISupportInitialize)gridControl_Parametros).EndInit();
            ((ISupportInitialize)gridView_Parametros).EndInit();
            ((ISupportInitialize)repositoryItemButtonEdit_Preencher).EndInit();
            ResumeLayout(false);
        }
    }
}
