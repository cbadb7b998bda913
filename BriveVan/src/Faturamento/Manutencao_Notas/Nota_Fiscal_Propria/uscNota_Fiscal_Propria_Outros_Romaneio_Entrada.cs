/*
 * Provides a user control for returning components to stock. The user looks up an OP, picks one of
 * its dispatch lists, and edits how much of each component comes back and at what cost. Configurar
 * must run first: it stores the ID used by the search and the info used by the date helpers.
 * Buscar fills the combo, and selecting an item triggers Carregar_Componentes, which loads
 * myComponentes from a stored procedure and binds it to the grid. Remover marks grid rows Deleted.
 * Conferir checks the edits, and Linhas turns the surviving rows into entry lines for the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using static BriveVan.Util;
using Nota_Fiscal_Propria_Romaneios = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Romaneios;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNota_Fiscal_Propria_Outros_Romaneio_Entrada : XtraUserControl
    {
        public string Prom_Pkey
        {
            // Reads the key of the selected combo item through the helper. Carregar_Componentes
            // and Conferir treat string.Empty as meaning no dispatch list is chosen.
            get { return UtilNota_Fiscal_Propria.Chave_Lista(comboBoxEdit_Romaneio); }
        }

        public string Romaneio_Texto
        {
            get { return comboBoxEdit_Romaneio.Text; }
        }

        public DateTime? Data_Movimento
        {
            // Combines the date and time editors into one value through the helper, which also
            // receives myInfo. The result is nullable, so callers must handle a missing date.
            get { return UtilNota_Fiscal_Propria.Data_Hora_Romaneio(myInfo, dateEdit_Data, timeEdit_Hora); }
        }

        /// <summary>
        /// Builds one entry line per component still listed. It is empty before a dispatch list is
        /// loaded.
        /// </summary>
        public List<Nota_Fiscal_Propria_Romaneios.Linha_Entrada> Linhas
        {
            get
            {
                var vLista = new List<Nota_Fiscal_Propria_Romaneios.Linha_Entrada>();
                if (myComponentes == null) return vLista;

                foreach (DataRow vrLinha in myComponentes.Rows)
                {
                    // Rows removed by the user stay in the table as Deleted, and reading their
                    // values would throw.
                    if (vrLinha.RowState == DataRowState.Deleted) continue;

                    // Null database values get fixed defaults here. Almx_ID becomes int.MinValue,
                    // while Quantidade and Custo become 0. For example, a row with an empty Custo
                    // is sent with Custo 0.
                    vLista.Add(new Nota_Fiscal_Propria_Romaneios.Linha_Entrada
                    {
                        Produto_Pkey = vrLinha["Prod_Pkey"].ToString(),
                        Codigo = vrLinha["Codigo"].ToString(),
                        Almoxarifado_Pkey = vrLinha["Almx_Pkey"].ToString(),
                        Almoxarifado_ID = vrLinha["Almx_ID"] == DBNull.Value ? int.MinValue : Convert.ToInt32(vrLinha["Almx_ID"]),
                        Quantidade = vrLinha["Quantidade"] == DBNull.Value ? 0m : Convert.ToDecimal(vrLinha["Quantidade"]),
                        Custo = vrLinha["Custo"] == DBNull.Value ? 0m : Convert.ToDecimal(vrLinha["Custo"])
                    });
                }

                return vLista;
            }
        }

        /// <summary>
        /// Set only by Configurar and handed to the date helpers in Configurar, Data_Movimento and
        /// Conferir.
        /// </summary>
        private Nota_Fiscal_Propria_Romaneios.Vinculo_Info myInfo;

        /// <summary>
        /// Holds int.MinValue until Configurar runs. Buscar passes it to the OP search helper.
        /// </summary>
        private int myFiou_ID = int.MinValue;

        /// <summary>
        /// Is the same object the grid uses as its DataSource, so cell edits and Remover's deletes
        /// land directly in it. It is null when no list is loaded or the last load failed.
        /// </summary>
        private DataTable myComponentes;

        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private TextEdit textEdit_OP;
        private SimpleButton simpleButton_Buscar;
        private TextEdit textEdit_Produto;
        private ComboBoxEdit comboBoxEdit_Romaneio;
        private DateEdit dateEdit_Data;
        private TimeEdit timeEdit_Hora;
        private MemoEdit memoEdit_Aviso;
        private SimpleButton simpleButton_Remover;
        private GridControl gridControl_Componentes;
        private GridView gridView_Componentes;
        private GridColumn gridColumn_Codigo;
        private GridColumn gridColumn_Descricao;
        private GridColumn gridColumn_Unidade;
        private GridColumn gridColumn_Almoxarifado;
        private GridColumn gridColumn_Saldo;
        private GridColumn gridColumn_Quantidade;
        private GridColumn gridColumn_Custo;
        private GridColumn gridColumn_Prod_Pkey;
        private GridColumn gridColumn_Almx_Pkey;
        private GridColumn gridColumn_Almx_ID;
        private LayoutControlItem layoutControlItem_OP;
        private LayoutControlItem layoutControlItem_Buscar;
        private LayoutControlItem layoutControlItem_Produto;
        private LayoutControlItem layoutControlItem_Romaneio;
        private LayoutControlItem layoutControlItem_Data;
        private LayoutControlItem layoutControlItem_Hora;
        private LayoutControlItem layoutControlItem_Aviso;
        private LayoutControlItem layoutControlItem_Remover;
        private EmptySpaceItem emptySpaceItem_Remover;
        private LayoutControlItem layoutControlItem_Componentes;

        public uscNota_Fiscal_Propria_Outros_Romaneio_Entrada()
        {
            InitializeComponent();

            // The view must be editable for the Quantidade and Custo cells to accept input.
            gridView_Componentes.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False
            });

            // Só quantidade e custo são editáveis: o restante é o de onde o componente saiu no romaneio.
            gridView_Componentes.CALTARIX_Definir_Campos_Editaveis("Quantidade", "Custo");

            simpleButton_Buscar.Click += (s, e) => Buscar();

            // Pressing Enter in the OP box runs the same search as the button.
            textEdit_OP.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return) Buscar();
            };

            // Choosing another dispatch list reloads the grid from the database, so edits and
            // removals made on the previous list are lost.
            comboBoxEdit_Romaneio.SelectedIndexChanged += (s, e) => Carregar_Componentes();

            simpleButton_Remover.Click += (s, e) => Remover();
        }

        /// <summary>
        /// This must run before the user searches. Until then myFiou_ID stays int.MinValue and
        /// myInfo stays null, and both the search and the date checks use them.
        /// </summary>
        public void Configurar(int iFiou_ID, Nota_Fiscal_Propria_Romaneios.Vinculo_Info objInfo)
        {
            myFiou_ID = iFiou_ID;
            myInfo = objInfo;

            // The helper prepares the date and time editors and fills the read-only notice memo
            // with this text.
            UtilNota_Fiscal_Propria.Configurar_Data_Romaneio(objInfo, dateEdit_Data, timeEdit_Hora, memoEdit_Aviso,
                "Os componentes voltam ao estoque pelo tipo de movimento da nota, no almoxarifado de onde saíram. "
                + "Cada um volta no máximo o que saiu no romaneio e ainda não voltou.");
        }

        private void Buscar()
        {
            // Clearing everything first means a failed or empty search leaves no dispatch list or
            // grid from the previous order.
            comboBoxEdit_Romaneio.Properties.Items.Clear();
            comboBoxEdit_Romaneio.EditValue = null;
            textEdit_Produto.Text = string.Empty;

            myComponentes = null;
            gridControl_Componentes.DataSource = null;

            DataSet vDados;
            // The helper receives the OP and product boxes. When it returns false, the method
            // stops and the control stays in the cleared state set above.
            if (!UtilNota_Fiscal_Propria.Buscar_OP_Romaneio(myFiou_ID, textEdit_OP, textEdit_Produto, out vDados)) return;

            // Uma OP pode ter mais de um romaneio baixado: cada um devolve os seus próprios componentes.
            foreach (DataRow vrLinha in vDados.Tables[1].Rows)
            {
                // Each row of the second result table becomes one item, keyed by Prom_Pkey. For
                // example, Sequencia 2 with Componentes 3 is shown as "2 (3 componente(s) a
                // devolver)".
                comboBoxEdit_Romaneio.CALTARIX_Adicionar_Item(vrLinha["Prom_Pkey"].ToString(),
                    string.Format("{0} ({1} componente(s) a devolver)", vrLinha["Sequencia"], vrLinha["Componentes"]));
            }

            // With no items, the user is warned and the grid stays empty, so Conferir later
            // reports that no dispatch list was chosen.
            if (comboBoxEdit_Romaneio.Properties.Items.Count == 0)
            {
                Mensagem.Exibir_Aviso("A OP não tem romaneio baixado com componente a devolver.");
                return;
            }

            // Setting the index raises SelectedIndexChanged, and that event loads the components
            // grid.
            comboBoxEdit_Romaneio.SelectedIndex = 0;
        }

        private void Carregar_Componentes()
        {
            // Clearing first means a failed load leaves myComponentes null instead of showing the
            // previous list's rows.
            myComponentes = null;
            gridControl_Componentes.DataSource = null;

            if (Prom_Pkey == string.Empty) return;

            ConexaoSqlClient vConexao = null;
            try
            {
                // Paired with Trabalho.Descansar in finally. The catch also calls Descansar before
                // reporting the error.
                Trabalho.Iniciar(true);

                vConexao = new ConexaoSqlClient(Logon.String_Conexao);

                // Only the first table of the result is used. Its Saldo, Custo, Codigo, Prod_Pkey,
                // Almx_Pkey and Almx_ID columns are read later by Conferir and Linhas.
                var vSP = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Romaneio_Entrada_Componentes");
                // A key that is not a GUID throws here and goes to the catch below.
                vSP.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, new Guid(Prom_Pkey), false);

                vConexao.Carregar_Stored_Procedure(vSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                DataTable dtDados = vSP.Retorno_DataSet.Tables[0];

                // A quantidade a devolver começa igual ao saldo; componentes sem saldo saem da lista.
                dtDados.Columns.Add("Quantidade", typeof(decimal));

                // AcceptChanges must follow these deletes. It detaches the zero-balance rows, so
                // the loop below never writes to a Deleted row, which would throw.
                foreach (DataRow vrLinha in dtDados.Select("Saldo <= 0"))
                    vrLinha.Delete();
                // After this, every remaining row is Unchanged. A row removed later by the user
                // stays in the table as Deleted instead of vanishing, and Linhas and Conferir skip
                // it.
                dtDados.AcceptChanges();

                // Each row starts at its full balance. For example, Saldo 4.5 gives Quantidade
                // 4.5, so by default everything still outstanding comes back.
                foreach (DataRow vrLinha in dtDados.Rows)
                    vrLinha["Quantidade"] = vrLinha["Saldo"];

                // Runs after the fill, so only Quantidade and Custo can still be changed through
                // the grid.
                foreach (DataColumn vrColuna in dtDados.Columns)
                    vrColuna.ReadOnly = vrColuna.ColumnName != "Quantidade" && vrColuna.ColumnName != "Custo";

                // Assigned only after every step succeeded, so an exception leaves myComponentes
                // null.
                myComponentes = dtDados;
                gridControl_Componentes.DataSource = myComponentes;
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
            }
            finally
            {
                Trabalho.Descansar();

                // The connection is closed only when it actually opened.
                if (vConexao != null && vConexao.Estado_Conexao == ConnectionState.Open)
                {
                    vConexao.Fechar();
                }
            }
        }

        private void Remover()
        {
            // Returns null when the grid has no focused data row, for example when it is empty.
            DataRow vrLinha = gridView_Componentes.GetFocusedDataRow();
            if (vrLinha == null) return;

            // This control has no undo. A removed row returns only when the list is loaded again
            // through the combo or a new search.
            vrLinha.Delete();
        }

        /// <summary>
        /// Returns string.Empty when everything passes, otherwise the first message found. The
        /// order is dispatch list, date, at least one positive quantity, then each row.
        /// </summary>
        public string Conferir()
        {
            // Commits the cell still open in the editor. Without this, a quantity typed but not
            // yet confirmed would be left out of the checks.
            gridView_Componentes.CloseEditor();
            // Pushes the edited row's values into the DataTable so the checks below read them.
            gridView_Componentes.UpdateCurrentRow();

            if (Prom_Pkey == string.Empty)
                return "Busque a OP e escolha o romaneio cujos componentes voltam ao estoque.";

            // The helper returns string.Empty when the date is acceptable, which is what this
            // comparison relies on.
            string vsAviso = UtilNota_Fiscal_Propria.Conferir_Data_Romaneio(myInfo, dateEdit_Data);
            if (vsAviso != string.Empty) return vsAviso;

            // When the load failed, myComponentes is null and Linhas is empty. This return then
            // also keeps the loop below from touching a null table.
            if (!Linhas.Exists(x => x.Quantidade > 0m))
                return "Informe a quantidade de pelo menos um componente.";

            // Checks rows in table order and stops at the first problem. Quantities are validated
            // before costs within each row.
            foreach (DataRow vrLinha in myComponentes.Rows)
            {
                if (vrLinha.RowState == DataRowState.Deleted) continue;

                // Reads an empty quantity as 0, the same way Linhas does, so the check and the
                // sent value agree.
                decimal vdQuantidade = vrLinha["Quantidade"] == DBNull.Value ? 0m : Convert.ToDecimal(vrLinha["Quantidade"]);
                if (vdQuantidade < 0m)
                    return string.Format("A quantidade do item [{0}] não pode ser negativa.", vrLinha["Codigo"]);

                // Each row is checked against its own balance. With Saldo 5, a quantity of 6 is
                // rejected and 5 is accepted. A row may stay at 0 if another row is positive.
                if (vdQuantidade > Convert.ToDecimal(vrLinha["Saldo"]))
                    return string.Format("O item [{0}] pode voltar no máximo {1:#,###,##0.00####}, o que saiu no romaneio e ainda não voltou.",
                        vrLinha["Codigo"], Convert.ToDecimal(vrLinha["Saldo"]));

                // An empty cost is allowed here and is sent as 0 by Linhas.
                if (vrLinha["Custo"] != DBNull.Value && Convert.ToDecimal(vrLinha["Custo"]) < 0m)
                    return string.Format("O custo do item [{0}] não pode ser negativo.", vrLinha["Codigo"]);
            }

            // An empty string tells the caller that every check passed.
            return string.Empty;
        }

        /// <summary>
        /// Disposes the designer container when one was created, then lets the base class release
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in rows. The first row holds the OP box, the search button and the
        /// read-only product box. The second row holds the dispatch list combo, the date and the
        /// time. Below them come the read-only notice, the remove button and the grid. The three
        /// key columns are added to the view but not made visible. The combo's text editor is
        /// disabled, so a list can only be picked, not typed.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl();
            textEdit_OP = new TextEdit();
            simpleButton_Buscar = new SimpleButton();
            textEdit_Produto = new TextEdit();
            comboBoxEdit_Romaneio = new ComboBoxEdit();
            dateEdit_Data = new DateEdit();
            timeEdit_Hora = new TimeEdit();
            memoEdit_Aviso = new MemoEdit();
            simpleButton_Remover = new SimpleButton();
            gridControl_Componentes = new GridControl();
            gridView_Componentes = new GridView();
            gridColumn_Codigo = new GridColumn();
            gridColumn_Descricao = new GridColumn();
            gridColumn_Unidade = new GridColumn();
            gridColumn_Almoxarifado = new GridColumn();
            gridColumn_Saldo = new GridColumn();
            gridColumn_Quantidade = new GridColumn();
            gridColumn_Custo = new GridColumn();
            gridColumn_Prod_Pkey = new GridColumn();
            gridColumn_Almx_Pkey = new GridColumn();
            gridColumn_Almx_ID = new GridColumn();
            Root = new LayoutControlGroup();
            layoutControlItem_OP = new LayoutControlItem();
            layoutControlItem_Buscar = new LayoutControlItem();
            layoutControlItem_Produto = new LayoutControlItem();
            layoutControlItem_Romaneio = new LayoutControlItem();
            layoutControlItem_Data = new LayoutControlItem();
            layoutControlItem_Hora = new LayoutControlItem();
            layoutControlItem_Aviso = new LayoutControlItem();
            layoutControlItem_Remover = new LayoutControlItem();
            emptySpaceItem_Remover = new EmptySpaceItem();
            layoutControlItem_Componentes = new LayoutControlItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)textEdit_OP.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Produto.Properties).BeginInit();
            ((ISupportInitialize)comboBoxEdit_Romaneio.Properties).BeginInit();
            ((ISupportInitialize)dateEdit_Data.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)dateEdit_Data.Properties).BeginInit();
            ((ISupportInitialize)timeEdit_Hora.Properties).BeginInit();
            ((ISupportInitialize)memoEdit_Aviso.Properties).BeginInit();
            ((ISupportInitialize)gridControl_Componentes).BeginInit();
            ((ISupportInitialize)gridView_Componentes).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem_OP).BeginInit();
            ((ISupportInitialize)layoutControlItem_Buscar).BeginInit();
            ((ISupportInitialize)layoutControlItem_Produto).BeginInit();
            ((ISupportInitialize)layoutControlItem_Romaneio).BeginInit();
            ((ISupportInitialize)layoutControlItem_Data).BeginInit();
            ((ISupportInitialize)layoutControlItem_Hora).BeginInit();
            ((ISupportInitialize)layoutControlItem_Aviso).BeginInit();
            ((ISupportInitialize)layoutControlItem_Remover).BeginInit();
            ((ISupportInitialize)emptySpaceItem_Remover).BeginInit();
            ((ISupportInitialize)layoutControlItem_Componentes).BeginInit();
            SuspendLayout();
            //
            // layoutControl1
            //
            layoutControl1.Controls.Add(textEdit_OP);
            layoutControl1.Controls.Add(simpleButton_Buscar);
            layoutControl1.Controls.Add(textEdit_Produto);
            layoutControl1.Controls.Add(comboBoxEdit_Romaneio);
            layoutControl1.Controls.Add(dateEdit_Data);
            layoutControl1.Controls.Add(timeEdit_Hora);
            layoutControl1.Controls.Add(memoEdit_Aviso);
            layoutControl1.Controls.Add(simpleButton_Remover);
            layoutControl1.Controls.Add(gridControl_Componentes);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(860, 400);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            //
            // textEdit_OP
            //
            textEdit_OP.Location = new Point(2, 2);
            textEdit_OP.Name = "textEdit_OP";
            textEdit_OP.Size = new Size(216, 22);
            textEdit_OP.StyleController = layoutControl1;
            textEdit_OP.TabIndex = 4;
            //
            // simpleButton_Buscar
            //
            simpleButton_Buscar.Location = new Point(222, 2);
            simpleButton_Buscar.Name = "simpleButton_Buscar";
            simpleButton_Buscar.Size = new Size(106, 22);
            simpleButton_Buscar.StyleController = layoutControl1;
            simpleButton_Buscar.TabIndex = 5;
            simpleButton_Buscar.Text = "Buscar OP";
            //
            // textEdit_Produto
            //
            textEdit_Produto.Location = new Point(332, 2);
            textEdit_Produto.Name = "textEdit_Produto";
            textEdit_Produto.Properties.ReadOnly = true;
            textEdit_Produto.Size = new Size(526, 22);
            textEdit_Produto.StyleController = layoutControl1;
            textEdit_Produto.TabIndex = 6;
            textEdit_Produto.TabStop = false;
            //
            // comboBoxEdit_Romaneio
            //
            comboBoxEdit_Romaneio.Location = new Point(2, 28);
            comboBoxEdit_Romaneio.Name = "comboBoxEdit_Romaneio";
            comboBoxEdit_Romaneio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEdit_Romaneio.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Romaneio.Size = new Size(356, 22);
            comboBoxEdit_Romaneio.StyleController = layoutControl1;
            comboBoxEdit_Romaneio.TabIndex = 7;
            //
            // dateEdit_Data
            //
            dateEdit_Data.EditValue = null;
            dateEdit_Data.Location = new Point(362, 28);
            dateEdit_Data.Name = "dateEdit_Data";
            dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateEdit_Data.Size = new Size(246, 22);
            dateEdit_Data.StyleController = layoutControl1;
            dateEdit_Data.TabIndex = 8;
            //
            // timeEdit_Hora
            //
            timeEdit_Hora.EditValue = null;
            timeEdit_Hora.Location = new Point(612, 28);
            timeEdit_Hora.Name = "timeEdit_Hora";
            timeEdit_Hora.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            timeEdit_Hora.Size = new Size(246, 22);
            timeEdit_Hora.StyleController = layoutControl1;
            timeEdit_Hora.TabIndex = 9;
            //
            // memoEdit_Aviso
            //
            memoEdit_Aviso.Location = new Point(2, 54);
            memoEdit_Aviso.Name = "memoEdit_Aviso";
            memoEdit_Aviso.Properties.ReadOnly = true;
            memoEdit_Aviso.Size = new Size(856, 44);
            memoEdit_Aviso.StyleController = layoutControl1;
            memoEdit_Aviso.TabIndex = 10;
            memoEdit_Aviso.TabStop = false;
            //
            // simpleButton_Remover
            //
            simpleButton_Remover.Location = new Point(2, 102);
            simpleButton_Remover.Name = "simpleButton_Remover";
            simpleButton_Remover.Size = new Size(136, 22);
            simpleButton_Remover.StyleController = layoutControl1;
            simpleButton_Remover.TabIndex = 11;
            simpleButton_Remover.Text = "Remover Linha";
            //
            // gridControl_Componentes
            //
            gridControl_Componentes.Location = new Point(2, 128);
            gridControl_Componentes.MainView = gridView_Componentes;
            gridControl_Componentes.Name = "gridControl_Componentes";
            gridControl_Componentes.Size = new Size(856, 270);
            gridControl_Componentes.TabIndex = 12;
            gridControl_Componentes.ViewCollection.AddRange(new BaseView[] { gridView_Componentes });
            //
            // gridView_Componentes
            //
            gridView_Componentes.Columns.AddRange(new GridColumn[] {
                gridColumn_Codigo,
                gridColumn_Descricao,
                gridColumn_Unidade,
                gridColumn_Almoxarifado,
                gridColumn_Saldo,
                gridColumn_Quantidade,
                gridColumn_Custo,
                gridColumn_Prod_Pkey,
                gridColumn_Almx_Pkey,
                gridColumn_Almx_ID});
            gridView_Componentes.GridControl = gridControl_Componentes;
            gridView_Componentes.Name = "gridView_Componentes";
            //
            // gridColumn_Codigo
            //
            gridColumn_Codigo.Caption = "Código";
            gridColumn_Codigo.FieldName = "Codigo";
            gridColumn_Codigo.Name = "gridColumn_Codigo";
            gridColumn_Codigo.Visible = true;
            gridColumn_Codigo.VisibleIndex = 0;
            gridColumn_Codigo.Width = 100;
            //
            // gridColumn_Descricao
            //
            gridColumn_Descricao.Caption = "Descrição";
            gridColumn_Descricao.FieldName = "Descricao";
            gridColumn_Descricao.Name = "gridColumn_Descricao";
            gridColumn_Descricao.Visible = true;
            gridColumn_Descricao.VisibleIndex = 1;
            gridColumn_Descricao.Width = 250;
            //
            // gridColumn_Unidade
            //
            gridColumn_Unidade.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Unidade.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Unidade.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Unidade.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Unidade.Caption = "UN";
            gridColumn_Unidade.FieldName = "Unidade";
            gridColumn_Unidade.Name = "gridColumn_Unidade";
            gridColumn_Unidade.Visible = true;
            gridColumn_Unidade.VisibleIndex = 2;
            gridColumn_Unidade.Width = 45;
            //
            // gridColumn_Almoxarifado
            //
            gridColumn_Almoxarifado.Caption = "Almoxarifado";
            gridColumn_Almoxarifado.FieldName = "Almoxarifado";
            gridColumn_Almoxarifado.Name = "gridColumn_Almoxarifado";
            gridColumn_Almoxarifado.Visible = true;
            gridColumn_Almoxarifado.VisibleIndex = 3;
            gridColumn_Almoxarifado.Width = 140;
            //
            // gridColumn_Saldo
            //
            gridColumn_Saldo.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Saldo.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Saldo.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Saldo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Saldo.Caption = "A Devolver";
            gridColumn_Saldo.DisplayFormat.FormatString = "#,##0.000#";
            gridColumn_Saldo.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Saldo.FieldName = "Saldo";
            gridColumn_Saldo.Name = "gridColumn_Saldo";
            gridColumn_Saldo.Visible = true;
            gridColumn_Saldo.VisibleIndex = 4;
            gridColumn_Saldo.Width = 95;
            //
            // gridColumn_Quantidade
            //
            gridColumn_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Quantidade.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Quantidade.Caption = "Quantidade";
            gridColumn_Quantidade.DisplayFormat.FormatString = "#,##0.000#";
            gridColumn_Quantidade.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Quantidade.FieldName = "Quantidade";
            gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            gridColumn_Quantidade.Visible = true;
            gridColumn_Quantidade.VisibleIndex = 5;
            gridColumn_Quantidade.Width = 95;
            //
            // gridColumn_Custo
            //
            gridColumn_Custo.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Custo.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Custo.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Custo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Custo.Caption = "Custo Unitário";
            gridColumn_Custo.DisplayFormat.FormatString = "#,##0.0000######";
            gridColumn_Custo.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Custo.FieldName = "Custo";
            gridColumn_Custo.Name = "gridColumn_Custo";
            gridColumn_Custo.Visible = true;
            gridColumn_Custo.VisibleIndex = 6;
            gridColumn_Custo.Width = 95;
            //
            // gridColumn_Prod_Pkey
            //
            gridColumn_Prod_Pkey.Caption = "Produto (chave)";
            gridColumn_Prod_Pkey.FieldName = "Prod_Pkey";
            gridColumn_Prod_Pkey.Name = "gridColumn_Prod_Pkey";
            gridColumn_Prod_Pkey.Width = 80;
            //
            // gridColumn_Almx_Pkey
            //
            gridColumn_Almx_Pkey.Caption = "Almoxarifado (chave)";
            gridColumn_Almx_Pkey.FieldName = "Almx_Pkey";
            gridColumn_Almx_Pkey.Name = "gridColumn_Almx_Pkey";
            gridColumn_Almx_Pkey.Width = 80;
            //
            // gridColumn_Almx_ID
            //
            gridColumn_Almx_ID.Caption = "Almoxarifado (ID)";
            gridColumn_Almx_ID.FieldName = "Almx_ID";
            gridColumn_Almx_ID.Name = "gridColumn_Almx_ID";
            gridColumn_Almx_ID.Width = 60;
            //
            // Root
            //
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] {
                layoutControlItem_OP,
                layoutControlItem_Buscar,
                layoutControlItem_Produto,
                layoutControlItem_Romaneio,
                layoutControlItem_Data,
                layoutControlItem_Hora,
                layoutControlItem_Aviso,
                layoutControlItem_Remover,
                emptySpaceItem_Remover,
                layoutControlItem_Componentes});
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(860, 400);
            Root.TextVisible = false;
            //
            // layoutControlItem_OP
            //
            layoutControlItem_OP.Control = textEdit_OP;
            layoutControlItem_OP.Location = new Point(0, 0);
            layoutControlItem_OP.Name = "layoutControlItem_OP";
            layoutControlItem_OP.Size = new Size(220, 26);
            layoutControlItem_OP.Text = "OP:";
            layoutControlItem_OP.TextAlignMode = TextAlignModeItem.AutoSize;
            //
            // layoutControlItem_Buscar
            //
            layoutControlItem_Buscar.Control = simpleButton_Buscar;
            layoutControlItem_Buscar.Location = new Point(220, 0);
            layoutControlItem_Buscar.Name = "layoutControlItem_Buscar";
            layoutControlItem_Buscar.Size = new Size(110, 26);
            layoutControlItem_Buscar.TextSize = new Size(0, 0);
            layoutControlItem_Buscar.TextVisible = false;
            //
            // layoutControlItem_Produto
            //
            layoutControlItem_Produto.Control = textEdit_Produto;
            layoutControlItem_Produto.Location = new Point(330, 0);
            layoutControlItem_Produto.Name = "layoutControlItem_Produto";
            layoutControlItem_Produto.Size = new Size(530, 26);
            layoutControlItem_Produto.Text = "Produto:";
            layoutControlItem_Produto.TextAlignMode = TextAlignModeItem.AutoSize;
            //
            // layoutControlItem_Romaneio
            //
            layoutControlItem_Romaneio.Control = comboBoxEdit_Romaneio;
            layoutControlItem_Romaneio.Location = new Point(0, 26);
            layoutControlItem_Romaneio.Name = "layoutControlItem_Romaneio";
            layoutControlItem_Romaneio.Size = new Size(360, 26);
            layoutControlItem_Romaneio.Text = "Romaneio:";
            layoutControlItem_Romaneio.TextAlignMode = TextAlignModeItem.AutoSize;
            //
            // layoutControlItem_Data
            //
            layoutControlItem_Data.Control = dateEdit_Data;
            layoutControlItem_Data.Location = new Point(360, 26);
            layoutControlItem_Data.Name = "layoutControlItem_Data";
            layoutControlItem_Data.Size = new Size(250, 26);
            layoutControlItem_Data.Text = "Data:";
            layoutControlItem_Data.TextAlignMode = TextAlignModeItem.AutoSize;
            //
            // layoutControlItem_Hora
            //
            layoutControlItem_Hora.Control = timeEdit_Hora;
            layoutControlItem_Hora.Location = new Point(610, 26);
            layoutControlItem_Hora.Name = "layoutControlItem_Hora";
            layoutControlItem_Hora.Size = new Size(250, 26);
            layoutControlItem_Hora.Text = "Hora:";
            layoutControlItem_Hora.TextAlignMode = TextAlignModeItem.AutoSize;
            //
            // layoutControlItem_Aviso
            //
            layoutControlItem_Aviso.Control = memoEdit_Aviso;
            layoutControlItem_Aviso.Location = new Point(0, 52);
            layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            layoutControlItem_Aviso.Size = new Size(860, 48);
            layoutControlItem_Aviso.TextSize = new Size(0, 0);
            layoutControlItem_Aviso.TextVisible = false;
            //
            // layoutControlItem_Remover
            //
            layoutControlItem_Remover.Control = simpleButton_Remover;
            layoutControlItem_Remover.Location = new Point(0, 100);
            layoutControlItem_Remover.Name = "layoutControlItem_Remover";
            layoutControlItem_Remover.Size = new Size(140, 26);
            layoutControlItem_Remover.TextSize = new Size(0, 0);
            layoutControlItem_Remover.TextVisible = false;
            //
            // emptySpaceItem_Remover
            //
            emptySpaceItem_Remover.Location = new Point(140, 100);
            emptySpaceItem_Remover.Name = "emptySpaceItem_Remover";
            emptySpaceItem_Remover.Size = new Size(720, 26);
            //
            // layoutControlItem_Componentes
            //
            layoutControlItem_Componentes.Control = gridControl_Componentes;
            layoutControlItem_Componentes.Location = new Point(0, 126);
            layoutControlItem_Componentes.Name = "layoutControlItem_Componentes";
            layoutControlItem_Componentes.Size = new Size(860, 274);
            layoutControlItem_Componentes.TextSize = new Size(0, 0);
            layoutControlItem_Componentes.TextVisible = false;
            //
            // uscNota_Fiscal_Propria_Outros_Romaneio_Entrada
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNota_Fiscal_Propria_Outros_Romaneio_Entrada";
            Size = new Size(860, 400);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)textEdit_OP.Properties).EndInit();
            ((ISupportInitialize)textEdit_Produto.Properties).EndInit();
            ((ISupportInitialize)comboBoxEdit_Romaneio.Properties).EndInit();
            ((ISupportInitialize)dateEdit_Data.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)dateEdit_Data.Properties).EndInit();
            ((ISupportInitialize)timeEdit_Hora.Properties).EndInit();
            ((ISupportInitialize)memoEdit_Aviso.Properties).EndInit();
            ((ISupportInitialize)gridControl_Componentes).EndInit();
            ((ISupportInitialize)gridView_Componentes).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem_OP).EndInit();
            ((ISupportInitialize)layoutControlItem_Buscar).EndInit();
            ((ISupportInitialize)layoutControlItem_Produto).EndInit();
            ((ISupportInitialize)layoutControlItem_Romaneio).EndInit();
            ((ISupportInitialize)layoutControlItem_Data).EndInit();
            ((ISupportInitialize)layoutControlItem_Hora).EndInit();
            ((ISupportInitialize)layoutControlItem_Aviso).EndInit();
            ((ISupportInitialize)layoutControlItem_Remover).EndInit();
            ((ISupportInitialize)emptySpaceItem_Remover).EndInit();
            ((ISupportInitialize)layoutControlItem_Componentes).EndInit();
            ResumeLayout(false);
        }
    }
}
