/*
 * Edits the card details of a receivable title inside a DevExpress layout group: the
 * administrator, the card brand, the authorization number and the final installment. The
 * constructor builds the editors and fills both combos from one stored procedure. The first result
 * table feeds the administrator list and the second feeds the brand list. Then it locks the
 * editors when editing is off. Carregar copies a title into the editors and remembers its original
 * final installment, and Salvar writes the editors back, so Carregar should run first.
 * int.MinValue marks an unset number throughout.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

using CALTARIXComp = BriveVan.Componentes;
using CALTARIX;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber
{
    public class uscTitulo_Receber_Cartao : XtraUserControl
    {
        private const string cntVazio = "";
		// Parcela_Final tem um valor padrao no banco (null) que nao deve ser "zerado"
		// por conta do preenchimento do campo
		private int myParcela_Final_Original = int.MinValue;
		
        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes configures controls
        /// that only exist after it.
        /// </summary>
        public uscTitulo_Receber_Cartao(bool bEditavel)
        {
            InitializeComponent();

            Inicializar_Componentes(bEditavel);
        }

        private void Inicializar_Componentes(bool bEditavel)
        {
            CALTARIXComp.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Parcela_Final, true, "##0");

            textEdit_Autorizacao.Properties.MaxLength = 20;

            // With the text editor hidden, the user can only pick listed items and cannot type
            // free text.
            comboBoxEdit_Administradora.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            comboBoxEdit_Bandeira.Properties.TextEditStyle = TextEditStyles.HideTextEditor;

            // The placeholders are added before the loaded rows, so they sit at index 0, which is
            // the default selected below.
            CALTARIXComp.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Administradora, cntVazio, "<NÃO DEFINIDO>");
            CALTARIXComp.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Bandeira, cntVazio, "<NÃO DEFINIDO>");

            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

                Stored_Procedure mySP = new Stored_Procedure("sp_uscTitulo_Receber_Cartao_Carregar");
                myConexao.Carregar_Stored_Procedure(mySP, ConexaoSqlClient.eTipo_Retorno_SP.RETORNO_DATASET);

                foreach (DataRow oRow in mySP.Retorno_DataSet.Tables[0].Rows)
                    CALTARIXComp.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Administradora, oRow["crdmg_id"].ToString(), oRow["crdmg_fantasia"].ToString());

                // Brand keys are trimmed before use, so padded column values become bare keys,
                // while administrator keys are used untrimmed.
                foreach (DataRow oRow in mySP.Retorno_DataSet.Tables[1].Rows)
                    CALTARIXComp.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Bandeira, oRow["crca_pkey"].ToString().Trim(), oRow["crca_desc"].ToString());
            }
            catch (Exception e)
            {
                // Load errors go to the shared handler and construction goes on, so the combos
                // keep the placeholder and any rows added before the failure.
                CALTARIXComp.CALTARIXErro.caltarixErro caltarixErro = new CALTARIXComp.CALTARIXErro.caltarixErro();
                caltarixErro.CALTARIX_Processar_Erro(e);
            }
            finally
            {
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) myConexao.Fechar();
            }

            // This runs after the try block, so a default selection exists even when loading
            // fails.
            comboBoxEdit_Administradora.SelectedIndex = 0;
            comboBoxEdit_Bandeira.SelectedIndex = 0;

            // ReadOnly and TabStop both follow bEditavel, so locked fields are also skipped by the
            // Tab key.
            comboBoxEdit_Administradora.ReadOnly = !bEditavel;
            comboBoxEdit_Bandeira.ReadOnly = !bEditavel;
            textEdit_Autorizacao.ReadOnly = !bEditavel;
            textEdit_Parcela_Final.ReadOnly = !bEditavel;

            comboBoxEdit_Administradora.TabStop = bEditavel;
            comboBoxEdit_Bandeira.TabStop = bEditavel;
            textEdit_Autorizacao.TabStop = bEditavel;
            textEdit_Parcela_Final.TabStop = bEditavel;
        }

        public void Carregar(Objetos.clsTitulo_Receber titulo)
        {
			// An unset administrator ID selects the placeholder, and any other ID is matched as
			// text, for example 7 matches key "7".
			CALTARIXComp.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Administradora, titulo.Cartao_Administradora_ID != int.MinValue ? titulo.Cartao_Administradora_ID.ToString() : cntVazio);
			CALTARIXComp.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Bandeira, titulo.Cartao_Bandeira_ID);


			textEdit_Autorizacao.Text = titulo.Cartao_Autorizacao;

			myParcela_Final_Original = titulo.Cartao_Parcela_Final;
			// An unset installment is shown as 0, which is why the original value is kept
			// separately.
			textEdit_Parcela_Final.EditValue = titulo.Cartao_Parcela_Final != int.MinValue ? titulo.Cartao_Parcela_Final : 0;
        }

        public void Salvar(Objetos.clsTitulo_Receber titulo)
        {

			int i;

			Dicionario myCombo = CALTARIXComp.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Administradora);
			// A selected key "7" saves 7, while no selection or a key that is not an integer saves
			// int.MinValue.
			titulo.Cartao_Administradora_ID = myCombo != null && int.TryParse(myCombo.Chave, out i) ? i : int.MinValue;

			myCombo = CALTARIXComp.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Bandeira);
			// With no selection the brand is saved as string.Empty rather than null.
			titulo.Cartao_Bandeira_ID = myCombo != null ? myCombo.Chave : string.Empty;

			titulo.Cartao_Autorizacao = textEdit_Autorizacao.Text.Trim();

			// A null EditValue becomes 0, and the value goes through decimal so that both boxed
			// numbers and numeric text convert.
			int myParcela_Final = Convert.ToInt32(Convert.ToDecimal(textEdit_Parcela_Final.EditValue ?? 0));
			// If the title loaded as unset, it was shown as 0, and if it is saved as 0 it goes
			// back to int.MinValue. A title that loaded as 0 saves 0, and typing 3 saves 3 in
			// either case.
			titulo.Cartao_Parcela_Final = (myParcela_Final == 0 && myParcela_Final_Original == int.MinValue) ? int.MinValue : myParcela_Final;
        }

        /// <summary>
        /// Disposes the designer component container before the base control's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer (nao modificar estes campos, estao amarrados ao Form)
        private System.ComponentModel.IContainer components = null;

        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;

        private LayoutControlGroup layoutControlGroup_Cartao;

        private ComboBoxEdit comboBoxEdit_Administradora;
        private ComboBoxEdit comboBoxEdit_Bandeira;
        private TextEdit textEdit_Autorizacao;
        private TextEdit textEdit_Parcela_Final;

        private LayoutControlItem layoutControlItem_Administradora;
        private LayoutControlItem layoutControlItem_Bandeira;
        private LayoutControlItem layoutControlItem_Autorizacao;
        private LayoutControlItem layoutControlItem_Parcela_Final;

        /// <summary>
        /// Lays out one titled group with two rows of two label-editor pairs, with every init and
        /// layout pass suspended until all items are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.comboBoxEdit_Administradora = new ComboBoxEdit();
            this.comboBoxEdit_Bandeira = new ComboBoxEdit();
            this.textEdit_Autorizacao = new TextEdit();
            this.textEdit_Parcela_Final = new TextEdit();
            this.Root = new LayoutControlGroup();
            this.layoutControlGroup_Cartao = new LayoutControlGroup();
            this.layoutControlItem_Administradora = new LayoutControlItem();
            this.layoutControlItem_Bandeira = new LayoutControlItem();
            this.layoutControlItem_Autorizacao = new LayoutControlItem();
            this.layoutControlItem_Parcela_Final = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Administradora.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Bandeira.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Autorizacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Parcela_Final.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cartao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Administradora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bandeira)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Autorizacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcela_Final)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Administradora);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Bandeira);
            this.layoutControl1.Controls.Add(this.textEdit_Autorizacao);
            this.layoutControl1.Controls.Add(this.textEdit_Parcela_Final);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(800, 82);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Administradora
            // 
            this.comboBoxEdit_Administradora.Location = new Point(93, 26);
            this.comboBoxEdit_Administradora.Name = "comboBoxEdit_Administradora";
            this.comboBoxEdit_Administradora.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEdit_Administradora.Size = new Size(304, 20);
            this.comboBoxEdit_Administradora.StyleController = this.layoutControl1;
            this.comboBoxEdit_Administradora.TabIndex = 0;
            // 
            // comboBoxEdit_Bandeira
            // 
            this.comboBoxEdit_Bandeira.Location = new Point(489, 26);
            this.comboBoxEdit_Bandeira.Name = "comboBoxEdit_Bandeira";
            this.comboBoxEdit_Bandeira.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEdit_Bandeira.Size = new Size(306, 20);
            this.comboBoxEdit_Bandeira.StyleController = this.layoutControl1;
            this.comboBoxEdit_Bandeira.TabIndex = 1;
            // 
            // textEdit_Autorizacao
            // 
            this.textEdit_Autorizacao.Location = new Point(93, 50);
            this.textEdit_Autorizacao.Name = "textEdit_Autorizacao";
            this.textEdit_Autorizacao.Size = new Size(304, 20);
            this.textEdit_Autorizacao.StyleController = this.layoutControl1;
            this.textEdit_Autorizacao.TabIndex = 2;
            // 
            // textEdit_Parcela_Final
            // 
            this.textEdit_Parcela_Final.Location = new Point(489, 50);
            this.textEdit_Parcela_Final.Name = "textEdit_Parcela_Final";
            this.textEdit_Parcela_Final.Size = new Size(306, 20);
            this.textEdit_Parcela_Final.StyleController = this.layoutControl1;
            this.textEdit_Parcela_Final.TabIndex = 3;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlGroup_Cartao});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new Size(800, 82);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Cartao
            // 
            this.layoutControlGroup_Cartao.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem_Administradora,
                this.layoutControlItem_Bandeira,
                this.layoutControlItem_Autorizacao,
                this.layoutControlItem_Parcela_Final});
            this.layoutControlGroup_Cartao.Location = new Point(0, 0);
            this.layoutControlGroup_Cartao.Name = "layoutControlGroup_Cartao";
            this.layoutControlGroup_Cartao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Cartao.Size = new Size(800, 82);
            this.layoutControlGroup_Cartao.Text = "Cartão (desdobramento de parcela)";
            // 
            // layoutControlItem_Administradora
            // 
            this.layoutControlItem_Administradora.Control = this.comboBoxEdit_Administradora;
            this.layoutControlItem_Administradora.Location = new Point(0, 0);
            this.layoutControlItem_Administradora.Name = "layoutControlItem_Administradora";
            this.layoutControlItem_Administradora.Size = new Size(396, 24);
            this.layoutControlItem_Administradora.Text = "Administradora:";
            this.layoutControlItem_Administradora.TextSize = new Size(76, 13);
            // 
            // layoutControlItem_Bandeira
            // 
            this.layoutControlItem_Bandeira.Control = this.comboBoxEdit_Bandeira;
            this.layoutControlItem_Bandeira.Location = new Point(396, 0);
            this.layoutControlItem_Bandeira.Name = "layoutControlItem_Bandeira";
            this.layoutControlItem_Bandeira.Size = new Size(398, 24);
            this.layoutControlItem_Bandeira.Text = "Bandeira:";
            this.layoutControlItem_Bandeira.TextSize = new Size(76, 13);
            // 
            // layoutControlItem_Autorizacao
            // 
            this.layoutControlItem_Autorizacao.Control = this.textEdit_Autorizacao;
            this.layoutControlItem_Autorizacao.Location = new Point(0, 24);
            this.layoutControlItem_Autorizacao.Name = "layoutControlItem_Autorizacao";
            this.layoutControlItem_Autorizacao.Size = new Size(396, 31);
            this.layoutControlItem_Autorizacao.Text = "Nº Autorização:";
            this.layoutControlItem_Autorizacao.TextSize = new Size(76, 13);
            // 
            // layoutControlItem_Parcela_Final
            // 
            this.layoutControlItem_Parcela_Final.Control = this.textEdit_Parcela_Final;
            this.layoutControlItem_Parcela_Final.Location = new Point(396, 24);
            this.layoutControlItem_Parcela_Final.Name = "layoutControlItem_Parcela_Final";
            this.layoutControlItem_Parcela_Final.Size = new Size(398, 31);
            this.layoutControlItem_Parcela_Final.Text = "Parcela Final:";
            this.layoutControlItem_Parcela_Final.TextSize = new Size(76, 13);
            // 
            // uscTitulo_Receber_Cartao
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscTitulo_Receber_Cartao";
            this.Size = new Size(800, 82);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Administradora.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Bandeira.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Autorizacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Parcela_Final.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cartao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Administradora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bandeira)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Autorizacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcela_Final)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
