/*
 * Shows one bank account's CNAB parameters, lets the user edit their values in a grid, and writes
 * the changed ones back after validation and a yes/no confirmation, with the account's event log
 * on a second tab. The caller constructs the form with the account id and calls Carregar, which
 * loads through myParametros and has Mostrar fill the header fields, the inactive notice, the grid
 * binding and the log. The confirm button runs Salvar, which counts rows flagged Alterado,
 * validates, asks, saves, and reloads after a concurrency conflict. Every database step goes
 * through _Executar, which lends myParametros a new connection only for that step.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;


namespace BriveVan.Cadastros.Financeiro.Manutencao_Conta_Corrente
{
    /// <summary>
    /// Show the form only after Carregar returns true; DialogResult becomes OK only after Salvar
    /// wrote the changes, and Cancel when a reload after a conflict failed.
    /// </summary>
    public class frmParametros_CNAB : XtraForm
    {
        /// <summary>
        /// Shared state of the form: its Parametros list is the grid's data source, so grid data
        /// row indexes point into it, and its Conexao is set only while _Executar runs an
        /// operation.
        /// </summary>
        private Negocios.Financeiro.CNAB.Parametros_Conta myParametros = new Negocios.Financeiro.CNAB.Parametros_Conta(Util.Sessao.Sessao_Atual);
        /// <summary>
        /// Stays Int32.MinValue until the constructor sets the account.
        /// </summary>
        private Int32 myConta_ID = Int32.MinValue;

        /// <summary>
        /// Hosted on the Log tab and filled by Mostrar after each successful load.
        /// </summary>
        private _Painel_Controle.Eventos.uscEventos_Log myLog = new _Painel_Controle.Eventos.uscEventos_Log();

        public frmParametros_CNAB(Int32 iConta_ID)
        {
            // The account id is stored before the components are built, so everything set up
            // afterwards already sees it.
            myConta_ID = iConta_ID;
            InitializeComponent();
            // Must follow InitializeComponent, since it configures the grid view and the log
            // placeholder created there.
            Inicializar_Componentes();
        }



        private void Inicializar_Componentes()
        {
            // Wires the confirm button to Salvar, which closes the form with OK only after a
            // successful save.
            Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16
                (this, Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok,
                 new Action(Salvar), false);

            Componentes.Extensoes.ExtGridView.GridView_Atributos oAtributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos();
            oAtributos.Editavel = DevExpress.Utils.DefaultBoolean.True;
            oAtributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
            oAtributos.Quebrar_Linha_Row = false;
            oAtributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            oAtributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            oAtributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
            oAtributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True;
            oAtributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False;
            oAtributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;
            oAtributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            oAtributos.Exibir_Checkbox_Selecao = false;
            oAtributos.Exibir_Foco_Na_Selecao = true;
            oAtributos.Exibir_Painel_Busca = true;
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Parametros, oAtributos);
            // Valor is the only column the user can type into; Parametro and Nome técnico are also
            // marked not editable in InitializeComponent.
            Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Parametros,
                "Valor");

            // The log control fills the placeholder on the Log tab.
            myLog.Dock = DockStyle.Fill;
            xtraUserControl_Log.Controls.Add(myLog);

            // Desenha em negrito os valores alterados pelo usuário que ainda não foram gravados.
            gridView_Parametros.RowCellStyle += (s, e) =>
            {
                // Only data rows of the Valor column get styled; negative handles are not data
                // rows.
                if (e.Column != gridColumn_Valor || e.RowHandle < 0) return;
                // The search panel can filter the visible rows, so the row handle is mapped to its
                // index in the bound list before Parametros is indexed.
                Int32 iRowIndex = gridView_Parametros.GetDataSourceRowIndex(e.RowHandle);
                // Guard the index, since painting can happen while the list is being rebound after
                // a reload.
                if (iRowIndex < 0 || iRowIndex >= myParametros.Parametros.Count) return;
                // The Alterado flag read here is the same one Salvar counts, so the bold cells are
                // the values a save would report as changed.
                if (myParametros.Parametros[iRowIndex].Alterado)
                    e.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            };
        }



        /// <summary>
        /// Returns false when loading fails; the error has already been reported, so the caller
        /// should not show the form.
        /// </summary>
        public Boolean Carregar()
        {
            // Loading runs through _Executar, so it gets its own connection and any error is
            // reported there; the controls are filled only after a successful load.
            if (!_Executar(() => myParametros.Carregar(myConta_ID)))
                return false;
            Mostrar();
            return true;
        }

        /// <summary>
        /// Used after every successful load, the first from Carregar and the reload from
        /// Recarregar, so it must refresh everything that depends on the loaded data.
        /// </summary>
        private void Mostrar()
        {
            textEdit_Banco.Text = myParametros.Banco;
            textEdit_Agencia.Text = myParametros.Agencia;
            textEdit_Conta.Text = myParametros.Numero;
            textEdit_Titular.Text = myParametros.Titular;
            textEdit_Tipo_CNAB.Text = myParametros.Tipo_CNAB;

            // Replaces the designer's default text with the message from the loaded data.
            labelControl_Aviso_Inativos.Text = myParametros.Aviso_Inativos;
            // The notice about parameters of another layout is shown only when Qtde_Inativos is
            // above zero.
            layoutControlItem_Aviso_Inativos.Visibility = (myParametros.Qtde_Inativos > 0)
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Clearing the data source first makes the grid rebuild its rows even when Carregar
            // leaves the same list instance in Parametros, so values read back after a reload are
            // actually shown.
            gridControl_Parametros.DataSource = null;
            gridControl_Parametros.DataSource = myParametros.Parametros;

            // The log is looked up by the Conta_Pkey read during the load, not by myConta_ID.
            myLog.Carregar_Conta_CNAB(myParametros.Conta_Pkey,
                null);
        }

        /// <summary>
        /// Runs from the confirm button. The steps go commit edit, count, validate, confirm, save;
        /// each can stop the flow and leave the dialog open, and only a successful save closes it
        /// with OK.
        /// </summary>
        private void Salvar()
        {
            // Commit the cell still being edited so its value reaches the row object before
            // Alterado is counted; without this the last typed value is neither counted nor saved.
            gridView_Parametros.CloseEditor();
            // Push the committed editor value into the bound row before the count below.
            gridView_Parametros.UpdateCurrentRow();

            // Example: editing three values gives 3, which drives both the empty check and the
            // confirmation wording.
            Int32 iQtde_Alterados = myParametros.Parametros.Count(p => p.Alterado);
            // With nothing changed, nothing is validated or written and the dialog stays open.
            if (iQtde_Alterados == 0)
            {
                Util.Mensagem.Exibir_Informacao("Nenhum parâmetro foi alterado.");
                return;
            }

            // Validar may fill this with an extra warning to show in the confirmation. An empty
            // string means there is nothing to add.
            String sConfirmacao_Sequencial = String.Empty;
            // Validar reports invalid values by returning an Exception, which _Executar shows
            // before Salvar stops here. The out argument writes the captured local, which is
            // usable below because the lambda runs synchronously inside _Executar.
            if (!_Executar(() =>
                {
                    Exception oErro = myParametros.Validar(out sConfirmacao_Sequencial);
                    return oErro;
                }))
                return;

            // Singular and plural wording, e.g. 3 changes give "Confirma a alteração de 3
            // parâmetros de CNAB desta conta?".
            String sMensagem = (iQtde_Alterados == 1)
                ? "Confirma a alteração de 1 parâmetro de CNAB desta conta?"
                : String.Format("Confirma a alteração de {0} parâmetros de CNAB desta conta?",
                    iQtde_Alterados);
            // The warning goes before the question, separated by a blank line.
            if (sConfirmacao_Sequencial.Length > 0)
                sMensagem = sConfirmacao_Sequencial + Environment.NewLine + Environment.NewLine + sMensagem;

            // Any answer but Yes returns with the edits kept, so the user can keep editing or
            // confirm again.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sMensagem) != DialogResult.Yes) return;

            // On any failure the dialog stays open with the user's edits, except after a conflict,
            // where they are replaced by the values reloaded from the database.
            if (!_Executar(() => myParametros.Salvar()))
            {
                // Conflito de concorrência (outro usuário alterou enquanto esta janela estava aberta):
                // recarrega para o próximo Salvar já compor a partir dos valores atuais do banco.
                if (myParametros.Houve_Conflito)
                    Recarregar();
                // Save failures other than a conflict keep the edits in the grid for another try.
                return;
            }

            Util.Mensagem.Exibir_Informacao("Parâmetros de CNAB gravados.");
            // Setting DialogResult lets the caller of ShowDialog tell a save from a plain close.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// If the reload fails the form closes with Cancel, because it would otherwise keep showing
        /// data already known to be out of date.
        /// </summary>
        private void Recarregar()
        {
            // The reload uses the same account id as the first load.
            if (!_Executar(() => myParametros.Carregar(myConta_ID)))
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }
            Mostrar();
        }

        /// <summary>
        /// Runs one database operation on a fresh connection lent to myParametros and detached
        /// again in finally. The operation reports failure by returning an Exception; a thrown
        /// exception is treated the same way. Both are passed to Processar_Erro and give false.
        /// Descansar runs again in finally, so it is called twice on failure paths.
        /// </summary>
        private Boolean _Executar(Func<Exception> fOperacao)
        {
            CALTARIX.ConexaoSqlClient oConexao = null;
            try
            {
                // Paired with the Descansar call in finally, which runs on every path out of this
                // method.
                Util.Trabalho.Iniciar(true);

                // A new connection per operation, built from Util.Logon.String_Conexao; no
                // connection is kept between operations.
                oConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myParametros.Conexao = oConexao;

                // A null result means success; any other value is the error to report.
                Exception oErro = fOperacao();
                if (oErro != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(oErro);
                    return false;
                }
                return true;
            }
            catch (Exception oException)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(oException);
                return false;
            }
            finally
            {
                Util.Trabalho.Descansar();
                // Only an open connection is closed; a connection that never opened is left as is.
                if (oConexao != null && oConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    oConexao.Fechar();
                // Cleared on every path, including after an exception, so myParametros holds no
                // connection once the operation has returned.
                myParametros.Conexao = null;
            }
        }

        protected override void Dispose(Boolean disposing)
        {
            // The designer container is disposed only when it exists; the controls themselves are
            // released through base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a Conta group of read-only, non-tab-stop text fields for the account,
        /// the inactive-parameters notice, and a tab group whose Parametros tab holds the grid and
        /// whose Log tab holds the placeholder that myLog fills. Grid columns bind Descricao, Valor
        /// and ID; the ID column is never set visible, so it starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            textEdit_Banco = new DevExpress.XtraEditors.TextEdit();
            textEdit_Agencia = new DevExpress.XtraEditors.TextEdit();
            textEdit_Conta = new DevExpress.XtraEditors.TextEdit();
            textEdit_Titular = new DevExpress.XtraEditors.TextEdit();
            textEdit_Tipo_CNAB = new DevExpress.XtraEditors.TextEdit();
            labelControl_Aviso_Inativos = new DevExpress.XtraEditors.LabelControl();
            gridControl_Parametros = new DevExpress.XtraGrid.GridControl();
            gridView_Parametros = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Parametro = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Nome_Tecnico = new DevExpress.XtraGrid.Columns.GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup_Conta = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Banco = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Agencia = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Titular = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Tipo_CNAB = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Aviso_Inativos = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Parametros = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Parametros = new DevExpress.XtraLayout.LayoutControlItem();
            xtraUserControl_Log = new DevExpress.XtraEditors.XtraUserControl();
            tabbedControlGroup_Abas = new DevExpress.XtraLayout.TabbedControlGroup();
            layoutControlGroup_Log = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Log = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Main).BeginInit();
            layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Banco.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Agencia.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Conta.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Titular.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Tipo_CNAB.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Parametros).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Parametros).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Conta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Banco).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Agencia).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Conta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Titular).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tipo_CNAB).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Aviso_Inativos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Parametros).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Parametros).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup_Abas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Log).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Log).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Main
            // 
            layoutControl_Main.Controls.Add(textEdit_Banco);
            layoutControl_Main.Controls.Add(textEdit_Agencia);
            layoutControl_Main.Controls.Add(textEdit_Conta);
            layoutControl_Main.Controls.Add(textEdit_Titular);
            layoutControl_Main.Controls.Add(textEdit_Tipo_CNAB);
            layoutControl_Main.Controls.Add(labelControl_Aviso_Inativos);
            layoutControl_Main.Controls.Add(gridControl_Parametros);
            layoutControl_Main.Controls.Add(xtraUserControl_Log);
            layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            layoutControl_Main.Name = "layoutControl_Main";
            layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(937, 284, 650, 400);
            layoutControl_Main.Root = Root;
            layoutControl_Main.Size = new System.Drawing.Size(700, 560);
            layoutControl_Main.TabIndex = 0;
            layoutControl_Main.Text = "layoutControl_Main";
            // 
            // textEdit_Banco
            // 
            textEdit_Banco.Location = new System.Drawing.Point(99, 45);
            textEdit_Banco.Name = "textEdit_Banco";
            textEdit_Banco.Properties.ReadOnly = true;
            textEdit_Banco.Size = new System.Drawing.Size(577, 20);
            textEdit_Banco.StyleController = layoutControl_Main;
            textEdit_Banco.TabIndex = 0;
            textEdit_Banco.TabStop = false;
            // 
            // textEdit_Agencia
            // 
            textEdit_Agencia.Location = new System.Drawing.Point(99, 69);
            textEdit_Agencia.Name = "textEdit_Agencia";
            textEdit_Agencia.Properties.ReadOnly = true;
            textEdit_Agencia.Size = new System.Drawing.Size(249, 20);
            textEdit_Agencia.StyleController = layoutControl_Main;
            textEdit_Agencia.TabIndex = 1;
            textEdit_Agencia.TabStop = false;
            // 
            // textEdit_Conta
            // 
            textEdit_Conta.Location = new System.Drawing.Point(427, 69);
            textEdit_Conta.Name = "textEdit_Conta";
            textEdit_Conta.Properties.ReadOnly = true;
            textEdit_Conta.Size = new System.Drawing.Size(249, 20);
            textEdit_Conta.StyleController = layoutControl_Main;
            textEdit_Conta.TabIndex = 2;
            textEdit_Conta.TabStop = false;
            // 
            // textEdit_Titular
            // 
            textEdit_Titular.Location = new System.Drawing.Point(99, 93);
            textEdit_Titular.Name = "textEdit_Titular";
            textEdit_Titular.Properties.ReadOnly = true;
            textEdit_Titular.Size = new System.Drawing.Size(577, 20);
            textEdit_Titular.StyleController = layoutControl_Main;
            textEdit_Titular.TabIndex = 3;
            textEdit_Titular.TabStop = false;
            // 
            // textEdit_Tipo_CNAB
            // 
            textEdit_Tipo_CNAB.Location = new System.Drawing.Point(99, 117);
            textEdit_Tipo_CNAB.Name = "textEdit_Tipo_CNAB";
            textEdit_Tipo_CNAB.Properties.ReadOnly = true;
            textEdit_Tipo_CNAB.Size = new System.Drawing.Size(249, 20);
            textEdit_Tipo_CNAB.StyleController = layoutControl_Main;
            textEdit_Tipo_CNAB.TabIndex = 4;
            textEdit_Tipo_CNAB.TabStop = false;
            // 
            // labelControl_Aviso_Inativos
            // 
            labelControl_Aviso_Inativos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Aviso_Inativos.Location = new System.Drawing.Point(12, 153);
            labelControl_Aviso_Inativos.Name = "labelControl_Aviso_Inativos";
            labelControl_Aviso_Inativos.Size = new System.Drawing.Size(676, 13);
            labelControl_Aviso_Inativos.StyleController = layoutControl_Main;
            labelControl_Aviso_Inativos.TabIndex = 5;
            labelControl_Aviso_Inativos.Text = "Esta conta também tem parâmetros de outro padrão guardados.";
            // 
            // gridControl_Parametros
            // 
            gridControl_Parametros.Location = new System.Drawing.Point(24, 217);
            gridControl_Parametros.MainView = gridView_Parametros;
            gridControl_Parametros.Name = "gridControl_Parametros";
            gridControl_Parametros.Size = new System.Drawing.Size(652, 319);
            gridControl_Parametros.TabIndex = 6;
            gridControl_Parametros.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Parametros });
            // 
            // gridView_Parametros
            // 
            gridView_Parametros.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Parametro, gridColumn_Valor, gridColumn_Nome_Tecnico });
            gridView_Parametros.GridControl = gridControl_Parametros;
            gridView_Parametros.Name = "gridView_Parametros";
            gridView_Parametros.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Parametro
            // 
            gridColumn_Parametro.Caption = "Parâmetro";
            gridColumn_Parametro.FieldName = "Descricao";
            gridColumn_Parametro.Name = "gridColumn_Parametro";
            gridColumn_Parametro.OptionsColumn.AllowEdit = false;
            gridColumn_Parametro.Visible = true;
            gridColumn_Parametro.VisibleIndex = 0;
            gridColumn_Parametro.Width = 400;
            // 
            // gridColumn_Valor
            // 
            gridColumn_Valor.Caption = "Valor";
            gridColumn_Valor.FieldName = "Valor";
            gridColumn_Valor.Name = "gridColumn_Valor";
            gridColumn_Valor.Visible = true;
            gridColumn_Valor.VisibleIndex = 1;
            gridColumn_Valor.Width = 230;
            // 
            // gridColumn_Nome_Tecnico
            // 
            gridColumn_Nome_Tecnico.Caption = "Nome técnico";
            gridColumn_Nome_Tecnico.FieldName = "ID";
            gridColumn_Nome_Tecnico.Name = "gridColumn_Nome_Tecnico";
            gridColumn_Nome_Tecnico.OptionsColumn.AllowEdit = false;
            gridColumn_Nome_Tecnico.Width = 200;
            // 
            // xtraUserControl_Log
            // 
            xtraUserControl_Log.Location = new System.Drawing.Point(24, 217);
            xtraUserControl_Log.Name = "xtraUserControl_Log";
            xtraUserControl_Log.Size = new System.Drawing.Size(652, 319);
            xtraUserControl_Log.TabIndex = 7;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup_Conta, layoutControlItem_Aviso_Inativos, tabbedControlGroup_Abas });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(700, 560);
            Root.TextVisible = false;
            // 
            // layoutControlGroup_Conta
            // 
            layoutControlGroup_Conta.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Banco, layoutControlItem_Agencia, layoutControlItem_Conta, layoutControlItem_Titular, layoutControlItem_Tipo_CNAB, emptySpaceItem1 });
            layoutControlGroup_Conta.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Conta.Name = "layoutControlGroup_Conta";
            layoutControlGroup_Conta.Size = new System.Drawing.Size(680, 141);
            layoutControlGroup_Conta.Text = "Conta";
            // 
            // layoutControlItem_Banco
            // 
            layoutControlItem_Banco.Control = textEdit_Banco;
            layoutControlItem_Banco.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Banco.Name = "layoutControlItem_Banco";
            layoutControlItem_Banco.Size = new System.Drawing.Size(656, 24);
            layoutControlItem_Banco.Text = "Banco:";
            layoutControlItem_Banco.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem_Agencia
            // 
            layoutControlItem_Agencia.Control = textEdit_Agencia;
            layoutControlItem_Agencia.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Agencia.Name = "layoutControlItem_Agencia";
            layoutControlItem_Agencia.Size = new System.Drawing.Size(328, 24);
            layoutControlItem_Agencia.Text = "Agência:";
            layoutControlItem_Agencia.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem_Conta
            // 
            layoutControlItem_Conta.Control = textEdit_Conta;
            layoutControlItem_Conta.Location = new System.Drawing.Point(328, 24);
            layoutControlItem_Conta.Name = "layoutControlItem_Conta";
            layoutControlItem_Conta.Size = new System.Drawing.Size(328, 24);
            layoutControlItem_Conta.Text = "Conta:";
            layoutControlItem_Conta.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem_Titular
            // 
            layoutControlItem_Titular.Control = textEdit_Titular;
            layoutControlItem_Titular.Location = new System.Drawing.Point(0, 48);
            layoutControlItem_Titular.Name = "layoutControlItem_Titular";
            layoutControlItem_Titular.Size = new System.Drawing.Size(656, 24);
            layoutControlItem_Titular.Text = "Titular:";
            layoutControlItem_Titular.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem_Tipo_CNAB
            // 
            layoutControlItem_Tipo_CNAB.Control = textEdit_Tipo_CNAB;
            layoutControlItem_Tipo_CNAB.Location = new System.Drawing.Point(0, 72);
            layoutControlItem_Tipo_CNAB.Name = "layoutControlItem_Tipo_CNAB";
            layoutControlItem_Tipo_CNAB.Size = new System.Drawing.Size(328, 24);
            layoutControlItem_Tipo_CNAB.Text = "Tipo CNAB:";
            layoutControlItem_Tipo_CNAB.TextSize = new System.Drawing.Size(63, 13);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(328, 72);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(328, 24);
            // 
            // layoutControlItem_Aviso_Inativos
            // 
            layoutControlItem_Aviso_Inativos.Control = labelControl_Aviso_Inativos;
            layoutControlItem_Aviso_Inativos.Location = new System.Drawing.Point(0, 141);
            layoutControlItem_Aviso_Inativos.Name = "layoutControlItem_Aviso_Inativos";
            layoutControlItem_Aviso_Inativos.Size = new System.Drawing.Size(680, 29);
            layoutControlItem_Aviso_Inativos.TextVisible = false;
            // 
            // layoutControlGroup_Parametros
            // 
            layoutControlGroup_Parametros.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Parametros });
            layoutControlGroup_Parametros.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Parametros.Name = "layoutControlGroup_Parametros";
            layoutControlGroup_Parametros.Size = new System.Drawing.Size(656, 323);
            layoutControlGroup_Parametros.Text = "Parâmetros";
            // 
            // layoutControlItem_Parametros
            // 
            layoutControlItem_Parametros.Control = gridControl_Parametros;
            layoutControlItem_Parametros.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Parametros.Name = "layoutControlItem_Parametros";
            layoutControlItem_Parametros.Size = new System.Drawing.Size(656, 323);
            layoutControlItem_Parametros.TextVisible = false;
            // 
            // tabbedControlGroup_Abas
            // 
            tabbedControlGroup_Abas.Location = new System.Drawing.Point(0, 170);
            tabbedControlGroup_Abas.Name = "tabbedControlGroup_Abas";
            tabbedControlGroup_Abas.SelectedTabPage = layoutControlGroup_Parametros;
            tabbedControlGroup_Abas.Size = new System.Drawing.Size(680, 370);
            tabbedControlGroup_Abas.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup_Parametros, layoutControlGroup_Log });
            // 
            // layoutControlGroup_Log
            // 
            layoutControlGroup_Log.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Log });
            layoutControlGroup_Log.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Log.Name = "layoutControlGroup_Log";
            layoutControlGroup_Log.Size = new System.Drawing.Size(656, 323);
            layoutControlGroup_Log.Text = "Log";
            // 
            // layoutControlItem_Log
            // 
            layoutControlItem_Log.Control = xtraUserControl_Log;
            layoutControlItem_Log.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Log.Name = "layoutControlItem_Log";
            layoutControlItem_Log.Size = new System.Drawing.Size(656, 323);
            layoutControlItem_Log.TextVisible = false;
            // 
            // frmParametros_CNAB
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(700, 560);
            Controls.Add(layoutControl_Main);
            Name = "frmParametros_CNAB";
            Text = "Parâmetros CNAB";
            ((System.ComponentModel.ISupportInitialize)layoutControl_Main).EndInit();
            layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Banco.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Agencia.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Conta.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Titular.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Tipo_CNAB.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Parametros).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Parametros).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Conta).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Banco).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Agencia).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Conta).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Titular).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tipo_CNAB).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Aviso_Inativos).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Parametros).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Parametros).EndInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup_Abas).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Log).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Log).EndInit();
            ResumeLayout(false);
        }

        // Atributos do layout principal.

        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Banco;
        private DevExpress.XtraEditors.TextEdit textEdit_Agencia;
        private DevExpress.XtraEditors.TextEdit textEdit_Conta;
        private DevExpress.XtraEditors.TextEdit textEdit_Titular;
        private DevExpress.XtraEditors.TextEdit textEdit_Tipo_CNAB;
        private DevExpress.XtraEditors.LabelControl labelControl_Aviso_Inativos;
        private DevExpress.XtraGrid.GridControl gridControl_Parametros;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Parametros;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Parametro;
        /// <summary>
        /// Compared by reference in the RowCellStyle handler to pick the cells that may be drawn
        /// bold.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome_Tecnico;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Conta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Banco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Agencia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Titular;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_CNAB;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Shown or hidden by Mostrar according to Qtde_Inativos.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso_Inativos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Parametros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Parametros;
        /// <summary>
        /// Empty placeholder; Inicializar_Componentes docks myLog inside it.
        /// </summary>
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Log;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_Abas;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Log;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Log;
        private System.ComponentModel.IContainer components = null;
    }
}
