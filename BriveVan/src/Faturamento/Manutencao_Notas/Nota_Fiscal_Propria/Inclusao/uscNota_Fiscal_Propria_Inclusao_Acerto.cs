/*
 * A WinForms control that edits the settlement entry of a return invoice, reading it from and
 * writing it back to the invoice's Acerto_Devolucao object. Three fields hold its state. myNota is
 * the invoice, myCarregando silences change events while the code itself fills fields, and
 * myValor_Digitado decides whether the value field keeps following Valor_Sugerido_Devolucao. The
 * host calls Carregar, then calls Atualizar whenever the suggested total may have changed, and
 * listens to Acerto_Alterado for user edits. The counterpart is the exception: Buscar_Espelho
 * writes it straight to the invoice, while the other fields wait for Atualizar_Acerto.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    /// <summary>
    /// Edits the settlement entry created by an own return invoice. Carregar must run first for the
    /// other public members to act, and Atualizar_Acerto writes the fields back to the invoice.
    /// </summary>
    public class uscNota_Fiscal_Propria_Inclusao_Acerto : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Null until Carregar runs. Atualizar, Buscar_Espelho and Atualizar_Acerto return without
        /// doing anything while it is null.
        /// </summary>
        private BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao myNota;
        /// <summary>
        /// True while code, not the user, changes fields. Avisar and the value handler both return
        /// early while it is set.
        /// </summary>
        private bool myCarregando;
        /// <summary>
        /// Once true, Atualizar leaves the value field alone. Carregar and the "use total" button
        /// set it back to false.
        /// </summary>
        private bool myValor_Digitado;

        /// <summary>
        /// Raised after a user change to a field or to the counterpart. It is never raised during
        /// Carregar or an automatic total update.
        /// </summary>
        public event EventHandler Acerto_Alterado;

        public uscNota_Fiscal_Propria_Inclusao_Acerto()
        {
            // Must come first, because every control used below is created there and attaching
            // handlers to them before that would throw.
            InitializeComponent();
            // The format string shows two decimals with group separators.
            BriveVan.Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Valor, true, "#,###,###,##0.00");
            // Together with the trim in Atualizar_Acerto, this caps the stored description at 120
            // characters and the document at 20.
            this.textEdit_Descricao.Properties.MaxLength = 120;
            this.textEdit_Documento.Properties.MaxLength = 20;

            // The counterpart box is filled only by Mostrar_Espelho, and a new counterpart comes
            // only through the Buscar button.
            UtilNota_Fiscal_Propria.Travar(true, this.textEdit_Espelho);

            this.textEdit_Valor.EditValueChanged += delegate (object s, EventArgs e)
            {
                if (this.myCarregando)
                {
                    return;
                }
                // Only a user edit reaches here. From then on Atualizar stops overwriting the
                // value with the invoice total.
                this.myValor_Digitado = true;
                this.Avisar();
            };

            // These fields only notify the host and leave myValor_Digitado untouched. Only the
            // value field has a typed state.
            this.textEdit_Descricao.EditValueChanged += delegate (object s, EventArgs e) { this.Avisar(); };
            this.textEdit_Documento.EditValueChanged += delegate (object s, EventArgs e) { this.Avisar(); };
            this.dateEdit_Vencimento.EditValueChanged += delegate (object s, EventArgs e) { this.Avisar(); };
            this.caltarixFiltro_Plano_Contas.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += delegate (object s, EventArgs e) { this.Avisar(); };
            this.simpleButton_Buscar_Espelho.Click += delegate (object s, EventArgs e) { this.Buscar_Espelho(); };
            this.simpleButton_Usar_Total.Click += delegate (object s, EventArgs e)
            {
                // Clearing the flag makes later Atualizar calls follow the total again. Avisar is
                // called explicitly because the value change itself raises no event.
                this.myValor_Digitado = false;
                this.Acompanhar_Total();
                this.Avisar();
            };
        }

        /// <summary>
        /// The single place that raises Acerto_Alterado. Because of the flag check, every handler
        /// can call it unconditionally.
        /// </summary>
        private void Avisar()
        {
            if (this.myCarregando)
            {
                return;
            }
            this.Acerto_Alterado?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// myNota is stored before the Aplicavel check. After a non-applicable load, the other
        /// public members still see the invoice and skip through their own Aplicavel checks.
        /// </summary>
        public void Carregar(BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao objNota, CALTARIX.ConexaoSqlClient objConexao)
        {
            // Set before any field is filled so that none of the assignments below raise
            // Acerto_Alterado.
            this.myCarregando = true;
            try
            {
                this.myNota = objNota;
                this.myValor_Digitado = false;

                BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao.Acerto_Devolucao_Nota objAcerto = objNota.Acerto_Devolucao;
                if (objAcerto.Aplicavel == false)
                {
                    // The controls keep whatever they showed before, and the finally block still
                    // clears the loading flag.
                    return;
                }

                this.labelControl_Tipo.Text = objAcerto.A_Pagar
                    ? "Devolução de venda: título a pagar ao fornecedor que representa o cliente."
                    : "Devolução de compra: título a receber do cliente que representa o fornecedor.";
                this.labelControl_Espelho.Text = objAcerto.A_Pagar ? "Fornecedor que representa o cliente:" : "Cliente que representa o fornecedor:";
                // Reads from myNota, so it must stay after the assignment above.
                this.Mostrar_Espelho();

                this.textEdit_Descricao.Text = objAcerto.Descricao;
                this.textEdit_Documento.Text = objAcerto.Documento;
                this.dateEdit_Vencimento.EditValue = objAcerto.Vencimento;

                this.caltarixFiltro_Plano_Contas.CALTARIX_Permitir_Opcao_Todos = false;
                // Payable entries list outgoing accounts and receivable entries list incoming
                // ones.
                this.caltarixFiltro_Plano_Contas.CALTARIX_Carregar(objConexao, objAcerto.A_Pagar ? BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar : BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Receber);
                if (string.IsNullOrWhiteSpace(objAcerto.Plano_Contas) == false)
                {
                    // Only the trimmed ID is carried. Atualizar_Acerto later reads the ID back
                    // from Conta_Fluxo_Caixa.
                    this.caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(null) { ID = objAcerto.Plano_Contas.Trim() };
                }
                else
                {
                    // Needed when the control is reloaded, so that an account chosen for an
                    // earlier invoice does not stay selected.
                    this.caltarixFiltro_Plano_Contas.CALTARIX_Limpar();
                }

                // A saved value counts as typed only when it is nonzero and differs from the
                // suggested total. With a suggested 150.00, a saved 150.00 or 0 keeps following
                // the total, while a saved 120.00 stays fixed.
                if (objAcerto.Valor != decimal.Zero && objAcerto.Valor != objNota.Valor_Sugerido_Devolucao)
                {
                    this.textEdit_Valor.EditValue = objAcerto.Valor;
                    this.myValor_Digitado = true;
                }
                else
                {
                    this.Acompanhar_Total();
                }
            }
            finally
            {
                this.myCarregando = false;
            }
        }

        /// <summary>
        /// Re-syncs the value with the suggested total. If the total goes from 150.00 to 180.00 and
        /// nothing was typed, the field shows 180.00 and Acerto_Alterado is not raised.
        /// </summary>
        public void Atualizar()
        {
            // Does nothing once the user has typed a value, so a later change in the invoice total
            // never replaces it.
            if (this.myNota == null || this.myNota.Acerto_Devolucao.Aplicavel == false || this.myValor_Digitado)
            {
                return;
            }
            this.myCarregando = true;
            try
            {
                this.Acompanhar_Total();
            }
            finally
            {
                this.myCarregando = false;
            }
        }

        /// <summary>
        /// Copies Valor_Sugerido_Devolucao into the value field with the loading flag set, so the
        /// value handler returns before it can mark the value as typed.
        /// </summary>
        private void Acompanhar_Total()
        {
            // The caller's flag is restored rather than cleared, so calls from Carregar or
            // Atualizar stay silent until they finish. When called from the button, the value
            // change also does not count as typed.
            bool blnAnterior = this.myCarregando;
            this.myCarregando = true;
            try
            {
                this.textEdit_Valor.EditValue = this.myNota.Valor_Sugerido_Devolucao;
            }
            finally
            {
                this.myCarregando = blnAnterior;
            }
        }

        private void Mostrar_Espelho()
        {
            // myNota is not checked here, so callers must have loaded an invoice first.
            BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao.Acerto_Devolucao_Nota objAcerto = this.myNota.Acerto_Devolucao;
            // Shows the ID and name joined by " - ", only the ID when the name is blank, or
            // nothing when the ID is blank. " 12 " and "Loja" give "12 - Loja".
            this.textEdit_Espelho.Text = string.IsNullOrWhiteSpace(objAcerto.Espelho)
                ? string.Empty
                : string.IsNullOrWhiteSpace(objAcerto.Espelho_Nome)
                    ? objAcerto.Espelho.Trim()
                    : objAcerto.Espelho.Trim() + " - " + objAcerto.Espelho_Nome.Trim();
        }

        /// <summary>
        /// Lets the user pick the counterpart for the settlement entry and stores it on the invoice
        /// at once. The field display and the host notification follow only after a successful
        /// store.
        /// </summary>
        private void Buscar_Espelho()
        {
            if (this.myNota == null || this.myNota.Acerto_Devolucao.Aplicavel == false)
            {
                return;
            }

            string strID;
            string strNome;
            // A_Pagar picks the search to open: a supplier for payable entries and a customer for
            // receivable ones, matching the labels set in Carregar.
            if (this.myNota.Acerto_Devolucao.A_Pagar)
            {
                CALTARIXFormularios objFormulario = new CALTARIXFormularios();
                clsFornecedor objFornecedor;
                // Cancelling, or getting no record back, leaves the current counterpart unchanged.
                if (objFormulario.CALTARIX_Exibir_Buscar_Fornecedor(out objFornecedor) == false || objFornecedor == null)
                {
                    return;
                }
                strID = objFornecedor.ID;
                strNome = objFornecedor.Razao_Social;
            }
            else
            {
                CALTARIXFormularios objFormulario = new CALTARIXFormularios();
                clsCliente objCliente;
                if (objFormulario.CALTARIX_Exibir_Buscar_Cliente(out objCliente) == false || objCliente == null)
                {
                    return;
                }
                strID = objCliente.ID;
                strNome = objCliente.Razao_Social;
            }

            // Errors come back as a returned object rather than a thrown one. On success,
            // Mostrar_Espelho reads the ID and name back from the invoice rather than from the
            // search result.
            System.Exception objErro = this.myNota.Definir_Espelho_Acerto(strID, strNome);
            // On failure the error is shown, and neither the display nor the host is updated.
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro, null);
                return;
            }
            this.Mostrar_Espelho();
            this.Avisar();
        }

        /// <summary>
        /// Copies value, description, document, due date and account into the settlement object.
        /// The counterpart is not copied here because Buscar_Espelho has already written it.
        /// </summary>
        public void Atualizar_Acerto()
        {
            if (this.myNota == null || this.myNota.Acerto_Devolucao.Aplicavel == false)
            {
                return;
            }

            BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao.Acerto_Devolucao_Nota objAcerto = this.myNota.Acerto_Devolucao;
            objAcerto.Valor = UtilNota_Fiscal_Propria.Valor_Campo(this.textEdit_Valor);
            objAcerto.Descricao = (this.textEdit_Descricao.Text ?? string.Empty).Trim();
            objAcerto.Documento = (this.textEdit_Documento.Text ?? string.Empty).Trim();
            // An empty date is stored as DateTime.MinValue, and any time part is dropped.
            objAcerto.Vencimento = this.dateEdit_Vencimento.EditValue is DateTime dtaValor ? dtaValor.Date : DateTime.MinValue;
            // With no chart-of-accounts entry chosen, an empty string is stored, not null.
            objAcerto.Plano_Contas = this.caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa?.ID?.Trim() ?? string.Empty;
        }

        /// <summary>
        /// Standard dispose pattern: the components container is disposed only when disposing is
        /// true, then the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the fifteen controls. Property setup sits between BeginInit and
        /// EndInit, so the editors apply it as one batch. labelControl_Tipo and
        /// labelControl_Espelho get their text only later, in Carregar, and the counterpart box is
        /// taken out of the tab order.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl_Tipo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Valor = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Usar_Total = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Espelho = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Espelho = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Buscar_Espelho = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Descricao = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Documento = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Vencimento = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_Vencimento = new DevExpress.XtraEditors.DateEdit();
            this.labelControl_Plano = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Plano_Contas = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Espelho.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();

            this.labelControl_Tipo.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Tipo.Appearance.Options.UseFont = true;
            this.labelControl_Tipo.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Tipo.Name = "labelControl_Tipo";
            this.labelControl_Tipo.Size = new System.Drawing.Size(400, 13);
            this.labelControl_Tipo.TabIndex = 0;

            this.labelControl_Valor.Location = new System.Drawing.Point(12, 40);
            this.labelControl_Valor.Name = "labelControl_Valor";
            this.labelControl_Valor.Size = new System.Drawing.Size(200, 13);
            this.labelControl_Valor.TabIndex = 1;
            this.labelControl_Valor.Text = "Valor a Devolver:";

            this.textEdit_Valor.Location = new System.Drawing.Point(12, 56);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Size = new System.Drawing.Size(140, 20);
            this.textEdit_Valor.TabIndex = 2;

            this.simpleButton_Usar_Total.Location = new System.Drawing.Point(160, 54);
            this.simpleButton_Usar_Total.Name = "simpleButton_Usar_Total";
            this.simpleButton_Usar_Total.Size = new System.Drawing.Size(150, 24);
            this.simpleButton_Usar_Total.TabIndex = 3;
            this.simpleButton_Usar_Total.Text = "&Usar o Total da Nota";

            this.labelControl_Espelho.Location = new System.Drawing.Point(12, 88);
            this.labelControl_Espelho.Name = "labelControl_Espelho";
            this.labelControl_Espelho.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Espelho.TabIndex = 4;

            this.textEdit_Espelho.Location = new System.Drawing.Point(12, 104);
            this.textEdit_Espelho.Name = "textEdit_Espelho";
            this.textEdit_Espelho.Size = new System.Drawing.Size(420, 20);
            this.textEdit_Espelho.TabIndex = 5;
            this.textEdit_Espelho.TabStop = false;

            this.simpleButton_Buscar_Espelho.Location = new System.Drawing.Point(440, 102);
            this.simpleButton_Buscar_Espelho.Name = "simpleButton_Buscar_Espelho";
            this.simpleButton_Buscar_Espelho.Size = new System.Drawing.Size(90, 24);
            this.simpleButton_Buscar_Espelho.TabIndex = 6;
            this.simpleButton_Buscar_Espelho.Text = "&Buscar";

            this.labelControl_Descricao.Location = new System.Drawing.Point(12, 136);
            this.labelControl_Descricao.Name = "labelControl_Descricao";
            this.labelControl_Descricao.Size = new System.Drawing.Size(200, 13);
            this.labelControl_Descricao.TabIndex = 7;
            this.labelControl_Descricao.Text = "Descrição do Título:";

            this.textEdit_Descricao.Location = new System.Drawing.Point(12, 152);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Size = new System.Drawing.Size(518, 20);
            this.textEdit_Descricao.TabIndex = 8;

            this.labelControl_Documento.Location = new System.Drawing.Point(12, 184);
            this.labelControl_Documento.Name = "labelControl_Documento";
            this.labelControl_Documento.Size = new System.Drawing.Size(150, 13);
            this.labelControl_Documento.TabIndex = 9;
            this.labelControl_Documento.Text = "Documento:";

            this.textEdit_Documento.Location = new System.Drawing.Point(12, 200);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Size = new System.Drawing.Size(180, 20);
            this.textEdit_Documento.TabIndex = 10;

            this.labelControl_Vencimento.Location = new System.Drawing.Point(204, 184);
            this.labelControl_Vencimento.Name = "labelControl_Vencimento";
            this.labelControl_Vencimento.Size = new System.Drawing.Size(150, 13);
            this.labelControl_Vencimento.TabIndex = 11;
            this.labelControl_Vencimento.Text = "Vencimento:";

            this.dateEdit_Vencimento.EditValue = null;
            this.dateEdit_Vencimento.Location = new System.Drawing.Point(204, 200);
            this.dateEdit_Vencimento.Name = "dateEdit_Vencimento";
            this.dateEdit_Vencimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Vencimento.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Vencimento.Size = new System.Drawing.Size(130, 20);
            this.dateEdit_Vencimento.TabIndex = 12;

            this.labelControl_Plano.Location = new System.Drawing.Point(12, 232);
            this.labelControl_Plano.Name = "labelControl_Plano";
            this.labelControl_Plano.Size = new System.Drawing.Size(200, 13);
            this.labelControl_Plano.TabIndex = 13;
            this.labelControl_Plano.Text = "Plano de Contas do Título:";

            this.caltarixFiltro_Plano_Contas.Location = new System.Drawing.Point(12, 248);
            this.caltarixFiltro_Plano_Contas.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Plano_Contas.Name = "caltarixFiltro_Plano_Contas";
            this.caltarixFiltro_Plano_Contas.Size = new System.Drawing.Size(518, 20);
            this.caltarixFiltro_Plano_Contas.TabIndex = 14;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixFiltro_Plano_Contas);
            this.Controls.Add(this.labelControl_Plano);
            this.Controls.Add(this.dateEdit_Vencimento);
            this.Controls.Add(this.labelControl_Vencimento);
            this.Controls.Add(this.textEdit_Documento);
            this.Controls.Add(this.labelControl_Documento);
            this.Controls.Add(this.textEdit_Descricao);
            this.Controls.Add(this.labelControl_Descricao);
            this.Controls.Add(this.simpleButton_Buscar_Espelho);
            this.Controls.Add(this.textEdit_Espelho);
            this.Controls.Add(this.labelControl_Espelho);
            this.Controls.Add(this.simpleButton_Usar_Total);
            this.Controls.Add(this.textEdit_Valor);
            this.Controls.Add(this.labelControl_Valor);
            this.Controls.Add(this.labelControl_Tipo);
            this.Name = "uscNota_Fiscal_Propria_Inclusao_Acerto";
            this.Size = new System.Drawing.Size(1000, 480);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Espelho.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl_Tipo;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Usar_Total;
        private DevExpress.XtraEditors.LabelControl labelControl_Espelho;
        private DevExpress.XtraEditors.TextEdit textEdit_Espelho;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar_Espelho;
        private DevExpress.XtraEditors.LabelControl labelControl_Descricao;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.LabelControl labelControl_Documento;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraEditors.LabelControl labelControl_Vencimento;
        private DevExpress.XtraEditors.DateEdit dateEdit_Vencimento;
        private DevExpress.XtraEditors.LabelControl labelControl_Plano;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Contas;
    }
}
