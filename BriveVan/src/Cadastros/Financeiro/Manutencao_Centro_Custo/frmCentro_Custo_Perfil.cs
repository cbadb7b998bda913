/*
 * Edits one cost-center allocation profile: a name plus rows that pair a center key with a
 * percentage. The caller must run Novo or Carregar before showing the form, because both fill the
 * center picker and bind myItens, which the add, remove, sum and save paths all read.
 * Adicionar_Centro and Remover_Centro change only that in-memory table. Salvar copies its
 * non-deleted rows into a profile object, saves everything in one call, and closes with
 * DialogResult.OK. Each database step opens its own connection and closes it in a finally block.
 */
namespace BriveVan.Cadastros.Financeiro.Manutencao_Centro_Custo
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using CALTARIX;
    using CALTARIX.Exceptions;
    using CALTARIX.Extensions;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Objetos;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using ExtGridView = BriveVan.Componentes.Extensoes.ExtGridView;
    using ExtXtraForm = BriveVan.Componentes.Extensoes.ExtXtraForm;
    using Mensagem = Util.Mensagem;
    using Trabalho = Util.Trabalho;

    /// <summary>
    /// Tela do cadastro do perfil de rateio entre centros de custo:
    /// o nome e os itens (centro + percentual).
    /// </summary>
    public class frmCentro_Custo_Perfil : XtraForm
    {
        /// <summary>
        /// Item rows bound to the grid. Deleting a loaded row leaves it in the table marked
        /// Deleted, so every reader skips rows by RowState.
        /// </summary>
        private DataTable myItens;

        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Cabecalho;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private TextEdit textEdit_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
        private PanelControl panelControl_Itens;
        private SimpleButton simpleButton_Remover;
        private SimpleButton simpleButton_Adicionar;
        private SearchLookUpEdit searchLookUpEdit_Centro;
        private GridView searchLookUpEdit_Centro_View;
        private GridColumn gridColumn_Escolha_Centro;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private GridView gridView_Itens;
        private GridColumn gridColumn_Classificacao;
        private GridColumn gridColumn_Centro;
        private GridColumn gridColumn_Percentual;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

        /// <summary>
        /// ID do perfil em edição (em branco enquanto é um perfil novo).
        /// </summary>
        public string ID { get; private set; } = string.Empty;

        /// <summary>
        /// Construtor da tela de perfil de rateio.
        /// </summary>
        public frmCentro_Custo_Perfil()
        {
            this.InitializeComponent();
            // Passes the Salvar method to the extension helper as the form's save action.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, this.Salvar, false);
            // Registers the name field with the validator. Salvar stops before touching the
            // database when validation fails.
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Nome, "");
            ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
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
                Exibir_Painel_Busca = false
            };
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Itens, atributos);
            // Makes only the percentage field editable. Classification and center come from the
            // picker through Adicionar_Centro.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Itens, "cctpi_percentual");

            // Centro inativo: a linha fica destacada com a cor de alerta
            this.gridView_Itens.RowStyle += (s, e) =>
            {
                // Negative handles are not data rows, so there is no Inativo value to read.
                if (e.RowHandle < 0) return;
                // Loaded rows get Inativo from Listar_Itens, and Adicionar_Centro sets it to false
                // for new rows.
                if (Convert.ToBoolean(this.gridView_Itens.GetRowCellValue(e.RowHandle, "Inativo")))
                {
                    e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
                }
            };

            // Percentual de cada centro: de 0,01 a 100,00 (duas casas)
            this.gridView_Itens.ValidatingEditor += (s, e) =>
            {
                // ValidatingEditor fires for any edited cell, so only the percentage column is
                // checked.
                if (this.gridView_Itens.FocusedColumn != this.gridColumn_Percentual)
                {
                    return;
                }
                // Parsing uses the current culture. A value of "abc", "0" or "100,5" is rejected
                // and the editor stays open with the error text; "33,333" passes.
                if (!decimal.TryParse(Convert.ToString(e.Value), out decimal iPercentual) || iPercentual <= 0 || iPercentual > 100)
                {
                    e.Valid = false;
                    e.ErrorText = "O percentual vai de 0,01 a 100,00.";
                    return;
                }
                // Math.Round uses banker's rounding by default. For example, 33.333 becomes 33.33,
                // 12.345 becomes 12.34 and 12.355 becomes 12.36.
                e.Value = Math.Round(iPercentual, 2);
            };

            this.simpleButton_Adicionar.Click += (s, e) => this.Adicionar_Centro();
            this.simpleButton_Remover.Click += (s, e) => this.Remover_Centro();

            // The name box gets focus on Shown, because a control cannot take focus before the
            // form is visible.
            this.Shown += (s, e) => this.textEdit_Nome.Focus();
        }

        /// <summary>
        /// Prepara a tela para um perfil novo (sem itens) e monta a lista de centros de
        /// custo/receita escolhíveis.
        /// </summary>
        public bool Novo()
        {
            // A blank ID makes Salvar skip reloading the profile, so the object is saved as a new
            // profile.
            this.ID = string.Empty;
            this.Text = "Perfil de Rateio - Novo";
            return this.Carregar_Dados(string.Empty);
        }

        /// <summary>
        /// Carrega na tela um perfil salvo anteriormente, a partir do seu ID.
        /// </summary>
        public bool Carregar(string sID)
        {
            // ID changes only after the profile loads successfully in Carregar_Dados.
            this.Text = "Perfil de Rateio - Alterar";
            return this.Carregar_Dados(sID);
        }

        /// <summary>
        /// Alimenta o seletor de centros e, se informado, carrega os dados de um perfil existente.
        /// </summary>
        private bool Carregar_Dados(string sID)
        {
            ConexaoSqlClient oAuxiliar = null;
            try
            {
                // Stays null if the constructor throws, which the finally block checks before
                // closing.
                oAuxiliar = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Seletor de centros: somente os nós do tipo centro da estrutura
                DataTable myEstrutura = clsCentro_Custo_Receita.Pegar_Estrutura(oAuxiliar, false).Tables[0];
                DataTable myCentros = new DataTable();
                myCentros.Columns.Add("Chave", typeof(string));
                myCentros.Columns.Add("Completo", typeof(string));
                myCentros.Columns.Add("Classificacao", typeof(string));
                myCentros.Columns.Add("Nome", typeof(string));
                // Only nodes of type "C" reach the picker. Other node types in the structure are
                // left out.
                foreach (DataRow oLinha in myEstrutura.Rows.Cast<DataRow>().Where(r => r["NodeType"].ToString() == "C"))
                {
                    // Drops the first two characters of the node Id to form the key, so "XY123"
                    // gives "123". An Id shorter than two characters throws, and the load returns
                    // false through the catch.
                    myCentros.Rows.Add(
                        oLinha["Id"].ToString().Substring(2),
                        oLinha["Completo"].ToString(),
                        oLinha["Classificacao"].ToString(),
                        oLinha["Nome"].ToString());
                }
                // The value member Chave is what EditValue returns to Adicionar_Centro, and
                // Completo is the text shown.
                this.searchLookUpEdit_Centro.Properties.DataSource = myCentros;
                this.searchLookUpEdit_Centro.Properties.ValueMember = "Chave";
                this.searchLookUpEdit_Centro.Properties.DisplayMember = "Completo";

                // Carrega o perfil, se informado
                if (!sID.IsNullOrWhiteSpace())
                {
                    clsCentro_Custo_Receita_Perfil oPerfil = new clsCentro_Custo_Receita_Perfil(Util.Sessao.Sessao_Atual, oAuxiliar) { ID = sID };
                    // If the profile is missing, the method returns before the grid is bound and
                    // before ID changes.
                    if (!oPerfil.Carregar())
                    {
                        Mensagem.Exibir_Aviso("O perfil não existe mais no cadastro. Para resolver, atualize a lista de perfis.");
                        return false;
                    }
                    this.ID = oPerfil.ID;
                    this.textEdit_Nome.Text = oPerfil.Nome;
                }

                // A new profile passes "0" instead of an empty ID. The returned table must contain
                // the columns that Adicionar_Centro and Salvar read and write by name: cctpi_id,
                // cctpi_acco_fkey, Classificacao, Centro, Inativo and cctpi_percentual.
                this.myItens = clsCentro_Custo_Receita_Perfil.Listar_Itens(oAuxiliar, sID.IsNullOrWhiteSpace() ? "0" : sID);
                this.gridControl_Itens.DataSource = this.myItens;
                this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
                return true;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                // Closes the connection only when it was created and is still open.
                if ((oAuxiliar != null) && (oAuxiliar.Estado_Conexao == ConnectionState.Open)) oAuxiliar.Fechar();
            }
        }

        /// <summary>
        /// Soma dos percentuais das linhas atuais do perfil (não excluídas).
        /// </summary>
        private decimal Soma_Percentuais()
        {
            // Deleted rows must be skipped, because reading their fields throws. Null percentages
            // count as zero. For example, rows of 40 and 35 plus a deleted 25 sum to 75.
            return this.myItens.Rows.Cast<DataRow>()
                .Where(r => r.RowState != DataRowState.Deleted)
                .Sum(r => r["cctpi_percentual"] == DBNull.Value ? 0M : Convert.ToDecimal(r["cctpi_percentual"]));
        }

        /// <summary>
        /// Acrescenta o centro escolhido ao perfil, com o percentual que falta para 100%.
        /// </summary>
        private void Adicionar_Centro()
        {
            // A null EditValue converts to an empty string, so an empty picker hits the warning.
            string sChave = Convert.ToString(this.searchLookUpEdit_Centro.EditValue);
            if (sChave.IsNullOrWhiteSpace())
            {
                Mensagem.Exibir_Aviso("Nenhum centro foi escolhido. Para resolver, escolha o centro no campo ao lado do botão e clique em Adicionar.");
                return;
            }
            // Keys are compared after trimming both sides. Deleted rows are ignored, so a removed
            // center can be added again.
            if (this.myItens.Rows.Cast<DataRow>().Any(r => r.RowState != DataRowState.Deleted && Convert.ToString(r["cctpi_acco_fkey"]).Trim() == sChave.Trim()))
            {
                Mensagem.Exibir_Aviso("Este centro já está no perfil. Para resolver, mude o percentual dele na lista.");
                return;
            }

            // The key came from this same table, so First always finds its row.
            DataRow myEscolha = ((DataTable)this.searchLookUpEdit_Centro.Properties.DataSource).Rows.Cast<DataRow>().First(r => r["Chave"].ToString() == sChave);
            // For example, existing shares of 60 and 30 leave 10. Shares of 70 and 50 sum to 120,
            // and Math.Max brings the new row's share to 0.
            decimal iFalta = Math.Max(0M, 100M - this.Soma_Percentuais());

            DataRow myNovo = this.myItens.NewRow();
            // A null cctpi_id marks the row as new, and Salvar turns it into an empty item ID.
            myNovo["cctpi_id"] = DBNull.Value;
            myNovo["cctpi_acco_fkey"] = sChave;
            myNovo["Classificacao"] = myEscolha["Classificacao"];
            myNovo["Centro"] = myEscolha["Nome"];
            myNovo["Inativo"] = false;
            myNovo["cctpi_percentual"] = iFalta;
            this.myItens.Rows.Add(myNovo);
            // Clears the picker so the next add needs a fresh choice.
            this.searchLookUpEdit_Centro.EditValue = null;

            // Foca o percentual da linha recém-adicionada para ser ajustado
            int iRow = this.gridView_Itens.LocateByValue("cctpi_acco_fkey", sChave);
            // LocateByValue returns a negative handle when the row is not visible in the view, and
            // then focusing is skipped.
            if (iRow >= 0)
            {
                this.gridView_Itens.FocusedRowHandle = iRow;
                this.gridView_Itens.FocusedColumn = this.gridColumn_Percentual;
                this.gridControl_Itens.Focus();
                // Opening the editor lets typing change the percentage at once, subject to the
                // ValidatingEditor rule.
                this.gridView_Itens.ShowEditor();
            }
        }

        /// <summary>
        /// Remove a linha de centro atualmente selecionada na grade.
        /// </summary>
        private void Remover_Centro()
        {
            // A negative focused handle means no data row is selected.
            if (this.gridView_Itens.FocusedRowHandle < 0)
            {
                Mensagem.Exibir_Aviso("Nenhum centro está selecionado. Para resolver, clique no centro que deseja tirar do perfil e tente de novo.");
                return;
            }
            // On the bound table, a loaded row is marked Deleted, while a row added in this
            // session is removed outright.
            this.gridView_Itens.DeleteRow(this.gridView_Itens.FocusedRowHandle);
        }

        /// <summary>
        /// Valida os dados, grava o perfil (cabeçalho e itens) no banco e fecha a tela.
        /// </summary>
        private void Salvar()
        {
            // Committing the open editor runs ValidatingEditor and pushes the value into the
            // DataRow. Without these two calls, the last typed percentage would be missed by the
            // loop below.
            this.gridView_Itens.CloseEditor();
            this.gridView_Itens.UpdateCurrentRow();
            if (!this.caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            ConexaoSqlClient oAuxiliar = null;
            // The error is kept and handled after finally, so the work state and connection are
            // released before the message appears.
            Exception oErro = null;
            try
            {
                // Paired with Trabalho.Descansar in finally, which runs even when saving fails.
                Trabalho.Iniciar(true);
                oAuxiliar = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsCentro_Custo_Receita_Perfil oPerfil = new clsCentro_Custo_Receita_Perfil(Util.Sessao.Sessao_Atual, oAuxiliar);

                if (!this.ID.IsNullOrWhiteSpace())
                {
                    oPerfil.ID = this.ID;
                    // Reloads the stored profile before overwriting it. A missing profile becomes
                    // an error message, and the form stays open.
                    if (!oPerfil.Carregar()) throw new MensagemInformativa_Exception("O perfil não existe mais no cadastro. Para resolver, feche esta tela e atualize a lista de perfis.");
                }
                oPerfil.Nome = this.textEdit_Nome.Text;

                // Monta os itens do perfil a partir das linhas da grade (descarta as excluídas)
                oPerfil.Itens.Clear();
                foreach (DataRow oLinha in this.myItens.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted))
                {
                    // Grid rows without an ID become items with an empty ID, and a null percentage
                    // is sent as 0.
                    clsCentro_Custo_Receita_Perfil_Item oItem = new clsCentro_Custo_Receita_Perfil_Item(Util.Sessao.Sessao_Atual, oAuxiliar)
                    {
                        ID = oLinha["cctpi_id"] == DBNull.Value ? string.Empty : Convert.ToString(oLinha["cctpi_id"]),
                        Centro_ID = Convert.ToString(oLinha["cctpi_acco_fkey"]),
                        Percentual = oLinha["cctpi_percentual"] == DBNull.Value ? 0M : Convert.ToDecimal(oLinha["cctpi_percentual"])
                    };
                    oPerfil.Itens.Add(oItem);
                }
                // Saves header and items in one call, passing this method's full name as the event
                // source.
                oPerfil.Salvar(new clsCALTARIX_Evento_Params_Simples(this.GetType().FullName + ".Salvar()", ""));
                // Keeps the ID assigned by the save so the caller can read it after the dialog
                // returns.
                this.ID = oPerfil.ID;
            }
            catch (Exception ex)
            {
                oErro = ex;
            }
            finally
            {
                Trabalho.Descansar();
                if ((oAuxiliar != null) && (oAuxiliar.Estado_Conexao == ConnectionState.Open)) oAuxiliar.Fechar();
            }

            // On failure the form stays open, and DialogResult is left unchanged.
            if (oErro != null)
            {
                Util.Erros.Processar_Erro(oErro);
                return;
            }

            // Tells a ShowDialog caller that the profile was saved.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The grid is added before the panel and the header, and WinForms
        /// docks in reverse add order, so the header sits on top, the button row below it, and the
        /// grid fills the rest. The percentage column footer shows the sum of its values with two
        /// decimals.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.layoutControl_Cabecalho = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Nome = new TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl_Itens = new PanelControl();
            this.simpleButton_Remover = new SimpleButton();
            this.simpleButton_Adicionar = new SimpleButton();
            this.searchLookUpEdit_Centro = new SearchLookUpEdit();
            this.searchLookUpEdit_Centro_View = new GridView();
            this.gridColumn_Escolha_Centro = new GridColumn();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new GridView();
            this.gridColumn_Classificacao = new GridColumn();
            this.gridColumn_Centro = new GridColumn();
            this.gridColumn_Percentual = new GridColumn();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((ISupportInitialize)this.layoutControl_Cabecalho).BeginInit();
            this.layoutControl_Cabecalho.SuspendLayout();
            ((ISupportInitialize)this.textEdit_Nome.Properties).BeginInit();
            ((ISupportInitialize)this.Root).BeginInit();
            ((ISupportInitialize)this.layoutControlItem_Nome).BeginInit();
            ((ISupportInitialize)this.panelControl_Itens).BeginInit();
            this.panelControl_Itens.SuspendLayout();
            ((ISupportInitialize)this.searchLookUpEdit_Centro.Properties).BeginInit();
            ((ISupportInitialize)this.searchLookUpEdit_Centro_View).BeginInit();
            ((ISupportInitialize)this.gridControl_Itens).BeginInit();
            ((ISupportInitialize)this.gridView_Itens).BeginInit();
            this.SuspendLayout();
            //
            // layoutControl_Cabecalho
            //
            this.layoutControl_Cabecalho.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Cabecalho.Dock = DockStyle.Top;
            this.layoutControl_Cabecalho.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Cabecalho.Name = "layoutControl_Cabecalho";
            this.layoutControl_Cabecalho.Root = this.Root;
            this.layoutControl_Cabecalho.Size = new System.Drawing.Size(600, 44);
            this.layoutControl_Cabecalho.TabIndex = 0;
            this.layoutControl_Cabecalho.Text = "layoutControl_Cabecalho";
            //
            // textEdit_Nome
            //
            this.textEdit_Nome.Location = new System.Drawing.Point(80, 12);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 60;
            this.textEdit_Nome.Size = new System.Drawing.Size(508, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Cabecalho;
            this.textEdit_Nome.TabIndex = 0;
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem_Nome });
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(600, 44);
            this.Root.TextVisible = false;
            //
            // layoutControlItem_Nome
            //
            this.layoutControlItem_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            this.layoutControlItem_Nome.Size = new System.Drawing.Size(580, 24);
            this.layoutControlItem_Nome.Text = "Nome:";
            this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(56, 13);
            //
            // panelControl_Itens
            //
            this.panelControl_Itens.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Itens.Controls.Add(this.simpleButton_Remover);
            this.panelControl_Itens.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl_Itens.Controls.Add(this.searchLookUpEdit_Centro);
            this.panelControl_Itens.Dock = DockStyle.Top;
            this.panelControl_Itens.Location = new System.Drawing.Point(0, 44);
            this.panelControl_Itens.Name = "panelControl_Itens";
            this.panelControl_Itens.Padding = new Padding(2);
            this.panelControl_Itens.Size = new System.Drawing.Size(600, 30);
            this.panelControl_Itens.TabIndex = 1;
            //
            // simpleButton_Remover
            //
            this.simpleButton_Remover.Dock = DockStyle.Left;
            this.simpleButton_Remover.Location = new System.Drawing.Point(502, 2);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(96, 26);
            this.simpleButton_Remover.TabIndex = 2;
            this.simpleButton_Remover.Text = "Remover Centro";
            //
            // simpleButton_Adicionar
            //
            this.simpleButton_Adicionar.Dock = DockStyle.Left;
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(402, 2);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(100, 26);
            this.simpleButton_Adicionar.TabIndex = 1;
            this.simpleButton_Adicionar.Text = "Adicionar Centro";
            //
            // searchLookUpEdit_Centro
            //
            this.searchLookUpEdit_Centro.Dock = DockStyle.Left;
            this.searchLookUpEdit_Centro.Location = new System.Drawing.Point(2, 2);
            this.searchLookUpEdit_Centro.Name = "searchLookUpEdit_Centro";
            this.searchLookUpEdit_Centro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Centro.Properties.NullText = "Escolha o centro de custo a adicionar";
            this.searchLookUpEdit_Centro.Properties.PopupView = this.searchLookUpEdit_Centro_View;
            this.searchLookUpEdit_Centro.Size = new System.Drawing.Size(400, 20);
            this.searchLookUpEdit_Centro.TabIndex = 0;
            //
            // searchLookUpEdit_Centro_View
            //
            this.searchLookUpEdit_Centro_View.Columns.AddRange(new GridColumn[] { this.gridColumn_Escolha_Centro });
            this.searchLookUpEdit_Centro_View.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit_Centro_View.Name = "searchLookUpEdit_Centro_View";
            this.searchLookUpEdit_Centro_View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit_Centro_View.OptionsView.ShowGroupPanel = false;
            //
            // gridColumn_Escolha_Centro
            //
            this.gridColumn_Escolha_Centro.Caption = "Centro de Custo";
            this.gridColumn_Escolha_Centro.FieldName = "Completo";
            this.gridColumn_Escolha_Centro.Name = "gridColumn_Escolha_Centro";
            this.gridColumn_Escolha_Centro.Visible = true;
            this.gridColumn_Escolha_Centro.VisibleIndex = 0;
            //
            // gridControl_Itens
            //
            this.gridControl_Itens.Dock = DockStyle.Fill;
            this.gridControl_Itens.Location = new System.Drawing.Point(0, 74);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(600, 306);
            this.gridControl_Itens.TabIndex = 2;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Itens });
            //
            // gridView_Itens
            //
            this.gridView_Itens.Columns.AddRange(new GridColumn[] {
                this.gridColumn_Classificacao,
                this.gridColumn_Centro,
                this.gridColumn_Percentual});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            //
            // gridColumn_Classificacao
            //
            this.gridColumn_Classificacao.Caption = "Classificação";
            this.gridColumn_Classificacao.FieldName = "Classificacao";
            this.gridColumn_Classificacao.Name = "gridColumn_Classificacao";
            this.gridColumn_Classificacao.Visible = true;
            this.gridColumn_Classificacao.VisibleIndex = 0;
            this.gridColumn_Classificacao.Width = 110;
            //
            // gridColumn_Centro
            //
            this.gridColumn_Centro.Caption = "Centro de Custo";
            this.gridColumn_Centro.FieldName = "Centro";
            this.gridColumn_Centro.Name = "gridColumn_Centro";
            this.gridColumn_Centro.Visible = true;
            this.gridColumn_Centro.VisibleIndex = 1;
            this.gridColumn_Centro.Width = 330;
            //
            // gridColumn_Percentual
            //
            this.gridColumn_Percentual.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Percentual.Caption = "Percentual (%)";
            this.gridColumn_Percentual.DisplayFormat.FormatString = "N2";
            this.gridColumn_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Percentual.FieldName = "cctpi_percentual";
            this.gridColumn_Percentual.Name = "gridColumn_Percentual";
            this.gridColumn_Percentual.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "cctpi_percentual", "Soma: {0:N2}")});
            this.gridColumn_Percentual.Visible = true;
            this.gridColumn_Percentual.VisibleIndex = 2;
            this.gridColumn_Percentual.Width = 110;
            //
            // caltarixValidacao
            //
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            //
            // frmCentro_Custo_Perfil
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 380);
            this.Controls.Add(this.gridControl_Itens);
            this.Controls.Add(this.panelControl_Itens);
            this.Controls.Add(this.layoutControl_Cabecalho);
            this.Name = "frmCentro_Custo_Perfil";
            this.Text = "Perfil de Rateio";
            ((ISupportInitialize)this.layoutControl_Cabecalho).EndInit();
            this.layoutControl_Cabecalho.ResumeLayout(false);
            ((ISupportInitialize)this.textEdit_Nome.Properties).EndInit();
            ((ISupportInitialize)this.Root).EndInit();
            ((ISupportInitialize)this.layoutControlItem_Nome).EndInit();
            ((ISupportInitialize)this.panelControl_Itens).EndInit();
            this.panelControl_Itens.ResumeLayout(false);
            ((ISupportInitialize)this.searchLookUpEdit_Centro.Properties).EndInit();
            ((ISupportInitialize)this.searchLookUpEdit_Centro_View).EndInit();
            ((ISupportInitialize)this.gridControl_Itens).EndInit();
            ((ISupportInitialize)this.gridView_Itens).EndInit();
            this.ResumeLayout(false);
        }
    }
}
