/*
 * Copies one fiscal exception mapping record, chosen by ID, into a new record for each destination
 * the user ticks: always, inside the state, outside the state, each listed UF, or abroad. Save
 * asks for confirmation, opens one transaction on a new connection, and calls Duplicar once per
 * checked box in a fixed order. It then commits and returns OK. Each UF row has a numeric IVA
 * field whose nonzero value replaces the IVA on that UF's copied exception. ID must be set before
 * Save, because every copy is loaded from it. Close returns Cancel and writes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Fiscal
{
    public class frmMapa_Fiscal_Duplicar_UF : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The first three boxes pick the general destinations. Each of the others maps to exactly
        /// one eUF_Destino value in simpleButton_Salvar_Click.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_Sempre;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Dentro;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Fora;
        private DevExpress.XtraEditors.CheckEdit checkEdit_AC;
        private DevExpress.XtraEditors.CheckEdit checkEdit_AL;
        private DevExpress.XtraEditors.CheckEdit checkEdit_AP;
        private DevExpress.XtraEditors.CheckEdit checkEdit_AM;
        private DevExpress.XtraEditors.CheckEdit checkEdit_BA;
        private DevExpress.XtraEditors.CheckEdit checkEdit_CE;
        private DevExpress.XtraEditors.CheckEdit checkEdit_DF;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ES;
        private DevExpress.XtraEditors.CheckEdit checkEdit_GO;
        private DevExpress.XtraEditors.CheckEdit checkEdit_MA;
        private DevExpress.XtraEditors.CheckEdit checkEdit_MT;
        private DevExpress.XtraEditors.CheckEdit checkEdit_MS;
        private DevExpress.XtraEditors.CheckEdit checkEdit_MG;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PA;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PB;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PR;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PE;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PI;
        private DevExpress.XtraEditors.CheckEdit checkEdit_RJ;
        private DevExpress.XtraEditors.CheckEdit checkEdit_RN;
        private DevExpress.XtraEditors.CheckEdit checkEdit_RS;
        private DevExpress.XtraEditors.CheckEdit checkEdit_RO;
        private DevExpress.XtraEditors.CheckEdit checkEdit_RR;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SC;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SE;
        private DevExpress.XtraEditors.CheckEdit checkEdit_TO;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SP;
        private DevExpress.XtraEditors.CheckEdit checkEdit_EX;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        /// <summary>
        /// Per-UF IVA inputs, read only when the matching box is checked; a value of 0 keeps the
        /// source exception's IVA.
        /// </summary>
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_AC;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_AL;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_AP;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_AM;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_BA;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_CE;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_DF;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_ES;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_GO;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_MA;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_MT;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_MS;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_PR;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_PE;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_PI;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_RJ;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_RN;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_RS;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_RO;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_RR;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_SC;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_SE;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_SP;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_TO;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_PB;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_PA;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_MG;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;

        /// <summary>
        /// Key of the source record that Duplicar reloads for every copy; it stays empty unless the
        /// caller sets it.
        /// </summary>
        public string ID { get { return myID; } set { myID = value; } }

        private string myID = string.Empty;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; the button click handlers are attached later, in Load.
        /// </summary>
        public frmMapa_Fiscal_Duplicar_UF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Because the Save and Close handlers are attached here, the buttons respond only after
        /// the form has loaded.
        /// </summary>
        private void frmMapa_Fiscal_Duplicar_UF_Load(object sender, EventArgs e)
        {
            this.simpleButton_Fechar.Click += (sender_, e_) => { simpleButton_Fechar_Click(sender_, e_); };
            this.simpleButton_Salvar.Click += (sender_, e_) => { simpleButton_Salvar_Click(sender_, e_); };

            Inicializar_Componentes();
        }

        /// <summary>
        /// Answering No returns before any connection or transaction is created, so nothing is
        /// written.
        /// </summary>
        private void simpleButton_Salvar_Click(object sender, EventArgs e)
        {
            // confirma?
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma duplicação para as UF's selecionadas?") == System.Windows.Forms.DialogResult.No)
                return;

            // conexão local de transação
            CALTARIX.ConexaoSqlClient objConexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // All copies share this connection and transaction. Transacao_Commit is reached only
            // if every Duplicar call before it returns normally.
            objConexaoSqlClient.Transacao_Begin();

            // Each checked box gives its own copy, so ticking SEMPRE and a UF creates two records.
            // If no box is checked, the empty transaction is still committed and OK is returned.
            if (this.checkEdit_Sempre.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Todos, 0);
            if (this.checkEdit_Dentro.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Dentro_Estado, 0);
            if (this.checkEdit_Fora.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Fora_Estado, 0);
            // The UF's IVA editor value goes to Duplicar. For example, AC checked with 4.50 gives
            // a copy with IVA 4.50, while AC checked with 0 keeps the source IVA.
            if (this.checkEdit_AC.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Acre, this.evranoTextEditNumero_IVA_AC.Valor);
            if (this.checkEdit_AL.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Alagoas, this.evranoTextEditNumero_IVA_AL.Valor);
            if (this.checkEdit_AP.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Amapa, this.evranoTextEditNumero_IVA_AP.Valor);
            if (this.checkEdit_AM.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Amazonas, this.evranoTextEditNumero_IVA_AM.Valor);
            if (this.checkEdit_BA.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Bahia, this.evranoTextEditNumero_IVA_BA.Valor);
            if (this.checkEdit_CE.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Ceara, this.evranoTextEditNumero_IVA_CE.Valor);
            if (this.checkEdit_DF.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Distrito_Federal, this.evranoTextEditNumero_IVA_DF.Valor);
            if (this.checkEdit_ES.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Espirito_Santo, this.evranoTextEditNumero_IVA_ES.Valor);
            if (this.checkEdit_GO.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Goias, this.evranoTextEditNumero_IVA_GO.Valor);
            if (this.checkEdit_MA.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Maranhao, this.evranoTextEditNumero_IVA_MA.Valor);
            if (this.checkEdit_MT.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Mato_Grosso, this.evranoTextEditNumero_IVA_MT.Valor);
            if (this.checkEdit_MS.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Mato_Grosso_Sul, this.evranoTextEditNumero_IVA_MS.Valor);

            if (this.checkEdit_MG.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Minas_Gerais, this.evranoTextEditNumero_IVA_MG.Valor);
            if (this.checkEdit_PA.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Para, this.evranoTextEditNumero_IVA_PA.Valor);
            if (this.checkEdit_PB.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Paraiba, this.evranoTextEditNumero_IVA_PB.Valor);
            if (this.checkEdit_PR.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Parana, this.evranoTextEditNumero_IVA_PR.Valor);
            if (this.checkEdit_PE.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Pernambuco, this.evranoTextEditNumero_IVA_PE.Valor);
            if (this.checkEdit_PI.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Piaui, this.evranoTextEditNumero_IVA_PI.Valor);
            if (this.checkEdit_RJ.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Rio_de_Janeiro, this.evranoTextEditNumero_IVA_RJ.Valor);
            if (this.checkEdit_RN.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Rio_Grande_Norte, this.evranoTextEditNumero_IVA_RN.Valor);
            if (this.checkEdit_RS.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Rio_Grande_Sul, this.evranoTextEditNumero_IVA_RS.Valor);
            if (this.checkEdit_RO.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Rondonia, this.evranoTextEditNumero_IVA_RO.Valor);
            if (this.checkEdit_RR.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Roraima, this.evranoTextEditNumero_IVA_RR.Valor);

            if (this.checkEdit_SC.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Santa_Catarina, this.evranoTextEditNumero_IVA_SC.Valor);
            if (this.checkEdit_SE.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Sergipe, this.evranoTextEditNumero_IVA_SE.Valor);

            if (this.checkEdit_TO.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Tocantins, this.evranoTextEditNumero_IVA_TO.Valor);
            if (this.checkEdit_SP.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Sao_Paulo, this.evranoTextEditNumero_IVA_SP.Valor);
            // Exterior has no IVA editor, so it always passes 0 and keeps the source IVA, like the
            // three general options.
            if (this.checkEdit_EX.Checked) this.Duplicar(objConexaoSqlClient, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Exterior, 0);

            objConexaoSqlClient.Transacao_Commit(false);

            // On a modal form, setting DialogResult closes it, so the caller sees OK only after
            // the commit line has run.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Reloads the source record, sets the destination, and saves a copy of its fiscal
        /// exception with an optional new IVA. It then saves the record as a new item and renames
        /// the exception after the item's ID. The exception is saved twice, because its final name
        /// depends on an ID that exists only after the item is saved.
        /// </summary>
        private void Duplicar(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino eDestino, decimal dIVA)
        {
            // Built fresh on the shared connection each call, so no state carries over between
            // destinations and every write joins the open transaction.
            BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal objItem = new BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal(Util.Sessao.Sessao_Atual, objConexao);
            objItem.ID = this.myID;
            objItem.Carregar();
            objItem.UF_Destino = eDestino;

            // Loading the exception before blanking its ID means the copy starts with the source's
            // values.
            BriveVan.Objetos.clsExcecao_Fiscal objExcecao_Fiscal = objItem.Excecao_Fiscal;
            objExcecao_Fiscal.Carregar();
            // The blanked ID and the placeholder name mark this as a new exception. The
            // placeholder lasts only until the rename below.
            objExcecao_Fiscal.ID = string.Empty;
            objExcecao_Fiscal.Nome = "TEMP";
            // Zero is treated as "not entered", so a real IVA of 0 cannot be set through this
            // form.
            if (dIVA != 0.0m) objExcecao_Fiscal.IVA = dIVA;
            objExcecao_Fiscal.Salvar();
            // The item must point at the saved copy before its own save, or the new item would
            // keep the source exception.
            objItem.Excecao_Fiscal = objExcecao_Fiscal;

            // Clearing the item ID before Salvar matters because the next step reads objItem.ID,
            // which relies on Salvar filling in the new item's ID.
            objItem.ID = string.Empty;
            objItem.Salvar();

            // corrigir nome da exceção
            objItem.Excecao_Fiscal.Nome = objItem.ID.ToUpper(); //tem que estar em CAIXA ALTA
            objItem.Excecao_Fiscal.Salvar();
        }

        /// <summary>
        /// Sets Cancel and closes without touching the database.
        /// </summary>
        private void simpleButton_Fechar_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

            this.Close();
        }

        /// <summary>
        /// Icons come from a shared resource class and are set at load time rather than in
        /// InitializeComponent.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.simpleButton_Salvar.Image = global::CALTARIX.Resources.Icones_16.Salvar;
            this.simpleButton_Fechar.Image = global::CALTARIX.Resources.Icones_16.Fechar;
        }

        /// <summary>
        /// Releases the designer container when one exists, then the base form's resources.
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
        /// The layout has two columns of check boxes with the IVA editors to their left, while
        /// Exterior and the buttons are anchored to the bottom edge. In the second column, SP sits
        /// above TO even though the fields are declared in the other order. Load is the only event
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkEdit_Sempre = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Dentro = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Fora = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_AC = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_AL = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_AP = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_AM = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_BA = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_CE = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_DF = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ES = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_GO = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_MA = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_MT = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_MS = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_MG = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_PA = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_PB = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_PR = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_PE = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_PI = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_RJ = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_RN = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_RS = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_RO = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_RR = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_SC = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_SE = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_TO = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_SP = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_EX = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.evranoTextEditNumero_IVA_AC = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_AL = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_AP = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_AM = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_BA = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_CE = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_DF = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_ES = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_GO = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_MA = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_MT = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_MS = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_PR = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_PE = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_PI = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_RJ = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_RN = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_RS = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_RO = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_RR = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_SC = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_SE = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_SP = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_TO = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_PB = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_PA = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IVA_MG = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Sempre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Dentro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Fora.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_BA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ES.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_GO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_TO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_EX.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEdit_Sempre
            // 
            this.checkEdit_Sempre.Location = new System.Drawing.Point(77, 29);
            this.checkEdit_Sempre.Name = "checkEdit_Sempre";
            this.checkEdit_Sempre.Properties.Caption = "SEMPRE";
            this.checkEdit_Sempre.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_Sempre.TabIndex = 0;
            // 
            // checkEdit_Dentro
            // 
            this.checkEdit_Dentro.Location = new System.Drawing.Point(77, 54);
            this.checkEdit_Dentro.Name = "checkEdit_Dentro";
            this.checkEdit_Dentro.Properties.Caption = "DENTRO DO ESTADO";
            this.checkEdit_Dentro.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_Dentro.TabIndex = 0;
            // 
            // checkEdit_Fora
            // 
            this.checkEdit_Fora.Location = new System.Drawing.Point(77, 79);
            this.checkEdit_Fora.Name = "checkEdit_Fora";
            this.checkEdit_Fora.Properties.Caption = "FORA DO ESTADO";
            this.checkEdit_Fora.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_Fora.TabIndex = 0;
            // 
            // checkEdit_AC
            // 
            this.checkEdit_AC.Location = new System.Drawing.Point(77, 104);
            this.checkEdit_AC.Name = "checkEdit_AC";
            this.checkEdit_AC.Properties.Caption = "AC - ACRE";
            this.checkEdit_AC.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_AC.TabIndex = 0;
            // 
            // checkEdit_AL
            // 
            this.checkEdit_AL.Location = new System.Drawing.Point(77, 129);
            this.checkEdit_AL.Name = "checkEdit_AL";
            this.checkEdit_AL.Properties.Caption = "AL - ALAGOAS";
            this.checkEdit_AL.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_AL.TabIndex = 0;
            // 
            // checkEdit_AP
            // 
            this.checkEdit_AP.Location = new System.Drawing.Point(77, 154);
            this.checkEdit_AP.Name = "checkEdit_AP";
            this.checkEdit_AP.Properties.Caption = "AP - AMAPA";
            this.checkEdit_AP.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_AP.TabIndex = 0;
            // 
            // checkEdit_AM
            // 
            this.checkEdit_AM.Location = new System.Drawing.Point(77, 179);
            this.checkEdit_AM.Name = "checkEdit_AM";
            this.checkEdit_AM.Properties.Caption = "AM - AMAZONAS";
            this.checkEdit_AM.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_AM.TabIndex = 0;
            // 
            // checkEdit_BA
            // 
            this.checkEdit_BA.Location = new System.Drawing.Point(77, 204);
            this.checkEdit_BA.Name = "checkEdit_BA";
            this.checkEdit_BA.Properties.Caption = "BA - BAHIA";
            this.checkEdit_BA.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_BA.TabIndex = 0;
            // 
            // checkEdit_CE
            // 
            this.checkEdit_CE.Location = new System.Drawing.Point(77, 229);
            this.checkEdit_CE.Name = "checkEdit_CE";
            this.checkEdit_CE.Properties.Caption = "CE - CEARA";
            this.checkEdit_CE.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_CE.TabIndex = 0;
            // 
            // checkEdit_DF
            // 
            this.checkEdit_DF.Location = new System.Drawing.Point(77, 254);
            this.checkEdit_DF.Name = "checkEdit_DF";
            this.checkEdit_DF.Properties.Caption = "DF - DISTRITO FEDERAL";
            this.checkEdit_DF.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_DF.TabIndex = 0;
            // 
            // checkEdit_ES
            // 
            this.checkEdit_ES.Location = new System.Drawing.Point(77, 279);
            this.checkEdit_ES.Name = "checkEdit_ES";
            this.checkEdit_ES.Properties.Caption = "ES - ESPIRITO SANTO";
            this.checkEdit_ES.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_ES.TabIndex = 0;
            // 
            // checkEdit_GO
            // 
            this.checkEdit_GO.Location = new System.Drawing.Point(77, 304);
            this.checkEdit_GO.Name = "checkEdit_GO";
            this.checkEdit_GO.Properties.Caption = "GO - GOIAS";
            this.checkEdit_GO.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_GO.TabIndex = 0;
            // 
            // checkEdit_MA
            // 
            this.checkEdit_MA.Location = new System.Drawing.Point(77, 329);
            this.checkEdit_MA.Name = "checkEdit_MA";
            this.checkEdit_MA.Properties.Caption = "MA - MARANHAO";
            this.checkEdit_MA.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_MA.TabIndex = 0;
            // 
            // checkEdit_MT
            // 
            this.checkEdit_MT.Location = new System.Drawing.Point(77, 354);
            this.checkEdit_MT.Name = "checkEdit_MT";
            this.checkEdit_MT.Properties.Caption = "MT - MATO GROSSO";
            this.checkEdit_MT.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_MT.TabIndex = 0;
            // 
            // checkEdit_MS
            // 
            this.checkEdit_MS.Location = new System.Drawing.Point(77, 379);
            this.checkEdit_MS.Name = "checkEdit_MS";
            this.checkEdit_MS.Properties.Caption = "MS - MATO GROSSO DO SUL";
            this.checkEdit_MS.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_MS.TabIndex = 0;
            // 
            // checkEdit_MG
            // 
            this.checkEdit_MG.Location = new System.Drawing.Point(329, 29);
            this.checkEdit_MG.Name = "checkEdit_MG";
            this.checkEdit_MG.Properties.Caption = "MG - MINAS GERAIS";
            this.checkEdit_MG.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_MG.TabIndex = 0;
            // 
            // checkEdit_PA
            // 
            this.checkEdit_PA.Location = new System.Drawing.Point(329, 54);
            this.checkEdit_PA.Name = "checkEdit_PA";
            this.checkEdit_PA.Properties.Caption = "PA - PARA";
            this.checkEdit_PA.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_PA.TabIndex = 0;
            // 
            // checkEdit_PB
            // 
            this.checkEdit_PB.Location = new System.Drawing.Point(329, 79);
            this.checkEdit_PB.Name = "checkEdit_PB";
            this.checkEdit_PB.Properties.Caption = "PB - PARAIBA";
            this.checkEdit_PB.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_PB.TabIndex = 0;
            // 
            // checkEdit_PR
            // 
            this.checkEdit_PR.Location = new System.Drawing.Point(329, 104);
            this.checkEdit_PR.Name = "checkEdit_PR";
            this.checkEdit_PR.Properties.Caption = "PR - PARANA";
            this.checkEdit_PR.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_PR.TabIndex = 0;
            // 
            // checkEdit_PE
            // 
            this.checkEdit_PE.Location = new System.Drawing.Point(329, 129);
            this.checkEdit_PE.Name = "checkEdit_PE";
            this.checkEdit_PE.Properties.Caption = "PE - PERNAMBUCO";
            this.checkEdit_PE.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_PE.TabIndex = 0;
            // 
            // checkEdit_PI
            // 
            this.checkEdit_PI.Location = new System.Drawing.Point(329, 154);
            this.checkEdit_PI.Name = "checkEdit_PI";
            this.checkEdit_PI.Properties.Caption = "PI - PIAUI";
            this.checkEdit_PI.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_PI.TabIndex = 0;
            // 
            // checkEdit_RJ
            // 
            this.checkEdit_RJ.Location = new System.Drawing.Point(329, 179);
            this.checkEdit_RJ.Name = "checkEdit_RJ";
            this.checkEdit_RJ.Properties.Caption = "RJ - RIO DE JANEIRO";
            this.checkEdit_RJ.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_RJ.TabIndex = 0;
            // 
            // checkEdit_RN
            // 
            this.checkEdit_RN.Location = new System.Drawing.Point(329, 204);
            this.checkEdit_RN.Name = "checkEdit_RN";
            this.checkEdit_RN.Properties.Caption = "RN - RIO GRANDE DO NORTE";
            this.checkEdit_RN.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_RN.TabIndex = 0;
            // 
            // checkEdit_RS
            // 
            this.checkEdit_RS.Location = new System.Drawing.Point(329, 229);
            this.checkEdit_RS.Name = "checkEdit_RS";
            this.checkEdit_RS.Properties.Caption = "RS - RIO GRANDE DO SUL";
            this.checkEdit_RS.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_RS.TabIndex = 0;
            // 
            // checkEdit_RO
            // 
            this.checkEdit_RO.Location = new System.Drawing.Point(329, 254);
            this.checkEdit_RO.Name = "checkEdit_RO";
            this.checkEdit_RO.Properties.Caption = "RO - RONDONIA";
            this.checkEdit_RO.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_RO.TabIndex = 0;
            // 
            // checkEdit_RR
            // 
            this.checkEdit_RR.Location = new System.Drawing.Point(329, 279);
            this.checkEdit_RR.Name = "checkEdit_RR";
            this.checkEdit_RR.Properties.Caption = "RR - RORAIMA";
            this.checkEdit_RR.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_RR.TabIndex = 0;
            // 
            // checkEdit_SC
            // 
            this.checkEdit_SC.Location = new System.Drawing.Point(329, 304);
            this.checkEdit_SC.Name = "checkEdit_SC";
            this.checkEdit_SC.Properties.Caption = "SC - SANTA CATARINA";
            this.checkEdit_SC.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_SC.TabIndex = 0;
            // 
            // checkEdit_SE
            // 
            this.checkEdit_SE.Location = new System.Drawing.Point(329, 329);
            this.checkEdit_SE.Name = "checkEdit_SE";
            this.checkEdit_SE.Properties.Caption = "SE - SERGIPE";
            this.checkEdit_SE.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_SE.TabIndex = 0;
            // 
            // checkEdit_TO
            // 
            this.checkEdit_TO.Location = new System.Drawing.Point(329, 379);
            this.checkEdit_TO.Name = "checkEdit_TO";
            this.checkEdit_TO.Properties.Caption = "TO - TOCANTINS";
            this.checkEdit_TO.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_TO.TabIndex = 0;
            // 
            // checkEdit_SP
            // 
            this.checkEdit_SP.Location = new System.Drawing.Point(329, 354);
            this.checkEdit_SP.Name = "checkEdit_SP";
            this.checkEdit_SP.Properties.Caption = "SP - SÃO PAULO";
            this.checkEdit_SP.Size = new System.Drawing.Size(202, 19);
            this.checkEdit_SP.TabIndex = 0;
            // 
            // checkEdit_EX
            // 
            this.checkEdit_EX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkEdit_EX.Location = new System.Drawing.Point(12, 431);
            this.checkEdit_EX.Name = "checkEdit_EX";
            this.checkEdit_EX.Properties.Caption = "EX - EXTERIOR";
            this.checkEdit_EX.Size = new System.Drawing.Size(118, 19);
            this.checkEdit_EX.TabIndex = 0;
            // 
            // simpleButton_Salvar
            // 
            this.simpleButton_Salvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButton_Salvar.Appearance.Options.UseFont = true;
            this.simpleButton_Salvar.Location = new System.Drawing.Point(278, 415);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new System.Drawing.Size(114, 34);
            this.simpleButton_Salvar.TabIndex = 20;
            this.simpleButton_Salvar.Text = "&Salvar";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.Location = new System.Drawing.Point(398, 415);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(114, 34);
            this.simpleButton_Fechar.TabIndex = 21;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // evranoTextEditNumero_IVA_AC
            // 
            this.evranoTextEditNumero_IVA_AC.Location = new System.Drawing.Point(11, 103);
            this.evranoTextEditNumero_IVA_AC.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_AC.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_AC.Name = "evranoTextEditNumero_IVA_AC";
            this.evranoTextEditNumero_IVA_AC.ReadOnly = false;
            this.evranoTextEditNumero_IVA_AC.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_AC.TabIndex = 22;
            this.evranoTextEditNumero_IVA_AC.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_AL
            // 
            this.evranoTextEditNumero_IVA_AL.Location = new System.Drawing.Point(11, 128);
            this.evranoTextEditNumero_IVA_AL.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_AL.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_AL.Name = "evranoTextEditNumero_IVA_AL";
            this.evranoTextEditNumero_IVA_AL.ReadOnly = false;
            this.evranoTextEditNumero_IVA_AL.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_AL.TabIndex = 22;
            this.evranoTextEditNumero_IVA_AL.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_AP
            // 
            this.evranoTextEditNumero_IVA_AP.Location = new System.Drawing.Point(11, 153);
            this.evranoTextEditNumero_IVA_AP.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_AP.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_AP.Name = "evranoTextEditNumero_IVA_AP";
            this.evranoTextEditNumero_IVA_AP.ReadOnly = false;
            this.evranoTextEditNumero_IVA_AP.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_AP.TabIndex = 22;
            this.evranoTextEditNumero_IVA_AP.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_AM
            // 
            this.evranoTextEditNumero_IVA_AM.Location = new System.Drawing.Point(11, 178);
            this.evranoTextEditNumero_IVA_AM.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_AM.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_AM.Name = "evranoTextEditNumero_IVA_AM";
            this.evranoTextEditNumero_IVA_AM.ReadOnly = false;
            this.evranoTextEditNumero_IVA_AM.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_AM.TabIndex = 22;
            this.evranoTextEditNumero_IVA_AM.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_BA
            // 
            this.evranoTextEditNumero_IVA_BA.Location = new System.Drawing.Point(11, 203);
            this.evranoTextEditNumero_IVA_BA.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_BA.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_BA.Name = "evranoTextEditNumero_IVA_BA";
            this.evranoTextEditNumero_IVA_BA.ReadOnly = false;
            this.evranoTextEditNumero_IVA_BA.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_BA.TabIndex = 22;
            this.evranoTextEditNumero_IVA_BA.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_CE
            // 
            this.evranoTextEditNumero_IVA_CE.Location = new System.Drawing.Point(11, 228);
            this.evranoTextEditNumero_IVA_CE.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_CE.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_CE.Name = "evranoTextEditNumero_IVA_CE";
            this.evranoTextEditNumero_IVA_CE.ReadOnly = false;
            this.evranoTextEditNumero_IVA_CE.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_CE.TabIndex = 22;
            this.evranoTextEditNumero_IVA_CE.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_DF
            // 
            this.evranoTextEditNumero_IVA_DF.Location = new System.Drawing.Point(11, 253);
            this.evranoTextEditNumero_IVA_DF.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_DF.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_DF.Name = "evranoTextEditNumero_IVA_DF";
            this.evranoTextEditNumero_IVA_DF.ReadOnly = false;
            this.evranoTextEditNumero_IVA_DF.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_DF.TabIndex = 22;
            this.evranoTextEditNumero_IVA_DF.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_ES
            // 
            this.evranoTextEditNumero_IVA_ES.Location = new System.Drawing.Point(11, 278);
            this.evranoTextEditNumero_IVA_ES.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_ES.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_ES.Name = "evranoTextEditNumero_IVA_ES";
            this.evranoTextEditNumero_IVA_ES.ReadOnly = false;
            this.evranoTextEditNumero_IVA_ES.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_ES.TabIndex = 22;
            this.evranoTextEditNumero_IVA_ES.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_GO
            // 
            this.evranoTextEditNumero_IVA_GO.Location = new System.Drawing.Point(11, 303);
            this.evranoTextEditNumero_IVA_GO.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_GO.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_GO.Name = "evranoTextEditNumero_IVA_GO";
            this.evranoTextEditNumero_IVA_GO.ReadOnly = false;
            this.evranoTextEditNumero_IVA_GO.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_GO.TabIndex = 22;
            this.evranoTextEditNumero_IVA_GO.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_MA
            // 
            this.evranoTextEditNumero_IVA_MA.Location = new System.Drawing.Point(11, 328);
            this.evranoTextEditNumero_IVA_MA.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_MA.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_MA.Name = "evranoTextEditNumero_IVA_MA";
            this.evranoTextEditNumero_IVA_MA.ReadOnly = false;
            this.evranoTextEditNumero_IVA_MA.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_MA.TabIndex = 22;
            this.evranoTextEditNumero_IVA_MA.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_MT
            // 
            this.evranoTextEditNumero_IVA_MT.Location = new System.Drawing.Point(11, 353);
            this.evranoTextEditNumero_IVA_MT.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_MT.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_MT.Name = "evranoTextEditNumero_IVA_MT";
            this.evranoTextEditNumero_IVA_MT.ReadOnly = false;
            this.evranoTextEditNumero_IVA_MT.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_MT.TabIndex = 22;
            this.evranoTextEditNumero_IVA_MT.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_MS
            // 
            this.evranoTextEditNumero_IVA_MS.Location = new System.Drawing.Point(11, 378);
            this.evranoTextEditNumero_IVA_MS.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_MS.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_MS.Name = "evranoTextEditNumero_IVA_MS";
            this.evranoTextEditNumero_IVA_MS.ReadOnly = false;
            this.evranoTextEditNumero_IVA_MS.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_MS.TabIndex = 22;
            this.evranoTextEditNumero_IVA_MS.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_PR
            // 
            this.evranoTextEditNumero_IVA_PR.Location = new System.Drawing.Point(263, 103);
            this.evranoTextEditNumero_IVA_PR.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_PR.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_PR.Name = "evranoTextEditNumero_IVA_PR";
            this.evranoTextEditNumero_IVA_PR.ReadOnly = false;
            this.evranoTextEditNumero_IVA_PR.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_PR.TabIndex = 22;
            this.evranoTextEditNumero_IVA_PR.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_PE
            // 
            this.evranoTextEditNumero_IVA_PE.Location = new System.Drawing.Point(263, 128);
            this.evranoTextEditNumero_IVA_PE.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_PE.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_PE.Name = "evranoTextEditNumero_IVA_PE";
            this.evranoTextEditNumero_IVA_PE.ReadOnly = false;
            this.evranoTextEditNumero_IVA_PE.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_PE.TabIndex = 22;
            this.evranoTextEditNumero_IVA_PE.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_PI
            // 
            this.evranoTextEditNumero_IVA_PI.Location = new System.Drawing.Point(263, 153);
            this.evranoTextEditNumero_IVA_PI.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_PI.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_PI.Name = "evranoTextEditNumero_IVA_PI";
            this.evranoTextEditNumero_IVA_PI.ReadOnly = false;
            this.evranoTextEditNumero_IVA_PI.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_PI.TabIndex = 22;
            this.evranoTextEditNumero_IVA_PI.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_RJ
            // 
            this.evranoTextEditNumero_IVA_RJ.Location = new System.Drawing.Point(263, 178);
            this.evranoTextEditNumero_IVA_RJ.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_RJ.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_RJ.Name = "evranoTextEditNumero_IVA_RJ";
            this.evranoTextEditNumero_IVA_RJ.ReadOnly = false;
            this.evranoTextEditNumero_IVA_RJ.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_RJ.TabIndex = 22;
            this.evranoTextEditNumero_IVA_RJ.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_RN
            // 
            this.evranoTextEditNumero_IVA_RN.Location = new System.Drawing.Point(263, 203);
            this.evranoTextEditNumero_IVA_RN.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_RN.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_RN.Name = "evranoTextEditNumero_IVA_RN";
            this.evranoTextEditNumero_IVA_RN.ReadOnly = false;
            this.evranoTextEditNumero_IVA_RN.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_RN.TabIndex = 22;
            this.evranoTextEditNumero_IVA_RN.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_RS
            // 
            this.evranoTextEditNumero_IVA_RS.Location = new System.Drawing.Point(263, 228);
            this.evranoTextEditNumero_IVA_RS.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_RS.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_RS.Name = "evranoTextEditNumero_IVA_RS";
            this.evranoTextEditNumero_IVA_RS.ReadOnly = false;
            this.evranoTextEditNumero_IVA_RS.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_RS.TabIndex = 22;
            this.evranoTextEditNumero_IVA_RS.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_RO
            // 
            this.evranoTextEditNumero_IVA_RO.Location = new System.Drawing.Point(263, 253);
            this.evranoTextEditNumero_IVA_RO.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_RO.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_RO.Name = "evranoTextEditNumero_IVA_RO";
            this.evranoTextEditNumero_IVA_RO.ReadOnly = false;
            this.evranoTextEditNumero_IVA_RO.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_RO.TabIndex = 22;
            this.evranoTextEditNumero_IVA_RO.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_RR
            // 
            this.evranoTextEditNumero_IVA_RR.Location = new System.Drawing.Point(263, 278);
            this.evranoTextEditNumero_IVA_RR.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_RR.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_RR.Name = "evranoTextEditNumero_IVA_RR";
            this.evranoTextEditNumero_IVA_RR.ReadOnly = false;
            this.evranoTextEditNumero_IVA_RR.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_RR.TabIndex = 22;
            this.evranoTextEditNumero_IVA_RR.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_SC
            // 
            this.evranoTextEditNumero_IVA_SC.Location = new System.Drawing.Point(263, 303);
            this.evranoTextEditNumero_IVA_SC.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_SC.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_SC.Name = "evranoTextEditNumero_IVA_SC";
            this.evranoTextEditNumero_IVA_SC.ReadOnly = false;
            this.evranoTextEditNumero_IVA_SC.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_SC.TabIndex = 22;
            this.evranoTextEditNumero_IVA_SC.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_SE
            // 
            this.evranoTextEditNumero_IVA_SE.Location = new System.Drawing.Point(263, 328);
            this.evranoTextEditNumero_IVA_SE.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_SE.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_SE.Name = "evranoTextEditNumero_IVA_SE";
            this.evranoTextEditNumero_IVA_SE.ReadOnly = false;
            this.evranoTextEditNumero_IVA_SE.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_SE.TabIndex = 22;
            this.evranoTextEditNumero_IVA_SE.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_SP
            // 
            this.evranoTextEditNumero_IVA_SP.Location = new System.Drawing.Point(263, 353);
            this.evranoTextEditNumero_IVA_SP.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_SP.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_SP.Name = "evranoTextEditNumero_IVA_SP";
            this.evranoTextEditNumero_IVA_SP.ReadOnly = false;
            this.evranoTextEditNumero_IVA_SP.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_SP.TabIndex = 22;
            this.evranoTextEditNumero_IVA_SP.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_TO
            // 
            this.evranoTextEditNumero_IVA_TO.Location = new System.Drawing.Point(263, 378);
            this.evranoTextEditNumero_IVA_TO.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_TO.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_TO.Name = "evranoTextEditNumero_IVA_TO";
            this.evranoTextEditNumero_IVA_TO.ReadOnly = false;
            this.evranoTextEditNumero_IVA_TO.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_TO.TabIndex = 22;
            this.evranoTextEditNumero_IVA_TO.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_PB
            // 
            this.evranoTextEditNumero_IVA_PB.Location = new System.Drawing.Point(263, 78);
            this.evranoTextEditNumero_IVA_PB.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_PB.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_PB.Name = "evranoTextEditNumero_IVA_PB";
            this.evranoTextEditNumero_IVA_PB.ReadOnly = false;
            this.evranoTextEditNumero_IVA_PB.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_PB.TabIndex = 22;
            this.evranoTextEditNumero_IVA_PB.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_PA
            // 
            this.evranoTextEditNumero_IVA_PA.Location = new System.Drawing.Point(263, 53);
            this.evranoTextEditNumero_IVA_PA.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_PA.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_PA.Name = "evranoTextEditNumero_IVA_PA";
            this.evranoTextEditNumero_IVA_PA.ReadOnly = false;
            this.evranoTextEditNumero_IVA_PA.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_PA.TabIndex = 22;
            this.evranoTextEditNumero_IVA_PA.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // evranoTextEditNumero_IVA_MG
            // 
            this.evranoTextEditNumero_IVA_MG.Location = new System.Drawing.Point(263, 28);
            this.evranoTextEditNumero_IVA_MG.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_IVA_MG.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_IVA_MG.Name = "evranoTextEditNumero_IVA_MG";
            this.evranoTextEditNumero_IVA_MG.ReadOnly = false;
            this.evranoTextEditNumero_IVA_MG.Size = new System.Drawing.Size(61, 20);
            this.evranoTextEditNumero_IVA_MG.TabIndex = 22;
            this.evranoTextEditNumero_IVA_MG.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Location = new System.Drawing.Point(263, 9);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(34, 13);
            this.labelControl2.TabIndex = 24;
            this.labelControl2.Text = "%IVA";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Location = new System.Drawing.Point(12, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(34, 13);
            this.labelControl1.TabIndex = 24;
            this.labelControl1.Text = "%IVA";
            // 
            // frmMapa_Fiscal_Duplicar_UF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 461);
            this.ControlBox = false;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.evranoTextEditNumero_IVA_MS);
            this.Controls.Add(this.evranoTextEditNumero_IVA_MT);
            this.Controls.Add(this.evranoTextEditNumero_IVA_MA);
            this.Controls.Add(this.evranoTextEditNumero_IVA_GO);
            this.Controls.Add(this.evranoTextEditNumero_IVA_ES);
            this.Controls.Add(this.evranoTextEditNumero_IVA_DF);
            this.Controls.Add(this.evranoTextEditNumero_IVA_CE);
            this.Controls.Add(this.evranoTextEditNumero_IVA_BA);
            this.Controls.Add(this.evranoTextEditNumero_IVA_AM);
            this.Controls.Add(this.evranoTextEditNumero_IVA_AP);
            this.Controls.Add(this.evranoTextEditNumero_IVA_AL);
            this.Controls.Add(this.evranoTextEditNumero_IVA_TO);
            this.Controls.Add(this.evranoTextEditNumero_IVA_SP);
            this.Controls.Add(this.evranoTextEditNumero_IVA_SE);
            this.Controls.Add(this.evranoTextEditNumero_IVA_SC);
            this.Controls.Add(this.evranoTextEditNumero_IVA_RR);
            this.Controls.Add(this.evranoTextEditNumero_IVA_RO);
            this.Controls.Add(this.evranoTextEditNumero_IVA_RS);
            this.Controls.Add(this.evranoTextEditNumero_IVA_RN);
            this.Controls.Add(this.evranoTextEditNumero_IVA_RJ);
            this.Controls.Add(this.evranoTextEditNumero_IVA_PI);
            this.Controls.Add(this.evranoTextEditNumero_IVA_PE);
            this.Controls.Add(this.evranoTextEditNumero_IVA_MG);
            this.Controls.Add(this.evranoTextEditNumero_IVA_PA);
            this.Controls.Add(this.evranoTextEditNumero_IVA_PB);
            this.Controls.Add(this.evranoTextEditNumero_IVA_PR);
            this.Controls.Add(this.evranoTextEditNumero_IVA_AC);
            this.Controls.Add(this.simpleButton_Salvar);
            this.Controls.Add(this.simpleButton_Fechar);
            this.Controls.Add(this.checkEdit_SP);
            this.Controls.Add(this.checkEdit_MS);
            this.Controls.Add(this.checkEdit_TO);
            this.Controls.Add(this.checkEdit_MT);
            this.Controls.Add(this.checkEdit_SE);
            this.Controls.Add(this.checkEdit_MA);
            this.Controls.Add(this.checkEdit_SC);
            this.Controls.Add(this.checkEdit_GO);
            this.Controls.Add(this.checkEdit_RR);
            this.Controls.Add(this.checkEdit_ES);
            this.Controls.Add(this.checkEdit_RO);
            this.Controls.Add(this.checkEdit_DF);
            this.Controls.Add(this.checkEdit_RS);
            this.Controls.Add(this.checkEdit_CE);
            this.Controls.Add(this.checkEdit_RN);
            this.Controls.Add(this.checkEdit_BA);
            this.Controls.Add(this.checkEdit_RJ);
            this.Controls.Add(this.checkEdit_AM);
            this.Controls.Add(this.checkEdit_PI);
            this.Controls.Add(this.checkEdit_AP);
            this.Controls.Add(this.checkEdit_PE);
            this.Controls.Add(this.checkEdit_AL);
            this.Controls.Add(this.checkEdit_PR);
            this.Controls.Add(this.checkEdit_AC);
            this.Controls.Add(this.checkEdit_PB);
            this.Controls.Add(this.checkEdit_Fora);
            this.Controls.Add(this.checkEdit_PA);
            this.Controls.Add(this.checkEdit_Dentro);
            this.Controls.Add(this.checkEdit_EX);
            this.Controls.Add(this.checkEdit_MG);
            this.Controls.Add(this.checkEdit_Sempre);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmMapa_Fiscal_Duplicar_UF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mapa Fiscal - Duplicar para UF";
            this.Load += new System.EventHandler(this.frmMapa_Fiscal_Duplicar_UF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Sempre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Dentro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Fora.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_BA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ES.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_GO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_TO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_EX.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
