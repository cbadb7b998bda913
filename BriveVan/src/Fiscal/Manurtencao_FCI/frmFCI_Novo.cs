/*
 * Creates FCI records for a branch, either for one product picked in a filter or for every product
 * on one of the branch's own invoices that has no record yet. A radio group switches which input
 * row is visible and which control caltarixValidacao requires. The invoice list is loaded from a
 * stored procedure when the form is shown. Salvar opens one connection and passes it to
 * Gerar_Produto once per product; each call runs its own transaction and returns any exception
 * instead of throwing. Filial must be set before the form is shown, because the load reads its ID
 * and every new record copies it.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan.Fiscal.Manurtencao_FCI
{
    public class frmFCI_Novo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Read by the Shown handler, whose stored-procedure call dereferences its ID, and copied
        /// onto each record that Gerar_Produto saves.
        /// </summary>
        public clsFilial Filial { get; set; }
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_NF;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        /// <summary>
        /// In product mode, its CALTARIX_Produto is the product Salvar passes to Gerar_Produto. Its
        /// inner control is what the validator requires in that mode.
        /// </summary>
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Persistencia_Single;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Produto;
        /// <summary>
        /// Holds the set of controls that must be filled. The constructor handler and
        /// Inicializar_Componentes add and remove entries so that exactly one input is required at
        /// a time.
        /// </summary>
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_NF;

        public frmFCI_Novo()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // The invoice list is loaded on Shown rather than in the constructor because Filial is
            // set by the caller after construction and is read here.
            this.Shown += (s, e) =>
            {
                // This connection serves only the lookup load and is closed once the table is
                // bound.
                ConexaoSqlClient myConn = new ConexaoSqlClient(Logon.String_Conexao);

                Stored_Procedure myProc = new Stored_Procedure("sp_frmFCI_Novo_Carregar_SearchLookup_NF_Propria");
                myProc.Adicionar_Parametro("@Filial", System.Data.SqlDbType.Char, this.Filial.ID);
                myConn.Carregar_Stored_Procedure(myProc, ConexaoSqlClient.eTipo_Retorno_SP.eRetorno_DataSet);

                searchLookUpEdit_NF.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                // The editor shows the Completo column. The stored value is fiou_id, which Salvar
                // converts to an int invoice ID.
                searchLookUpEdit_NF.Properties.DisplayMember = "Completo";
                searchLookUpEdit_NF.Properties.ValueMember = "fiou_id";
                searchLookUpEdit_NF.Properties.NullText = "<NENHUMA NOTA SELECIONADA>";
                // Only the first result set of the procedure is bound. The popup grid columns
                // defined in InitializeComponent read their fields from it.
                searchLookUpEdit_NF.Properties.DataSource = myProc.Retorno_DataSet.Tables[0];

                myConn.Fechar();

            };
            // Swapping modes moves the required-field check to the visible input, so only the
            // shown control can block saving.
            radioGroup_Tipo.EditValueChanged += (s, e) =>
            {
                // The compared strings are the two item values defined for radioGroup_Tipo. Any
                // other value leaves both visibility and validation unchanged.
                if (radioGroup_Tipo.EditValue.ToString() == "PRODUTO")
                {
                    layoutControlItem_NF.Visibility = LayoutVisibility.Never;
                    layoutControlItem_Produto.Visibility = LayoutVisibility.Always;

                    caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single, "");
                    caltarixValidacao.CALTARIX_Remover_Controle(this.searchLookUpEdit_NF);
                    // The validation call with false runs right after the swap, as at startup, so
                    // it applies to the newly required control.
                    caltarixValidacao.CALTARIX_Executar_Validacao(false);
                }
                else if (radioGroup_Tipo.EditValue.ToString() == "NF_PROPRIA")
                {
                    layoutControlItem_NF.Visibility = LayoutVisibility.Always;
                    layoutControlItem_Produto.Visibility = LayoutVisibility.Never;

                    caltarixValidacao.CALTARIX_Adicionar_Controle(this.searchLookUpEdit_NF, "");
                    caltarixValidacao.CALTARIX_Remover_Controle(this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single);
                    caltarixValidacao.CALTARIX_Executar_Validacao(false);

                }
            };


        }

        /// <summary>
        /// Starts in product mode to match the radio group's default value, with only the product
        /// filter required and the invoice row hidden.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Wires the form's confirm button to Salvar, which is the only path in this form that
            // creates records.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Salvar, false);
            this.layoutControlItem_NF.Visibility = LayoutVisibility.Never;
            caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single, "");
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }
        private void Salvar()
        {
            // Saving stops here unless the control required in the current mode passes validation.
            if (!this.caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            // Every path after this point, including the No answer, calls
            // CALTARIX_Trabalho_Descansar before leaving.
            this.CALTARIX_Trabalho_Iniciar();

            // One connection is shared by every product in an invoice batch. Gerar_Produto opens
            // and closes a transaction on it per product.
            ConexaoSqlClient myConn = new ConexaoSqlClient(Logon.String_Conexao);
            // A null here means success. An invoice with no items, or whose products all already
            // have records, leaves it null, so the dialog closes with OK without creating
            // anything.
            Exception myEx = null;

            if (radioGroup_Tipo.EditValue.ToString() == "PRODUTO")
            {
                myEx = Gerar_Produto(myConn, this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto);
            }
            else if (radioGroup_Tipo.EditValue.ToString() == "NF_PROPRIA")
            {
                // Answering No closes the connection and ends the busy state before leaving, as
                // the normal path does below.
                if (Mensagem.Exibir_Pergunta_Sim_Nao(@"Confirma a criação de ficha para todos os itens da nota que ainda não possuírem?") == DialogResult.No)
                {
                    myConn.Fechar();
                    this.CALTARIX_Trabalho_Descansar();
                    return;
                }

                clsNota_Fiscal_Propria myNF_Propria = new clsNota_Fiscal_Propria(Sessao.Sessao_Atual, myConn);
                // The lookup value is fiou_id, set when the form is shown; a required-field check
                // on this lookup is active in this mode.
                myNF_Propria.ID = Convert.ToInt32(searchLookUpEdit_NF.EditValue.ToString());
                // Loads the invoice so that Itens can be walked below.
                myNF_Propria.Carregar();

                foreach (clsNota_Fiscal_Propria_Item nf_item in myNF_Propria.Itens)
                {
                    // This instance is used only to test whether the product already has a record.
                    // Gerar_Produto builds its own record for saving.
                    clsFCI myFCI = new clsFCI(Sessao.Sessao_Atual, myConn);
                    myFCI.Produto = nf_item.Produto;

                    // Products that already have a form are skipped, so rerunning for the same
                    // invoice creates none twice.
                    if (!myFCI.Carregar_Por_Produto())
                        myEx = Gerar_Produto(myConn, nf_item.Produto);

                    // The first failing product ends the loop; forms committed for earlier items
                    // stay in place, since each ran in its own transaction.
                    if (myEx != null)
                    {
                        break;
                    }
                }
            }

            // Every path reaches here after each product's own commit or rollback, so this only
            // closes the connection.
            myConn.Fechar_e_Rollback();
            this.CALTARIX_Trabalho_Descansar();

            if (myEx != null)
                Erros.Processar_Erro(myEx);
            else
            {
                // Setting OK tells the caller that every requested record was created or already
                // existed.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>
        /// Runs one product in its own transaction on the shared connection and returns the failure
        /// instead of throwing, so the caller can stop a batch and report it. Returns null on
        /// success.
        /// </summary>
        private Exception Gerar_Produto(ConexaoSqlClient objConexao, clsProduto produto)
        {
            try
            {
                // The transaction opens before the product is reloaded and the record saved, so
                // all reads and writes for this product run inside it.
                objConexao.Transacao_Begin();

                // The product is reloaded by Pkey, so NCM and the other fields come from the
                // database rather than from the object passed in, whether that came from the
                // filter or from an invoice item.
                clsProduto myProd = new clsProduto(null, objConexao);
                clsFCI myFCI = new clsFCI(null, objConexao);

                myProd.Pkey = produto.Pkey;
                myProd.Carregar();

                myFCI.Filial = this.Filial;
                // The invoice share always starts at 0; only the real import share and the
                // imported part come from the classification default.
                myFCI.Conteudo_Importacao_NF = 0;

                //Verificar se a CI está mapeada na Classificação Fiscal
                string ci_mapeada = objConexao.Pegar_Campo(
                    "SELECT clfi_fci_ci_perc_padrao " +
                    "FROM Classificacao_Fiscal " +
                    "WHERE dbo.Fc_EVRANO_Pegar_Numeros(clfi_clas) = '" + myProd.NCM.CALTARIX_Pegar_Numeros() + "'", "0").ToString();

                // Any text in clfi_fci_ci_perc_padrao that is blank or fails to convert becomes 0
                // and so falls through to the zeroed branch below.
                decimal ci_val = 0;
                if (ci_mapeada.IsNullOrWhiteSpace())
                {
                    ci_val = 0;
                }
                else
                {
                    try
                    {
                        // The stored text is parsed with the current culture's number format.
                        ci_val = Convert.ToDecimal(ci_mapeada);
                    }
                    catch
                    {
                        ci_val = 0;
                    }
                }

                // Se tiver CI mapeada E MAYOR que 0 usa direto
                if (ci_val > 0)
                {
                    // A mapped default above 0, for example 40, sets both the real import share
                    // and the imported part to 40, with the interstate value at 100.
                    myFCI.Conteudo_Importacao_Real = ci_val;
                    myFCI.Valor_Parcela_Importada = ci_val;
                    myFCI.Valor_Saida_Interestadual = 100;
                }
                else
                {
                    // SE NÃO tiver CI mapeada OU MENOR OU IGUAL a 0 zera os campos
                    myFCI.Conteudo_Importacao_Real = 0;
                    myFCI.Valor_Parcela_Importada = 0;
                    myFCI.Valor_Saida_Interestadual = 0;
                }
                // The calculation date is the current moment, and the control number starts empty.
                myFCI.Data_Apuracao = DateTime.Now;
                myFCI.Numero_Controle_FCI = string.Empty;
                myFCI.Produto = myProd;
                // The record is saved before Conteudo is checked. The steps below then work on the
                // saved record inside the same transaction.
                myFCI.Salvar();

                // The apportionment steps run only when the saved form has content lines;
                // otherwise the mapped or zeroed values stand as saved.
                if(myFCI.Conteudo.Count > 0)
                {
                    // These four calls run in this order, on the same connection and transaction
                    // that the commit below closes.
                    myFCI.Apurar_e_Atualizar_Parcela_Importada(DateTime.Now);
                    myFCI.Apurar_Valor_Saida_Interestadual();
                    myFCI.Atualizar_Valor_Saida_Interestadual();
                    myFCI.Calcular_Ficha();
                }

                // Once this commit runs, a failure in a later product of the same batch cannot
                // undo it.
                objConexao.Transacao_Commit(false);

                return null;
            }
            catch(Exception ex)
            {
                // Rolls back only when a transaction is still open, so an error raised after the
                // commit is not followed by a rollback.
                if (objConexao != null)
                    if (objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                // The exception is returned rather than thrown. Salvar then stops the batch and
                // passes it to Erros.Processar_Erro.
                return ex;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The radio group starts at PRODUTO, which Inicializar_Componentes matches. The product
        /// row sits above the invoice row, both to the right of the radio group. The popup grid
        /// columns bind to the invoice number, series, date and customer fields of the set loaded
        /// on Shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.searchLookUpEdit_NF = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.caltarixFiltro_Produto_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.radioGroup_Tipo = new DevExpress.XtraEditors.RadioGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Produto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_NF = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_NF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_NF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.searchLookUpEdit_NF);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Produto_Persistencia_Single);
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Tipo);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(331, 356, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(809, 105);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // searchLookUpEdit_NF
            // 
            this.searchLookUpEdit_NF.Location = new System.Drawing.Point(214, 55);
            this.searchLookUpEdit_NF.Name = "searchLookUpEdit_NF";
            this.searchLookUpEdit_NF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_NF.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_NF.Size = new System.Drawing.Size(583, 20);
            this.searchLookUpEdit_NF.StyleController = this.layoutControl_Principal;
            this.searchLookUpEdit_NF.TabIndex = 46;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Nota Fiscal";
            this.gridColumn1.FieldName = "fiou_docu_numb";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Série";
            this.gridColumn2.FieldName = "seri_name";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Emissão";
            this.gridColumn3.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn3.FieldName = "fiou_date";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Cliente";
            this.gridColumn4.FieldName = "fiou_cust_desc";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // caltarixFiltro_Produto_Persistencia_Single
            // 
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto_Persistencia_Single.Location = new System.Drawing.Point(202, 12);
            this.caltarixFiltro_Produto_Persistencia_Single.Name = "caltarixFiltro_Produto_Persistencia_Single";
            this.caltarixFiltro_Produto_Persistencia_Single.Size = new System.Drawing.Size(595, 39);
            this.caltarixFiltro_Produto_Persistencia_Single.TabIndex = 45;
            // 
            // radioGroup_Tipo
            // 
            this.radioGroup_Tipo.EditValue = "PRODUTO";
            this.radioGroup_Tipo.Location = new System.Drawing.Point(12, 12);
            this.radioGroup_Tipo.Name = "radioGroup_Tipo";
            this.radioGroup_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("PRODUTO", "Produto Específico"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("NF_PROPRIA", "Nota Fiscal Própria")});
            this.radioGroup_Tipo.Size = new System.Drawing.Size(139, 81);
            this.radioGroup_Tipo.StyleController = this.layoutControl_Principal;
            this.radioGroup_Tipo.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlItem1,
            this.layoutControlItem_Produto,
            this.layoutControlItem_NF});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(809, 105);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(143, 67);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(646, 18);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.radioGroup_Tipo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(143, 85);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem_Produto
            // 
            this.layoutControlItem_Produto.Control = this.caltarixFiltro_Produto_Persistencia_Single;
            this.layoutControlItem_Produto.Location = new System.Drawing.Point(143, 0);
            this.layoutControlItem_Produto.Name = "layoutControlItem_Produto";
            this.layoutControlItem_Produto.Size = new System.Drawing.Size(646, 43);
            this.layoutControlItem_Produto.Text = "Produto:";
            this.layoutControlItem_Produto.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Produto.TextSize = new System.Drawing.Size(42, 13);
            this.layoutControlItem_Produto.TextToControlDistance = 5;
            // 
            // layoutControlItem_NF
            // 
            this.layoutControlItem_NF.Control = this.searchLookUpEdit_NF;
            this.layoutControlItem_NF.Location = new System.Drawing.Point(143, 43);
            this.layoutControlItem_NF.Name = "layoutControlItem_NF";
            this.layoutControlItem_NF.Size = new System.Drawing.Size(646, 24);
            this.layoutControlItem_NF.Text = "NF Própria:";
            this.layoutControlItem_NF.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_NF.TextSize = new System.Drawing.Size(54, 13);
            this.layoutControlItem_NF.TextToControlDistance = 5;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmFCI_Novo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(809, 105);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmFCI_Novo";
            this.Text = "Novo FCI";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_NF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_NF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
