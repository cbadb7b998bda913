/*
 * Lets the user maintain the list of payment methods a credit customer may use. The host calls
 * Definir_Cliente and then Carregar. The first Carregar styles the grid and fills the payment
 * combo, and every call reloads the list off the UI thread. Adicionar and Remover check the host
 * form for a pending customer and a permission directive, call Controle_Credito_Cliente to write
 * the change, then reload. myCliente_ID is the shared state: an empty value selects default-list
 * mode, and a reload drops its result if the customer changed while it ran.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Controle_Credito;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using static BriveVan.Util;

namespace BriveVan.Financeiro.Controle_Credito
{
    /// <summary>
    /// Controle de Credito Financeiro - Ficha do Cliente, aba Formas de Pagamento: a lista de
    /// formas de pagamento que o cliente pode usar. Com pelo menos uma forma na lista, a venda
    /// so aceita as formas listadas. Lista vazia nao restringe.
    /// </summary>
    [ToolboxItem(false)]
    public class uscControle_Credito_Tipos_Pagamento : UserControl
    {
        /// <summary>
        /// Key field of each grid row. It has no visible column but is read through GetRowCellValue
        /// and CALTARIX_Pegar_Chaves to find the selected methods.
        /// </summary>
        private const string cntCampo_ID = "GridCol_Tipo_Pagamento_ID";
        /// <summary>
        /// Display-name field, bound to the single visible column and read by Nome for the
        /// confirmation text.
        /// </summary>
        private const string cntCampo_Nome = "GridCol_Tipo_Pagamento";

        private RibbonControl myRibbonControl;
        private string myCliente_ID = string.Empty;
        /// <summary>
        /// Set at the end of Inicializar_Componentes even when loading the combo fails, so later
        /// Carregar calls do not build the screen again.
        /// </summary>
        private bool myInicializado;
        /// <summary>
        /// Holds the label's designer text so that Atualizar can rebuild the label from it each
        /// time. Appending to the current text would stack the default-list sentence on every
        /// reload.
        /// </summary>
        private string myTexto_Informativo = string.Empty;

        public uscControle_Credito_Tipos_Pagamento()
        {
            InitializeComponent();

            // Both buttons are wired once here; Adicionar and Remover do their own guard checks
            // before touching the database.
            this.simpleButton_Adicionar.Click += delegate { this.Adicionar(); };
            this.simpleButton_Remover.Click += delegate { this.Remover(); };
        }

        private void Inicializar_Componentes()
        {
            this.labelControl_Informativo.CALTARIX_Estilo_Informativo();
            this.myTexto_Informativo = this.labelControl_Informativo.Text;

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Lista, new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            });

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                this.comboBoxEdit_Tipo_Pagamento.CALTARIX_Carregar_Tipo_Pagamento(objConexao,
                    clsTipo_Pagamento.eCarregar_Uso.Receber, false, "<NÃO DEFINIDO>", false);
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // The connection is closed only if it actually opened, so a failure in the
                // constructor is reported once by the catch and not again here.
                if (objConexao != null && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open))
                {
                    objConexao.Fechar();
                }
            }

            this.myInicializado = true;
        }

        /// <summary>
        /// Aponta a tela para o cliente editado. Sem cliente, edita a lista padrao dos clientes novos.
        /// </summary>
        public void Definir_Cliente(string sCliente_ID)
        {
            // Null is stored as empty, which Modo_Padrao reads as the default list for new
            // customers.
            this.myCliente_ID = sCliente_ID ?? string.Empty;
        }

        private bool Modo_Padrao
        {
            // Whitespace-only IDs also count as default mode, matching the check in Adicionar and
            // Remover through this property.
            get { return string.IsNullOrWhiteSpace(this.myCliente_ID); }
        }

        /// <summary>
        /// Na primeira vez constroi a tela, nas seguintes so atualiza a lista. Como o Atualizar
        /// e asalrerao, ele confere o cliente que pediu antes de gravar o DataSource.
        /// </summary>
        public void Carregar()
        {
            // Lazy first-time setup, so the grid styling and combo load run only when the tab is
            // first shown.
            if (!this.myInicializado) { this.Inicializar_Componentes(); }

            this.Atualizar();
        }

        private async void Atualizar()
        {
            // Captured before the await so the check after the load can tell whether
            // Definir_Cliente was called again in the meantime.
            string sCliente_ID = this.myCliente_ID;

            this.labelControl_Informativo.Text = this.Modo_Padrao
                ? this.myTexto_Informativo + " Esta é a lista padrão, copiada para cada cliente novo. Os clientes que já existem não mudam."
                : this.myTexto_Informativo;

            DataSet dsLista = null;
            Exception objAssin = null;

            BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);

            try
            {
                // The worker returns its exception instead of throwing, and the outer catch covers
                // failures of Task.Run itself. Either way the result ends up in objAssin and is
                // reported on the UI thread.
                objAssin = await Task.Run(() =>
                {
                    ConexaoSqlClient objConexao = null;

                    try
                    {
                        objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                        // dsLista is written on the worker thread and read only after the await,
                        // back on the UI thread.
                        dsLista = clsCliente_Tipo_Pagamento.Carregar_Lista(objConexao, sCliente_ID);

                        return (Exception)null;
                    }
                    catch (Exception ex) { return ex; }
                    finally
                    {
                        if (objConexao != null && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open))
                        {
                            objConexao.Fechar();
                        }
                    }
                });
            }
            catch (Exception ex) { objAssin = ex; }
            finally
            {
                // In finally so the busy state on this control is always cleared, including when
                // the load fails.
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
            }

            if (objAssin != null)
            {
                Erros.Processar_Erro(objAssin, null);
                return;
            }

            // O usuario pode ter trocado de cliente com o Carregar ainda em voo: esta resposta nao
            // pode gravar a lista do cliente errado.
            if (sCliente_ID != this.myCliente_ID) { return; }

            // Only the first table of the returned set is shown.
            this.gridControl_Lista.DataSource = dsLista.Tables[0];
        }

        /// <summary>
        /// Returns true only when the parent is the customer form and it reports a pending
        /// customer. Under any other parent, or none, editing goes ahead.
        /// </summary>
        private bool Cliente_Pendente()
        {
            frmControle_Credito_Cliente objFicha = this.ParentForm as frmControle_Credito_Cliente;

            if (objFicha != null && objFicha.Cliente_Pendente)
            {
                Mensagem.Exibir_Aviso("Selecione um cliente, ou escolha o padrão para os novos clientes, para alterar a lista.");
                return true;
            }

            return false;
        }

        private void Adicionar()
        {
            if (this.Cliente_Pendente()) { return; }

            // With nothing selected the key is empty, and the check below rejects it. Any item
            // whose key is blank is rejected the same way.
            string sTipo_Pagamento_ID = this.comboBoxEdit_Tipo_Pagamento.SelectedItem == null
                ? string.Empty
                : CALTARIX.Dicionario.Pegar_Chave(this.comboBoxEdit_Tipo_Pagamento.SelectedItem);

            if (string.IsNullOrWhiteSpace(sTipo_Pagamento_ID))
            {
                Mensagem.Exibir_Aviso("Escolha a forma de pagamento no campo e clique em Adicionar.");
                this.comboBoxEdit_Tipo_Pagamento.Focus();
                return;
            }

            // The directive gets the mode and the caller name. A false result aborts without
            // writing.
            if (!Diretiva_Controle_Credito.Permitir("DRTV_FIN_CREDITO_LISTAS", this.Modo_Padrao,
                                                   this.Name + ".Adicionar")) { return; }

            Exception objAssin = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                // The business call returns its error instead of throwing; null means the row was
                // written.
                objAssin = Controle_Credito_Cliente.Incluir_Tipo_Pagamento(this.myCliente_ID, sTipo_Pagamento_ID);
            }
            catch (Exception ex) { objAssin = ex; }
            finally { Util.Trabalho.Descansar(); }

            if (objAssin != null)
            {
                Erros.Processar_Erro(objAssin, null);
                return;
            }

            // Cleared only after success, so on failure the user's choice stays in the combo.
            this.comboBoxEdit_Tipo_Pagamento.SelectedIndex = -1;

            this.Atualizar();
        }

        private void Remover()
        {
            if (this.Cliente_Pendente()) { return; }

            // Keys come back as strings, which is why Nome compares string values.
            List<string> objSelecionados = this.gridView_Lista.CALTARIX_Pegar_Chaves(cntCampo_ID, false);

            if (objSelecionados.Count == 0)
            {
                Mensagem.Exibir_Aviso("Marque as formas de pagamento a remover, ou selecione uma linha.");
                return;
            }

            if (!Diretiva_Controle_Credito.Permitir("DRTV_FIN_CREDITO_LISTAS", this.Modo_Padrao,
                                                   this.Name + ".Remover")) { return; }

            string sPergunta = objSelecionados.Count == 1
                ? "Remover a forma de pagamento " + this.Nome(objSelecionados[0]) + " da lista?"
                : string.Format("Remover as {0} formas de pagamento marcadas da lista?", objSelecionados.Count);

            // Warns when the selection covers every row. For example, with 3 rows and 3 marked, 3
            // >= 3 appends the note that an empty list lifts the restriction.
            if (objSelecionados.Count >= this.gridView_Lista.DataRowCount)
            {
                sPergunta += Environment.NewLine + Environment.NewLine +
                             "A lista vai ficar vazia, e lista vazia não restringe: o cliente passa a poder usar todas as formas de pagamento.";
            }

            if (Mensagem.Exibir_Pergunta_Sim_Nao(sPergunta) == DialogResult.No) { return; }

            Exception objAssin = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                foreach (string sID in objSelecionados)
                {
                    // Deletes one at a time and stops at the first failure; deletions already made
                    // stay in place.
                    objAssin = Controle_Credito_Cliente.Excluir_Tipo_Pagamento(this.myCliente_ID, sID);

                    if (objAssin != null) { break; }
                }
            }
            catch (Exception ex) { objAssin = ex; }
            finally { Util.Trabalho.Descansar(); }

            // Unlike Adicionar, the list is reloaded even after an error, so the grid shows any
            // rows that were removed before the failure.
            if (objAssin != null) { Erros.Processar_Erro(objAssin, null); }

            this.Atualizar();
        }

        /// <summary>
        /// Linear scan of the loaded rows. When the ID is not found it falls back to the ID itself,
        /// so the question always has some text.
        /// </summary>
        private string Nome(string sID)
        {
            for (int i = 0; i < this.gridView_Lista.DataRowCount; i++)
            {
                // Compares as strings because the keys from CALTARIX_Pegar_Chaves are strings.
                if (this.gridView_Lista.GetRowCellValue(i, cntCampo_ID)?.ToString() == sID)
                {
                    return this.gridView_Lista.GetRowCellValue(i, cntCampo_Nome)?.ToString().Trim();
                }
            }

            return sID;
        }

        /// <summary>
        /// Cria os grupos da aba: atualizar a lista e fechar a ficha.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;

            var objGroup = objRibbonPage.CALTARIX_Criar_Grupo("Formas de Pagamento", "ribbonPageGroup_Tipos_Pagamento");
            objGroup.Tag = "##";

            // The refresh button reloads the current customer's list without rebuilding the
            // screen.
            objGroup.CALTARIX_Criar_Botao_Atualizar_Grid().ItemClick += delegate { this.Atualizar(); };

            var objGroupFechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGroupFechar.Tag = "##";

            // Closes the whole customer form, not just this tab.
            objGroupFechar.CALTARIX_Criar_Botao_Fechar().ItemClick += delegate { this.ParentForm.Close(); };
        }

        private IContainer components;
        private PanelControl panelControl_Incluir;
        private LabelControl labelControl_Incluir;
        private SimpleButton simpleButton_Adicionar;
        private SimpleButton simpleButton_Remover;
        private ComboBoxEdit comboBoxEdit_Tipo_Pagamento;
        private LabelControl labelControl_Informativo;
        private GroupControl groupControl_Lista;
        private GridControl gridControl_Lista;
        private GridView gridView_Lista;
        private GridColumn gridColumn_Tipo_Pagamento;

        /// <summary>
        /// Releases the designer's component container before the base control cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added grid, label, panel; WinForms docks the last added first, so the panel
        /// takes the top, the label sits below it and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(uscControle_Credito_Tipos_Pagamento));
            this.panelControl_Incluir = new PanelControl();
            this.labelControl_Incluir = new LabelControl();
            this.simpleButton_Adicionar = new SimpleButton();
            this.simpleButton_Remover = new SimpleButton();
            this.comboBoxEdit_Tipo_Pagamento = new ComboBoxEdit();
            this.labelControl_Informativo = new LabelControl();
            this.groupControl_Lista = new GroupControl();
            this.gridControl_Lista = new GridControl();
            this.gridView_Lista = new GridView();
            this.gridColumn_Tipo_Pagamento = new GridColumn();
            ((ISupportInitialize)(this.panelControl_Incluir)).BeginInit();
            this.panelControl_Incluir.SuspendLayout();
            ((ISupportInitialize)(this.comboBoxEdit_Tipo_Pagamento.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControl_Lista)).BeginInit();
            this.groupControl_Lista.SuspendLayout();
            ((ISupportInitialize)(this.gridControl_Lista)).BeginInit();
            ((ISupportInitialize)(this.gridView_Lista)).BeginInit();
            this.SuspendLayout();
            //
            // panelControl_Incluir
            //
            this.panelControl_Incluir.Controls.Add(this.simpleButton_Remover);
            this.panelControl_Incluir.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl_Incluir.Controls.Add(this.comboBoxEdit_Tipo_Pagamento);
            this.panelControl_Incluir.Controls.Add(this.labelControl_Incluir);
            this.panelControl_Incluir.Dock = DockStyle.Top;
            this.panelControl_Incluir.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Incluir.Name = "panelControl_Incluir";
            this.panelControl_Incluir.Size = new System.Drawing.Size(1000, 40);
            this.panelControl_Incluir.TabIndex = 0;
            //
            // labelControl_Incluir
            //
            this.labelControl_Incluir.Location = new System.Drawing.Point(8, 13);
            this.labelControl_Incluir.Name = "labelControl_Incluir";
            this.labelControl_Incluir.Size = new System.Drawing.Size(110, 13);
            this.labelControl_Incluir.TabIndex = 0;
            this.labelControl_Incluir.Text = "Forma de pagamento:";
            //
            // comboBoxEdit_Tipo_Pagamento
            //
            this.comboBoxEdit_Tipo_Pagamento.Location = new System.Drawing.Point(124, 10);
            this.comboBoxEdit_Tipo_Pagamento.Name = "comboBoxEdit_Tipo_Pagamento";
            this.comboBoxEdit_Tipo_Pagamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Pagamento.Size = new System.Drawing.Size(460, 20);
            this.comboBoxEdit_Tipo_Pagamento.TabIndex = 1;
            //
            // simpleButton_Adicionar
            //
            this.simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(592, 9);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(90, 22);
            this.simpleButton_Adicionar.TabIndex = 2;
            this.simpleButton_Adicionar.Text = "Adicionar";
            //
            // simpleButton_Remover
            //
            this.simpleButton_Remover.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Remover.Location = new System.Drawing.Point(690, 9);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(90, 22);
            this.simpleButton_Remover.TabIndex = 3;
            this.simpleButton_Remover.Text = "Remover";
            //
            // labelControl_Informativo
            //
            this.labelControl_Informativo.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl_Informativo.Dock = DockStyle.Top;
            this.labelControl_Informativo.Location = new System.Drawing.Point(0, 40);
            this.labelControl_Informativo.Name = "labelControl_Informativo";
            this.labelControl_Informativo.Padding = new Padding(6);
            this.labelControl_Informativo.Size = new System.Drawing.Size(1000, 38);
            this.labelControl_Informativo.TabIndex = 1;
            this.labelControl_Informativo.Text = "Lista vazia não restringe: o cliente pode usar todas as formas de pagamento. Com pelo menos uma forma na lista, a venda só aceita as formas listadas.";
            //
            // groupControl_Lista
            //
            this.groupControl_Lista.Controls.Add(this.gridControl_Lista);
            this.groupControl_Lista.Dock = DockStyle.Fill;
            this.groupControl_Lista.Location = new System.Drawing.Point(0, 78);
            this.groupControl_Lista.Name = "groupControl_Lista";
            this.groupControl_Lista.Size = new System.Drawing.Size(1000, 422);
            this.groupControl_Lista.TabIndex = 2;
            this.groupControl_Lista.Text = "Formas de pagamento liberadas";
            //
            // gridControl_Lista
            //
            this.gridControl_Lista.Dock = DockStyle.Fill;
            this.gridControl_Lista.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Lista.MainView = this.gridView_Lista;
            this.gridControl_Lista.Name = "gridControl_Lista";
            this.gridControl_Lista.Size = new System.Drawing.Size(996, 397);
            this.gridControl_Lista.TabIndex = 0;
            this.gridControl_Lista.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView_Lista});
            //
            // gridView_Lista
            //
            this.gridView_Lista.Columns.AddRange(new GridColumn[] {
                this.gridColumn_Tipo_Pagamento});
            this.gridView_Lista.GridControl = this.gridControl_Lista;
            this.gridView_Lista.Name = "gridView_Lista";
            //
            // gridColumn_Tipo_Pagamento
            //
            this.gridColumn_Tipo_Pagamento.Caption = "Forma de Pagamento";
            this.gridColumn_Tipo_Pagamento.FieldName = cntCampo_Nome;
            this.gridColumn_Tipo_Pagamento.Name = "gridColumn_Tipo_Pagamento";
            this.gridColumn_Tipo_Pagamento.Visible = true;
            this.gridColumn_Tipo_Pagamento.VisibleIndex = 0;
            this.gridColumn_Tipo_Pagamento.Width = 400;
            //
            // uscControle_Credito_Tipos_Pagamento
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupControl_Lista);
            this.Controls.Add(this.labelControl_Informativo);
            this.Controls.Add(this.panelControl_Incluir);
            this.Name = "uscControle_Credito_Tipos_Pagamento";
            this.Size = new System.Drawing.Size(1000, 500);
            ((ISupportInitialize)(this.panelControl_Incluir)).EndInit();
            this.panelControl_Incluir.ResumeLayout(false);
            this.panelControl_Incluir.PerformLayout();
            ((ISupportInitialize)(this.comboBoxEdit_Tipo_Pagamento.Properties)).EndInit();
            ((ISupportInitialize)(this.groupControl_Lista)).EndInit();
            this.groupControl_Lista.ResumeLayout(false);
            ((ISupportInitialize)(this.gridControl_Lista)).EndInit();
            ((ISupportInitialize)(this.gridView_Lista)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
