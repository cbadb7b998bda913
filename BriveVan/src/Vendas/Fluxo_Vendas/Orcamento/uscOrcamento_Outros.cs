/*
 * Edits the delivery fields of a sales quote header and shows its internal contact and
 * participating professionals. Carregar copies the header into the text boxes, the embedded
 * address control and the checkbox, binds the grid to the participants, and takes a snapshot of
 * the screen as a baseline. In editable mode, leaving a field or toggling the checkbox runs
 * Aplicar. Aplicar writes only the keys that differ from that baseline, through _Gravar inside one
 * Alterar_Cabecalho call. Buscar_Endereco saves pending edits, lets the user pick a registered
 * delivery address, stores it with Definir_Entrega and reloads. Nothing is saved before Carregar
 * succeeds, and nothing is ever saved in read-only mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALTARIX.Exceptions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Objetos;
using DevExpress.XtraGrid.Columns;

namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{
    /// <summary>
    /// ABA "Outros" do orçamento: endereço de entrega, identificação do
    /// contato interno e profissionais participantes. Os dados de entrega são
    /// gravados no cabeçalho do orçamento (Entrega_Endereco_*).
    /// </summary>
    public class uscOrcamento_Outros : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The quote given to the last Carregar call. It stays null until then, and while it is
        /// null both Aplicar and Buscar_Endereco return without doing anything.
        /// </summary>
        private BriveVan.Negocios.Vendas.Orcamento.Orcamento myOrcamento;
        /// <summary>
        /// Fixed at construction. It decides once whether the save handlers are attached or the
        /// controls are locked, and Aplicar checks it again on every call.
        /// </summary>
        private bool             myEditavel;
        /// <summary>
        /// True only while Carregar fills the fields. Both the success path and the catch reset it,
        /// so a failed load does not leave Aplicar silenced for good.
        /// </summary>
        private bool             myCarregando;
        /// <summary>
        /// Baseline snapshot from _Valores_Tela, with the same keys. It stays null until the first
        /// Carregar reaches its end, and Aplicar replaces it after each successful write.
        /// </summary>
        private Dictionary<string, object> myTela_Carregada;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Entrega_Identificacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Entrega_Documento;
        private DevExpress.XtraEditors.PanelControl panelControl_Endereco_Entrega;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Entrega_XML;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar_Endereco;
        private DevExpress.XtraEditors.TextEdit textEdit_Contato_Interno;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar_Profissional;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover_Profissional;
        private DevExpress.XtraGrid.GridControl gridControl_Profissionais;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Profissionais;
        private GridColumn gridColumn_Profissional_Codigo;
        private GridColumn gridColumn_Profissional_Nome;
        private GridColumn gridColumn_Condicao_Pagamento_Nome;
        private GridColumn gridColumn_Comissao_Percentual;
        private GridColumn gridColumn_Valor;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Entrega;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Entrega_Identificacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Entrega_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Endereco_Entrega;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Entrega_XML;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Entrega;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Buscar_Endereco;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Contato_Interno;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Contato_Interno;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Profissionais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicionar_Profissional;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Remover_Profissional;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Profissionais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Profissionais;

        /// <summary>
        /// O endereço de entrega vive embutido no painel reservado.
        /// </summary>
        private CALTARIXEndereco_Completo myEndereco = new CALTARIXEndereco_Completo();

        public uscOrcamento_Outros(bool bEditavel)
        {
            // Set before Inicializar_Componentes, which reads it to choose between editing and
            // locking.
            myEditavel = bEditavel;
            InitializeComponent();
            Inicializar_Componentes();
        }

        /// <summary>
        /// Runs once from the constructor, after InitializeComponent has created the panel and the
        /// grid that it configures.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Endereço embutido no painel reservado.
            myEndereco.Dock = DockStyle.Fill;
            // Reference point and latitude/longitude are hidden. None of them is part of the
            // snapshot, and none is written to the header.
            myEndereco.CALTARIX_Esconder_Ponto_Referencia();
            myEndereco.CALTARIX_Esconder_Latitude_Longitude();
            panelControl_Endereco_Entrega.Controls.Add(myEndereco);

            // The grid only displays data: cell editing, the auto filter row, the record indicator
            // and the group panel are all off.
            gridView_Profissionais.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel             = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro   = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
            });
            // Sorting is off so rows keep the order of the bound Participantes list.
            gridView_Profissionais.OptionsCustomization.AllowSort = false;


            if (myEditavel)
                Ligar_Edicao();
            else
                Bloquear();
        }

        /// <summary>
        /// Even in editable mode, the internal contact stays read-only and out of the tab order,
        /// and the add and remove buttons stay disabled. Only the delivery fields and the search
        /// button are live.
        /// </summary>
        private void Ligar_Edicao()
        {
            textEdit_Contato_Interno.ReadOnly = true;
            textEdit_Contato_Interno.TabStop  = false;
            // Gestão dos profissionais desabilitada.
            simpleButton_Adicionar_Profissional.Enabled = false;
            simpleButton_Remover_Profissional.Enabled   = false;

            // These handlers are attached only in editable mode, so a read-only tab never saves.
            // The checkbox saves on every toggle, while the text fields save on leaving.
            textEdit_Entrega_Identificacao.Leave += (s, e) => Aplicar();
            textEdit_Entrega_Documento.Leave     += (s, e) => Aplicar();
            // CALTARIXEndereco_Completo herda de UserControl: o Leave existe.
            myEndereco.Leave += (s, e) => Aplicar();
            checkEdit_Entrega_XML.CheckedChanged += (s, e) => Aplicar();
            simpleButton_Buscar_Endereco.Click   += (s, e) => Buscar_Endereco();
            // The designer creates this button disabled, so it is enabled only here, in editable
            // mode.
            simpleButton_Buscar_Endereco.Enabled = true;
        }

        /// <summary>
        /// Recebe o orçamento a tratar (contrato comum dos controles do Fluxo).
        /// </summary>
        public Exception Carregar(BriveVan.Negocios.Vendas.Orcamento.Orcamento orcamento)
        {
            // Errors are returned, not thrown. Null means success; otherwise the caught exception
            // comes back, and Buscar_Endereco passes it to the error handler.
            try
            {
                myOrcamento  = orcamento;
                // Set before any field is filled, because setting Checked fires CheckedChanged,
                // which calls Aplicar. The flag makes that call return early, so loaded values are
                // not written back to the header.
                myCarregando = true;

                // A null quote or header throws here, and the catch returns the error.
                var Cabec = orcamento.Cabecalho.Orcamento;

                textEdit_Entrega_Identificacao.Text = Cabec.Entrega_Endereco_Identificacao;
                textEdit_Entrega_Documento.Text     = Cabec.Entrega_Endereco_CPF_CNPJ;
                myEndereco.Logradouro  = Cabec.Entrega_Endereco_Logradouro;
                myEndereco.Numero      = Cabec.Entrega_Endereco_Numero;
                myEndereco.Complemento = Cabec.Entrega_Endereco_Compplemento;
                myEndereco.Bairro      = Cabec.Entrega_Endereco_Bairro;
                myEndereco.Cidade      = Cabec.Entrega_Endereco_Cidade;
                myEndereco.UF          = Cabec.Entrega_Endereco_UF;
                myEndereco.Pais        = Cabec.Entrega_Endereco_Pais;
                myEndereco.CEP         = Cabec.Entrega_Endereco_CEP;
                checkEdit_Entrega_XML.Checked = Cabec.Entrega_Endereco_Envia_XML;
                textEdit_Contato_Interno.Text = Cabec.Contato_Interno;

                // Profissionais participantes da negociação.
                gridControl_Profissionais.DataSource = orcamento.Participantes.Participantes;

                // In read-only mode, Bloquear runs again after every load, in addition to the call
                // made at construction.
                if (!myEditavel) Bloquear();

                // The snapshot is taken after every field is filled, so the loaded values become
                // the baseline. Aplicar writes only what differs from it. Every Carregar call,
                // including the reload after choosing an address, resets this baseline.
                myTela_Carregada = _Valores_Tela();
                myCarregando     = false;
                return null;
            }
            catch (Exception ex) { myCarregando = false; return ex; }
        }

        /// <summary>
        /// Perdeu-foco: persiste só o que o usuário MEXEU em relação ao que foi
        /// mostrado na tela (os campos partilham o mesmo cabeçalho – gravar tudo
        /// à força sobreporia digitações das outras abas). Integra ao lote natural
        /// do formulário via Alterar_Cabecalho (em edição).
        /// </summary>
        public void Aplicar()
        {
            // Nothing is written in read-only mode, during a load, or before the first Carregar.
            if (!myEditavel || myCarregando || myTela_Carregada == null || myOrcamento == null)
                return;

            // Example: if only Bairro changed from "Centro" to "Vila Nova", mexidos is ["Bairro"]
            // and only Entrega_Endereco_Bairro is set. Address values are compared untrimmed, so a
            // trailing space added there does count as a change.
            var tela = _Valores_Tela();
            // The static Equals compares strings and boxed bools by value. The two text fields are
            // trimmed in the snapshot, so "Loja 1 " and "Loja 1" count as equal and are not
            // written.
            var mexidos = tela.Keys
                .Where(k => !Equals(tela[k], myTela_Carregada[k]))
                .ToList();

            // When nothing changed, Alterar_Cabecalho is not called at all.
            if (mexidos.Count == 0) return;

            // All changed fields are written inside a single Alterar_Cabecalho call, each one by
            // its own _Gravar.
            myOrcamento.Alterar_Cabecalho(o =>
            {
                foreach (var Campo in mexidos)
                    _Gravar(o, Campo, tela[Campo]);
            });

            // The snapshot is replaced only after Alterar_Cabecalho returns. If that call throws,
            // the old snapshot stays and the same fields are tried again on the next Aplicar.
            myTela_Carregada = tela;
        }

        /// <summary>
        /// Fotografia dos campos da aba (comparação barata por valor).
        /// </summary>
        private Dictionary<string, object> _Valores_Tela()
        {
            // Each key here must match a case in _Gravar. A key without a case is compared but
            // never written. Contato_Interno is not listed, so it is shown but never saved.
            return new Dictionary<string, object>
            {
                { "Identificacao", textEdit_Entrega_Identificacao.Text.Trim() },
                { "Documento",     textEdit_Entrega_Documento.Text.Trim() },
                { "Logradouro",    myEndereco.Logradouro },
                { "Numero",        myEndereco.Numero },
                { "Complemento",   myEndereco.Complemento },
                { "Bairro",        myEndereco.Bairro },
                { "Cidade",        myEndereco.Cidade },
                { "UF",            myEndereco.UF },
                { "Pais",          myEndereco.Pais },
                { "CEP",           myEndereco.CEP },
                { "Envia_XML",     checkEdit_Entrega_XML.Checked }
            };
        }

        /// <summary>
        /// Escreve UM campo no cabeçalho (chaves em alreraia com _Valores_Tela).
        /// </summary>
        private static void _Gravar(clsOrcamento o, string sCampo, object valor)
        {
            // A null string or any non-string value becomes an empty string. Only Envia_XML uses
            // valor directly. A key with no case writes nothing.
            string s = valor as string ?? string.Empty;
            // Example: ("CEP", null) writes an empty string to Entrega_Endereco_CEP, so a null
            // from the address control is stored as empty.
            switch (sCampo)
            {
                case "Identificacao": o.Entrega_Endereco_Identificacao = s;       break;
                case "Documento":     o.Entrega_Endereco_CPF_CNPJ      = s;       break;
                case "Logradouro":    o.Entrega_Endereco_Logradouro    = s;       break;
                case "Numero":        o.Entrega_Endereco_Numero        = s;       break;
                case "Complemento":   o.Entrega_Endereco_Compplemento  = s;       break;
                case "Bairro":        o.Entrega_Endereco_Bairro        = s;       break;
                case "Cidade":        o.Entrega_Endereco_Cidade        = s;       break;
                case "UF":            o.Entrega_Endereco_UF            = s;       break;
                case "Pais":          o.Entrega_Endereco_Pais          = s;       break;
                case "CEP":           o.Entrega_Endereco_CEP           = s;       break;
                // The cast holds because the Envia_XML value in the snapshot always comes from
                // Checked, which is a bool.
                case "Envia_XML":     o.Entrega_Endereco_Envia_XML     = (bool)valor; break;
            }
        }

        /// <summary>
        /// Busca os endereços de entrega cadastrados do cliente e, ao escolher,
        /// define a entrega no orçamento (Definir_Entrega) e recarrega a aba.
        /// </summary>
        private void Buscar_Endereco()
        {
            // Before the first Carregar there is no quote to search with, so the click does
            // nothing.
            if (myOrcamento == null) return;

            try
            {
                // Saves pending typing first, because Definir_Entrega and the reload below repaint
                // every field from the header and would drop it.
                Aplicar(); // persiste o que já foi digitado antes de mexer na entrega escolhida

                Util.Trabalho.Iniciar(true);
                // Errors come back as the return value, with the address list in the out
                // parameter, rather than as a thrown exception.
                Exception ex = myOrcamento.Enderecos_Entrega(out List<Venda_Endereco_Entrega> lEnderecos);
                // The busy indicator is closed before any message or dialog appears. The catch
                // closes it as well.
                Util.Trabalho.Descansar();

                if (ex != null)
                {
                    // Informative exceptions show as plain information and other errors go to the
                    // error handler. In both cases the dialog is not opened.
                    if (ex is MensagemInformativa_Exception)
                        Util.Mensagem.Exibir_Informacao(ex.Message);
                    else
                        Util.Erros.Processar_Erro(ex, null);
                    return;
                }

                // The using block disposes the dialog after the chosen address has been read from
                // it.
                using (frmVenda_Enderecos_Entrega f = new frmVenda_Enderecos_Entrega())
                {
                    f.Carregar(lEnderecos);
                    // Cancelling leaves the quote unchanged and skips the reload.
                    if (f.ShowDialog() != DialogResult.OK) return;

                    // Definir_Entrega changes the header directly. The Carregar call below then
                    // makes the new address the baseline, so the next Aplicar does not treat it as
                    // a user edit.
                    myOrcamento.Definir_Entrega(f.Escolhido);
                }

                // Repinta a aba inteira com o cabeçalho atualizado.
                Exception exR = Carregar(myOrcamento);
                if (exR != null)
                    Util.Erros.Processar_Erro(exR, null);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                // Any exception from saving, the dialog or Definir_Entrega ends up here, and the
                // tab is not reloaded.
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// Bloqueio de todos os controles da aba.
        /// </summary>
        private void Bloquear()
        {
            // Each call locks one kind of editor on this control through an extension method. The
            // grid needs no call here because its view is already set as not editable.
            this.CALTARIX_Bloquear_Controles_TextEdit(true);
            this.CALTARIX_Bloquear_Controles_MemoEdit(true);
            this.CALTARIX_Bloquear_Controles_ComboBoxEdit(true);
            this.CALTARIX_Bloquear_Controles_CheckEdit(true);
            this.CALTARIX_Bloquear_Controles_SimpleButton(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with three groups stacked at heights 0, 160 and 214. Their sizes (160 +
        /// 54 + 234) add up to the 448-pixel height of the control. The grid footer counts
        /// professionals under the name column and sums Valor with two decimals. The commission
        /// column adds a percent sign, so 12.5 shows as 12.50% in the current number format.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Entrega_Identificacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Entrega_Documento = new DevExpress.XtraEditors.TextEdit();
            this.panelControl_Endereco_Entrega = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_Entrega_XML = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_Buscar_Endereco = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Contato_Interno = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Adicionar_Profissional = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover_Profissional = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Profissionais = new DevExpress.XtraGrid.GridControl();
            this.gridView_Profissionais = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Profissional_Codigo = new GridColumn();
            this.gridColumn_Profissional_Nome = new GridColumn();
            this.gridColumn_Condicao_Pagamento_Nome = new GridColumn();
            this.gridColumn_Comissao_Percentual = new GridColumn();
            this.gridColumn_Valor = new GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Entrega = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Entrega_Identificacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Entrega_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Endereco_Entrega = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Entrega_XML = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Entrega = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Buscar_Endereco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Contato_Interno = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Contato_Interno = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Profissionais = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Adicionar_Profissional = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Remover_Profissional = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Profissionais = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Profissionais = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Entrega_Identificacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Entrega_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Endereco_Entrega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Entrega_XML.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Contato_Interno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Profissionais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Profissionais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Entrega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_Identificacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Endereco_Entrega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_XML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Entrega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar_Endereco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Contato_Interno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contato_Interno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Profissionais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Adicionar_Profissional)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover_Profissional)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Profissionais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Profissionais)).BeginInit();
            this.SuspendLayout();
            //
            // layoutControl1
            //
            this.layoutControl1.Controls.Add(this.textEdit_Entrega_Identificacao);
            this.layoutControl1.Controls.Add(this.textEdit_Entrega_Documento);
            this.layoutControl1.Controls.Add(this.panelControl_Endereco_Entrega);
            this.layoutControl1.Controls.Add(this.checkEdit_Entrega_XML);
            this.layoutControl1.Controls.Add(this.simpleButton_Buscar_Endereco);
            this.layoutControl1.Controls.Add(this.textEdit_Contato_Interno);
            this.layoutControl1.Controls.Add(this.simpleButton_Adicionar_Profissional);
            this.layoutControl1.Controls.Add(this.simpleButton_Remover_Profissional);
            this.layoutControl1.Controls.Add(this.gridControl_Profissionais);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1040, 448);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            //
            // textEdit_Entrega_Identificacao
            //
            this.textEdit_Entrega_Identificacao.Location = new System.Drawing.Point(7, 25);
            this.textEdit_Entrega_Identificacao.Name = "textEdit_Entrega_Identificacao";
            this.textEdit_Entrega_Identificacao.Size = new System.Drawing.Size(596, 22);
            this.textEdit_Entrega_Identificacao.StyleController = this.layoutControl1;
            this.textEdit_Entrega_Identificacao.TabIndex = 4;
            //
            // textEdit_Entrega_Documento
            //
            this.textEdit_Entrega_Documento.Location = new System.Drawing.Point(607, 25);
            this.textEdit_Entrega_Documento.Name = "textEdit_Entrega_Documento";
            this.textEdit_Entrega_Documento.Size = new System.Drawing.Size(426, 22);
            this.textEdit_Entrega_Documento.StyleController = this.layoutControl1;
            this.textEdit_Entrega_Documento.TabIndex = 5;
            //
            // panelControl_Endereco_Entrega
            //
            this.panelControl_Endereco_Entrega.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Endereco_Entrega.Location = new System.Drawing.Point(7, 51);
            this.panelControl_Endereco_Entrega.Name = "panelControl_Endereco_Entrega";
            this.panelControl_Endereco_Entrega.Size = new System.Drawing.Size(1026, 76);
            this.panelControl_Endereco_Entrega.TabIndex = 6;
            //
            // checkEdit_Entrega_XML
            //
            this.checkEdit_Entrega_XML.Location = new System.Drawing.Point(7, 131);
            this.checkEdit_Entrega_XML.Name = "checkEdit_Entrega_XML";
            this.checkEdit_Entrega_XML.Properties.Caption = "Destacar entrega na NF-e (tag própria no XML)";
            this.checkEdit_Entrega_XML.Size = new System.Drawing.Size(496, 22);
            this.checkEdit_Entrega_XML.StyleController = this.layoutControl1;
            this.checkEdit_Entrega_XML.TabIndex = 7;
            //
            // simpleButton_Buscar_Endereco
            //
            this.simpleButton_Buscar_Endereco.Enabled = false;
            this.simpleButton_Buscar_Endereco.Location = new System.Drawing.Point(917, 131);
            this.simpleButton_Buscar_Endereco.Name = "simpleButton_Buscar_Endereco";
            this.simpleButton_Buscar_Endereco.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Buscar_Endereco.StyleController = this.layoutControl1;
            this.simpleButton_Buscar_Endereco.TabIndex = 8;
            this.simpleButton_Buscar_Endereco.Text = "Buscar";
            //
            // textEdit_Contato_Interno
            //
            this.textEdit_Contato_Interno.Location = new System.Drawing.Point(7, 185);
            this.textEdit_Contato_Interno.Name = "textEdit_Contato_Interno";
            this.textEdit_Contato_Interno.Size = new System.Drawing.Size(1026, 22);
            this.textEdit_Contato_Interno.StyleController = this.layoutControl1;
            this.textEdit_Contato_Interno.TabIndex = 9;
            //
            // simpleButton_Adicionar_Profissional
            //
            this.simpleButton_Adicionar_Profissional.Enabled = false;
            this.simpleButton_Adicionar_Profissional.Location = new System.Drawing.Point(7, 239);
            this.simpleButton_Adicionar_Profissional.Name = "simpleButton_Adicionar_Profissional";
            this.simpleButton_Adicionar_Profissional.Size = new System.Drawing.Size(106, 22);
            this.simpleButton_Adicionar_Profissional.StyleController = this.layoutControl1;
            this.simpleButton_Adicionar_Profissional.TabIndex = 10;
            this.simpleButton_Adicionar_Profissional.Text = "Adicionar";
            //
            // simpleButton_Remover_Profissional
            //
            this.simpleButton_Remover_Profissional.Enabled = false;
            this.simpleButton_Remover_Profissional.Location = new System.Drawing.Point(117, 239);
            this.simpleButton_Remover_Profissional.Name = "simpleButton_Remover_Profissional";
            this.simpleButton_Remover_Profissional.Size = new System.Drawing.Size(106, 22);
            this.simpleButton_Remover_Profissional.StyleController = this.layoutControl1;
            this.simpleButton_Remover_Profissional.TabIndex = 11;
            this.simpleButton_Remover_Profissional.Text = "Remover";
            //
            // gridControl_Profissionais
            //
            this.gridControl_Profissionais.Location = new System.Drawing.Point(7, 265);
            this.gridControl_Profissionais.MainView = this.gridView_Profissionais;
            this.gridControl_Profissionais.Name = "gridControl_Profissionais";
            this.gridControl_Profissionais.Size = new System.Drawing.Size(1026, 176);
            this.gridControl_Profissionais.TabIndex = 12;
            this.gridControl_Profissionais.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Profissionais});
            //
            // gridView_Profissionais
            //
            this.gridView_Profissionais.Columns.AddRange(new GridColumn[] {
            this.gridColumn_Profissional_Codigo,
            this.gridColumn_Profissional_Nome,
            this.gridColumn_Condicao_Pagamento_Nome,
            this.gridColumn_Comissao_Percentual,
            this.gridColumn_Valor});
            this.gridView_Profissionais.GridControl = this.gridControl_Profissionais;
            this.gridView_Profissionais.Name = "gridView_Profissionais";
            this.gridView_Profissionais.OptionsView.ShowFooter = true;
            //
            // gridColumn_Profissional_Codigo
            //
            this.gridColumn_Profissional_Codigo.Caption = "Código";
            this.gridColumn_Profissional_Codigo.FieldName = "GridCol_Profissional_Codigo";
            this.gridColumn_Profissional_Codigo.Name = "gridColumn_Profissional_Codigo";
            this.gridColumn_Profissional_Codigo.Visible = true;
            this.gridColumn_Profissional_Codigo.VisibleIndex = 0;
            this.gridColumn_Profissional_Codigo.Width = 100;
            //
            // gridColumn_Profissional_Nome
            //
            this.gridColumn_Profissional_Nome.Caption = "Profissional";
            this.gridColumn_Profissional_Nome.FieldName = "GridCol_Profissional_Nome";
            this.gridColumn_Profissional_Nome.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Profissional_Nome", "{0} Registros encontrados")});
            this.gridColumn_Profissional_Nome.Name = "gridColumn_Profissional_Nome";
            this.gridColumn_Profissional_Nome.Visible = true;
            this.gridColumn_Profissional_Nome.VisibleIndex = 1;
            this.gridColumn_Profissional_Nome.Width = 330;
            //
            // gridColumn_Condicao_Pagamento_Nome
            //
            this.gridColumn_Condicao_Pagamento_Nome.Caption = "Condição de Pagamento";
            this.gridColumn_Condicao_Pagamento_Nome.FieldName = "GridCol_Condicao_Pagamento_Nome";
            this.gridColumn_Condicao_Pagamento_Nome.Name = "gridColumn_Condicao_Pagamento_Nome";
            this.gridColumn_Condicao_Pagamento_Nome.Visible = true;
            this.gridColumn_Condicao_Pagamento_Nome.VisibleIndex = 2;
            this.gridColumn_Condicao_Pagamento_Nome.Width = 280;
            //
            // gridColumn_Comissao_Percentual
            //
            this.gridColumn_Comissao_Percentual.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Comissao_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Comissao_Percentual.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Comissao_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Comissao_Percentual.Caption = "% Comissão";
            this.gridColumn_Comissao_Percentual.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_Comissao_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Comissao_Percentual.FieldName = "GridCol_Comissao_Percentual";
            this.gridColumn_Comissao_Percentual.Name = "gridColumn_Comissao_Percentual";
            this.gridColumn_Comissao_Percentual.Visible = true;
            this.gridColumn_Comissao_Percentual.VisibleIndex = 3;
            this.gridColumn_Comissao_Percentual.Width = 100;
            //
            // gridColumn_Valor
            //
            this.gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor", "{0:N2}")});
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 4;
            this.gridColumn_Valor.Width = 120;
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Entrega,
            this.layoutControlGroup_Contato_Interno,
            this.layoutControlGroup_Profissionais});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1040, 448);
            this.Root.TextVisible = false;
            //
            // layoutControlGroup_Entrega
            //
            this.layoutControlGroup_Entrega.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Entrega.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Entrega.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Entrega_Identificacao,
            this.layoutControlItem_Entrega_Documento,
            this.layoutControlItem_Endereco_Entrega,
            this.layoutControlItem_Entrega_XML,
            this.emptySpaceItem_Entrega,
            this.layoutControlItem_Buscar_Endereco});
            this.layoutControlGroup_Entrega.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Entrega.Name = "layoutControlGroup_Entrega";
            this.layoutControlGroup_Entrega.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Entrega.Size = new System.Drawing.Size(1040, 160);
            this.layoutControlGroup_Entrega.Text = "Endereço para Entrega";
            //
            // layoutControlItem_Entrega_Identificacao
            //
            this.layoutControlItem_Entrega_Identificacao.Control = this.textEdit_Entrega_Identificacao;
            this.layoutControlItem_Entrega_Identificacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Entrega_Identificacao.Name = "layoutControlItem_Entrega_Identificacao";
            this.layoutControlItem_Entrega_Identificacao.Size = new System.Drawing.Size(600, 26);
            this.layoutControlItem_Entrega_Identificacao.Text = "Identificação do Local:";
            this.layoutControlItem_Entrega_Identificacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            //
            // layoutControlItem_Entrega_Documento
            //
            this.layoutControlItem_Entrega_Documento.Control = this.textEdit_Entrega_Documento;
            this.layoutControlItem_Entrega_Documento.Location = new System.Drawing.Point(600, 0);
            this.layoutControlItem_Entrega_Documento.Name = "layoutControlItem_Entrega_Documento";
            this.layoutControlItem_Entrega_Documento.Size = new System.Drawing.Size(430, 26);
            this.layoutControlItem_Entrega_Documento.Text = "CNPJ / CPF / Doc. EX:";
            this.layoutControlItem_Entrega_Documento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            //
            // layoutControlItem_Endereco_Entrega
            //
            this.layoutControlItem_Endereco_Entrega.Control = this.panelControl_Endereco_Entrega;
            this.layoutControlItem_Endereco_Entrega.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Endereco_Entrega.Name = "layoutControlItem_Endereco_Entrega";
            this.layoutControlItem_Endereco_Entrega.Size = new System.Drawing.Size(1030, 80);
            this.layoutControlItem_Endereco_Entrega.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Endereco_Entrega.TextVisible = false;
            //
            // layoutControlItem_Entrega_XML
            //
            this.layoutControlItem_Entrega_XML.Control = this.checkEdit_Entrega_XML;
            this.layoutControlItem_Entrega_XML.Location = new System.Drawing.Point(0, 106);
            this.layoutControlItem_Entrega_XML.Name = "layoutControlItem_Entrega_XML";
            this.layoutControlItem_Entrega_XML.Size = new System.Drawing.Size(500, 26);
            this.layoutControlItem_Entrega_XML.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Entrega_XML.TextVisible = false;
            //
            // emptySpaceItem_Entrega
            //
            this.emptySpaceItem_Entrega.Location = new System.Drawing.Point(500, 106);
            this.emptySpaceItem_Entrega.Name = "emptySpaceItem_Entrega";
            this.emptySpaceItem_Entrega.Size = new System.Drawing.Size(410, 26);
            //
            // layoutControlItem_Buscar_Endereco
            //
            this.layoutControlItem_Buscar_Endereco.Control = this.simpleButton_Buscar_Endereco;
            this.layoutControlItem_Buscar_Endereco.Location = new System.Drawing.Point(910, 106);
            this.layoutControlItem_Buscar_Endereco.MaxSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Buscar_Endereco.MinSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Buscar_Endereco.Name = "layoutControlItem_Buscar_Endereco";
            this.layoutControlItem_Buscar_Endereco.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Buscar_Endereco.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Buscar_Endereco.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Buscar_Endereco.TextVisible = false;
            //
            // layoutControlGroup_Contato_Interno
            //
            this.layoutControlGroup_Contato_Interno.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Contato_Interno.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Contato_Interno.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Contato_Interno});
            this.layoutControlGroup_Contato_Interno.Location = new System.Drawing.Point(0, 160);
            this.layoutControlGroup_Contato_Interno.Name = "layoutControlGroup_Contato_Interno";
            this.layoutControlGroup_Contato_Interno.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Contato_Interno.Size = new System.Drawing.Size(1040, 54);
            this.layoutControlGroup_Contato_Interno.Text = "Contato Interno";
            //
            // layoutControlItem_Contato_Interno
            //
            this.layoutControlItem_Contato_Interno.Control = this.textEdit_Contato_Interno;
            this.layoutControlItem_Contato_Interno.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Contato_Interno.Name = "layoutControlItem_Contato_Interno";
            this.layoutControlItem_Contato_Interno.Size = new System.Drawing.Size(1030, 26);
            this.layoutControlItem_Contato_Interno.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Contato_Interno.TextVisible = false;
            //
            // layoutControlGroup_Profissionais
            //
            this.layoutControlGroup_Profissionais.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Profissionais.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Profissionais.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Adicionar_Profissional,
            this.layoutControlItem_Remover_Profissional,
            this.emptySpaceItem_Profissionais,
            this.layoutControlItem_Profissionais});
            this.layoutControlGroup_Profissionais.Location = new System.Drawing.Point(0, 214);
            this.layoutControlGroup_Profissionais.Name = "layoutControlGroup_Profissionais";
            this.layoutControlGroup_Profissionais.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Profissionais.Size = new System.Drawing.Size(1040, 234);
            this.layoutControlGroup_Profissionais.Text = "Demais Profissionais Comissionados que Participaram da Negociação";
            //
            // layoutControlItem_Adicionar_Profissional
            //
            this.layoutControlItem_Adicionar_Profissional.Control = this.simpleButton_Adicionar_Profissional;
            this.layoutControlItem_Adicionar_Profissional.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Adicionar_Profissional.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Adicionar_Profissional.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Adicionar_Profissional.Name = "layoutControlItem_Adicionar_Profissional";
            this.layoutControlItem_Adicionar_Profissional.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Adicionar_Profissional.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Adicionar_Profissional.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Adicionar_Profissional.TextVisible = false;
            //
            // layoutControlItem_Remover_Profissional
            //
            this.layoutControlItem_Remover_Profissional.Control = this.simpleButton_Remover_Profissional;
            this.layoutControlItem_Remover_Profissional.Location = new System.Drawing.Point(110, 0);
            this.layoutControlItem_Remover_Profissional.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Remover_Profissional.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Remover_Profissional.Name = "layoutControlItem_Remover_Profissional";
            this.layoutControlItem_Remover_Profissional.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Remover_Profissional.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Remover_Profissional.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Remover_Profissional.TextVisible = false;
            //
            // emptySpaceItem_Profissionais
            //
            this.emptySpaceItem_Profissionais.Location = new System.Drawing.Point(220, 0);
            this.emptySpaceItem_Profissionais.Name = "emptySpaceItem_Profissionais";
            this.emptySpaceItem_Profissionais.Size = new System.Drawing.Size(810, 26);
            //
            // layoutControlItem_Profissionais
            //
            this.layoutControlItem_Profissionais.Control = this.gridControl_Profissionais;
            this.layoutControlItem_Profissionais.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Profissionais.Name = "layoutControlItem_Profissionais";
            this.layoutControlItem_Profissionais.Size = new System.Drawing.Size(1030, 180);
            this.layoutControlItem_Profissionais.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Profissionais.TextVisible = false;
            //
            // uscOrcamento_Outros
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscOrcamento_Outros";
            this.Size = new System.Drawing.Size(1040, 448);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Entrega_Identificacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Entrega_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Endereco_Entrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Entrega_XML.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Contato_Interno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Profissionais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Profissionais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Entrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_Identificacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Endereco_Entrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Entrega_XML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Entrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar_Endereco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Contato_Interno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contato_Interno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Profissionais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Adicionar_Profissional)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover_Profissional)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Profissionais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Profissionais)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
