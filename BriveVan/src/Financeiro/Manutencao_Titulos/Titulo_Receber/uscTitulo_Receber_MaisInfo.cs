/*
 * Hosts the extra-information tab of a receivable title: four child panels for invoice, sales
 * order, card and rebate sit inside designer panels, next to an observations memo. Novo or
 * Carregar stores the title and pushes its header record into the children. Salvar later writes
 * the memo, invoice key and order ID back into that same record and lets the card panel write its
 * own part. The rebate section is shown only when the rebate panel reports a rebate after loading.
 */
using BriveVan._Util.Seguranca;
using CALTARIX.Exceptions.Std;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Financeiro.Manutencao_Titulos.Comum;
using BriveVan.Negocios.Financeiro.Titulo_Receber;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using System;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber
{
    public partial class uscTitulo_Receber_MaisInfo : XtraUserControl
    {
        /// <summary>
        /// Set by Novo or Carregar; _Carregar and Salvar dereference it, so one of those must be
        /// called first.
        /// </summary>
        private BriveVan.Negocios.Financeiro.Titulo_Receber.Titulo_Receber myTitulo_Receber;
        private uscTitulo_Receber_Nota_Fiscal myUsc_Nota_Fiscal;
        private uscTitulo_Pedido_Venda myUsc_Pedido_Venda;
        private uscTitulo_Receber_Cartao myUsc_Cartao;
        private uscTitulo_Receber_Rebate myUsc_Rebate;
        /// <summary>
        /// myEditavel is passed to every child panel except rebate, and it decides whether this
        /// control's own editors are locked.
        /// </summary>
        private bool myCarregando = false, myEditavel = false;

        /// <summary>
        /// Raised when the invoice tab unlinked the title from its invoice, so that the form reloads the title.
        /// </summary>
        public event EventHandler Nota_Desatrelada;

        /// <summary>
        /// Whether the invoice tab may open the invoice (false when the title was opened from the invoice screen).
        /// </summary>
        public bool Permitir_Detalhar_Nota
        {
            // The invoice panel is created in the constructor, so this setter works any time after
            // construction.
            set { myUsc_Nota_Fiscal.Permitir_Detalhar = value; }
        }
        public uscTitulo_Receber_MaisInfo(bool bEditavel)
        {
            myEditavel = bEditavel;
            // Must run before the steps below, which use the designer-created panels, memo and
            // layout items.
            this.InitializeComponent();

            // Runs before the children are added, so the locking below reaches only designer
            // controls; each child handles read-only mode through the flag passed to it.
            Inicializar_Componentes();

            myUsc_Nota_Fiscal = new uscTitulo_Receber_Nota_Fiscal(myEditavel) { Dock = DockStyle.Fill };
            panelControl_Nota_Fiscal.Controls.Add(myUsc_Nota_Fiscal);
            // Re-raises the child's event with this control as the sender.
            myUsc_Nota_Fiscal.Desatrelado += (s, e) => Nota_Desatrelada?.Invoke(this, EventArgs.Empty);

            myUsc_Pedido_Venda = new uscTitulo_Pedido_Venda(myEditavel) { Dock = DockStyle.Fill };
            panelControl_Pedido_Venda.Controls.Add(myUsc_Pedido_Venda);

            myUsc_Cartao = new uscTitulo_Receber_Cartao(myEditavel) { Dock = DockStyle.Fill };
            panelControl_Cartao.Controls.Add(myUsc_Cartao);

            myUsc_Rebate = new uscTitulo_Receber_Rebate() { Dock = DockStyle.Fill };
            panelControl_Rebate.Controls.Add(myUsc_Rebate);

            // Hidden until _Carregar finds a rebate, so a new title never shows this section.
            layoutControlItem_Rebate.Visibility = LayoutVisibility.Never;
        }
        private void Inicializar_Componentes()
        {
            // The connection is only opened and closed here; nothing reads from it. A failure is
            // reported through caltarixErro and construction carries on.
            CALTARIX.ConexaoSqlClient db = null;
            try
            {
                db = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            }
            catch (Exception ex)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro caltarixErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                caltarixErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (db != null && db.Estado_Conexao == System.Data.ConnectionState.Open)
                    db.Fechar();
            }

            if (myEditavel)
            {

            }
            else
            {
                // In read-only mode, every editor of each listed kind inside this control is
                // locked.
                this.CALTARIX_Bloquear_Controles_TextEdit(true);
                this.CALTARIX_Bloquear_Controles_MemoEdit(true);
                this.CALTARIX_Bloquear_Controles_SimpleButton(true);
                this.CALTARIX_Bloquear_Controles_ComboBoxEdit(true);
                this.CALTARIX_Bloquear_Controles_SearchLookUpEdit(true);
                this.CALTARIX_Bloquear_Controles_CheckEdit(true);
                this.CALTARIX_Bloquear_Controles_RadioGroup(true);
                this.CALTARIX_Bloquear_Controles_DateEdit(true);
                this.CALTARIX_Bloquear_Controles_Persistencia(true);
            }
        }

        /// <summary>
        /// Invoice and order panels get empty keys and the card panel gets the header record; the
        /// memo and the rebate panel are left as they are.
        /// </summary>
        public void Novo(BriveVan.Negocios.Financeiro.Titulo_Receber.Titulo_Receber titulo)
        {
            myTitulo_Receber = titulo;

            myUsc_Nota_Fiscal.Carregar(string.Empty, string.Empty);
            myUsc_Pedido_Venda.Carregar(string.Empty, string.Empty);
            myUsc_Cartao.Carregar(titulo.Cabecalho.Titulo);
        }
        /// <summary>
        /// Reports failure by returning the exception instead of throwing; null means success.
        /// </summary>
        public Exception Carregar(BriveVan.Negocios.Financeiro.Titulo_Receber.Titulo_Receber titulo)
        {
            try
            {
                myTitulo_Receber = titulo;

                myCarregando = true;
                _Carregar();
                myCarregando = false;
                return null;
            }
            catch (Exception Ex)
            {
                return Ex;
            }
        }
        private void _Carregar()
        {
            BriveVan.Negocios.Financeiro.Titulo_Receber.Titulo_Receber_Cabecalho cabecalho = myTitulo_Receber.Cabecalho;

            memoEdit_Observacoes.Text = cabecalho.Titulo.Observacoes;

            clsTitulo_Receber titulo = cabecalho.Titulo;
            myUsc_Nota_Fiscal.Carregar(titulo.Nota_Fiscal_Propria_ID, titulo.Filial_ID);
            myUsc_Pedido_Venda.Carregar(titulo.Pedido_Venda_ID, titulo.Filial_ID);
            myUsc_Cartao.Carregar(titulo);
            myUsc_Rebate.Carregar(titulo);
            // Reads Tem_Rebate only after myUsc_Rebate.Carregar, so the flag reflects the title
            // just loaded.
            layoutControlItem_Rebate.Visibility = myUsc_Rebate.Tem_Rebate ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        public void Validar(BriveVan._Util.Seguranca.clsRestricoes objRestricoes)
        {
        }
        public Exception Salvar()
        {
            clsTitulo_Receber titulo = myTitulo_Receber.Cabecalho.Titulo;

            titulo.Observacoes = memoEdit_Observacoes.Text;

            string sNota_Fiscal_Prorpria_Pkey = myUsc_Nota_Fiscal.Nota_Fiscal_Propria_Pkey;

            // A null, empty or whitespace key clears the invoice link; otherwise a session-less
            // object carrying only the key is assigned.
            titulo.Nota_Fiscal_Propria = sNota_Fiscal_Prorpria_Pkey.IsNullOrWhiteSpace() ? null : new clsNota_Fiscal_Propria((clsSessao)null) { Pkey = sNota_Fiscal_Prorpria_Pkey };

            titulo.Pedido_Venda_ID = myUsc_Pedido_Venda.Pedido_Venda_ID;

            // The card panel writes its fields into the same record that was just updated above.
            myUsc_Cartao.Salvar(titulo);

            // Returns null on every path; an exception from the steps above propagates to the
            // caller instead of being returned.
            return null;
        }
    }
}
