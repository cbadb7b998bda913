/*
 * Collects an amount, an installment count, a day interval and a payment type, and asks the
 * sale-closing object to split that amount into installments. The constructor sets field formats
 * and defaults from the pending amount, then loads the payment types through a connection it opens
 * and closes itself. Confirmar is handed to the form adjustment call as the Ok action. It passes
 * the current field values to Dividir, then either closes with an OK result or reports the error
 * and stays open.
 */
using BriveVan.Negocios.Vendas.Fechamento;
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using static BriveVan.Util;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Vendas.Fechamento
{
    public class frmFechamento_Venda_Dividir : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The sale being closed, set once by the public constructor. Its Pendente seeds the
        /// amount, and its Tipos_Pagamento and Dividir calls do the data work.
        /// </summary>
        private Fechamento_Venda myFechamento;

        /// <summary>
        /// Only chained from the public constructor, which supplies the sale being closed.
        /// </summary>
        private frmFechamento_Venda_Dividir()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Formats and defaults are applied before the try block, so a failure while loading
        /// payment types still leaves the numeric fields filled.
        /// </summary>
        public frmFechamento_Venda_Dividir(Fechamento_Venda objFechamento)
            : this()
        {
            myFechamento = objFechamento;

            // ajustes de formulario
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Confirmar, false);

            // campo valor
            textEdit_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Parcelas.CALTARIX_Ajustar_Campo_Numerico(true, "##0");
            textEdit_Intervalo.CALTARIX_Ajustar_Campo_Numerico(true, "##0");
            // A negative pending amount starts the field at zero, so the suggested amount is never
            // below zero.
            textEdit_Valor.EditValue = Math.Max(0, myFechamento.Pendente);
            // Defaults are two installments thirty days apart. For example, a pending 100.00 opens
            // as 100.00 split into 2 parts at a 30-day interval.
            textEdit_Parcelas.EditValue = 2;
            textEdit_Intervalo.EditValue = 30;

            // tipos de pagamento
            lookUpEdit_Tipo.Properties.DisplayMember = "acpa_nome";
            lookUpEdit_Tipo.Properties.ValueMember = "acpa_pkey";

            lookUpEdit_Tipo.Properties.ShowHeader = false;
            // Only the name column is shown, and the header is hidden above. The key column stays
            // behind as ValueMember.
            lookUpEdit_Tipo.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("acpa_nome", "Tipo de Pagamento", 300, DevExpress.Utils.FormatType.None,
                                                                                                         "", true, DevExpress.Utils.HorzAlignment.Default));
            // Declared outside the try block so the finally block can still see it and close it.
            ConexaoSqlClient myConn = null;
            try
            {
                myConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                DataTable objTipos;
                // Failure comes back as a returned exception rather than a thrown one. The table
                // arrives through the out parameter.
                Exception objException = myFechamento.Tipos_Pagamento(false, myConn, out objTipos);
                // Rethrown so the catch reports it. The lookup is then left without a data source.
                if (objException != null)
                    throw objException;

                // ajustar keys
                foreach (DataRow objRow in objTipos.Rows)
                    objRow["acpa_pkey"] = objRow["acpa_pkey"].ToString().Trim();

                // seta lookup
                lookUpEdit_Tipo.Properties.DataSource = objTipos;
                // Keys were trimmed to strings above, so the value later sent to Dividir is
                // trimmed text. An empty string means no type is selected at first.
                lookUpEdit_Tipo.EditValue = String.Empty;
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // Closed only if still open, since the constructor may have failed before the
                // connection opened.
                if (myConn != null && myConn.Estado_Conexao == System.Data.ConnectionState.Open)
                    myConn.Fechar();
            }
        }

        /// <summary>
        /// Reads all four fields when the user confirms, so edits made after the form loads are
        /// what Dividir receives.
        /// </summary>
        private void Confirmar()
        {
            // A null selection is sent as an empty string. Dividir reports failure by returning an
            // exception, not by throwing.
            Exception objException = myFechamento.Dividir(textEdit_Valor.CALTARIX_ToDecimal(), textEdit_Parcelas.CALTARIX_ToInt32(), textEdit_Intervalo.CALTARIX_ToInt32(), Convert.ToString(lookUpEdit_Tipo.EditValue ?? String.Empty));
            if (objException != null)
            {
                Erros.Processar_Erro(objException, null);
                // On failure the dialog stays open so the user can correct the values.
                return;
            }

            // The OK result lets the code that opened the dialog tell a completed split from a
            // closed or cancelled dialog.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Disposes the designer container only when it exists and disposal is explicit, then lets
        /// the base form release its own resources.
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
        /// Stacks the four editors in one borderless layout group, each in a layout item 24 pixels
        /// below the previous one, with a 120-pixel caption width.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            textEdit_Parcelas = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem_Parcelas = new DevExpress.XtraLayout.LayoutControlItem();
            textEdit_Intervalo = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem_Intervalo = new DevExpress.XtraLayout.LayoutControlItem();
            lookUpEdit_Tipo = new DevExpress.XtraEditors.LookUpEdit();
            layoutControlItem_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Parcelas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Parcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Intervalo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Intervalo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpEdit_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Tipo)).BeginInit();
            SuspendLayout();
            //
            // layoutControl1
            //
            layoutControl1.Controls.Add(textEdit_Valor);
            layoutControl1.Controls.Add(textEdit_Parcelas);
            layoutControl1.Controls.Add(textEdit_Intervalo);
            layoutControl1.Controls.Add(lookUpEdit_Tipo);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(420, 120);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            //
            // Root
            //
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Valor, layoutControlItem_Parcelas, layoutControlItem_Intervalo, layoutControlItem_Tipo });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(420, 120);
            Root.TextVisible = false;
            //
            // textEdit_Valor
            //
            textEdit_Valor.Location = new System.Drawing.Point(12, 12);
            textEdit_Valor.Name = "textEdit_Valor";
            textEdit_Valor.Size = new System.Drawing.Size(390, 20);
            textEdit_Valor.StyleController = layoutControl1;
            textEdit_Valor.TabIndex = 0;
            //
            // layoutControlItem_Valor
            //
            layoutControlItem_Valor.Control = textEdit_Valor;
            layoutControlItem_Valor.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Valor.Name = "layoutControlItem_Valor";
            layoutControlItem_Valor.Size = new System.Drawing.Size(400, 24);
            layoutControlItem_Valor.Text = "Valor a Dividir:";
            layoutControlItem_Valor.TextSize = new System.Drawing.Size(120, 13);
            //
            // textEdit_Parcelas
            //
            textEdit_Parcelas.Location = new System.Drawing.Point(12, 36);
            textEdit_Parcelas.Name = "textEdit_Parcelas";
            textEdit_Parcelas.Size = new System.Drawing.Size(390, 20);
            textEdit_Parcelas.StyleController = layoutControl1;
            textEdit_Parcelas.TabIndex = 1;
            //
            // layoutControlItem_Parcelas
            //
            layoutControlItem_Parcelas.Control = textEdit_Parcelas;
            layoutControlItem_Parcelas.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Parcelas.Name = "layoutControlItem_Parcelas";
            layoutControlItem_Parcelas.Size = new System.Drawing.Size(400, 24);
            layoutControlItem_Parcelas.Text = "Parcelas:";
            layoutControlItem_Parcelas.TextSize = new System.Drawing.Size(120, 13);
            //
            // textEdit_Intervalo
            //
            textEdit_Intervalo.Location = new System.Drawing.Point(12, 60);
            textEdit_Intervalo.Name = "textEdit_Intervalo";
            textEdit_Intervalo.Size = new System.Drawing.Size(390, 20);
            textEdit_Intervalo.StyleController = layoutControl1;
            textEdit_Intervalo.TabIndex = 2;
            //
            // layoutControlItem_Intervalo
            //
            layoutControlItem_Intervalo.Control = textEdit_Intervalo;
            layoutControlItem_Intervalo.Location = new System.Drawing.Point(0, 48);
            layoutControlItem_Intervalo.Name = "layoutControlItem_Intervalo";
            layoutControlItem_Intervalo.Size = new System.Drawing.Size(400, 24);
            layoutControlItem_Intervalo.Text = "A cada (dias):";
            layoutControlItem_Intervalo.TextSize = new System.Drawing.Size(120, 13);
            //
            // lookUpEdit_Tipo
            //
            lookUpEdit_Tipo.Location = new System.Drawing.Point(12, 84);
            lookUpEdit_Tipo.Name = "lookUpEdit_Tipo";
            lookUpEdit_Tipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookUpEdit_Tipo.Size = new System.Drawing.Size(390, 20);
            lookUpEdit_Tipo.StyleController = layoutControl1;
            lookUpEdit_Tipo.TabIndex = 3;
            //
            // layoutControlItem_Tipo
            //
            layoutControlItem_Tipo.Control = lookUpEdit_Tipo;
            layoutControlItem_Tipo.Location = new System.Drawing.Point(0, 72);
            layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
            layoutControlItem_Tipo.Size = new System.Drawing.Size(400, 24);
            layoutControlItem_Tipo.Text = "Tipo de Pagamento:";
            layoutControlItem_Tipo.TextSize = new System.Drawing.Size(120, 13);
            //
            // frmFechamento_Venda_Dividir
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(420, 120);
            Controls.Add(layoutControl1);
            Name = "frmFechamento_Venda_Dividir";
            Text = "Dividir em Parcelas a Prazo";
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Parcelas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Parcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Intervalo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Intervalo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpEdit_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Tipo)).EndInit();
            ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_Parcelas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Parcelas;
        private DevExpress.XtraEditors.TextEdit textEdit_Intervalo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Intervalo;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit_Tipo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo;
    }
}
