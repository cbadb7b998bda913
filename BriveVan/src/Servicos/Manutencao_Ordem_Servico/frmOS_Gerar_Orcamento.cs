/*
 * Turns a list of service order IDs into a sales quote. Carregar opens a connection and prepares a
 * proposal from those orders and the origin chosen in uscOS. It then fills the order, header,
 * item, notes and installment controls from that proposal. Trocar_Origem rebuilds the proposal
 * when the origin changes, keeping the header the user edited. Gerar copies the controls back into
 * myProposta, then builds, validates and saves the quote, asking for release of any blocks first.
 * myProposta and myOS_IDs are shared by all three methods, so Carregar has to run before the
 * others.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Objetos;
using BriveVan.Vendas.Fluxo_Vendas;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    /// <summary>
    /// Carregar is called with the order IDs before the form is used. Once DialogResult is OK,
    /// CALTARIX_Numero_Gerado holds the saved quote number.
    /// </summary>
    public class frmOS_Gerar_Orcamento : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The proposal that the controls edit. It is null until Carregar succeeds, and
        /// Trocar_Origem replaces it as a whole.
        /// </summary>
        private Orcamento_Gerar_OS myProposta;
        /// <summary>
        /// Carregar replaces this with the caller's list rather than a copy, so later changes to
        /// that list reach Trocar_Origem.
        /// </summary>
        private List<int> myOS_IDs = new List<int>();
        /// <summary>
        /// Created in code rather than in InitializeComponent, then docked into
        /// panelControl_Parcelas. It holds the payment condition and installments that Gerar reads
        /// back.
        /// </summary>
        private uscDuplicatas myDuplicatas;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private uscOS_Gerar_Orcamento_OS uscOS;
        private uscOS_Gerar_Orcamento_Cabecalho uscCabecalho;
        private uscOS_Gerar_Orcamento_Itens uscItens;
        private DevExpress.XtraEditors.PanelControl panelControl_Parcelas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_OS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cabecalho;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Parcelas;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Obs;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Obs;

        /// <summary>
        /// This stays empty until a quote is saved.
        /// </summary>
        public string CALTARIX_Numero_Gerado { get; private set; } = string.Empty;

        public frmOS_Gerar_Orcamento()
        {
            InitializeComponent();

            // Gerar is handed to this extension together with the Processar setting.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Gerar);

            myDuplicatas = new uscDuplicatas();
            myDuplicatas.Dock = DockStyle.Fill;
            panelControl_Parcelas.Controls.Add(myDuplicatas);

            // Changing the origin in uscOS rebuilds the proposal through Trocar_Origem.
            uscOS.CALTARIX_Origem_Alterada += (s, e) => Trocar_Origem();
            // The total can change before Carregar has set myProposta, so null is skipped.
            uscItens.CALTARIX_Total_Alterado += (s, e) =>
            {
                if (myProposta != null)
                    myDuplicatas.CALTARIX_Valor_Total = myProposta.Total;
            };
        }

        /// <summary>
        /// Returns true only when the proposal was prepared and every control was loaded. On false,
        /// any message has already been shown. A new connection is opened for this call and closed
        /// in finally.
        /// </summary>
        public bool Carregar(List<int> os_ids)
        {
            // The list is kept so Trocar_Origem can prepare the same orders again.
            myOS_IDs = os_ids;

            ConexaoSqlClient objConexao = null;

            try
            {
                // Starts the busy indicator. Every exit path reaches Descansar in finally.
                Util.Trabalho.Iniciar();

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The header control gets the connection before the proposal is loaded into it.
                uscCabecalho.Inicializar(objConexao);

                // This returns false when preparation fails or reports restrictions. The form's
                // controls are then left unloaded.
                if (!_Preparar(uscOS.CALTARIX_Origem, objConexao, out Orcamento_Gerar_OS proposta))
                    return false;

                myProposta = proposta;

                // uscOS and uscCabecalho receive the whole proposal, while uscItens receives only
                // its item list.
                uscOS.Carregar(myProposta);
                uscCabecalho.Carregar(myProposta);
                uscItens.Carregar(myProposta.Itens);
                memoEdit_Obs.Text = myProposta.Observacoes;

                // A blank condition ID is passed as no condition.
                var condicao = myProposta.Condicao_Pagamento_ID.IsNullOrWhiteSpace()
                    ? null
                    : new clsCondicao_Pagamento { ID = myProposta.Condicao_Pagamento_ID };

                // Installments start from the proposal total. Later total changes reach the
                // control through the handler set in the constructor.
                myDuplicatas.Carregar(myProposta.Total, myProposta.Cliente_ID, condicao);

                return true;
            }
            catch (Exception ex)
            {
                // The indicator is stopped before the error is shown. Finally stops it again on
                // every path.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                Util.Trabalho.Descansar();

                // The connection is closed only while it is open, so a connection that was never
                // created or is already closed is skipped.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Builds a proposal for myOS_IDs with the given origin. Returns false, after showing a
        /// message, when Preparar returns an exception or any restriction. Informative exceptions
        /// are shown as plain information, and all others go to the error handler.
        /// </summary>
        private bool _Preparar(Orcamento_Gerar_OS.eOrigem origem, ConexaoSqlClient objConexao, out Orcamento_Gerar_OS proposta)
        {
            var ex = Orcamento_Gerar_OS.Preparar(myOS_IDs,
                origem,
                out proposta,
                out List<clsRestricoes_Item> restricoes,
                out List<string> avisos,
                objConexao);

            if (ex != null)
            {
                // The busy indicator is stopped before any message is shown. The caller's finally
                // block stops it again.
                Util.Trabalho.Descansar();

                if (ex is MensagemInformativa_Exception)
                    Util.Mensagem.Exibir_Informacao(ex.Message);
                else
                    Util.Erros.Processar_Erro(ex);

                return false;
            }

            // Any restriction from preparation stops the load. Unlike Gerar, no release is offered
            // here.
            if (restricoes.Count > 0)
            {
                Util.Trabalho.Descansar();

                // Each restriction becomes a line "- description" after a blank line. For example,
                // two restrictions give two such lines under the heading.
                Util.Mensagem.Exibir_Informacao("Não é possível gerar o orçamento com as OS selecionadas:"
                    + Environment.NewLine + Environment.NewLine
                    + string.Join(Environment.NewLine, restricoes.Select(r => "- " + r.Descricao)));

                return false;
            }

            return true;
        }

        private void Trocar_Origem()
        {
            // Before a successful Carregar there is no proposal to rebuild.
            if (myProposta == null)
                return;

            // Kept so the selector can be reset if the new origin cannot be prepared.
            var origem_anterior = myProposta.Origem;

            ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar();

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                if (!_Preparar(uscOS.CALTARIX_Origem, objConexao, out Orcamento_Gerar_OS proposta))
                {
                    // On failure the control goes back to the previous origin, so the selector
                    // matches the proposal that is still loaded.
                    uscOS.CALTARIX_Origem = origem_anterior;
                    return;
                }

                // This writes the header the user edited into the new proposal before it replaces
                // myProposta, so those edits survive a change of origin. The header control itself
                // is not reloaded.
                uscCabecalho.Descarregar(proposta);

                myProposta = proposta;

                // The origin and item controls are reloaded from the new proposal.
                uscOS.Carregar(myProposta);
                uscItens.Carregar(myProposta.Itens);

                // Only the total is pushed to the installments control. The chosen payment
                // condition and its installments stay as the user left them.
                myDuplicatas.CALTARIX_Valor_Total = myProposta.Total;
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Copies the form's state into myProposta, builds a quote with Montar, validates it, asks
        /// for release of blocks, saves with Salvar and reports the number. On any failure a
        /// message is shown and the form stays open, with myProposta still holding the copied
        /// state.
        /// </summary>
        private void Gerar()
        {
            try
            {
                // Items and header must be written into myProposta before Montar builds the quote
                // from it.
                uscItens.Descarregar();
                uscCabecalho.Descarregar(myProposta);
                myProposta.Observacoes = memoEdit_Obs.Text;

                // Installments are rebuilt from the control on every attempt, so a retry after a
                // failed validation does not add duplicates.
                myProposta.Parcelas.Clear();

                foreach (var parcela in myDuplicatas.CALTARIX_Parcelas)
                {
                    // Each installment row is copied into a new Parcela carrying days, percentage,
                    // value and payment type. The control's own objects are not placed in the
                    // proposal.
                    myProposta.Parcelas.Add(new Orcamento_Gerar_OS.Parcela
                    {
                        Dias = parcela.Dias,
                        Percentual = parcela.Percentual,
                        Valor = parcela.Valor,
                        Tipo_Pagamento_ID = parcela.Tipo_Pagamento_ID
                    });
                }

                var condicao = myDuplicatas.CALTARIX_Condicao_Pagamento;

                // When no condition is chosen, an empty ID is stored rather than null.
                myProposta.Condicao_Pagamento_ID = condicao == null ? string.Empty : condicao.ID.Trim();
                // The custom condition name is copied exactly as the control gives it, with no
                // trimming.
                myProposta.Condicao_Pagamento_Personalizada = myDuplicatas.CALTARIX_Condicao_Personalizada_Nome;

                Util.Trabalho.Iniciar();

                // This must be initialised because Validar only runs when Montar succeeds.
                var bloqueios = new List<clsRestricoes_Item>();

                // Montar reports failure through its returned exception. Null means orcamento was
                // built.
                var ex = myProposta.Montar(out Orcamento orcamento, null);

                // The second output of Validar is discarded. The warnings shown after saving come
                // from orcamento.Avisos.
                if (ex == null)
                    ex = orcamento.Validar(out bloqueios, out _, null);

                if (ex != null)
                {
                    Util.Trabalho.Descansar();
                    _Exibir_Erro(ex);
                    return;
                }

                // Stays empty when validation finds no blocks, so Salvar receives an empty list
                // rather than null.
                var liberacoes = new List<clsRestricoes_Item>();

                if (bloqueios.Count > 0)
                {
                    Util.Trabalho.Descansar();

                    // The blocks are wrapped in a clsRestricoes so the release check can run over
                    // all of them together.
                    var restricoes = new clsRestricoes();
                    restricoes.Adicionar(bloqueios);

                    // The directive is the full type name plus this method's name, e.g.
                    // "BriveVan.Servicos.Manutencao_Ordem_Servico.frmOS_Gerar_Orcamento.Gerar()".
                    // Renaming the class, namespace or method changes the string passed to the
                    // release check.
                    string diretiva = GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()";

                    // If the blocks are not released, nothing is saved and the form stays open.
                    if (!restricoes.Validar(string.Empty, string.Empty, diretiva, "", null))
                        return;

                    // Only blocks that required authorization are sent to Salvar as releases,
                    // relabelled Autorizado, with their description and directive kept. Blocks of any other situation are left
                    // out of the list.
                    liberacoes = bloqueios
                        .Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao)
                        .Select(r => new clsRestricoes_Item
                        {
                            Descricao = r.Descricao,
                            Diretiva = r.Diretiva,
                            Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado
                        })
                        .ToList();

                    Util.Trabalho.Iniciar();
                }

                // Saving happens once, either after every block was released or when there were
                // none.
                ex = orcamento.Salvar(liberacoes, null);

                Util.Trabalho.Descansar();

                if (ex != null)
                {
                    _Exibir_Erro(ex);
                    return;
                }

                // The saved number is trimmed before it is stored and shown.
                CALTARIX_Numero_Gerado = orcamento.Cabecalho.Orcamento.Numero.Trim();

                string mensagem = "Orçamento nº " + CALTARIX_Numero_Gerado + " gerado.";

                // Warnings are added after a blank line, one per line.
                if (orcamento.Avisos.Count > 0)
                    mensagem += Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, orcamento.Avisos);

                // When there are pending issues for a later order, the long warning box is shown
                // instead of the plain information box.
                if (orcamento.Pendencias_Pedido.Count > 0)
                {
                    mensagem += Environment.NewLine + Environment.NewLine + "Ao virar pedido, este orçamento vai encontrar:";

                    foreach (var restricao in orcamento.Pendencias_Pedido)
                    {
                        // A pending issue that requires authorization will ask for release later. Every other situation
                        // is reported as not allowed.
                        var situacao = restricao.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao
                            ? "Pedirá liberação"
                            : "Não permitido";

                        mensagem += Environment.NewLine + "- " + situacao + ": " + restricao.Descricao;
                    }

                    Util.Mensagem.Exibir_Mensagem_Longa(mensagem, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    Util.Mensagem.Exibir_Informacao(mensagem);

                // This is reached only after a successful save. CALTARIX_Numero_Gerado is set by
                // then.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Runs after every path, including the early returns, so the indicator never stays
                // on.
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Used by Gerar for failures from Montar, Validar and Salvar, with the same split as
        /// _Preparar: informative exceptions appear as plain information, all others go to the
        /// error handler.
        /// </summary>
        private static void _Exibir_Erro(Exception ex)
        {
            if (ex is MensagemInformativa_Exception)
                Util.Mensagem.Exibir_Informacao(ex.Message);
            else
                Util.Erros.Processar_Erro(ex);
        }

        /// <summary>
        /// Disposes the designer's component container when disposing. Child controls, including
        /// myDuplicatas inside panelControl_Parcelas, are disposed by the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the order list on top, the quote header below it, then tabs for
        /// items, payment condition and installments, and notes. The three tab contents share one
        /// location and size because only the selected page is shown. The items tab is selected
        /// first.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.memoEdit_Obs = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl_Parcelas = new DevExpress.XtraEditors.PanelControl();
            this.uscItens = new uscOS_Gerar_Orcamento_Itens();
            this.uscCabecalho = new uscOS_Gerar_Orcamento_Cabecalho();
            this.uscOS = new uscOS_Gerar_Orcamento_OS();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_OS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cabecalho = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Parcelas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Obs = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Obs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Parcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_OS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cabecalho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Obs)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.memoEdit_Obs);
            this.layoutControl1.Controls.Add(this.panelControl_Parcelas);
            this.layoutControl1.Controls.Add(this.uscItens);
            this.layoutControl1.Controls.Add(this.uscCabecalho);
            this.layoutControl1.Controls.Add(this.uscOS);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1013, 315, 1109, 569);
            this.layoutControl1.Padding = new System.Windows.Forms.Padding(2);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1014, 543);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // memoEdit_Obs
            // 
            this.memoEdit_Obs.Location = new System.Drawing.Point(14, 291);
            this.memoEdit_Obs.Name = "memoEdit_Obs";
            this.memoEdit_Obs.Size = new System.Drawing.Size(986, 238);
            this.memoEdit_Obs.StyleController = this.layoutControl1;
            this.memoEdit_Obs.TabIndex = 4;
            // 
            // panelControl_Parcelas
            // 
            this.panelControl_Parcelas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Parcelas.Location = new System.Drawing.Point(14, 291);
            this.panelControl_Parcelas.Name = "panelControl_Parcelas";
            this.panelControl_Parcelas.Size = new System.Drawing.Size(986, 238);
            this.panelControl_Parcelas.TabIndex = 3;
            // 
            // uscItens
            // 
            this.uscItens.Location = new System.Drawing.Point(14, 291);
            this.uscItens.Name = "uscItens";
            this.uscItens.Size = new System.Drawing.Size(986, 238);
            this.uscItens.TabIndex = 2;
            // 
            // uscCabecalho
            // 
            this.uscCabecalho.Location = new System.Drawing.Point(5, 177);
            this.uscCabecalho.Name = "uscCabecalho";
            this.uscCabecalho.Size = new System.Drawing.Size(1004, 72);
            this.uscCabecalho.TabIndex = 1;
            // 
            // uscOS
            // 
            this.uscOS.CALTARIX_Origem = default(Orcamento_Gerar_OS.eOrigem);
            this.uscOS.Location = new System.Drawing.Point(5, 26);
            this.uscOS.Name = "uscOS";
            this.uscOS.Size = new System.Drawing.Size(1004, 120);
            this.uscOS.TabIndex = 0;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.tabbedControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1014, 543);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_OS
            // 
            this.layoutControlItem_OS.Control = this.uscOS;
            this.layoutControlItem_OS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_OS.MinSize = new System.Drawing.Size(270, 52);
            this.layoutControlItem_OS.Name = "layoutControlItem_OS";
            this.layoutControlItem_OS.Size = new System.Drawing.Size(1008, 124);
            this.layoutControlItem_OS.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_OS.Text = "Ordens de serviço selecionadas";
            this.layoutControlItem_OS.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem_OS.TextVisible = false;
            // 
            // layoutControlItem_Cabecalho
            // 
            this.layoutControlItem_Cabecalho.Control = this.uscCabecalho;
            this.layoutControlItem_Cabecalho.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Cabecalho.MaxSize = new System.Drawing.Size(0, 76);
            this.layoutControlItem_Cabecalho.MinSize = new System.Drawing.Size(422, 76);
            this.layoutControlItem_Cabecalho.Name = "layoutControlItem_Cabecalho";
            this.layoutControlItem_Cabecalho.Size = new System.Drawing.Size(1008, 76);
            this.layoutControlItem_Cabecalho.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cabecalho.Text = "Dados do orçamento";
            this.layoutControlItem_Cabecalho.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem_Cabecalho.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_OS});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1014, 151);
            this.layoutControlGroup1.Text = "Ordens de serviço selecionadas";
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Cabecalho});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 151);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(1014, 103);
            this.layoutControlGroup2.Text = "Dados do orçamento";
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 254);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup3;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(1014, 289);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlGroup5,
            this.layoutControlGroup6});
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Itens});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(990, 242);
            this.layoutControlGroup3.Text = "Itens";
            // 
            // layoutControlItem_Itens
            // 
            this.layoutControlItem_Itens.Control = this.uscItens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Itens.MinSize = new System.Drawing.Size(5, 5);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(990, 242);
            this.layoutControlItem_Itens.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Itens.Text = "Itens";
            this.layoutControlItem_Itens.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem_Itens.TextVisible = false;
            // 
            // layoutControlItem_Parcelas
            // 
            this.layoutControlItem_Parcelas.Control = this.panelControl_Parcelas;
            this.layoutControlItem_Parcelas.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Parcelas.MinSize = new System.Drawing.Size(5, 5);
            this.layoutControlItem_Parcelas.Name = "layoutControlItem_Parcelas";
            this.layoutControlItem_Parcelas.Size = new System.Drawing.Size(990, 242);
            this.layoutControlItem_Parcelas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Parcelas.Text = "Condição de pagamento e parcelas";
            this.layoutControlItem_Parcelas.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem_Parcelas.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Parcelas});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(990, 242);
            this.layoutControlGroup5.Text = "Condição de pagamento e parcelas";
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Obs});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(990, 242);
            this.layoutControlGroup6.Text = "Observações";
            // 
            // layoutControlItem_Obs
            // 
            this.layoutControlItem_Obs.Control = this.memoEdit_Obs;
            this.layoutControlItem_Obs.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Obs.MinSize = new System.Drawing.Size(5, 5);
            this.layoutControlItem_Obs.Name = "layoutControlItem_Obs";
            this.layoutControlItem_Obs.Size = new System.Drawing.Size(990, 242);
            this.layoutControlItem_Obs.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Obs.Text = "Observações";
            this.layoutControlItem_Obs.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem_Obs.TextVisible = false;
            // 
            // frmOS_Gerar_Orcamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 543);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmOS_Gerar_Orcamento";
            this.Text = "Gerar Orçamento a partir de OS";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Obs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Parcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_OS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cabecalho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Obs)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
