/*
 * Runs the checking of a programming by list. Novo reads a list code, loads the programming by its
 * digits and, for the Romaneio type only, builds three panels: collection on top, pending on the
 * left and checked on the right. A collection event inserts one checking record per scanned item
 * and reloads both lists, and a return from the checked panel only reloads them. Finalizar trims
 * the allocations to the checked totals in one transaction, and Descansar either resets the screen
 * or closes it. The loaded programming, the three panel fields and the enabled state of the Novo
 * button are the state these methods share; F2, F9 and F12 reach the same methods as the ribbon
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using CALTARIX.Extensions;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Producao.Romaneio_Conferencia
{
    public class frmRomaneio_Conferencia : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The programming of the open list. It is null before the first Novo and after Descansar,
        /// and Novo replaces it on each confirmed dialog. Its Conexao is the one Novo opened and
        /// closed, until Finalizar rebinds it to the transaction connection.
        /// </summary>
        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao;
        /// <summary>
        /// The three panels are created in Novo for each loaded list and set back to null by
        /// Descansar, so they exist only while the Novo button is disabled.
        /// </summary>
        private uscRomaneio_Conferencia_Coleta myUscRomaneio_Conferencia_Coleta;
        private uscRomaneio_Conferencia_Pendente myUscRomaneio_Conferencia_Pendente;
        private uscRomaneio_Conferencia_Conferido myUscRomaneio_Conferencia_Conferido;

        private LayoutControl layoutControl_Principal;
        private LayoutControlGroup Root;
        private RibbonControl ribbonControl_Produto;
        private RibbonPage ribbonPage_Principal;
        private LayoutControlItem layoutControlItem_Ribbon;
        private XtraUserControl xtraUserControl_Conferido;
        private XtraUserControl xtraUserControl_Pendente;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private SplitterItem splitterItem1;
        private XtraUserControl xtraUserControl_Coleta;
        private LayoutControlItem layoutControlItem1;
        private BarButtonItem barButtonItem_Novo;
        private RibbonPageGroup ribbonPageGroup1;
        private BarButtonItem barButtonItem_Fechar;
        private BarSubItem barSubItem_Etiquetas;
        private BarButtonItem barButtonItem_Etiqueta_Gondola;
        private BarButtonItem barButtonItem_Etiqueta_Qtde;
        private BarButtonItem barButtonItem_Volumes;
        private RibbonPageGroup ribbonPageGroup2;
        private BarButtonItem barButtonItem_Finalizar;
        private RibbonPageGroup ribbonPageGroup3;
        private System.ComponentModel.IContainer components = null;

        public frmRomaneio_Conferencia()
        {
            // The designer creates the ribbon items that the handlers below subscribe to, so this
            // call has to come first or every subscription would hit a null field.
            InitializeComponent();

            barButtonItem_Novo.ItemClick += (s, e) => { Novo(); };
            // The label dialogs open modally and take nothing from the loaded list, and the
            // Etiquetas submenu is never disabled, so they work with or without a list open.
            barButtonItem_Etiqueta_Gondola.ItemClick += (s, e) =>
            {
                frmRomaneio_Conferencia_Etiqueta_Gondola f = new frmRomaneio_Conferencia_Etiqueta_Gondola();
                f.ShowDialog();
            };
            barButtonItem_Etiqueta_Qtde.ItemClick += (s, e) =>
                {
                    frmRomaneio_Conferencia_Etiqueta_Qtde f = new frmRomaneio_Conferencia_Etiqueta_Qtde();
                    f.ShowDialog();
                };
            barButtonItem_Fechar.ItemClick += (s, e) => { Descansar(); };
            barButtonItem_Volumes.ItemClick += (s, e) =>
                {
                    // This button is enabled only between a Romaneio load in Novo and the next
                    // Descansar, so the programming handed to the dialog is the one on screen.
                    Util.Trabalho.Iniciar(true);
                    BriveVan.Producao.Manutencao_OP.frmManutencao_OP_Programacao_Volume f = new Manutencao_OP.frmManutencao_OP_Programacao_Volume();
                    f.Ordem_Producao_Programacao = myOrdem_Producao_Programacao;
                    f.Carregar();
                    // The busy indicator is stopped before the modal dialog opens, so it covers
                    // only the loading of the packages and not the time the dialog stays open.
                    Util.Trabalho.Descansar();
                    f.ShowDialog();
                };
            barButtonItem_Finalizar.ItemClick += new ItemClickEventHandler(BarButtonItem_Finalizar_ItemClick);

            this.KeyDown += new System.Windows.Forms.KeyEventHandler(FrmRomaneio_Conferencia_KeyDown);
            // These settings run after the designer's and override some of them, for example the
            // Finalizar caption, which gains the F9 hint, and its enabled state.
            Inicializar_Componentes();
        }

        private void BarButtonItem_Finalizar_ItemClick(object sender, ItemClickEventArgs e)
        {
            Finalizar();
        }

        /// <summary>
        /// Trims the loaded list to what was actually checked: allocations with no picked or
        /// checked quantity are deleted, and the rest get the checked total as their allocated
        /// balance. The order's reservations are then readjusted, all in one transaction.
        /// </summary>
        private void Finalizar()
        {
            // F9 reaches this method even while the ribbon button is disabled, so this guard is
            // what keeps it from running with no list loaded.
            if (myOrdem_Producao_Programacao == null || !myOrdem_Producao_Programacao.Carregado) return;
            ConexaoSqlClient oCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
            myOrdem_Producao_Programacao.Conexao = oCon;
            // The connection is opened before this check because the check runs through it. Each
            // early return below must close it, since the try block is never reached.
            if (!myOrdem_Producao_Programacao.Possui_Movimento_de_Picking_ou_Conferencia())
            {
                oCon.Fechar();
                Util.Mensagem.Exibir_Aviso("Este romaneio não possui nenhum item conferido, não sendo possível finalizar a conferência.", this);
                return;
            }
            // Only an explicit No answer stops here, and any other result goes on into the
            // transaction.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma finalização da conferência?\r\n\r\nAtenção, o Romaneio será ajustado para conter exatamente os itens conferidos, ajustando os parciais e aliminando os não conferidos. Não é possível desfazer essa alteração.", this) == DialogResult.No)
            {
                oCon.Fechar();
                return;
            }
            // The busy indicator started here is stopped on both the success path and the catch
            // path.
            Util.Trabalho.Iniciar(true);
            try
            {
                // Everything from here to the commit shares oCon's transaction. A failure on any
                // item rolls back the deletions and balance changes already made for earlier
                // items.
                oCon.Transacao_Begin();
                // The allocation list is read after the transaction begins, through the
                // programming that is now bound to oCon.
                List<clsOrdem_Producao_Alocacao> Items = myOrdem_Producao_Programacao.Pegar_Alocacoes();
                foreach (clsOrdem_Producao_Alocacao oAloc in Items)
                {
                    // Each allocation is reloaded on a new object bound to oCon. The list entries
                    // are used only for their IDs, so reads and writes go through the open
                    // transaction.
                    clsOrdem_Producao_Alocacao oAloc2 = new clsOrdem_Producao_Alocacao(Util.Sessao.Sessao_Atual, oCon);
                    oAloc2.ID = oAloc.ID;
                    // Allocations that no longer load are skipped silently, not treated as errors.
                    if (oAloc2.Carregar())
                    {
                        // The progress notice names each product as it is adjusted, so a long list
                        // shows which item is being worked on.
                        Util.Trabalho.Atualizar_Aviso("Ajustando: " + oAloc2.Produto.Codigo + " - " + oAloc2.Produto.Descricao, true);
                        // This total is read inside the transaction, so it includes nothing
                        // deleted or rewritten earlier in this loop for other allocations.
                        decimal qt = oAloc2.Pegar_Total_Picking_ou_Conferido();
                        // Zero and negative totals both count as not checked, so the allocation is
                        // removed from the list.
                        if (qt <= 0)
                        {
                            oAloc2.Excluir();
                        }
                        else
                        {
                            // The deviation is cleared before the allocated balance is set. After
                            // finalizing, the allocation reflects exactly the checked quantity,
                            // for example 7 checked out of 10 allocated leaves 7 allocated with
                            // deviation 0.
                            oAloc2.Atualizar_Saldo_Desvio(0);
                            oAloc2.Atualizar_Saldo_Alocado(qt);
                        }
                    }
                }
                // The progress notice switches to the reservation step once every allocation has
                // been handled.
                Util.Trabalho.Atualizar_Aviso("Atualizando Empennhos", true);
                // The reservation adjustment must run after the loop and on the same connection,
                // so it sees the trimmed allocations inside the uncommitted transaction.
                myOrdem_Producao_Programacao.Ordem_Producao.Conexao = oCon;
                myOrdem_Producao_Programacao.Ordem_Producao.Ajustar_Empenho(null);
                oCon.Transacao_Commit(false);
                oCon.Fechar();
                // The pending list is reloaded only after the commit so it shows the final state.
                // The checked list is not reloaded here.
                myUscRomaneio_Conferencia_Pendente.Carregar(myOrdem_Producao_Programacao);
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Informacao("O romaneio foi ajustado com sucesso conforme os saldos indicados na conferência.", this);
            }
            catch (Exception e)
            {
                // A failure anywhere before the commit lands here, and the rollback undoes the
                // deletions and balance updates made so far.
                oCon.Transacao_Rollback();
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(e);
            }
        }

        /// <summary>
        /// These keys only reach the form because KeyPreview is set to true in the designer.
        /// </summary>
        private void FrmRomaneio_Conferencia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F2)
            {
                // F2 checks the button's enabled state, so the shortcut cannot replace a list that
                // is still open, just as the disabled button cannot.
                if (this.barButtonItem_Novo.Enabled) Novo();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F12)
            {
                // F12 goes straight to Descansar, which makes its own choice between closing the
                // form and clearing the open list.
                Descansar();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F9)
            {
                Finalizar();
            }
        }

        private void Inicializar_Componentes()
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            this.barButtonItem_Novo.ImageOptions.LargeImage = CALTARIX.Resources.Icones_32.Novo;
            // The captions show the shortcut keys handled in the KeyDown handler. Editing a
            // caption does not change which key does what.
            this.barButtonItem_Novo.Caption = "Novo" + Environment.NewLine + "[F2]";
            this.barButtonItem_Finalizar.ImageOptions.LargeImage = CALTARIX.Resources.Icones_32.OK_4;
            this.barButtonItem_Finalizar.Caption = "Finalizar" + Environment.NewLine + "Conferência" + Environment.NewLine + "[F9]";
            // Finalizing and packages stay disabled until a list has been loaded in Novo.
            this.barButtonItem_Finalizar.Enabled = false;

            this.barSubItem_Etiquetas.ImageOptions.LargeImage = CALTARIX.Resources.Icones_32.Cheque_1;

            this.barButtonItem_Volumes.ImageOptions.LargeImage = CALTARIX.Resources.Icones_32.Caixa_1;
            this.barButtonItem_Volumes.Enabled = false;
            this.barButtonItem_Fechar.ImageOptions.LargeImage = CALTARIX.Resources.Icones_32.Fechar;
            // Novo and Descansar switch this caption between Sair and Encerrar to match the
            // button's two roles.
            this.barButtonItem_Fechar.Caption = "Sair" + Environment.NewLine + "[F12]";
        }

        /// <summary>
        /// Opens the dialog that asks for a list code and loads it. Only the Romaneio programming
        /// type builds the three panels; any other type is turned away with a warning.
        /// </summary>
        public void Novo()
        {
            // The dialog is disposed at the end of this method whether it returned OK or was
            // cancelled.
            frmRomaneio_Conferencia_Novo frm = new frmRomaneio_Conferencia_Novo();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Util.Trabalho.Iniciar(true);
                // This connection serves only the load below. The scan handler and Finalizar each
                // open their own connection later.
                ConexaoSqlClient oCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(Util.Sessao.Sessao_Atual, oCon);
                // Only the digits of the typed code are kept. An ID of int.MinValue is rejected
                // below before loading.
                myOrdem_Producao_Programacao.ID = Convert.ToInt32(CALTARIX.Extensions.Extensoes.CALTARIX_Pegar_Numeros(frm.CALTARIX_Codigo));

                if (myOrdem_Producao_Programacao.ID != int.MinValue && myOrdem_Producao_Programacao.Carregar())
                {
                    // A programming that loads but is not of the Romaneio type leaves the screen
                    // in its initial state, with Novo still enabled.
                    if (myOrdem_Producao_Programacao.Tipo_Programacao == clsOrdem_Producao_Programacao.eTipo.Programacao_por_Romaneio)
                    {
                        // Disabling Novo marks a list as open. Descansar relies on this to decide
                        // between clearing the screen and closing the form.
                        this.barButtonItem_Novo.Enabled = false;
                        this.barButtonItem_Volumes.Enabled = true;
                        // The caption becomes Encerrar because, from here on, F12 and this button
                        // clear the list instead of closing the form.
                        this.barButtonItem_Fechar.Caption = "Encerrar" + Environment.NewLine + "[F12]";
                        this.barButtonItem_Finalizar.Enabled = true;

                        //Coleta

                        myUscRomaneio_Conferencia_Coleta = new uscRomaneio_Conferencia_Coleta();
                        // This panel is loaded before its event is subscribed. The handler reads
                        // the pending and checked fields when the event fires, not when it is
                        // attached, so those panels only need to exist by the first scan.
                        myUscRomaneio_Conferencia_Coleta.Carregar(myOrdem_Producao_Programacao);
                        // Each scan event writes one checking record per item on its own
                        // connection, outside any transaction, with an empty location. Both the
                        // pending and the checked lists are then reloaded.
                        myUscRomaneio_Conferencia_Coleta.CALTARIX_Conferiu += (s, e) =>
                        {
                            Util.Trabalho.Iniciar(true);
                            ConexaoSqlClient oCon2 = new ConexaoSqlClient(Util.Logon.String_Conexao);
                            foreach (clsItemConferidoEventArgs.Item item in e.Items)
                            {
                                clsOrdem_Producao_Alocacao_Conferencia oConferencia = new clsOrdem_Producao_Alocacao_Conferencia(Util.Sessao.Sessao_Atual, oCon2);
                                // The allocation comes from the scanned item itself, so a single
                                // event can record items that belong to several allocations.
                                oConferencia.Ordem_Producao_Alocacao = item.Ordem_Producao_Alocacao;
                                oConferencia.Quantidade = item.Quantidade;
                                oConferencia.Localizacao = string.Empty;
                                oConferencia.Inserir();
                            }
                            // Both lists are reloaded once, after every item of the event has been
                            // inserted, instead of once per item.
                            myUscRomaneio_Conferencia_Pendente.Carregar(myOrdem_Producao_Programacao);
                            myUscRomaneio_Conferencia_Conferido.Carregar(myOrdem_Producao_Programacao);
                            // The connection is closed only after the reloads, so the lists are
                            // read while it is still open.
                            oCon2.Fechar();
                            Util.Trabalho.Descansar();
                        };
                        this.xtraUserControl_Coleta.Controls.Add(myUscRomaneio_Conferencia_Coleta);

                        //Pegar do ROmaneio

                        myUscRomaneio_Conferencia_Pendente = new uscRomaneio_Conferencia_Pendente();
                        // The pending panel gets the same programming object as the other panels,
                        // so every reload reads the list that was loaded here.
                        myUscRomaneio_Conferencia_Pendente.Carregar(myOrdem_Producao_Programacao);
                        this.xtraUserControl_Pendente.Controls.Add(myUscRomaneio_Conferencia_Pendente);

                        //Já conferidos
                        myUscRomaneio_Conferencia_Conferido = new uscRomaneio_Conferencia_Conferido();
                        myUscRomaneio_Conferencia_Conferido.Carregar(myOrdem_Producao_Programacao);
                        // When the checked panel returns items, it has already done its own
                        // saving. This handler only refreshes the two lists.
                        myUscRomaneio_Conferencia_Conferido.CALTARIX_Devolveu += (s, e) =>
                            {

                                Util.Trabalho.Iniciar(true);
                                myUscRomaneio_Conferencia_Pendente.Carregar(myOrdem_Producao_Programacao);
                                myUscRomaneio_Conferencia_Conferido.Carregar(myOrdem_Producao_Programacao);
                                Util.Trabalho.Descansar();
                            };
                        this.xtraUserControl_Conferido.Controls.Add(myUscRomaneio_Conferencia_Conferido);
                        // Focus goes to the collection panel last, after all three panels are in
                        // place, so the first scan reaches it.
                        myUscRomaneio_Conferencia_Coleta.CALTARIX_Focus();
                        Util.Trabalho.Descansar();
                    }
                    else
                    {
                        // The busy indicator is stopped before the warning, so the message is not
                        // shown under the working state.
                        Util.Trabalho.Descansar();
                        Util.Mensagem.Exibir_Aviso("Somente Programações por Romaneio podem ser conferidas. Programações por Saldo devem utilizar o recurso de Picking.", this);
                    }
                }
                else
                {
                    Util.Trabalho.Descansar();
                    // An ID of int.MinValue and a failed Carregar both end here, with the same
                    // message and the screen left unchanged.
                    Util.Mensagem.Exibir_Aviso("Romaneio não localizado", this);
                }
                // This connection is closed on every path once the dialog returns OK, whether or
                // not the list loaded.
                oCon.Fechar();
            }
            // Disposing here covers both the OK path and the cancelled path.
            frm.Dispose();
        }

        /// <summary>
        /// F12 and the exit button have two roles. With no list open they close the form; with a
        /// list open they clear the panels and return the screen to its initial state.
        /// </summary>
        public void Descansar()
        {
            // The enabled state of Novo is the only flag for an open list. It is disabled in Novo
            // and enabled again below.
            if (this.barButtonItem_Novo.Enabled)
            {
                this.Close();
            }
            else
            {
                // The loaded list is cleared first, so the guard in Finalizar stops any later F9
                // press.
                myOrdem_Producao_Programacao = null;
                this.barButtonItem_Novo.Enabled = true;
                barButtonItem_Fechar.Caption = "Sair" + Environment.NewLine + "[F12]";
                barButtonItem_Volumes.Enabled = false;
                barButtonItem_Finalizar.Enabled = false;
                // The hosts are emptied before the panel fields are nulled, so no panel stays on
                // screen without a field that refers to it.
                xtraUserControl_Coleta.Controls.Clear();
                xtraUserControl_Pendente.Controls.Clear();
                xtraUserControl_Conferido.Controls.Clear();
                myUscRomaneio_Conferencia_Coleta = null;
                myUscRomaneio_Conferencia_Pendente = null;
                myUscRomaneio_Conferencia_Conferido = null;
                // Focus returns to the form itself, because the panel that held it has just been
                // removed.
                this.Focus();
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Coleta = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Conferido = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Pendente = new DevExpress.XtraEditors.XtraUserControl();
            this.ribbonControl_Produto = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Novo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Etiquetas = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Etiqueta_Gondola = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Etiqueta_Qtde = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Volumes = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Ribbon = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem_Finalizar = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Coleta);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Conferido);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Pendente);
            this.layoutControl_Principal.Controls.Add(this.ribbonControl_Produto);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(539, 559, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1134, 769);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // xtraUserControl_Coleta
            // 
            this.xtraUserControl_Coleta.Location = new System.Drawing.Point(4, 91);
            this.xtraUserControl_Coleta.Name = "xtraUserControl_Coleta";
            this.xtraUserControl_Coleta.Size = new System.Drawing.Size(1126, 171);
            this.xtraUserControl_Coleta.TabIndex = 9;
            // 
            // xtraUserControl_Conferido
            // 
            this.xtraUserControl_Conferido.Location = new System.Drawing.Point(578, 266);
            this.xtraUserControl_Conferido.Name = "xtraUserControl_Conferido";
            this.xtraUserControl_Conferido.Size = new System.Drawing.Size(552, 499);
            this.xtraUserControl_Conferido.TabIndex = 7;
            // 
            // xtraUserControl_Pendente
            // 
            this.xtraUserControl_Pendente.Location = new System.Drawing.Point(4, 266);
            this.xtraUserControl_Pendente.Name = "xtraUserControl_Pendente";
            this.xtraUserControl_Pendente.Size = new System.Drawing.Size(560, 499);
            this.xtraUserControl_Pendente.TabIndex = 6;
            // 
            // ribbonControl_Produto
            // 
            this.ribbonControl_Produto.AllowMinimizeRibbon = false;
            this.ribbonControl_Produto.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonControl_Produto.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Produto.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Produto.ExpandCollapseItem,
            this.ribbonControl_Produto.SearchEditItem,
            this.barButtonItem_Novo,
            this.barButtonItem_Fechar,
            this.barSubItem_Etiquetas,
            this.barButtonItem_Etiqueta_Gondola,
            this.barButtonItem_Etiqueta_Qtde,
            this.barButtonItem_Volumes,
            this.barButtonItem_Finalizar});
            this.ribbonControl_Produto.Location = new System.Drawing.Point(4, 4);
            this.ribbonControl_Produto.MaxItemId = 10;
            this.ribbonControl_Produto.Name = "ribbonControl_Produto";
            this.ribbonControl_Produto.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Produto.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowOnMultiplePages;
            this.ribbonControl_Produto.ShowQatLocationSelector = false;
            this.ribbonControl_Produto.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Produto.Size = new System.Drawing.Size(1126, 83);
            this.ribbonControl_Produto.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Produto.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Below;
            // 
            // barButtonItem_Novo
            // 
            this.barButtonItem_Novo.Caption = "Novo";
            this.barButtonItem_Novo.Id = 1;
            this.barButtonItem_Novo.Name = "barButtonItem_Novo";
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Fechar";
            this.barButtonItem_Fechar.Id = 2;
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            
            // 
            // barSubItem_Etiquetas
            // 
            this.barSubItem_Etiquetas.Caption = "Etiquetas";
            this.barSubItem_Etiquetas.Id = 5;
            this.barSubItem_Etiquetas.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Etiqueta_Gondola),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Etiqueta_Qtde)});
            this.barSubItem_Etiquetas.Name = "barSubItem_Etiquetas";
            // 
            // barButtonItem_Etiqueta_Gondola
            // 
            this.barButtonItem_Etiqueta_Gondola.Caption = "Etiqueta de Gôndola";
            this.barButtonItem_Etiqueta_Gondola.Id = 6;
            this.barButtonItem_Etiqueta_Gondola.Name = "barButtonItem_Etiqueta_Gondola";
            // 
            // barButtonItem_Etiqueta_Qtde
            // 
            this.barButtonItem_Etiqueta_Qtde.Caption = "Etiqueta com Identificação de Quantidade";
            this.barButtonItem_Etiqueta_Qtde.Id = 7;
            this.barButtonItem_Etiqueta_Qtde.Name = "barButtonItem_Etiqueta_Qtde";
            // 
            // barButtonItem_Volumes
            // 
            this.barButtonItem_Volumes.Caption = "Volumes";
            this.barButtonItem_Volumes.Id = 8;
            this.barButtonItem_Volumes.Name = "barButtonItem_Volumes";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup3,
            this.ribbonPageGroup2});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Novo);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Finalizar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Ribbon,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.splitterItem1,
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1134, 769);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Ribbon
            // 
            this.layoutControlItem_Ribbon.Control = this.ribbonControl_Produto;
            this.layoutControlItem_Ribbon.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Ribbon.MaxSize = new System.Drawing.Size(0, 87);
            this.layoutControlItem_Ribbon.MinSize = new System.Drawing.Size(104, 87);
            this.layoutControlItem_Ribbon.Name = "layoutControlItem_Ribbon";
            this.layoutControlItem_Ribbon.Size = new System.Drawing.Size(1130, 87);
            this.layoutControlItem_Ribbon.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Ribbon.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Ribbon.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.xtraUserControl_Pendente;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 262);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(564, 503);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.xtraUserControl_Conferido;
            this.layoutControlItem4.Location = new System.Drawing.Point(574, 262);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(556, 503);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(564, 262);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(10, 503);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraUserControl_Coleta;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 175);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(5, 175);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1130, 175);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barSubItem_Etiquetas);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_Volumes);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // barButtonItem_Finalizar
            // 
            this.barButtonItem_Finalizar.Caption = "Finalizar Conferência";
            this.barButtonItem_Finalizar.Id = 9;
            this.barButtonItem_Finalizar.Name = "barButtonItem_Finalizar";
            // 
            // frmRomaneio_Conferencia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1134, 769);
            this.ControlBox = false;
            this.Controls.Add(this.layoutControl_Principal);
            this.IconOptions.ShowIcon = false;
            this.KeyPreview = true;
            this.Name = "frmRomaneio_Conferencia";
            this.Text = " Ordem de Produção - Programação por Romaneio - Conferência";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            this.layoutControl_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
