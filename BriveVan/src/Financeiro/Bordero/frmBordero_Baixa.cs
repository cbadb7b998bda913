/*
 * Lists payment batches that still have approved bills to settle, and under them the bills of the
 * focused batch, all pre-ticked. Settling sends the ticked bill IDs to a Baixa_Titulos_Lote and
 * opens frmBaixa_Titulos_Lote. If that dialog returns OK, the form reloads both grids and sets
 * Houve_Baixa. Both lists live in one Bordero_Baixa object, which gets a database connection only
 * for the length of each load. myCarregando keeps focus changes from loading bills while the batch
 * grid is being rebound. On open, OnLoad calls Atualizar_Borderos, which then calls
 * Carregar_Titulos.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Financeiro.Baixa;
using BriveVan.Negocios.Financeiro.Bordero;
using BriveVan.Negocios.Financeiro.Baixa;
using CALTARIX;
using BriveVan.Objetos;
using DevExpress.XtraLayout;

namespace BriveVan.Financeiro.Bordero
{
    /// <summary>
    /// Screen that settles approved bills of a batch. The upper grid lists batches and the lower
    /// grid lists the bills of the focused batch. Houve_Baixa is set only when the settlement
    /// dialog returns OK.
    /// </summary>
    public class frmBordero_Baixa : XtraForm
    {

        /// <summary>True quando houve baixa efetiva (o chamador pode atualizar suas telas).</summary>
        public bool Houve_Baixa { get; private set; } = false;

        /// <summary>
        /// A single business object holds both the batch list and the bill list, so each reload
        /// replaces what both grids are bound to.
        /// </summary>
        private readonly Bordero_Baixa myBordero_Baixa = new Bordero_Baixa(Util.Sessao.Sessao_Atual);
        /// <summary>
        /// Set to true only inside Atualizar_Borderos. The FocusedRowChanged handler reads it to
        /// skip bill loads while that method rebinds the batch grid.
        /// </summary>
        private bool myCarregando = false;

        #region [COMPONENTES]

        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it unless
        /// something else fills it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        /// <summary>
        /// Bound in Atualizar_Borderos to myBordero_Baixa.Borderos, and rebound on every reload.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Borderos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Borderos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bordero_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bordero_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bordero_Data_Validacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bordero_Aprovado_Por;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bordero_Titulos_Pendentes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bordero_Valor_Pendente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bordero_Observacoes;
        /// <summary>
        /// Hidden column, because Visible is never set. It carries GridCol_ID, the batch key that
        /// Carregar_Titulos uses.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bordero_ID;
        private DevExpress.XtraGrid.GridControl gridControl_Titulos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Titulos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Beneficiario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta_Fluxo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Liquido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Liberado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;
        /// <summary>
        /// Hidden key column. Baixar reads GridCol_Brti_ID from the ticked rows to build the list
        /// of bills to settle.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Brti_ID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Borderos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Titulos;

        #endregion [COMPONENTES]

        #region [CONSTRUTORES]

        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes configures the grid
        /// views it creates and subscribes to their events.
        /// </summary>
        public frmBordero_Baixa()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        #endregion [CONSTRUTORES]

        #region [EVENTOS_FORMULARIO]

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skipped in the designer so that no connection is opened while the form is being
            // edited.
            if (Program.IsInDesignMode(this)) return;
            // Passing 0 means no batch is refocused unless one has ID 0, so the grid keeps its
            // default focus.
            Atualizar_Borderos(0);
        }

        #endregion [EVENTOS_FORMULARIO]

        #region [METODOS]

        private void Inicializar_Componentes()
        {
            // Registers Baixar as the action of the button set up with the Processar
            // configuration, so settling starts only from that button.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Baixar, true);

            // This runs after the designer code. If the extension writes options the designer also
            // set (Editable=false, ShowGroupPanel=false), the extension's values are the ones that
            // stay.
            gridView_Borderos.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
            });

            // The selection checkboxes enabled here are the ticks that Carregar_Titulos sets with
            // SelectAll and that Baixar reads back.
            gridView_Titulos.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true
            });

            // Rebinding the batch grid moves focus several times. The flag blocks one bill load
            // per move, and Atualizar_Borderos then loads the bills once itself.
            gridView_Borderos.FocusedRowChanged += (s, e) => { if (!myCarregando) Carregar_Titulos(); };

            // Alinha o texto dos footers da grade de títulos conforme o cabeçalho da coluna
            gridView_Titulos.CustomDrawFooterCell += (s, e) =>
            {
                // Each footer cell copies its column's header alignment. Valor_Liquido and
                // Valor_Liberado have Far headers, so their sum totals are right-aligned under the
                // numbers.
                e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
            };
        }

        /// <summary>
        /// iBordero_ID is the batch to refocus after the reload.
        /// </summary>
        private void Atualizar_Borderos(int iBordero_ID)
        {
            try
            {
                // Each Iniciar is paired with the Descansar in finally, so the busy state ends on
                // success, error and early return alike.
                Util.Trabalho.Iniciar(true);
                myCarregando = true;

                // Failures come back as a return value rather than an exception. On error the
                // method returns before loading the bills, and the finally block still clears the
                // flag and the busy state.
                Exception objErro = Executar_Com_Conexao(() => myBordero_Baixa.Carregar_Borderos());
                if (objErro != null) { Util.Erros.Processar_Erro(objErro); return; }

                gridControl_Borderos.DataSource = myBordero_Baixa.Borderos;
                // RefreshData is called because the object may rebind a list instance that was
                // refilled in place.
                gridView_Borderos.RefreshData();

                // Restores focus to the batch that was being worked on. If that batch is no longer
                // listed, for example because all its bills were settled, FindIndex gives -1 and
                // focus stays where the grid put it.
                int iLinha = myBordero_Baixa.Borderos.FindIndex(x => x.GridCol_ID == iBordero_ID);
                // FindIndex gives a position in the source list. GetRowHandle turns it into the
                // grid's row handle, which can differ once the user sorts or filters. Example:
                // list index 2 may appear as the first visible row.
                if (iLinha >= 0) gridView_Borderos.FocusedRowHandle = gridView_Borderos.GetRowHandle(iLinha);
            }
            finally { myCarregando = false; Util.Trabalho.Descansar(); }

            // This runs after the flag is cleared so the bill list matches the batch that ends up
            // focused.
            Carregar_Titulos();
        }

        /// <summary>Ao mudar o borderô, lista seus títulos.</summary>
        private void Carregar_Titulos()
        {
            // The 'as' cast gives null both when no row is focused, as with an empty batch list,
            // and when the row is of another type. Both cases take the clearing branch.
            Bordero_Baixa_GridCol objBordero = gridView_Borderos.GetFocusedRow() as Bordero_Baixa_GridCol;
            if (objBordero == null)
            {
                // With no batch focused, the list is emptied so the lower grid does not keep the
                // bills of a batch that has gone.
                myBordero_Baixa.Itens.Clear();
            }
            else
            {
                try
                {
                    Util.Trabalho.Iniciar(true);
                    // The batch ID is read once here, before the connection opens, so the bills
                    // loaded belong to the batch that was focused when the call began.
                    Exception objErro = Executar_Com_Conexao(() => myBordero_Baixa.Carregar_Itens(objBordero.GridCol_ID));
                    // After a load error the grid is still rebound below, showing whatever Itens
                    // holds.
                    if (objErro != null) Util.Erros.Processar_Erro(objErro);
                }
                finally { Util.Trabalho.Descansar(); }
            }

            // The grid is rebound in every case, whether after clearing, a successful load or an
            // error, so it always shows the current Itens.
            gridControl_Titulos.DataSource = myBordero_Baixa.Itens;
            gridView_Titulos.RefreshData();
            // Every bill starts ticked, and the user unticks the ones that should not be settled.
            gridView_Titulos.SelectAll();
        }

        /// <summary>Executa a ação com a conexão configurada (e libera ao final).</summary>
        private Exception Executar_Com_Conexao(Func<Exception> acao)
        {
            // Declared outside try so that finally can close it even when acao fails.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The connection is attached for this call only and detached in finally, so no
                // later call reuses a closed connection.
                myBordero_Baixa.Conexao = objConexao;
                // The action returns its own error, or null on success, and that value is passed
                // back as it is.
                return acao();
            }
            catch (Exception x)
            {
                // Thrown exceptions, including a failure to create the connection, become the
                // return value, so callers check a single result.
                return x;
            }
            finally
            {
                // Closed only if it is open, because the action may have closed it or never opened
                // it.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                myBordero_Baixa.Conexao = null;
            }
        }

        /// <summary>
        /// Works on the ticks as they stand when the button is pressed. Loading happens before the
        /// dialog, and the grids are reloaded only after a confirmed settlement.
        /// </summary>
        private void Baixar()
        {
            // Fotografia dos itens marcados
            List<int> oBaixa_Titulos_ID = BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Titulos, "GridCol_Brti_ID", true)
                .Select(x => Convert.ToInt32(x))
                .ToList();

            // An empty selection never reaches the settlement object.
            if (oBaixa_Titulos_ID.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum título está marcado para a baixa. Escolha o borderô na lista de cima e marque os títulos na lista de baixo.");
                return;
            }

            // The settlement object gets its own connection, separate from the one used by
            // myBordero_Baixa, and only while its items load.
            Baixa_Titulos_Lote objBaixaTitulosLote = new Baixa_Titulos_Lote(Util.Sessao.Sessao_Atual);

            // Cria conexão apenas para a carga
            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objBaixaTitulosLote.Conexao = objConexao;
                // This follows the same contract as the business loads: null on success, and the
                // error returned rather than thrown.
                Exception objErro = objBaixaTitulosLote.Carregar_Itens_Bordero(oBaixa_Titulos_ID);
                // Returning here still runs the finally block, which ends the busy state and
                // closes the connection.
                if (objErro != null) { Util.Erros.Processar_Erro(objErro); return; }
            }
            catch (Exception x)
            {
                // Covers exceptions thrown outside that contract, such as a failure to create the
                // connection.
                Util.Erros.Processar_Erro(x);
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                // The connection is detached before the dialog opens, so the settlement object is
                // passed on with no connection attached.
                objBaixaTitulosLote.Conexao = null;
            }

            frmBaixa_Titulos_Lote objForm = new frmBaixa_Titulos_Lote(objBaixaTitulosLote, "", true);
            // Cancelling the dialog leaves the lists as they were and Houve_Baixa unchanged.
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                // Houve_Baixa is set only here and never reset, so once one settlement is
                // confirmed the caller sees true for the rest of the form's life.
                this.Houve_Baixa = true;
                // Reloads so that settled bills drop out, keeping focus on the same batch when it
                // still has bills to settle.
                Atualizar_Borderos(myBordero_Baixa.Bordero_ID);
            }
        }

        #endregion [METODOS]

        #region IDISPOSABLE

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here. The grids and layout controls are released through
            // the form's control tree by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion IDISPOSABLE

        /// <summary>
        /// Designer layout: the batch grid takes the top 240 pixels and the bill grid the 390 below
        /// it, in a 900×640 form. The two value columns of the bill grid carry Sum summaries, which
        /// are what the footer shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Borderos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Borderos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Bordero_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bordero_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bordero_Data_Validacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bordero_Aprovado_Por = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bordero_Titulos_Pendentes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bordero_Valor_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bordero_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bordero_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Titulos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Titulos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Beneficiario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta_Fluxo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Liquido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Liberado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Brti_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Borderos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Titulos = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Borderos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Borderos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Borderos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.gridControl_Borderos);
            this.layoutControl_Main.Controls.Add(this.gridControl_Titulos);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(900, 640);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            // 
            // gridControl_Borderos
            // 
            this.gridControl_Borderos.Location = new System.Drawing.Point(7, 23);
            this.gridControl_Borderos.MainView = this.gridView_Borderos;
            this.gridControl_Borderos.Name = "gridControl_Borderos";
            this.gridControl_Borderos.Size = new System.Drawing.Size(886, 220);
            this.gridControl_Borderos.TabIndex = 0;
            this.gridControl_Borderos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Borderos});
            // 
            // gridView_Borderos
            // 
            this.gridView_Borderos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Bordero_Documento,
            this.gridColumn_Bordero_Emissao,
            this.gridColumn_Bordero_Data_Validacao,
            this.gridColumn_Bordero_Aprovado_Por,
            this.gridColumn_Bordero_Titulos_Pendentes,
            this.gridColumn_Bordero_Valor_Pendente,
            this.gridColumn_Bordero_Observacoes,
            this.gridColumn_Bordero_ID});
            this.gridView_Borderos.GridControl = this.gridControl_Borderos;
            this.gridView_Borderos.Name = "gridView_Borderos";
            this.gridView_Borderos.OptionsBehavior.Editable = false;
            this.gridView_Borderos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Bordero_Documento
            // 
            this.gridColumn_Bordero_Documento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Bordero_Documento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Bordero_Documento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Bordero_Documento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Bordero_Documento.Caption = "Borderô Nº";
            this.gridColumn_Bordero_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Bordero_Documento.Name = "gridColumn_Bordero_Documento";
            this.gridColumn_Bordero_Documento.Visible = true;
            this.gridColumn_Bordero_Documento.VisibleIndex = 0;
            this.gridColumn_Bordero_Documento.Width = 90;
            // 
            // gridColumn_Bordero_Emissao
            // 
            this.gridColumn_Bordero_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Bordero_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Bordero_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Bordero_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Bordero_Emissao.Caption = "Emissão";
            this.gridColumn_Bordero_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Bordero_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Bordero_Emissao.FieldName = "GridCol_Emissao";
            this.gridColumn_Bordero_Emissao.Name = "gridColumn_Bordero_Emissao";
            this.gridColumn_Bordero_Emissao.Visible = true;
            this.gridColumn_Bordero_Emissao.VisibleIndex = 1;
            this.gridColumn_Bordero_Emissao.Width = 85;
            // 
            // gridColumn_Bordero_Data_Validacao
            // 
            this.gridColumn_Bordero_Data_Validacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Bordero_Data_Validacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Bordero_Data_Validacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Bordero_Data_Validacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Bordero_Data_Validacao.Caption = "Validado Em";
            this.gridColumn_Bordero_Data_Validacao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Bordero_Data_Validacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Bordero_Data_Validacao.FieldName = "GridCol_Data_Validacao";
            this.gridColumn_Bordero_Data_Validacao.Name = "gridColumn_Bordero_Data_Validacao";
            this.gridColumn_Bordero_Data_Validacao.Visible = true;
            this.gridColumn_Bordero_Data_Validacao.VisibleIndex = 2;
            this.gridColumn_Bordero_Data_Validacao.Width = 85;
            // 
            // gridColumn_Bordero_Aprovado_Por
            // 
            this.gridColumn_Bordero_Aprovado_Por.Caption = "Validado Por";
            this.gridColumn_Bordero_Aprovado_Por.FieldName = "GridCol_Aprovado_Por";
            this.gridColumn_Bordero_Aprovado_Por.Name = "gridColumn_Bordero_Aprovado_Por";
            this.gridColumn_Bordero_Aprovado_Por.Visible = true;
            this.gridColumn_Bordero_Aprovado_Por.VisibleIndex = 3;
            this.gridColumn_Bordero_Aprovado_Por.Width = 150;
            // 
            // gridColumn_Bordero_Titulos_Pendentes
            // 
            this.gridColumn_Bordero_Titulos_Pendentes.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Bordero_Titulos_Pendentes.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Bordero_Titulos_Pendentes.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Bordero_Titulos_Pendentes.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Bordero_Titulos_Pendentes.Caption = "Títulos a Baixar";
            this.gridColumn_Bordero_Titulos_Pendentes.FieldName = "GridCol_Titulos_Pendentes";
            this.gridColumn_Bordero_Titulos_Pendentes.Name = "gridColumn_Bordero_Titulos_Pendentes";
            this.gridColumn_Bordero_Titulos_Pendentes.Visible = true;
            this.gridColumn_Bordero_Titulos_Pendentes.VisibleIndex = 4;
            this.gridColumn_Bordero_Titulos_Pendentes.Width = 80;
            // 
            // gridColumn_Bordero_Valor_Pendente
            // 
            this.gridColumn_Bordero_Valor_Pendente.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Bordero_Valor_Pendente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Bordero_Valor_Pendente.Caption = "Valor a Baixar";
            this.gridColumn_Bordero_Valor_Pendente.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Bordero_Valor_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Bordero_Valor_Pendente.FieldName = "GridCol_Valor_Pendente";
            this.gridColumn_Bordero_Valor_Pendente.Name = "gridColumn_Bordero_Valor_Pendente";
            this.gridColumn_Bordero_Valor_Pendente.Visible = true;
            this.gridColumn_Bordero_Valor_Pendente.VisibleIndex = 5;
            this.gridColumn_Bordero_Valor_Pendente.Width = 110;
            // 
            // gridColumn_Bordero_Observacoes
            // 
            this.gridColumn_Bordero_Observacoes.Caption = "Observações";
            this.gridColumn_Bordero_Observacoes.FieldName = "GridCol_Observacoes";
            this.gridColumn_Bordero_Observacoes.Name = "gridColumn_Bordero_Observacoes";
            this.gridColumn_Bordero_Observacoes.Visible = true;
            this.gridColumn_Bordero_Observacoes.VisibleIndex = 6;
            this.gridColumn_Bordero_Observacoes.Width = 250;
            // 
            // gridColumn_Bordero_ID
            // 
            this.gridColumn_Bordero_ID.Caption = "bord_id";
            this.gridColumn_Bordero_ID.FieldName = "GridCol_ID";
            this.gridColumn_Bordero_ID.Name = "gridColumn_Bordero_ID";
            // 
            // gridControl_Titulos
            // 
            this.gridControl_Titulos.Location = new System.Drawing.Point(7, 263);
            this.gridControl_Titulos.MainView = this.gridView_Titulos;
            this.gridControl_Titulos.Name = "gridControl_Titulos";
            this.gridControl_Titulos.Size = new System.Drawing.Size(886, 370);
            this.gridControl_Titulos.TabIndex = 1;
            this.gridControl_Titulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Titulos});
            // 
            // gridView_Titulos
            // 
            this.gridView_Titulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Beneficiario,
            this.gridColumn_Documento,
            this.gridColumn_Vencimento,
            this.gridColumn_Conta_Fluxo,
            this.gridColumn_Valor_Liquido,
            this.gridColumn_Valor_Liberado,
            this.gridColumn_Observacoes,
            this.gridColumn_Brti_ID});
            this.gridView_Titulos.GridControl = this.gridControl_Titulos;
            this.gridView_Titulos.Name = "gridView_Titulos";
            this.gridView_Titulos.OptionsView.ShowFooter = true;
            this.gridView_Titulos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Beneficiario
            // 
            this.gridColumn_Beneficiario.Caption = "Beneficiário";
            this.gridColumn_Beneficiario.FieldName = "GridCol_Beneficiario";
            this.gridColumn_Beneficiario.Name = "gridColumn_Beneficiario";
            this.gridColumn_Beneficiario.OptionsColumn.AllowEdit = false;
            this.gridColumn_Beneficiario.Visible = true;
            this.gridColumn_Beneficiario.VisibleIndex = 0;
            this.gridColumn_Beneficiario.Width = 180;
            // 
            // gridColumn_Documento
            // 
            this.gridColumn_Documento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Documento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Documento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Documento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Documento.Caption = "Documento";
            this.gridColumn_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.OptionsColumn.AllowEdit = false;
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 1;
            this.gridColumn_Documento.Width = 100;
            // 
            // gridColumn_Vencimento
            // 
            this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.Caption = "Vencimento";
            this.gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Vencimento.FieldName = "GridCol_Vencimento";
            this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            this.gridColumn_Vencimento.OptionsColumn.AllowEdit = false;
            this.gridColumn_Vencimento.Visible = true;
            this.gridColumn_Vencimento.VisibleIndex = 2;
            this.gridColumn_Vencimento.Width = 85;
            // 
            // gridColumn_Conta_Fluxo
            // 
            this.gridColumn_Conta_Fluxo.Caption = "Conta Fluxo de Caixa";
            this.gridColumn_Conta_Fluxo.FieldName = "GridCol_Conta_Fluxo";
            this.gridColumn_Conta_Fluxo.Name = "gridColumn_Conta_Fluxo";
            this.gridColumn_Conta_Fluxo.OptionsColumn.AllowEdit = false;
            this.gridColumn_Conta_Fluxo.Visible = true;
            this.gridColumn_Conta_Fluxo.VisibleIndex = 3;
            this.gridColumn_Conta_Fluxo.Width = 160;
            // 
            // gridColumn_Valor_Liquido
            // 
            this.gridColumn_Valor_Liquido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Liquido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Liquido.Caption = "Líquido do Título";
            this.gridColumn_Valor_Liquido.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Liquido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Liquido.FieldName = "GridCol_Valor_Liquido";
            this.gridColumn_Valor_Liquido.Name = "gridColumn_Valor_Liquido";
            this.gridColumn_Valor_Liquido.OptionsColumn.AllowEdit = false;
            this.gridColumn_Valor_Liquido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Liquido", "{0:C2}")});
            this.gridColumn_Valor_Liquido.Visible = true;
            this.gridColumn_Valor_Liquido.VisibleIndex = 4;
            this.gridColumn_Valor_Liquido.Width = 110;
            // 
            // gridColumn_Valor_Liberado
            // 
            this.gridColumn_Valor_Liberado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Liberado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Liberado.Caption = "Saldo Autorizado";
            this.gridColumn_Valor_Liberado.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Liberado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Liberado.FieldName = "GridCol_Valor_Liberado";
            this.gridColumn_Valor_Liberado.Name = "gridColumn_Valor_Liberado";
            this.gridColumn_Valor_Liberado.OptionsColumn.AllowEdit = false;
            this.gridColumn_Valor_Liberado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Liberado", "{0:C2}")});
            this.gridColumn_Valor_Liberado.Visible = true;
            this.gridColumn_Valor_Liberado.VisibleIndex = 5;
            this.gridColumn_Valor_Liberado.Width = 110;
            // 
            // gridColumn_Observacoes
            // 
            this.gridColumn_Observacoes.Caption = "Observações de Validação";
            this.gridColumn_Observacoes.FieldName = "GridCol_Observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.OptionsColumn.AllowEdit = false;
            this.gridColumn_Observacoes.Visible = true;
            this.gridColumn_Observacoes.VisibleIndex = 6;
            this.gridColumn_Observacoes.Width = 200;
            // 
            // gridColumn_Brti_ID
            // 
            this.gridColumn_Brti_ID.Caption = "brti_id";
            this.gridColumn_Brti_ID.FieldName = "GridCol_Brti_ID";
            this.gridColumn_Brti_ID.Name = "gridColumn_Brti_ID";
            this.gridColumn_Brti_ID.OptionsColumn.AllowEdit = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Borderos,
            this.layoutControlItem_Titulos});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(900, 640);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Borderos
            // 
            this.layoutControlItem_Borderos.Control = this.gridControl_Borderos;
            this.layoutControlItem_Borderos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Borderos.Name = "layoutControlItem_Borderos";
            this.layoutControlItem_Borderos.Size = new System.Drawing.Size(890, 240);
            this.layoutControlItem_Borderos.Text = "Borderôs com títulos aprovados a baixar:";
            this.layoutControlItem_Borderos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Borderos.TextSize = new System.Drawing.Size(200, 13);
            // 
            // layoutControlItem_Titulos
            // 
            this.layoutControlItem_Titulos.Control = this.gridControl_Titulos;
            this.layoutControlItem_Titulos.Location = new System.Drawing.Point(0, 240);
            this.layoutControlItem_Titulos.Name = "layoutControlItem_Titulos";
            this.layoutControlItem_Titulos.Size = new System.Drawing.Size(890, 390);
            this.layoutControlItem_Titulos.Text = "Títulos do borderô selecionado (marque os que serão baixados):";
            this.layoutControlItem_Titulos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Titulos.TextSize = new System.Drawing.Size(200, 13);
            // 
            // frmBordero_Baixa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmBordero_Baixa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Baixa de Borderô de Pagamento";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Borderos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Borderos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Borderos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
