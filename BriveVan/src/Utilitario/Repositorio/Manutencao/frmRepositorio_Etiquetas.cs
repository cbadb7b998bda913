/*
 * Shows the file labels of one repository in a DevExpress grid and lets the user create, edit,
 * retire or restore them. The constructor stores the repository id, styles the grid, wires the
 * button and grid events, and waits for Shown before the first load. Each change ends in
 * Atualizar_Grid: either the editor dialog returns OK, or a retire or restore call succeeds.
 * Atualizar_Grid rebinds the grid to a fresh table, and Habilitar_Comandos then brings the buttons
 * in line with the focused row. RowCellStyle greys retired rows and paints each name cell with the
 * label's stored colour.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;

namespace BriveVan.Utilitario.Repositorio.Manutencao
{
    public class frmRepositorio_Etiquetas : XtraForm
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Etiquetas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Etiquetas;
        private GridColumn gridColumn_Nome;
        private GridColumn gridColumn_Nome_Ingles;
        private GridColumn gridColumn_Nome_Espanhol;
        private GridColumn gridColumn_Descricao;
        private GridColumn gridColumn_Sistema;
        private GridColumn gridColumn_Lixeira;
        private GridColumn gridColumn_Data_Criacao;
        private SimpleButton simpleButton_Nova;
        private SimpleButton simpleButton_Editar;
        private SimpleButton simpleButton_Situacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nova;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Editar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Situacao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Botoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grid;

        /// <summary>
        /// Every load, edit and status change is scoped to this repository identifier.
        /// </summary>
        private readonly string myRepositorio_ID = string.Empty;

        /// <summary>
        /// Designer container that Dispose releases together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmRepositorio_Etiquetas(string sRepositorio_ID, string sRepositorio_Label)
        {
            InitializeComponent();

            myRepositorio_ID = sRepositorio_ID;

            // Must run after InitializeComponent, because it styles gridView_Etiquetas and reads
            // the buttons that the designer code creates.
            Inicializar_Componentes();

            // A blank or whitespace label keeps the designer title "Etiquetas de Arquivo".
            if (!string.IsNullOrWhiteSpace(sRepositorio_Label))
                this.Text = "Etiquetas de Arquivo - " + sRepositorio_Label;

            simpleButton_Nova.Click += (s, e) =>
            {
                // A null row opens the editor in creation mode.
                Editar_Etiqueta(null);
            };

            simpleButton_Editar.Click += (s, e) =>
            {
                Editar_Etiqueta(gridView_Etiquetas.GetFocusedDataRow());
            };

            gridView_Etiquetas.DoubleClick += (s, e) =>
            {
                // Double-clicking while no data row is focused passes null, so it opens the editor
                // in creation mode, the same as the new-label button.
                Editar_Etiqueta(gridView_Etiquetas.GetFocusedDataRow());
            };

            simpleButton_Situacao.Click += (s, e) =>
            {
                Alternar_Situacao();
            };

            gridView_Etiquetas.FocusedRowChanged += (s, e) =>
            {
                // Habilitar_Comandos is also called directly after each reload, so the buttons
                // follow both user navigation and fresh data.
                Habilitar_Comandos();
            };

            gridView_Etiquetas.RowCellStyle += (s, e) =>
            {
                // Negative handles are group rows and the auto-filter row, which have no label
                // data behind them.
                if (e.RowHandle < 0)
                    return;

                if (Esta_Descontinuada(e.RowHandle))
                {
                    e.Appearance.ForeColor = Color.Gray;
                    // Retired rows are greyed across every column, and the return skips the label
                    // colour, so a retired label never shows its colour even in the name cell.
                    return;
                }

                if (e.Column != gridColumn_Nome)
                    return;

                // The colour is read by field name from the bound row, so it needs no visible grid
                // column; none of the designer columns binds etiq_cor_argb.
                object objCor = gridView_Etiquetas.GetRowCellValue(e.RowHandle, "etiq_cor_argb");

                // A label may have no colour; the name cell then keeps the default grid
                // appearance.
                if (objCor == null || objCor == DBNull.Value)
                    return;

                // The column holds a packed ARGB integer, so the alpha byte comes from the stored
                // value as well.
                Color objCor_Fundo = Color.FromArgb(Convert.ToInt32(objCor));

                // For example, a stored -16776961 (0xFF0000FF) gives opaque pure blue; its
                // luminance is 0.114 × 255 = 29.07, which gets white text.
                e.Appearance.BackColor = objCor_Fundo;
                // Text colour follows the background so the name stays readable on any label
                // colour.
                e.Appearance.ForeColor = Pegar_Cor_Do_Texto(objCor_Fundo);
            };

            // Loading waits for Shown so the busy indicator and any warning have a visible window
            // as their owner, and Close works on a window that is already open.
            this.Shown += (s, e) =>
            {
                Atualizar_Grid();
            };
        }

        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this, Componentes.Extensoes.ExtXtraForm.eTP_Des.Fechar, true);

            // This attribute set goes to the shared grid helper. It enables the auto-filter row,
            // search panel and group panel, which is why the style handler must skip negative row
            // handles.
            Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos();
            objAtributos.Editavel = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False;
            objAtributos.Quebrar_Linha_Row = false;
            objAtributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False;
            objAtributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True;
            objAtributos.Exibir_Checkbox_Selecao = false;
            objAtributos.Exibir_Foco_Na_Selecao = true;
            objAtributos.Exibir_Painel_Busca = true;
            objAtributos.Permitir_Filtrar_Coluna = true;

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Etiquetas, objAtributos);

            // There is no data source yet, so no row is focused; both buttons start disabled and
            // the status button reads "Descontinuar".
            Habilitar_Comandos();
        }

        private void Atualizar_Grid()
        {
            // Every exit path pairs this with Descansar: after the fetch, or inside the catch.
            Util.Trabalho.Iniciar(true);

            try
            {
                DataSet dsEtiquetas = CALTARIX.IO.Repositorio.Pegar_Etiquetas_Por_Repositorio(myRepositorio_ID, "pt", true);

                // The busy indicator is dropped before any message box is shown, so the warning is
                // not covered by it.
                Util.Trabalho.Descansar();

                if (dsEtiquetas == null)
                {
                    Util.Mensagem.Exibir_Aviso("Não foi possível abrir a conexão com o repositório selecionado.", this);
                    // A null data set means the repository could not be opened; the window closes
                    // instead of showing an empty grid.
                    Close();
                    return;
                }

                // The whole first table replaces the previous source, and BestFitColumns then
                // sizes the columns to the new contents.
                gridControl_Etiquetas.DataSource = dsEtiquetas.Tables[0];
                gridView_Etiquetas.BestFitColumns();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                // After an exception the previous data source stays bound, so a failed reload
                // leaves the old rows on screen.
                Util.Erros.Processar_Erro(ex, null);
            }

            // Runs even after a failed load, so the buttons always match whatever row ends up
            // focused.
            Habilitar_Comandos();
        }

        private void Editar_Etiqueta(DataRow drEtiqueta)
        {
            // The editor receives the repository id together with the row, so it works inside the
            // same repository as this list.
            frmRepositorio_Etiqueta objEditar = new frmRepositorio_Etiqueta(myRepositorio_ID, drEtiqueta);

            // The grid is reloaded only when the editor confirms, so a cancelled edit does not
            // cost a round trip to the repository.
            if (objEditar.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                Atualizar_Grid();
        }

        /// <summary>
        /// Flips the retired flag of the focused label after confirmation, then reloads so the flag
        /// and button text shown match the stored state.
        /// </summary>
        private void Alternar_Situacao()
        {
            // Returns quietly when focus is on no data row, such as a group row or the filter row.
            DataRow drEtiqueta = gridView_Etiquetas.GetFocusedDataRow();

            if (drEtiqueta == null)
                return;

            string sEtiqueta_ID = drEtiqueta["etiq_id"].ToString();
            string sEtiqueta_Nome = drEtiqueta["etiq_nome"].ToString();
            // The current flag decides both the question asked and which repository call runs, so
            // they cannot disagree.
            bool bDescontinuada = Convert.ToBoolean(drEtiqueta["etiq_lixeira"]);

            string sPergunta;

            // The question shows the name with a "#" prefix. Only the retire question explains
            // what happens to files that already carry the label.
            if (bDescontinuada)
                sPergunta = "Devolver a etiqueta \"#" + sEtiqueta_Nome + "\" ao uso?";
            else
                sPergunta = "Descontinuar a etiqueta \"#" + sEtiqueta_Nome + "\"?\n\n" +
                    "Ela deixa de aparecer para seleção e some da listagem dos arquivos, mas os arquivos já marcados continuam marcados. " +
                    "Você pode devolvê-la ao uso depois.";

            // Only an explicit No stops here; any other answer goes on to the repository call.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sPergunta, this) == System.Windows.Forms.DialogResult.No)
                return;

            Util.Trabalho.Iniciar(true);

            Exception objErro;

            // These calls report failure by returning an Exception rather than throwing; null
            // means the change was stored.
            if (bDescontinuada)
                objErro = CALTARIX.IO.Repositorio.Restaurar_Etiqueta(myRepositorio_ID, sEtiqueta_ID);
            else
                objErro = CALTARIX.IO.Repositorio.Descontinuar_Etiqueta(myRepositorio_ID, sEtiqueta_ID);

            // The busy indicator is dropped before any error is processed, the same order
            // Atualizar_Grid uses.
            Util.Trabalho.Descansar();

            // On failure the grid is not reloaded, leaving the rows as they were before the
            // attempt.
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro, null);
                return;
            }

            // The reload also runs Habilitar_Comandos, so the button caption flips to match the
            // new flag.
            Atualizar_Grid();
        }

        /// <summary>
        /// Keeps the edit and status buttons in step with the focused row; with no row, both are
        /// disabled and the status button falls back to its default text.
        /// </summary>
        private void Habilitar_Comandos()
        {
            DataRow drEtiqueta = gridView_Etiquetas.GetFocusedDataRow();

            // Editing is allowed for any row, including system labels; only the status button is
            // blocked for those.
            simpleButton_Editar.Enabled = (drEtiqueta != null);

            if (drEtiqueta == null)
            {
                simpleButton_Situacao.Enabled = false;
                // Resets the caption so a stale "Devolver ao Uso" does not remain after focus is
                // lost.
                simpleButton_Situacao.Text = "Descontinuar";
                return;
            }

            // As etiquetas criadas com o sistema não podem ser descontinuadas.

            simpleButton_Situacao.Enabled = !Convert.ToBoolean(drEtiqueta["etiq_sistema"]);

            // The caption names the action the button will take, the opposite of the current
            // state.
            if (Convert.ToBoolean(drEtiqueta["etiq_lixeira"]))
                simpleButton_Situacao.Text = "Devolver ao Uso";
            else
                simpleButton_Situacao.Text = "Descontinuar";
        }

        /// <summary>
        /// A missing or null flag counts as in use, so rows without the column are never greyed.
        /// </summary>
        private bool Esta_Descontinuada(int iLinha)
        {
            // Looks up the value by view row handle, so it follows the row as displayed after
            // sorting, grouping or filtering.
            object objLixeira = gridView_Etiquetas.GetRowCellValue(iLinha, "etiq_lixeira");

            if (objLixeira == null || objLixeira == DBNull.Value)
                return false;

            return Convert.ToBoolean(objLixeira);
        }

        /// <summary>
        /// The weights sum to 1, so luminance runs from 0 to 255. Pure red (255,0,0) gives 76.2, so
        /// white text; yellow (255,255,0) gives 225.9, so black text; mid grey (128,128,128) gives
        /// 128, so still white.
        /// </summary>
        private static Color Pegar_Cor_Do_Texto(Color objCor_Fundo)
        {
            // Fórmula da luminância: cor de fundo clara pede texto
            // escuro, e cor de fundo escura pede texto claro.

            double dLuminancia = objCor_Fundo.R * 0.299 + objCor_Fundo.G * 0.587 + objCor_Fundo.B * 0.114;

            // Mid-range backgrounds up to 140 get white text, so the split sits a little above the
            // midpoint of 127.5.
            if (dLuminancia > 140)
                return Color.Black;
            else
                return Color.White;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; base.Dispose handles the child
            // controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout places three buttons in a row of fixed 130, 130 and 150 pixel items,
        /// with empty space filling the rest and the grid below. Each column binds an etiq_* field
        /// by FieldName and is read-only. These field names must match the data set columns and the
        /// names the code reads by string.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Etiquetas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Etiquetas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nome_Ingles = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nome_Espanhol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Sistema = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Lixeira = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Criacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Nova = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Editar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Situacao = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Nova = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Editar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Botoes = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Grid = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Etiquetas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Etiquetas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nova)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Editar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Situacao);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Editar);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Nova);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Etiquetas);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(900, 520);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // gridControl_Etiquetas
            // 
            this.gridControl_Etiquetas.Location = new System.Drawing.Point(9, 45);
            this.gridControl_Etiquetas.MainView = this.gridView_Etiquetas;
            this.gridControl_Etiquetas.Name = "gridControl_Etiquetas";
            this.gridControl_Etiquetas.Size = new System.Drawing.Size(882, 466);
            this.gridControl_Etiquetas.TabIndex = 2;
            this.gridControl_Etiquetas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Etiquetas});
            // 
            // gridView_Etiquetas
            // 
            this.gridView_Etiquetas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Nome,
            this.gridColumn_Nome_Ingles,
            this.gridColumn_Nome_Espanhol,
            this.gridColumn_Descricao,
            this.gridColumn_Sistema,
            this.gridColumn_Lixeira,
            this.gridColumn_Data_Criacao});
            this.gridView_Etiquetas.GridControl = this.gridControl_Etiquetas;
            this.gridView_Etiquetas.Name = "gridView_Etiquetas";
            // 
            // gridColumn_Nome
            // 
            this.gridColumn_Nome.Caption = "Etiqueta";
            this.gridColumn_Nome.FieldName = "etiq_nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.OptionsColumn.AllowEdit = false;
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 0;
            this.gridColumn_Nome.Width = 190;
            // 
            // gridColumn_Nome_Ingles
            // 
            this.gridColumn_Nome_Ingles.Caption = "Inglês";
            this.gridColumn_Nome_Ingles.FieldName = "etiq_nome_en";
            this.gridColumn_Nome_Ingles.Name = "gridColumn_Nome_Ingles";
            this.gridColumn_Nome_Ingles.OptionsColumn.AllowEdit = false;
            this.gridColumn_Nome_Ingles.Visible = true;
            this.gridColumn_Nome_Ingles.VisibleIndex = 1;
            this.gridColumn_Nome_Ingles.Width = 150;
            // 
            // gridColumn_Nome_Espanhol
            // 
            this.gridColumn_Nome_Espanhol.Caption = "Espanhol";
            this.gridColumn_Nome_Espanhol.FieldName = "etiq_nome_es";
            this.gridColumn_Nome_Espanhol.Name = "gridColumn_Nome_Espanhol";
            this.gridColumn_Nome_Espanhol.OptionsColumn.AllowEdit = false;
            this.gridColumn_Nome_Espanhol.Visible = true;
            this.gridColumn_Nome_Espanhol.VisibleIndex = 2;
            this.gridColumn_Nome_Espanhol.Width = 150;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "etiq_descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.OptionsColumn.AllowEdit = false;
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 3;
            this.gridColumn_Descricao.Width = 260;
            // 
            // gridColumn_Sistema
            // 
            this.gridColumn_Sistema.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Sistema.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Sistema.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Sistema.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Sistema.Caption = "Sistema";
            this.gridColumn_Sistema.FieldName = "etiq_sistema";
            this.gridColumn_Sistema.Name = "gridColumn_Sistema";
            this.gridColumn_Sistema.OptionsColumn.AllowEdit = false;
            this.gridColumn_Sistema.OptionsColumn.FixedWidth = true;
            this.gridColumn_Sistema.Visible = true;
            this.gridColumn_Sistema.VisibleIndex = 4;
            this.gridColumn_Sistema.Width = 70;
            // 
            // gridColumn_Lixeira
            // 
            this.gridColumn_Lixeira.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Lixeira.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Lixeira.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Lixeira.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Lixeira.Caption = "Descontinuada";
            this.gridColumn_Lixeira.FieldName = "etiq_lixeira";
            this.gridColumn_Lixeira.Name = "gridColumn_Lixeira";
            this.gridColumn_Lixeira.OptionsColumn.AllowEdit = false;
            this.gridColumn_Lixeira.OptionsColumn.FixedWidth = true;
            this.gridColumn_Lixeira.Visible = true;
            this.gridColumn_Lixeira.VisibleIndex = 5;
            this.gridColumn_Lixeira.Width = 100;
            // 
            // gridColumn_Data_Criacao
            // 
            this.gridColumn_Data_Criacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Criacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Criacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Criacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Criacao.Caption = "Criada em";
            this.gridColumn_Data_Criacao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Data_Criacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Criacao.FieldName = "etiq_data_criacao";
            this.gridColumn_Data_Criacao.Name = "gridColumn_Data_Criacao";
            this.gridColumn_Data_Criacao.OptionsColumn.AllowEdit = false;
            this.gridColumn_Data_Criacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data_Criacao.Visible = true;
            this.gridColumn_Data_Criacao.VisibleIndex = 6;
            this.gridColumn_Data_Criacao.Width = 140;
            // 
            // simpleButton_Nova
            // 
            this.simpleButton_Nova.Location = new System.Drawing.Point(9, 9);
            this.simpleButton_Nova.Name = "simpleButton_Nova";
            this.simpleButton_Nova.Size = new System.Drawing.Size(126, 30);
            this.simpleButton_Nova.StyleController = this.layoutControl_Principal;
            this.simpleButton_Nova.TabIndex = 0;
            this.simpleButton_Nova.Text = "Nova Etiqueta";
            // 
            // simpleButton_Editar
            // 
            this.simpleButton_Editar.Location = new System.Drawing.Point(139, 9);
            this.simpleButton_Editar.Name = "simpleButton_Editar";
            this.simpleButton_Editar.Size = new System.Drawing.Size(126, 30);
            this.simpleButton_Editar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Editar.TabIndex = 1;
            this.simpleButton_Editar.Text = "Editar";
            // 
            // simpleButton_Situacao
            // 
            this.simpleButton_Situacao.Location = new System.Drawing.Point(269, 9);
            this.simpleButton_Situacao.Name = "simpleButton_Situacao";
            this.simpleButton_Situacao.Size = new System.Drawing.Size(146, 30);
            this.simpleButton_Situacao.StyleController = this.layoutControl_Principal;
            this.simpleButton_Situacao.TabIndex = 2;
            this.simpleButton_Situacao.Text = "Descontinuar";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Nova,
            this.layoutControlItem_Editar,
            this.layoutControlItem_Situacao,
            this.emptySpaceItem_Botoes,
            this.layoutControlItem_Grid});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 7);
            this.Root.Size = new System.Drawing.Size(900, 520);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Nova
            // 
            this.layoutControlItem_Nova.Control = this.simpleButton_Nova;
            this.layoutControlItem_Nova.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Nova.MaxSize = new System.Drawing.Size(130, 34);
            this.layoutControlItem_Nova.MinSize = new System.Drawing.Size(130, 34);
            this.layoutControlItem_Nova.Name = "layoutControlItem_Nova";
            this.layoutControlItem_Nova.Size = new System.Drawing.Size(130, 34);
            this.layoutControlItem_Nova.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Nova.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Nova.TextVisible = false;
            // 
            // layoutControlItem_Editar
            // 
            this.layoutControlItem_Editar.Control = this.simpleButton_Editar;
            this.layoutControlItem_Editar.Location = new System.Drawing.Point(130, 0);
            this.layoutControlItem_Editar.MaxSize = new System.Drawing.Size(130, 34);
            this.layoutControlItem_Editar.MinSize = new System.Drawing.Size(130, 34);
            this.layoutControlItem_Editar.Name = "layoutControlItem_Editar";
            this.layoutControlItem_Editar.Size = new System.Drawing.Size(130, 34);
            this.layoutControlItem_Editar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Editar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Editar.TextVisible = false;
            // 
            // layoutControlItem_Situacao
            // 
            this.layoutControlItem_Situacao.Control = this.simpleButton_Situacao;
            this.layoutControlItem_Situacao.Location = new System.Drawing.Point(260, 0);
            this.layoutControlItem_Situacao.MaxSize = new System.Drawing.Size(150, 34);
            this.layoutControlItem_Situacao.MinSize = new System.Drawing.Size(150, 34);
            this.layoutControlItem_Situacao.Name = "layoutControlItem_Situacao";
            this.layoutControlItem_Situacao.Size = new System.Drawing.Size(150, 34);
            this.layoutControlItem_Situacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Situacao.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Situacao.TextVisible = false;
            // 
            // emptySpaceItem_Botoes
            // 
            this.emptySpaceItem_Botoes.AllowHotTrack = false;
            this.emptySpaceItem_Botoes.Location = new System.Drawing.Point(410, 0);
            this.emptySpaceItem_Botoes.Name = "emptySpaceItem_Botoes";
            this.emptySpaceItem_Botoes.Size = new System.Drawing.Size(476, 34);
            this.emptySpaceItem_Botoes.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Grid
            // 
            this.layoutControlItem_Grid.Control = this.gridControl_Etiquetas;
            this.layoutControlItem_Grid.Location = new System.Drawing.Point(0, 34);
            this.layoutControlItem_Grid.Name = "layoutControlItem_Grid";
            this.layoutControlItem_Grid.Size = new System.Drawing.Size(886, 472);
            this.layoutControlItem_Grid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Grid.TextVisible = false;
            // 
            // frmRepositorio_Etiquetas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmRepositorio_Etiquetas";
            this.Text = "Etiquetas de Arquivo";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Etiquetas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Etiquetas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nova)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Editar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
