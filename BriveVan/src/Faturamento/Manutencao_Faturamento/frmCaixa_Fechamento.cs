/*
 * Shows the closing figures of one cash register shift, which are read from a Fechamento_Caixa
 * object, and collects an optional transfer of the cash balance to another account. The
 * constructor stores the object and builds the controls. Inicializar_Componentes then fills the
 * read-only fields and the two grids, and loads the destination accounts over a short-lived
 * connection. Every change to the amount or to the account runs Ajustar_Info, which writes both
 * inputs back into the object and rewrites the info label. Fechar repeats that sync, validates,
 * asks for confirmation and closes the shift over a second connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Faturamento.Caixa;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    /// <summary>
    /// Closing screen for one cash register shift. It edits the Fechamento_Caixa passed in, and
    /// closes with DialogResult.OK only after that object has closed the shift without error.
    /// </summary>
    public class frmCaixa_Fechamento : XtraForm
    {
        /// <summary>
        /// The only state the methods share. Ajustar_Info writes the user's inputs into it, and
        /// Fechar calls Validar and Fechar on it.
        /// </summary>
        private Fechamento_Caixa myFechamento;

        public frmCaixa_Fechamento(Fechamento_Caixa objFechamento)
        {
            // Must be set before Inicializar_Componentes, which reads every displayed value from
            // it.
            myFechamento = objFechamento;
            // Must run before Inicializar_Componentes, because every control it touches is created
            // here.
            InitializeComponent();
            Inicializar_Componentes();

            // Handlers are attached only after initialization, so setting the starting values does
            // not fire them. Ajustar_Info is called once at the end of Inicializar_Componentes
            // instead.
            textEdit_Valor.EditValueChanged += (s, e) => { Ajustar_Info(); };
            // Choosing or clearing a destination account recomputes the stored destination id and
            // the label, just as editing the amount does.
            caltarixFiltro_Conta_Destino.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => { Ajustar_Info(); };
        }

        private void Inicializar_Componentes()
        {
            // Fechar is handed over here as a delegate for the Processar setting. Fechar is the
            // only code in this form that sets DialogResult.OK.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Fechar, true);

            textEdit_Operador.Text = myFechamento.Abertura_Operador;
            // The format drops seconds, so an opening at 14:05:59 shows as 14:05.
            textEdit_Abertura.Text = myFechamento.Abertura_Inicio.ToString("dd/MM/yyyy HH:mm");

            foreach (TextEdit myItem in new TextEdit[] { textEdit_Troco, textEdit_Creditos, textEdit_Debitos, textEdit_Saldo, textEdit_Valor })
            {
                // The format is applied to all five numeric fields before their values are set,
                // including the editable amount. For example, 1234.5 displays with two decimals
                // and a thousands group, with separators taken from the current culture.
                myItem.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            }

            textEdit_Troco.EditValue = myFechamento.Troco_Inicial;
            textEdit_Creditos.EditValue = myFechamento.Creditos;
            textEdit_Debitos.EditValue = myFechamento.Debitos;
            textEdit_Saldo.EditValue = myFechamento.Saldo_Atual;
            // The transfer amount starts at zero for every opening of the form. It is never
            // prefilled from the balance.
            textEdit_Valor.EditValue = 0M;

            // Everything above is display only. textEdit_Valor and the destination lookup stay as
            // the user's inputs.
            foreach (TextEdit myTextEdit in new TextEdit[] { textEdit_Operador, textEdit_Abertura, textEdit_Troco, textEdit_Creditos, textEdit_Debitos, textEdit_Saldo })
            {
                myTextEdit.ReadOnly = true;
                // With TabStop off on these fields, tabbing moves only between the destination
                // lookup (TabIndex 0) and the amount (TabIndex 1).
                myTextEdit.TabStop = false;
            }

            // One attribute set is shared by both grids, making them read-only with no filter row,
            // footer, group panel or search panel.
            ExtGridView.GridView_Atributos myAttr = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Extrato, myAttr);
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Resumo, myAttr);

            gridControl_Extrato.DataSource = myFechamento.Extrato;
            // Both lists are bound directly. The columns' GridCol_* field names must match members
            // of the bound items, or those cells stay empty.
            gridControl_Resumo.DataSource = myFechamento.Resumo;

            // For an empty statement RowCount is 0, and this guard keeps -1 from being set as the
            // focused row.
            if (gridView_Extrato.RowCount > 0)
            {
                // Focuses the last row, so the grid opens at the end of the movement list.
                gridView_Extrato.FocusedRowHandle = gridView_Extrato.RowCount - 1;
            }

            // This connection is used only to load the destination accounts. It is closed in
            // finally whether or not loading fails. A failure is reported and the form still
            // opens.
            CALTARIX.ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Turning off the "all" option means the lookup holds either one specific account
                // or nothing.
                caltarixFiltro_Conta_Destino.CALTARIX_Permitir_Opcao_Todos = false;
                // Corrente: the unrestricted list of current accounts, the only list the user-restriction
                // argument (null here) applies to.
                caltarixFiltro_Conta_Destino.CALTARIX_Carregar(myConexao, Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente, null);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // If the constructor threw, myConexao is still null and nothing is closed.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();
            }

            // Runs after the accounts are loaded, so the first label and the object's initial
            // Valor_Transferencia and Conta_Destino_ID match the starting inputs.
            Ajustar_Info();
        }

        /// <summary>
        /// Serves as both the input sync and the label renderer. Fechar relies on it to push screen
        /// values into myFechamento before validating.
        /// </summary>
        private void Ajustar_Info()
        {
            // An empty field counts as 0. Math.Round uses banker's rounding by default, so 12.345
            // becomes 12.34 and 12.355 becomes 12.36.
            myFechamento.Valor_Transferencia = Math.Round(textEdit_Valor.CALTARIX_ToDecimal(0), 2);
            // With no account chosen, int.MinValue is stored as the destination id.
            myFechamento.Conta_Destino_ID = caltarixFiltro_Conta_Destino.Conta_Bancaria?.ID ?? int.MinValue;

            // N2 uses the current culture. Under en-US, 1234.5 becomes "1,234.50".
            string myTexto = string.Format("Saldo da conta caixa: {0:N2}.", myFechamento.Saldo_Atual);
            // A negative balance is shown as its magnitude with a warning. For example, -50.00
            // reads as "negativa em 50.00".
            if (myFechamento.Saldo_Atual < 0M)
            {
                myTexto = string.Format("ATENÇÃO: a conta caixa está negativa em {0:N2}.", -myFechamento.Saldo_Atual);
            }

            // Transferir is read only after both inputs were stored above, so it reflects the
            // amount and account currently on screen.
            if (!myFechamento.Transferir)
            {
                labelControl_Info.Text = myTexto + "\nO caixa será fechado sem transferência e o saldo continua na conta caixa.\nPara transferir, escolha a conta de destino e o valor.";
            }
            else
            {
                // The remainder is Saldo_Atual minus the transfer. For example, 300.00 - 250.00
                // leaves 50.00 in the cash account.
                labelControl_Info.Text = string.Format("{0}\nAo fechar, {1:N2} serão transferidos para a conta de destino e ficarão {2:N2} na conta caixa.",
                    myTexto,
                    myFechamento.Valor_Transferencia,
                    myFechamento.Saldo_Atual - myFechamento.Valor_Transferencia);
            }
        }

        private void Fechar()
        {
            // Copies the current editor values into myFechamento again, so Validar and the
            // confirmation text use what is on screen.
            Ajustar_Info();

            // Validar reports problems as a returned Exception rather than by throwing. Null means
            // the closing may proceed.
            Exception myErro = myFechamento.Validar();

            if (myErro != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(myErro);
                return;
            }

            // The question depends on Transferir. A 250.00 transfer asks about 250.00; without a
            // transfer, the question quotes Saldo_Atual as the amount that stays.
            string myPergunta = myFechamento.Transferir ?
                string.Format("Confirma o fechamento do caixa com a transferência de {0:N2} para a conta de destino?", myFechamento.Valor_Transferencia) :
                string.Format("Nenhuma transferência foi informada. Confirma o fechamento do caixa mantendo o saldo de {0:N2} na conta caixa?", myFechamento.Saldo_Atual);

            // Any answer other than Yes leaves the shift open and the form on screen.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(myPergunta) != DialogResult.Yes)
            {
                return;
            }

            // Paired with Descansar in finally, so the busy state ends even when closing throws.
            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient myConexao = null;
            try
            {
                // This is a new connection, separate from the one used to load accounts, which was
                // closed in Inicializar_Componentes.
                myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The business object closes the shift over this connection. The connection is
                // closed here afterwards, not by the object.
                myFechamento.Conexao = myConexao;
                // Like Validar, this returns an error instead of throwing. Null means the shift
                // was closed.
                myErro = myFechamento.Fechar();
            }
            catch (Exception ex)
            {
                // A thrown exception and a returned error take the same reporting path below.
                myErro = ex;
            }
            finally
            {
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();

                // Runs after the connection is closed, whether closing succeeded, returned an
                // error or threw.
                Util.Trabalho.Descansar();
            }

            // On any error the form stays open, so the user can adjust the inputs and try again.
            // Each attempt opens its own connection.
            if (myErro != null)
            {
                Util.Erros.Processar_Erro(myErro);
                return;
            }

            // Reached only when Fechar returned no error. Setting DialogResult closes a modal
            // form.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Disposes the designer container when there is one. The base call disposes the form and
        /// the controls added to it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// InitializeComponent never assigns a container, so this stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer layout. Every control and layout item is wrapped in BeginInit/SuspendLayout
        /// before configuration and EndInit/ResumeLayout after, so the layout is computed once.
        /// Items stack vertically in Root, with a splitter between the statement and summary grids.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Operador = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Abertura = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Troco = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Extrato = new DevExpress.XtraGrid.GridControl();
            this.gridView_Extrato = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Extrato_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Extrato_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Extrato_Historico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Extrato_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Extrato_Saldo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Resumo = new DevExpress.XtraGrid.GridControl();
            this.gridView_Resumo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Resumo_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Resumo_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Resumo_Sangria_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit_Creditos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Debitos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Saldo = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Conta_Destino = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Info = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Operador = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Abertura = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Troco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Extrato = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Creditos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Debitos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saldo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conta_Destino = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Info = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Operador.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Abertura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Troco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Creditos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Debitos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Operador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Abertura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Troco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Creditos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Debitos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Destino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Info)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Operador);
            this.layoutControl1.Controls.Add(this.textEdit_Abertura);
            this.layoutControl1.Controls.Add(this.textEdit_Troco);
            this.layoutControl1.Controls.Add(this.gridControl_Extrato);
            this.layoutControl1.Controls.Add(this.gridControl_Resumo);
            this.layoutControl1.Controls.Add(this.textEdit_Creditos);
            this.layoutControl1.Controls.Add(this.textEdit_Debitos);
            this.layoutControl1.Controls.Add(this.textEdit_Saldo);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Conta_Destino);
            this.layoutControl1.Controls.Add(this.textEdit_Valor);
            this.layoutControl1.Controls.Add(this.labelControl_Info);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(749, 424, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(760, 660);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Operador
            // 
            this.textEdit_Operador.Location = new System.Drawing.Point(111, 12);
            this.textEdit_Operador.Name = "textEdit_Operador";
            this.textEdit_Operador.Size = new System.Drawing.Size(637, 20);
            this.textEdit_Operador.StyleController = this.layoutControl1;
            this.textEdit_Operador.TabIndex = 10;
            // 
            // textEdit_Abertura
            // 
            this.textEdit_Abertura.Location = new System.Drawing.Point(111, 36);
            this.textEdit_Abertura.Name = "textEdit_Abertura";
            this.textEdit_Abertura.Size = new System.Drawing.Size(637, 20);
            this.textEdit_Abertura.StyleController = this.layoutControl1;
            this.textEdit_Abertura.TabIndex = 11;
            // 
            // textEdit_Troco
            // 
            this.textEdit_Troco.Location = new System.Drawing.Point(111, 60);
            this.textEdit_Troco.Name = "textEdit_Troco";
            this.textEdit_Troco.Size = new System.Drawing.Size(637, 20);
            this.textEdit_Troco.StyleController = this.layoutControl1;
            this.textEdit_Troco.TabIndex = 12;
            // 
            // gridControl_Extrato
            // 
            this.gridControl_Extrato.Location = new System.Drawing.Point(12, 102);
            this.gridControl_Extrato.MainView = this.gridView_Extrato;
            this.gridControl_Extrato.Name = "gridControl_Extrato";
            this.gridControl_Extrato.Size = new System.Drawing.Size(736, 195);
            this.gridControl_Extrato.TabIndex = 13;
            this.gridControl_Extrato.TabStop = false;
            this.gridControl_Extrato.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Extrato });
            // 
            // gridView_Extrato
            // 
            this.gridView_Extrato.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Extrato_Data,
            this.gridColumn_Extrato_Documento,
            this.gridColumn_Extrato_Historico,
            this.gridColumn_Extrato_Valor,
            this.gridColumn_Extrato_Saldo});
            this.gridView_Extrato.GridControl = this.gridControl_Extrato;
            this.gridView_Extrato.Name = "gridView_Extrato";
            // 
            // gridColumn_Extrato_Data
            // 
            this.gridColumn_Extrato_Data.Caption = "Data";
            this.gridColumn_Extrato_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Extrato_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Extrato_Data.FieldName = "GridCol_Data";
            this.gridColumn_Extrato_Data.Name = "gridColumn_Extrato_Data";
            this.gridColumn_Extrato_Data.Visible = true;
            this.gridColumn_Extrato_Data.VisibleIndex = 0;
            this.gridColumn_Extrato_Data.Width = 110;
            // 
            // gridColumn_Extrato_Documento
            // 
            this.gridColumn_Extrato_Documento.Caption = "Documento";
            this.gridColumn_Extrato_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Extrato_Documento.Name = "gridColumn_Extrato_Documento";
            this.gridColumn_Extrato_Documento.Visible = true;
            this.gridColumn_Extrato_Documento.VisibleIndex = 1;
            this.gridColumn_Extrato_Documento.Width = 110;
            // 
            // gridColumn_Extrato_Historico
            // 
            this.gridColumn_Extrato_Historico.Caption = "Histórico";
            this.gridColumn_Extrato_Historico.FieldName = "GridCol_Historico";
            this.gridColumn_Extrato_Historico.Name = "gridColumn_Extrato_Historico";
            this.gridColumn_Extrato_Historico.Visible = true;
            this.gridColumn_Extrato_Historico.VisibleIndex = 2;
            this.gridColumn_Extrato_Historico.Width = 300;
            // 
            // gridColumn_Extrato_Valor
            // 
            this.gridColumn_Extrato_Valor.Caption = "Valor";
            this.gridColumn_Extrato_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_Extrato_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Extrato_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Extrato_Valor.Name = "gridColumn_Extrato_Valor";
            this.gridColumn_Extrato_Valor.Visible = true;
            this.gridColumn_Extrato_Valor.VisibleIndex = 3;
            this.gridColumn_Extrato_Valor.Width = 100;
            // 
            // gridColumn_Extrato_Saldo
            // 
            this.gridColumn_Extrato_Saldo.Caption = "Saldo";
            this.gridColumn_Extrato_Saldo.DisplayFormat.FormatString = "N2";
            this.gridColumn_Extrato_Saldo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Extrato_Saldo.FieldName = "GridCol_Saldo";
            this.gridColumn_Extrato_Saldo.Name = "gridColumn_Extrato_Saldo";
            this.gridColumn_Extrato_Saldo.Visible = true;
            this.gridColumn_Extrato_Saldo.VisibleIndex = 4;
            this.gridColumn_Extrato_Saldo.Width = 100;
            // 
            // gridControl_Resumo
            // 
            this.gridControl_Resumo.Location = new System.Drawing.Point(12, 329);
            this.gridControl_Resumo.MainView = this.gridView_Resumo;
            this.gridControl_Resumo.Name = "gridControl_Resumo";
            this.gridControl_Resumo.Size = new System.Drawing.Size(736, 172);
            this.gridControl_Resumo.TabIndex = 14;
            this.gridControl_Resumo.TabStop = false;
            this.gridControl_Resumo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Resumo });
            // 
            // gridView_Resumo
            // 
            this.gridView_Resumo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Resumo_Tipo,
            this.gridColumn_Resumo_Valor,
            this.gridColumn_Resumo_Sangria_Pendente});
            this.gridView_Resumo.GridControl = this.gridControl_Resumo;
            this.gridView_Resumo.Name = "gridView_Resumo";
            // 
            // gridColumn_Resumo_Tipo
            // 
            this.gridColumn_Resumo_Tipo.Caption = "Forma de Pagamento";
            this.gridColumn_Resumo_Tipo.FieldName = "GridCol_Tipo";
            this.gridColumn_Resumo_Tipo.Name = "gridColumn_Resumo_Tipo";
            this.gridColumn_Resumo_Tipo.Visible = true;
            this.gridColumn_Resumo_Tipo.VisibleIndex = 0;
            this.gridColumn_Resumo_Tipo.Width = 400;
            // 
            // gridColumn_Resumo_Valor
            // 
            this.gridColumn_Resumo_Valor.Caption = "Valor";
            this.gridColumn_Resumo_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_Resumo_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Resumo_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Resumo_Valor.Name = "gridColumn_Resumo_Valor";
            this.gridColumn_Resumo_Valor.Visible = true;
            this.gridColumn_Resumo_Valor.VisibleIndex = 1;
            this.gridColumn_Resumo_Valor.Width = 150;
            // 
            // gridColumn_Resumo_Sangria_Pendente
            // 
            this.gridColumn_Resumo_Sangria_Pendente.Caption = "Sangria Pendente";
            this.gridColumn_Resumo_Sangria_Pendente.DisplayFormat.FormatString = "N2";
            this.gridColumn_Resumo_Sangria_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Resumo_Sangria_Pendente.FieldName = "GridCol_Sangria_Pendente";
            this.gridColumn_Resumo_Sangria_Pendente.Name = "gridColumn_Resumo_Sangria_Pendente";
            this.gridColumn_Resumo_Sangria_Pendente.Visible = true;
            this.gridColumn_Resumo_Sangria_Pendente.VisibleIndex = 2;
            this.gridColumn_Resumo_Sangria_Pendente.Width = 150;
            // 
            // textEdit_Creditos
            // 
            this.textEdit_Creditos.Location = new System.Drawing.Point(111, 505);
            this.textEdit_Creditos.Name = "textEdit_Creditos";
            this.textEdit_Creditos.Size = new System.Drawing.Size(637, 20);
            this.textEdit_Creditos.StyleController = this.layoutControl1;
            this.textEdit_Creditos.TabIndex = 15;
            // 
            // textEdit_Debitos
            // 
            this.textEdit_Debitos.Location = new System.Drawing.Point(111, 529);
            this.textEdit_Debitos.Name = "textEdit_Debitos";
            this.textEdit_Debitos.Size = new System.Drawing.Size(637, 20);
            this.textEdit_Debitos.StyleController = this.layoutControl1;
            this.textEdit_Debitos.TabIndex = 16;
            // 
            // textEdit_Saldo
            // 
            this.textEdit_Saldo.Location = new System.Drawing.Point(111, 553);
            this.textEdit_Saldo.Name = "textEdit_Saldo";
            this.textEdit_Saldo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Saldo.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Saldo.Size = new System.Drawing.Size(637, 20);
            this.textEdit_Saldo.StyleController = this.layoutControl1;
            this.textEdit_Saldo.TabIndex = 17;
            // 
            // caltarixFiltro_Conta_Destino
            // 
            this.caltarixFiltro_Conta_Destino.Conta_Bancaria = null;
            this.caltarixFiltro_Conta_Destino.Location = new System.Drawing.Point(111, 577);
            this.caltarixFiltro_Conta_Destino.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Conta_Destino.Name = "caltarixFiltro_Conta_Destino";
            this.caltarixFiltro_Conta_Destino.Size = new System.Drawing.Size(637, 20);
            this.caltarixFiltro_Conta_Destino.TabIndex = 0;
            // 
            // textEdit_Valor
            // 
            this.textEdit_Valor.Location = new System.Drawing.Point(111, 601);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Size = new System.Drawing.Size(637, 20);
            this.textEdit_Valor.StyleController = this.layoutControl1;
            this.textEdit_Valor.TabIndex = 1;
            // 
            // labelControl_Info
            // 
            this.labelControl_Info.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl_Info.Appearance.Options.UseBackColor = true;
            this.labelControl_Info.Appearance.Options.UseTextOptions = true;
            this.labelControl_Info.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Info.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Info.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl_Info.Location = new System.Drawing.Point(12, 625);
            this.labelControl_Info.Name = "labelControl_Info";
            this.labelControl_Info.Padding = new System.Windows.Forms.Padding(4);
            this.labelControl_Info.Size = new System.Drawing.Size(736, 23);
            this.labelControl_Info.StyleController = this.layoutControl1;
            this.labelControl_Info.TabIndex = 18;
            this.labelControl_Info.Text = "##";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Operador,
            this.layoutControlItem_Abertura,
            this.layoutControlItem_Troco,
            this.layoutControlItem_Extrato,
            this.layoutControlItem_Resumo,
            this.layoutControlItem_Creditos,
            this.layoutControlItem_Debitos,
            this.layoutControlItem_Saldo,
            this.layoutControlItem_Conta_Destino,
            this.layoutControlItem_Valor,
            this.layoutControlItem_Info,
            this.splitterItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(760, 660);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Operador
            // 
            this.layoutControlItem_Operador.Control = this.textEdit_Operador;
            this.layoutControlItem_Operador.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Operador.Name = "layoutControlItem_Operador";
            this.layoutControlItem_Operador.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem_Operador.Text = "Aberto por:";
            this.layoutControlItem_Operador.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem_Abertura
            // 
            this.layoutControlItem_Abertura.Control = this.textEdit_Abertura;
            this.layoutControlItem_Abertura.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Abertura.Name = "layoutControlItem_Abertura";
            this.layoutControlItem_Abertura.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem_Abertura.Text = "Abertura:";
            this.layoutControlItem_Abertura.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem_Troco
            // 
            this.layoutControlItem_Troco.Control = this.textEdit_Troco;
            this.layoutControlItem_Troco.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Troco.Name = "layoutControlItem_Troco";
            this.layoutControlItem_Troco.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem_Troco.Text = "Troco Inicial:";
            this.layoutControlItem_Troco.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem_Extrato
            // 
            this.layoutControlItem_Extrato.Control = this.gridControl_Extrato;
            this.layoutControlItem_Extrato.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Extrato.Name = "layoutControlItem_Extrato";
            this.layoutControlItem_Extrato.Size = new System.Drawing.Size(740, 217);
            this.layoutControlItem_Extrato.Text = "Movimento da conta caixa desde a abertura";
            this.layoutControlItem_Extrato.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Extrato.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Extrato.TextSize = new System.Drawing.Size(211, 13);
            this.layoutControlItem_Extrato.TextToControlDistance = 5;
            // 
            // layoutControlItem_Resumo
            // 
            this.layoutControlItem_Resumo.Control = this.gridControl_Resumo;
            this.layoutControlItem_Resumo.Location = new System.Drawing.Point(0, 299);
            this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
            this.layoutControlItem_Resumo.Size = new System.Drawing.Size(740, 194);
            this.layoutControlItem_Resumo.Text = "Resumo por forma de pagamento";
            this.layoutControlItem_Resumo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Resumo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Resumo.TextSize = new System.Drawing.Size(160, 13);
            this.layoutControlItem_Resumo.TextToControlDistance = 5;
            // 
            // layoutControlItem_Creditos
            // 
            this.layoutControlItem_Creditos.Control = this.textEdit_Creditos;
            this.layoutControlItem_Creditos.Location = new System.Drawing.Point(0, 493);
            this.layoutControlItem_Creditos.Name = "layoutControlItem_Creditos";
            this.layoutControlItem_Creditos.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem_Creditos.Text = "Créditos:";
            this.layoutControlItem_Creditos.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem_Debitos
            // 
            this.layoutControlItem_Debitos.Control = this.textEdit_Debitos;
            this.layoutControlItem_Debitos.Location = new System.Drawing.Point(0, 517);
            this.layoutControlItem_Debitos.Name = "layoutControlItem_Debitos";
            this.layoutControlItem_Debitos.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem_Debitos.Text = "Débitos:";
            this.layoutControlItem_Debitos.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem_Saldo
            // 
            this.layoutControlItem_Saldo.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem_Saldo.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem_Saldo.Control = this.textEdit_Saldo;
            this.layoutControlItem_Saldo.Location = new System.Drawing.Point(0, 541);
            this.layoutControlItem_Saldo.Name = "layoutControlItem_Saldo";
            this.layoutControlItem_Saldo.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem_Saldo.Text = "Saldo da Conta:";
            this.layoutControlItem_Saldo.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem_Conta_Destino
            // 
            this.layoutControlItem_Conta_Destino.Control = this.caltarixFiltro_Conta_Destino;
            this.layoutControlItem_Conta_Destino.Location = new System.Drawing.Point(0, 565);
            this.layoutControlItem_Conta_Destino.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Conta_Destino.MinSize = new System.Drawing.Size(203, 24);
            this.layoutControlItem_Conta_Destino.Name = "layoutControlItem_Conta_Destino";
            this.layoutControlItem_Conta_Destino.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem_Conta_Destino.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Conta_Destino.Text = "Transferir para:";
            this.layoutControlItem_Conta_Destino.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem_Valor
            // 
            this.layoutControlItem_Valor.Control = this.textEdit_Valor;
            this.layoutControlItem_Valor.Location = new System.Drawing.Point(0, 589);
            this.layoutControlItem_Valor.Name = "layoutControlItem_Valor";
            this.layoutControlItem_Valor.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem_Valor.Text = "Valor a Transferir:";
            this.layoutControlItem_Valor.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem_Info
            // 
            this.layoutControlItem_Info.Control = this.labelControl_Info;
            this.layoutControlItem_Info.Location = new System.Drawing.Point(0, 613);
            this.layoutControlItem_Info.Name = "layoutControlItem_Info";
            this.layoutControlItem_Info.Size = new System.Drawing.Size(740, 27);
            this.layoutControlItem_Info.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.Location = new System.Drawing.Point(0, 289);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(740, 10);
            // 
            // frmCaixa_Fechamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 660);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmCaixa_Fechamento";
            this.Text = "Fechamento de Caixa";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Operador.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Abertura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Troco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Creditos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Debitos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Operador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Abertura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Troco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Creditos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Debitos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Destino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Info)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Operador;
        private DevExpress.XtraEditors.TextEdit textEdit_Abertura;
        private DevExpress.XtraEditors.TextEdit textEdit_Troco;
        private DevExpress.XtraGrid.GridControl gridControl_Extrato;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Extrato;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Extrato_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Extrato_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Extrato_Historico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Extrato_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Extrato_Saldo;
        private DevExpress.XtraGrid.GridControl gridControl_Resumo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Resumo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resumo_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resumo_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resumo_Sangria_Pendente;
        private DevExpress.XtraEditors.TextEdit textEdit_Creditos;
        private DevExpress.XtraEditors.TextEdit textEdit_Debitos;
        private DevExpress.XtraEditors.TextEdit textEdit_Saldo;
        /// <summary>
        /// The destination account picker. Its Conta_Bancaria starts null, so Ajustar_Info stores
        /// int.MinValue until an account is chosen.
        /// </summary>
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Destino;
        /// <summary>
        /// The only editable numeric field. Its value becomes Valor_Transferencia, rounded to two
        /// decimals.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Valor;
        /// <summary>
        /// Its "##" design text is always replaced by Ajustar_Info during construction. It wraps
        /// and grows vertically to fit the two or three lines written there.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl_Info;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Operador;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Abertura;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Troco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Extrato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Creditos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Debitos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saldo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta_Destino;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Info;
        /// <summary>
        /// Sits between the statement and summary layout items, letting the user trade height
        /// between the two grids.
        /// </summary>
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
    }
}
