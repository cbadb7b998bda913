/*
 * Holds a linked title whose discount and interest setters keep the settlement amount in step, and
 * a dialog that collects a payment condition and a base date for splitting due dates. On load the
 * form attaches its button handlers, sets icons, defaults the date to now and fills the
 * payment-condition lookup through a connection it then closes. Saving needs a selected condition
 * and a Yes confirmation before returning OK, and the choices are exposed through
 * Condicao_Pagamento and Data_Base.
 */
using DevExpress.Utils;
using System;
using System.Windows.Forms;

namespace BriveVan.Financeiro
{
    public class clsTitulo_Vinculado
    {
        private decimal myAplicar_Juros;
        private decimal myAplicar_Desconto;

        public string     ID { get; set; }
        public string     Documento { get; set; }
		public string     Descricao { get; set; }
        public DateTime   Vencimento { get; set; }
        public string     Pagador_Beneficiario { get; set; }
        public decimal    Valor_Liquido { get; set; }
		public decimal    Aplicar_Quitacao { get; set; }
		/// <summary>
		/// Only the change from the previous discount is taken off the settlement. With settlement
		/// 100, setting discount 10 gives 90, and then setting it to 4 gives 96. Assign
		/// Aplicar_Quitacao first, because a later direct assignment discards this adjustment.
		/// </summary>
		public decimal    Aplicar_Desconto { get { return myAplicar_Desconto; } set { Aplicar_Quitacao -= (value - myAplicar_Desconto); myAplicar_Desconto = value; } }
		/// <summary>
		/// Works like the discount but adds the change. Settlement 100 with interest 5 becomes 105,
		/// and setting interest back to 0 returns it to 100.
		/// </summary>
		public decimal    Aplicar_Juros { get { return myAplicar_Juros; } set { Aplicar_Quitacao += (value - myAplicar_Juros); myAplicar_Juros = value; } }
	}

    public partial class frmPre_Despesa_Desdobramento : DevExpress.XtraEditors.XtraForm
    {
        public BriveVan.Objetos.clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                return uscFiltro_Condicao_Pagto_Persistencia_Simples_Condicao.Condicao_Pagamento;
            }
        }

        public DateTime Data_Base
        {
            get
            {
                return dateEdit_Data_Base.DateTime;
            }
        }

        public frmPre_Despesa_Desdobramento()
        {
            InitializeComponent();
        }

        private void frmPre_Despesa_Desdobramento_Load(object sender, EventArgs e)
        {
            this.simpleButton_Fechar.Click += simpleButton_Fechar_Click;
            this.simpleButton_Salvar.Click += simpleButton_Salvar_Click;

            Inicializar_Componentes();
        }

        private void simpleButton_Salvar_Click(object sender, EventArgs e)
        {
            // With no condition selected, the form stays open and DialogResult is left unchanged.
            if (uscFiltro_Condicao_Pagto_Persistencia_Simples_Condicao.Condicao_Pagamento == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione a condição de pagamento.");
                return;
            }

            // Answering No keeps the dialog open for further edits.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma geração da Pré-Despesa?") == DialogResult.Yes)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void simpleButton_Fechar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void Inicializar_Componentes()
        {
            this.simpleButton_Fechar.Image = CALTARIX.Resources.Icones_16.Fechar;
            this.simpleButton_Salvar.Image = CALTARIX.Resources.Icones_16.Salvar;

            this.dateEdit_Data_Base.DateTime = DateTime.Now;
            // Stops the user from clearing the date, so Data_Base keeps returning a chosen date.
            this.dateEdit_Data_Base.Properties.AllowNullInput = DefaultBoolean.False;

            CALTARIX.ConexaoSqlClient xConn = null;

            try
            {
                xConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                uscFiltro_Condicao_Pagto_Persistencia_Simples_Condicao.CALTARIX_Permitir_Opcao_Todos = false;
                // Only purchase conditions are offered, and there is no "all" option.
                uscFiltro_Condicao_Pagto_Persistencia_Simples_Condicao.CALTARIX_Carregar(xConn, BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit.eModo.Apenas_Compra, false);
            }
            catch (Exception ex)
            {
                // A load failure is reported and the form still opens, with the lookup possibly
                // empty.
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // Closes only an open connection, which also covers a failed constructor that
                // leaves xConn null.
                if (xConn != null && xConn.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    xConn.Fechar();
                }
            }
        }
    }
}
