/*
 * Shows the bank-slip (boleto) details of a receivable title in read-only fields and lets the user
 * generate and preview the slip. Carregar looks up the title by key over its own connection, fills
 * the fields, and stores the key and numeric ID in two fields. The print button's handler,
 * Imprimir, uses the stored ID to generate and preview the slip, then calls Carregar again with
 * the stored key to refresh the panel. Carregar must have found a title before printing does
 * anything. Both methods pass errors around as returned Exception values, and Imprimir hands the
 * one it keeps to Util.Erros.Processar_Erro.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Financeiro;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber
{
    public class uscTitulo_Receber_Cobranca_Boleto : DevExpress.XtraEditors.XtraUserControl
    {
        // --- Controls ---
        private DevExpress.XtraEditors.GroupControl groupControl_Boleto;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Boleto;
        private DevExpress.XtraEditors.LabelControl labelControl_Conta;
        private DevExpress.XtraEditors.TextEdit textEdit_Conta;
        private DevExpress.XtraEditors.LabelControl labelControl_Carteira;
        private DevExpress.XtraEditors.TextEdit textEdit_Carteira;
        private DevExpress.XtraEditors.LabelControl labelControl_Nosso_Numero;
        private DevExpress.XtraEditors.TextEdit textEdit_Nosso_Numero;
        private DevExpress.XtraEditors.LabelControl labelControl_Primeira_Via;
        private DevExpress.XtraEditors.TextEdit textEdit_Primeira_Via;
        private DevExpress.XtraEditors.LabelControl labelControl_Linha_Digitavel;
        private DevExpress.XtraEditors.TextEdit textEdit_Linha_Digitavel;
        private DevExpress.XtraEditors.LabelControl labelControl_Mensagem;
        private DevExpress.XtraEditors.TextEdit textEdit_Mensagem;
        private DevExpress.XtraEditors.LabelControl labelControl_Mora;
        private DevExpress.XtraEditors.TextEdit textEdit_Mora;
        private DevExpress.XtraEditors.LabelControl labelControl_Multa;
        private DevExpress.XtraEditors.TextEdit textEdit_Multa;
        private DevExpress.XtraEditors.LabelControl labelControl_Ultima_Reimpressao;
        private DevExpress.XtraEditors.TextEdit textEdit_Ultima_Reimpressao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Imprimir;
        private DevExpress.XtraEditors.LabelControl labelControl_Sem_Boleto;

        /// <summary>
        /// Key from the last Carregar call, kept so Imprimir can reload the same title. It is set
        /// before the lookup, so it changes even when the lookup fails.
        /// </summary>
        private string myTore_Pkey = string.Empty;
        /// <summary>
        /// Numeric ID that Imprimir passes to slip generation and preview; int.MinValue marks that
        /// no title has been loaded.
        /// </summary>
        private int myTore_ID = int.MinValue;

        /// <summary>
        /// bEditavel only decides whether the print button is visible; the rest of the panel is
        /// always read-only.
        /// </summary>
        public uscTitulo_Receber_Cobranca_Boleto(bool bEditavel)
        {
            InitializeComponent();

            simpleButton_Imprimir.Visible = bEditavel;
            // The handler is attached once here, so each click runs one Imprimir.
            simpleButton_Imprimir.Click += (s, e) => Imprimir();
        }

        /// <summary>
        /// Loads the title by key and fills the fields. Errors are returned, not thrown, and null
        /// means success; a missing title returns an informational message and leaves the fields
        /// unchanged.
        /// </summary>
        public Exception Carregar(string sTore_Pkey)
        {
            myTore_Pkey = sTore_Pkey;

            ConexaoSqlClient objConexao = null;

            try
            {
                // Each call opens a new connection, which the finally block closes.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsTitulo_Receber objTitulo = new clsTitulo_Receber(Util.Sessao.Sessao_Atual, objConexao);

                objTitulo.Pkey = sTore_Pkey;

                if (!objTitulo.Carregar())
                    return new MensagemInformativa_Exception("O título não foi encontrado.");

                // Assigned only after the lookup succeeds.
                myTore_ID = objTitulo.ID;

                // A whitespace-only key counts as no slip, so a key of "   " hides the fields just
                // like an empty one.
                bool bTem_Boleto = !string.IsNullOrWhiteSpace(objTitulo.Tore_Boleto_Bacc_Fkey);

                labelControl_Sem_Boleto.Visible = !bTem_Boleto;

                // Without a bank account on the title every field in the grid is hidden and only
                // the print button stays, so a slip can still be generated from here; the
                // "Sem_Boleto" label takes the place of the rest.
                foreach (Control objControl in tableLayoutPanel_Boleto.Controls)
                    if (!ReferenceEquals(objControl, simpleButton_Imprimir))
                        objControl.Visible = bTem_Boleto;

                // The account lookup runs only when the key is non-blank; otherwise the field is
                // cleared without querying.
                textEdit_Conta.Text = bTem_Boleto ? _Conta(objConexao, objTitulo.Tore_Boleto_Bacc_Fkey) : string.Empty;
                textEdit_Carteira.Text = objTitulo.Carteira_Boleto;
                // Only the slip number is trimmed; the other texts are shown as stored.
                textEdit_Nosso_Numero.Text = objTitulo.Nosso_Numero.Trim();
                textEdit_Linha_Digitavel.Text = objTitulo.IPTE;
                textEdit_Mensagem.Text = objTitulo.Mensagem_Corpo_Boleto;
                textEdit_Mora.Text = objTitulo.Mensagem_Mora;
                textEdit_Multa.Text = objTitulo.Mensagem_Multa;
                // A MinValue first-copy date leaves this field blank, unlike the reprint field
                // below, which shows a message.
                textEdit_Primeira_Via.Text = _Data(objTitulo.Data_Boleto_1a_Via);
                // A zero date (DateTime.MinValue) for the second copy means the slip was never
                // reprinted, so it shows "Nunca reimpresso" instead of the empty text that _Data
                // would give.
                textEdit_Ultima_Reimpressao.Text = (objTitulo.Data_Boleto_2a_Via == DateTime.MinValue ? "Nunca reimpresso" : _Data(objTitulo.Data_Boleto_2a_Via));

                return null;
            }
            catch (Exception exErro)
            {
                // Any exception raised while loading or filling, including one from _Conta, goes
                // back to the caller. Fields already set before the failure keep their new values.
                return exErro;
            }
            finally
            {
                // The connection is closed only when it is open, so a failure while opening does
                // not raise a second error here.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// DateTime.MinValue stands for "no date" and shows as empty; otherwise the format is day
        /// first, e.g. 05/03/2024 14:30.
        /// </summary>
        private static string _Data(DateTime dData)
        {
            // HH is the 24-hour clock, so 2:30 PM shows as 14:30.
            return dData == DateTime.MinValue ? string.Empty : dData.ToString("dd/MM/yyyy HH:mm");
        }

        /// <summary>
        /// Builds the account description. If the account is not found, the trimmed key is shown
        /// instead; with no bank, only the branch and account number are shown.
        /// </summary>
        private static string _Conta(ConexaoSqlClient objConexao, string sBacc_Pkey)
        {
            clsConta_Bancaria objConta = new clsConta_Bancaria(Util.Sessao.Sessao_Atual, objConexao);

            // The key is trimmed for the lookup, and the same trimmed key is the fallback text.
            objConta.Pkey = sBacc_Pkey.Trim();

            if (!objConta.Carregar())
                return sBacc_Pkey.Trim();

            string sBanco = objConta.Banco == null ? string.Empty : objConta.Banco.Codigo.Trim() + " - " + objConta.Banco.Nome.Trim();

            // For example, code "12", name "ABC", branch "0001" and number "123-4" give "12 - ABC
            // Agência 0001   Conta 123-4". With no bank, the text starts with the three spaces
            // before "Agência".
            return sBanco + "   Agência " + objConta.Agencia.Trim() + "   Conta " + objConta.Numero.Trim();
        }

        private void Imprimir()
        {
            // int.MinValue means Carregar has not yet found the title, so there is nothing to
            // print.
            if (myTore_ID == int.MinValue)
                return;

            // Paired with Descansar below, which runs after the reload and before any error is
            // reported.
            Util.Trabalho.Iniciar(true);
            Exception exErro = Util_Financeiro_Boleto.Gerar_Boleto(myTore_ID, string.Empty);
            // The preview runs only when generation returned no error.
            if (exErro == null)
            {
                CALTARIXCrystalPool.Modo objModo = new CALTARIXCrystalPool.Modo();
                // Sets the preview to open in the Crystal viewer.
                objModo.Modo_Renderizacao = CALTARIXCrystalPool.Modo.eModo.Exibir_Visualizador_Crystal;
                List<string> lstNumero_Nota_Fiscal;
                // exErro is replaced by the preview result, so it holds whichever of the two steps
                // failed.
                exErro = BriveVan.Componentes.Util.Financeiro.Imprimir_Boleto(myTore_ID, objModo, out lstNumero_Nota_Fiscal);
            }
            // The reload runs even when generating or previewing failed, because generation may
            // already have written a new slip number, typeable line or print date.
            Exception exRecarga = Carregar(myTore_Pkey);
            Util.Trabalho.Descansar();
            // Only one error is reported: a print failure wins over a reload failure, and the
            // reload error is dropped in that case.
            if (exErro != null)
                Util.Erros.Processar_Erro(exErro);
            else if (exRecarga != null)
                Util.Erros.Processar_Erro(exRecarga);
        }

        /// <summary>
        /// base.Dispose also disposes the child controls added in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a four-column grid: two fixed 115-pixel label columns, each followed by a fill
        /// column, with the fill columns sharing the width 60/40. The first six rows are 26 pixels
        /// high, the seventh is 30 pixels and holds the reprint date and the button, and the last
        /// row takes the remaining height. The longer values span three columns. The no-slip label
        /// is docked at the top of the group and stays hidden until Carregar shows it. Every text
        /// box is read-only and left out of the tab order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscTitulo_Receber_Cobranca_Boleto));
            this.groupControl_Boleto = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel_Boleto = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl_Conta = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Conta = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Carteira = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Carteira = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Nosso_Numero = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Nosso_Numero = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Primeira_Via = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Primeira_Via = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Linha_Digitavel = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Linha_Digitavel = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Mensagem = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Mensagem = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Mora = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Mora = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Multa = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Multa = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Ultima_Reimpressao = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Ultima_Reimpressao = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Imprimir = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Sem_Boleto = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Boleto)).BeginInit();
            this.groupControl_Boleto.SuspendLayout();
            this.tableLayoutPanel_Boleto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Carteira.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nosso_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Primeira_Via.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Linha_Digitavel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Mensagem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Mora.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Multa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ultima_Reimpressao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl_Boleto
            // 
            this.groupControl_Boleto.Controls.Add(this.tableLayoutPanel_Boleto);
            this.groupControl_Boleto.Controls.Add(this.labelControl_Sem_Boleto);
            this.groupControl_Boleto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Boleto.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Boleto.Name = "groupControl_Boleto";
            this.groupControl_Boleto.Size = new System.Drawing.Size(900, 240);
            this.groupControl_Boleto.TabIndex = 0;
            this.groupControl_Boleto.Text = "Boleto";
            // 
            // tableLayoutPanel_Boleto
            // 
            this.tableLayoutPanel_Boleto.ColumnCount = 4;
            this.tableLayoutPanel_Boleto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel_Boleto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel_Boleto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel_Boleto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));

            this.tableLayoutPanel_Boleto.Controls.Add(this.labelControl_Conta, 0, 0);
            this.tableLayoutPanel_Boleto.Controls.Add(this.textEdit_Conta, 1, 0);
            this.tableLayoutPanel_Boleto.Controls.Add(this.labelControl_Carteira, 2, 0);
            this.tableLayoutPanel_Boleto.Controls.Add(this.textEdit_Carteira, 3, 0);
            this.tableLayoutPanel_Boleto.Controls.Add(this.labelControl_Nosso_Numero, 0, 1);
            this.tableLayoutPanel_Boleto.Controls.Add(this.textEdit_Nosso_Numero, 1, 1);
            this.tableLayoutPanel_Boleto.Controls.Add(this.labelControl_Primeira_Via, 2, 1);
            this.tableLayoutPanel_Boleto.Controls.Add(this.textEdit_Primeira_Via, 3, 1);
            this.tableLayoutPanel_Boleto.Controls.Add(this.labelControl_Linha_Digitavel, 0, 2);
            this.tableLayoutPanel_Boleto.Controls.Add(this.textEdit_Linha_Digitavel, 1, 2);
            this.tableLayoutPanel_Boleto.SetColumnSpan(this.textEdit_Linha_Digitavel, 3);
            this.tableLayoutPanel_Boleto.Controls.Add(this.labelControl_Mensagem, 0, 3);
            this.tableLayoutPanel_Boleto.Controls.Add(this.textEdit_Mensagem, 1, 3);
            this.tableLayoutPanel_Boleto.SetColumnSpan(this.textEdit_Mensagem, 3);
            this.tableLayoutPanel_Boleto.Controls.Add(this.labelControl_Mora, 0, 4);
            this.tableLayoutPanel_Boleto.Controls.Add(this.textEdit_Mora, 1, 4);
            this.tableLayoutPanel_Boleto.SetColumnSpan(this.textEdit_Mora, 3);
            this.tableLayoutPanel_Boleto.Controls.Add(this.labelControl_Multa, 0, 5);
            this.tableLayoutPanel_Boleto.Controls.Add(this.textEdit_Multa, 1, 5);
            this.tableLayoutPanel_Boleto.SetColumnSpan(this.textEdit_Multa, 3);
            this.tableLayoutPanel_Boleto.Controls.Add(this.labelControl_Ultima_Reimpressao, 0, 6);
            this.tableLayoutPanel_Boleto.Controls.Add(this.textEdit_Ultima_Reimpressao, 1, 6);
            this.tableLayoutPanel_Boleto.Controls.Add(this.simpleButton_Imprimir, 3, 6);

            this.tableLayoutPanel_Boleto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Boleto.Location = new System.Drawing.Point(2, 23);
            this.tableLayoutPanel_Boleto.Name = "tableLayoutPanel_Boleto";
            this.tableLayoutPanel_Boleto.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel_Boleto.RowCount = 8;
            this.tableLayoutPanel_Boleto.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_Boleto.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_Boleto.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_Boleto.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_Boleto.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_Boleto.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_Boleto.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_Boleto.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Boleto.Size = new System.Drawing.Size(896, 215);
            this.tableLayoutPanel_Boleto.TabIndex = 0;
            // 
            // labelControl_Conta
            // 
            this.labelControl_Conta.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl_Conta.Name = "labelControl_Conta";
            this.labelControl_Conta.Text = "Conta:";
            // 
            // textEdit_Conta
            // 
            this.textEdit_Conta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEdit_Conta.Name = "textEdit_Conta";
            this.textEdit_Conta.Properties.ReadOnly = true;
            this.textEdit_Conta.TabStop = false;
            // 
            // labelControl_Carteira
            // 
            this.labelControl_Carteira.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl_Carteira.Name = "labelControl_Carteira";
            this.labelControl_Carteira.Text = "Carteira:";
            // 
            // textEdit_Carteira
            // 
            this.textEdit_Carteira.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEdit_Carteira.Name = "textEdit_Carteira";
            this.textEdit_Carteira.Properties.ReadOnly = true;
            this.textEdit_Carteira.TabStop = false;
            // 
            // labelControl_Nosso_Numero
            // 
            this.labelControl_Nosso_Numero.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl_Nosso_Numero.Name = "labelControl_Nosso_Numero";
            this.labelControl_Nosso_Numero.Text = "Nosso Número:";
            // 
            // textEdit_Nosso_Numero
            // 
            this.textEdit_Nosso_Numero.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEdit_Nosso_Numero.Name = "textEdit_Nosso_Numero";
            this.textEdit_Nosso_Numero.Properties.ReadOnly = true;
            this.textEdit_Nosso_Numero.TabStop = false;
            // 
            // labelControl_Primeira_Via
            // 
            this.labelControl_Primeira_Via.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl_Primeira_Via.Name = "labelControl_Primeira_Via";
            this.labelControl_Primeira_Via.Text = "1ª Via:";
            // 
            // textEdit_Primeira_Via
            // 
            this.textEdit_Primeira_Via.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEdit_Primeira_Via.Name = "textEdit_Primeira_Via";
            this.textEdit_Primeira_Via.Properties.ReadOnly = true;
            this.textEdit_Primeira_Via.TabStop = false;
            // 
            // labelControl_Linha_Digitavel
            // 
            this.labelControl_Linha_Digitavel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl_Linha_Digitavel.Name = "labelControl_Linha_Digitavel";
            this.labelControl_Linha_Digitavel.Text = "Linha Digitável:";
            // 
            // textEdit_Linha_Digitavel
            // 
            this.textEdit_Linha_Digitavel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEdit_Linha_Digitavel.Name = "textEdit_Linha_Digitavel";
            this.textEdit_Linha_Digitavel.Properties.ReadOnly = true;
            this.textEdit_Linha_Digitavel.TabStop = false;
            // 
            // labelControl_Mensagem
            // 
            this.labelControl_Mensagem.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl_Mensagem.Name = "labelControl_Mensagem";
            this.labelControl_Mensagem.Text = "Mensagem:";
            // 
            // textEdit_Mensagem
            // 
            this.textEdit_Mensagem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEdit_Mensagem.Name = "textEdit_Mensagem";
            this.textEdit_Mensagem.Properties.ReadOnly = true;
            this.textEdit_Mensagem.TabStop = false;
            // 
            // labelControl_Mora
            // 
            this.labelControl_Mora.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl_Mora.Name = "labelControl_Mora";
            this.labelControl_Mora.Text = "Mora:";
            // 
            // textEdit_Mora
            // 
            this.textEdit_Mora.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEdit_Mora.Name = "textEdit_Mora";
            this.textEdit_Mora.Properties.ReadOnly = true;
            this.textEdit_Mora.TabStop = false;
            // 
            // labelControl_Multa
            // 
            this.labelControl_Multa.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl_Multa.Name = "labelControl_Multa";
            this.labelControl_Multa.Text = "Multa:";
            // 
            // textEdit_Multa
            // 
            this.textEdit_Multa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEdit_Multa.Name = "textEdit_Multa";
            this.textEdit_Multa.Properties.ReadOnly = true;
            this.textEdit_Multa.TabStop = false;
            // 
            // labelControl_Ultima_Reimpressao
            // 
            this.labelControl_Ultima_Reimpressao.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl_Ultima_Reimpressao.Name = "labelControl_Ultima_Reimpressao";
            this.labelControl_Ultima_Reimpressao.Text = "Última Reimpressão:";
            // 
            // textEdit_Ultima_Reimpressao
            // 
            this.textEdit_Ultima_Reimpressao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEdit_Ultima_Reimpressao.Name = "textEdit_Ultima_Reimpressao";
            this.textEdit_Ultima_Reimpressao.Properties.ReadOnly = true;
            this.textEdit_Ultima_Reimpressao.TabStop = false;
            // 
            // simpleButton_Imprimir
            // 
            this.simpleButton_Imprimir.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.simpleButton_Imprimir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Imprimir.ImageOptions.SvgImage")));
            this.simpleButton_Imprimir.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Imprimir.Name = "simpleButton_Imprimir";
            this.simpleButton_Imprimir.Size = new System.Drawing.Size(130, 24);
            this.simpleButton_Imprimir.TabIndex = 1;
            this.simpleButton_Imprimir.Text = "Imprimir Boleto";
            // 
            // labelControl_Sem_Boleto
            // 
            this.labelControl_Sem_Boleto.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_Sem_Boleto.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Sem_Boleto.Location = new System.Drawing.Point(2, 23);
            this.labelControl_Sem_Boleto.Name = "labelControl_Sem_Boleto";
            this.labelControl_Sem_Boleto.Padding = new System.Windows.Forms.Padding(6);
            this.labelControl_Sem_Boleto.Size = new System.Drawing.Size(896, 26);
            this.labelControl_Sem_Boleto.TabIndex = 2;
            this.labelControl_Sem_Boleto.Text = "Boleto ainda não emitido para este título.";
            this.labelControl_Sem_Boleto.Visible = false;
            // 
            // uscTitulo_Receber_Cobranca_Boleto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl_Boleto);
            this.Name = "uscTitulo_Receber_Cobranca_Boleto";
            this.Size = new System.Drawing.Size(900, 240);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Boleto)).EndInit();
            this.groupControl_Boleto.ResumeLayout(false);
            this.tableLayoutPanel_Boleto.ResumeLayout(false);
            this.tableLayoutPanel_Boleto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Carteira.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nosso_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Primeira_Via.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Linha_Digitavel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Mensagem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Mora.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Multa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ultima_Reimpressao.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        // --- Members ---
        private System.ComponentModel.IContainer components = null;
    }
}
