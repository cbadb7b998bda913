/*
 * Dialog that posts one GR adjustment. The user fills in the date, value, salesperson, customer
 * and notes, and the save button runs Salvar. Salvar checks the two required lookups, copies the
 * fields into a clsGR_Vendas_Ajuste bound to the current session and a new connection, and saves
 * it. The salesperson lookup is filled on Load, after construction, over its own short-lived
 * connection. The dialog closes with OK only after a save; a failed check leaves it open.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;

namespace BriveVan.Consultas.GR
{
    /// <summary>
    /// Written from its callers (Consultas/GR/Vendas/frmGR_Vendas_Explorer.cs and GR/Faturamento/frmGR_Faturamento_Explorer.cs:
    /// "Ajustes", behind the permissions DRTV_GR_VND_LANCAR_AJUSTE / DRTV_GR_FATUR_LANCAR_AJUSTE, opened with no arguments as a
    /// dialog; both explorers name it unqualified, so it stands in their common namespace): posts one adjustment of the GR
    /// figures, the fields of the existing clsGR_Vendas_Ajuste (date, value, salesperson, customer, notes) saved through its
    /// Salvar. A salesperson and a customer are required (the class writes both keys).
    /// </summary>
    public partial class frmGR_Vendas_Ajuste : DevExpress.XtraEditors.XtraForm
    {
        public frmGR_Vendas_Ajuste()
        {
            InitializeComponent();
            // Binds Salvar as the action of the save button set up on this form.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, new Action(Salvar), false);
            // DateTime.Today carries no time, so an adjustment entered at 15:40 is dated that day
            // at 00:00 unless the user changes it.
            this.dateEdit_Data.DateTime = DateTime.Today;
            this.Load += (s, e) =>
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Only active salespeople are offered; this connection exists just for this load
                // and is closed right after.
                this.uscFiltro_Vendedor.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Apenas_Ativos);
                objConexao.Fechar();
            };
        }

        private void Salvar()
        {
            // Salesperson is checked before customer; either one missing shows a warning and
            // returns with nothing written and the dialog still open.
            if (this.uscFiltro_Vendedor.CALTARIX_Vendedor == null)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum vendedor foi selecionado.");
                return;
            }
            if (this.uscFiltro_Cliente.CALTARIX_Cliente == null)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum cliente foi selecionado.");
                return;
            }

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // Notes are trimmed, so text made only of spaces is stored as an empty string.
            clsGR_Vendas_Ajuste objAjuste = new clsGR_Vendas_Ajuste(Util.Sessao.Sessao_Atual, objConexao)
            {
                Data = this.dateEdit_Data.DateTime,
                Valor = this.calcEdit_Valor.Value,
                Observacoes = this.memoEdit_Observacoes.Text.Trim(),
                Vendedor = this.uscFiltro_Vendedor.CALTARIX_Vendedor,
                Cliente = this.uscFiltro_Cliente.CALTARIX_Cliente
            };
            objAjuste.Salvar();
            objConexao.Fechar();

            // This line runs only when Salvar returned without throwing, so a caller that sees OK
            // knows the adjustment was saved.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.labelControl_Data = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
            this.labelControl_Valor = new DevExpress.XtraEditors.LabelControl();
            this.calcEdit_Valor = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl_Vendedor = new DevExpress.XtraEditors.LabelControl();
            this.uscFiltro_Vendedor = new CALTARIXFiltro_Vendedor_searchLookUpEdit();
            this.labelControl_Cliente = new DevExpress.XtraEditors.LabelControl();
            this.uscFiltro_Cliente = new CALTARIXFiltro_Cliente_Persistencia_Single();
            this.labelControl_Observacoes = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.SuspendLayout();
            this.labelControl_Data.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Data.Name = "labelControl_Data";
            this.labelControl_Data.Text = "Data";
            this.dateEdit_Data.Location = new System.Drawing.Point(12, 30);
            this.dateEdit_Data.Name = "dateEdit_Data";
            this.dateEdit_Data.Size = new System.Drawing.Size(120, 20);
            this.dateEdit_Data.TabIndex = 0;
            this.labelControl_Valor.Location = new System.Drawing.Point(150, 12);
            this.labelControl_Valor.Name = "labelControl_Valor";
            this.labelControl_Valor.Text = "Valor";
            this.calcEdit_Valor.Location = new System.Drawing.Point(150, 30);
            this.calcEdit_Valor.Name = "calcEdit_Valor";
            this.calcEdit_Valor.Size = new System.Drawing.Size(150, 20);
            this.calcEdit_Valor.TabIndex = 1;
            this.labelControl_Vendedor.Location = new System.Drawing.Point(12, 58);
            this.labelControl_Vendedor.Name = "labelControl_Vendedor";
            this.labelControl_Vendedor.Text = "Vendedor";
            this.uscFiltro_Vendedor.Location = new System.Drawing.Point(12, 76);
            this.uscFiltro_Vendedor.Name = "uscFiltro_Vendedor";
            this.uscFiltro_Vendedor.Size = new System.Drawing.Size(460, 22);
            this.uscFiltro_Vendedor.TabIndex = 2;
            this.labelControl_Cliente.Location = new System.Drawing.Point(12, 106);
            this.labelControl_Cliente.Name = "labelControl_Cliente";
            this.labelControl_Cliente.Text = "Cliente";
            this.uscFiltro_Cliente.Location = new System.Drawing.Point(12, 124);
            this.uscFiltro_Cliente.Name = "uscFiltro_Cliente";
            this.uscFiltro_Cliente.Size = new System.Drawing.Size(460, 22);
            this.uscFiltro_Cliente.TabIndex = 3;
            this.labelControl_Observacoes.Location = new System.Drawing.Point(12, 154);
            this.labelControl_Observacoes.Name = "labelControl_Observacoes";
            this.labelControl_Observacoes.Text = "Observações";
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(12, 172);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(460, 90);
            this.memoEdit_Observacoes.TabIndex = 4;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 277);
            this.Controls.Add(this.memoEdit_Observacoes);
            this.Controls.Add(this.labelControl_Observacoes);
            this.Controls.Add(this.uscFiltro_Cliente);
            this.Controls.Add(this.labelControl_Cliente);
            this.Controls.Add(this.uscFiltro_Vendedor);
            this.Controls.Add(this.labelControl_Vendedor);
            this.Controls.Add(this.calcEdit_Valor);
            this.Controls.Add(this.labelControl_Valor);
            this.Controls.Add(this.dateEdit_Data);
            this.Controls.Add(this.labelControl_Data);
            this.Name = "frmGR_Vendas_Ajuste";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GR - Lançar Ajuste";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelControl_Data;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor;
        private DevExpress.XtraEditors.CalcEdit calcEdit_Valor;
        private DevExpress.XtraEditors.LabelControl labelControl_Vendedor;
        private CALTARIXFiltro_Vendedor_searchLookUpEdit uscFiltro_Vendedor;
        private DevExpress.XtraEditors.LabelControl labelControl_Cliente;
        private CALTARIXFiltro_Cliente_Persistencia_Single uscFiltro_Cliente;
        private DevExpress.XtraEditors.LabelControl labelControl_Observacoes;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
    }
}
