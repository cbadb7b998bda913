/*
 * Shows, in a read-only text box, which single business record a follow-up event is linked to,
 * along with clear, associate and detail buttons. Callers set one or more of the record properties
 * and then call CALTARIX_Carregar. That method checks the properties in a fixed priority order and
 * formats the first non-null one with a template stored by Inicializar_Componentes.
 * CALTARIX_Limpar nulls every property and reloads, so the box falls back to the free-event text.
 * Multiple-entry mode ignores the properties and hides all three buttons through their layout
 * items.
 */
#region Usings
using BriveVan.Objetos;
using System;
using System.Windows.Forms;
#endregion

namespace BriveVan.CRM.FollowUp
{
    public partial class uscEvento_FollowUp_Relacionamento : DevExpress.XtraEditors.XtraUserControl
    {
        #region Atributos
        /// <summary>
        /// Display templates, filled once by Inicializar_Componentes from the constructor. They are
        /// read only by CALTARIX_Carregar, so they are already set before any load can run.
        /// </summary>
        private string myTexto_Evento_Multiplo;
        private string myTexto_Evento_Livre;
        private string myTexto_Evento_Cliente;
        private string myTexto_Evento_Fornecedor;
        private string myTexto_Evento_Nota_Fiscal_Propria;
        private string myTexto_Evento_Orcamento;
        private string myTexto_Evento_Pedido_Venda;
        private string myTexto_Evento_Pedido_Compra;
        private string myTexto_Evento_Ordem_Producao;
        private string myTexto_Evento_Ordem_Servico;
        private string myTexto_Evento_Projeto;
        private string myTexto_Evento_Titulo_Pagar;
        private string myTexto_Evento_Titulo_Receber;
        #endregion

        #region Propriedades

        /// <summary>
        /// Setting any of these properties only stores the value. The display changes only when
        /// CALTARIX_Carregar is called.
        /// </summary>
        public clsCliente Cliente { get; set; }
        /// <summary>
        /// More than one of these may be non-null at the same time, but only one is shown.
        /// CALTARIX_Carregar checks them in this order: Nota_Fiscal_Propria, Orcamento,
        /// Ordem_Servico, Pedido_Venda, Pedido_Compra, Ordem_Producao, Titulo_Pagar,
        /// Titulo_Receber, Cliente, Fornecedor, Projeto. That is not the order they are declared
        /// here.
        /// </summary>
        public clsFornecedor Fornecedor { get; set; }
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria { get; set; }
        public clsOrcamento Orcamento { get; set; }
        public clsOrdem_Servico Ordem_Servico { get; set; }
        public clsPedido_Venda Pedido_Venda { get; set; }
        public clsPedido_Compra Pedido_Compra { get; set; }
        public clsOrdem_Producao Ordem_Producao { get; set; }
        public clsProjeto Projeto { get; set; }
        public clsTitulo_Pagar Titulo_Pagar { get; set; }
        public clsTitulo_Receber Titulo_Receber { get; set; }
        #endregion

        public uscEvento_FollowUp_Relacionamento()
        {
            // Must run before Inicializar_Componentes, which sets the Tag on textEdit_Entidade;
            // that field is created here. The text box starts empty because the designer gives it
            // no Text, and it stays empty until the first CALTARIX_Carregar.
            InitializeComponent();

            Inicializar_Componentes();

            // Clicking clear drops every link and reloads in single mode. The box then reads
            // "Evento Livre", and clear and detail are disabled until a record is linked and
            // loaded again.
            simpleButton_Limpar.Click += (s, e) => { CALTARIX_Limpar(); };

        }

        #region Inicializadores
        private void Inicializar_Componentes()
        {
            // Display templates for each kind of link, used with String.Format in
            // CALTARIX_Carregar. Each template's placeholders must match the arguments passed
            // there.
            myTexto_Evento_Multiplo = "Lançamento Múltiplo";
            myTexto_Evento_Livre = "Evento Livre";
            myTexto_Evento_Cliente = "Cliente {0} - {1}";
            myTexto_Evento_Fornecedor = "fornecedor {0} - {1}";
            myTexto_Evento_Nota_Fiscal_Propria = "Nota Fiscal Própria {0}";
            myTexto_Evento_Orcamento = "Orçamento {0}";
            myTexto_Evento_Pedido_Venda = "Pedido Venda {0}";
            myTexto_Evento_Pedido_Compra = "Pedido Compra {0}";
            myTexto_Evento_Ordem_Producao = "Ordem de Produção {0}";
            myTexto_Evento_Ordem_Servico = "Ordem de Serviço {0}";
            myTexto_Evento_Projeto = "Projeto ID {0}";
            myTexto_Evento_Titulo_Pagar = "Título a Pagar {0}";
            myTexto_Evento_Titulo_Receber = "Título a Receber {0}";

            this.textEdit_Entidade.Tag = "#IGNORAR_CALTARIX_Bloquear_Controles";
            
        }
        #endregion

        #region Verbos
        /// <summary>
        /// Nulls all eleven link properties, so the chain in CALTARIX_Carregar falls through to its
        /// final else. The associate button's Enabled state is not touched here.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            this.Cliente = null;
            this.Fornecedor = null;
            this.Nota_Fiscal_Propria = null;
            this.Orcamento = null;
            this.Ordem_Servico = null;
            this.Pedido_Venda = null;
            this.Pedido_Compra = null;
            this.Ordem_Producao = null;
            this.Projeto = null;
            this.Titulo_Pagar = null;
            this.Titulo_Receber = null;

            // The argument must be false here. With true, the box would show the multiple-entry
            // text and hide the buttons, whatever was just cleared.
            CALTARIX_Carregar(false);

        }
        /// <summary>
        /// Sets all three buttons together. A later CALTARIX_Carregar(false) re-enables clear and
        /// detail whenever a record is linked, so call this after loading to keep the control
        /// locked.
        /// </summary>
        public void CALTARIX_Bloquear(bool bBloquear)
        {
            // Only Enabled is changed, never layout Visibility. Buttons hidden by multiple-entry
            // mode stay hidden even when unlocked.
            simpleButton_Limpar.Enabled = !bBloquear;
            simpleButton_Detalhar.Enabled = !bBloquear;
            simpleButton_Associar.Enabled = !bBloquear;
        }
        /// <summary>
        /// The nested ifs act as a priority list: the first non-null property wins and the rest are
        /// ignored. Example: with Orcamento.Numero 150 and Cliente also set, the
        /// Nota_Fiscal_Propria check fails, the Orcamento check passes, and the box reads
        /// "Orçamento 150". Each linked branch enables clear and detail, but none of them touches
        /// the associate button.
        /// </summary>
        public void CALTARIX_Carregar(bool Modo_Lancamento_Multiplo = false)
        {
            if (Modo_Lancamento_Multiplo)
            {
                // In this mode the properties are not read at all. Visibility Never takes the
                // three buttons out of the layout. No branch of the false path sets Visibility
                // back, so a later load in single mode leaves them hidden.
                this.textEdit_Entidade.Text = myTexto_Evento_Multiplo;
                this.layoutControlItem_Limpar.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.layoutControlItem_Detalhar.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.layoutControlItem_Associar.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            }
            else
            {
                if (this.Nota_Fiscal_Propria != null)
                {
                    // String.Format uses the value's default string form, so Numero 7 shows as
                    // "Nota Fiscal Própria 7". Orcamento, Ordem_Servico, Pedido_Venda,
                    // Pedido_Compra and Ordem_Producao follow the same pattern below.
                    this.textEdit_Entidade.Text = String.Format(myTexto_Evento_Nota_Fiscal_Propria, this.Nota_Fiscal_Propria.Numero);
                    this.simpleButton_Limpar.Enabled = true;
                    this.simpleButton_Detalhar.Enabled = true;
                }
                else
                {
                    if (this.Orcamento != null)
                    {
                        this.textEdit_Entidade.Text = String.Format(myTexto_Evento_Orcamento, this.Orcamento.Numero);
                        this.simpleButton_Limpar.Enabled = true;
                        this.simpleButton_Detalhar.Enabled = true;
                    }
                    else
                    {
                        if (this.Ordem_Servico != null)
                        {
                            this.textEdit_Entidade.Text = String.Format(myTexto_Evento_Ordem_Servico, this.Ordem_Servico.Numero);
                            this.simpleButton_Limpar.Enabled = true;
                            this.simpleButton_Detalhar.Enabled = true;
                        }
                        else
                        {
                            if (this.Pedido_Venda != null)
                            {
                                this.textEdit_Entidade.Text = String.Format(myTexto_Evento_Pedido_Venda, this.Pedido_Venda.Numero);
                                this.simpleButton_Limpar.Enabled = true;
                                this.simpleButton_Detalhar.Enabled = true;
                            }
                            else
                            {
                                if (this.Pedido_Compra != null)
                                {
                                    this.textEdit_Entidade.Text = String.Format(myTexto_Evento_Pedido_Compra, this.Pedido_Compra.Numero);
                                    this.simpleButton_Limpar.Enabled = true;
                                    this.simpleButton_Detalhar.Enabled = true;
                                }
                                else
                                {
                                    if (this.Ordem_Producao != null)
                                    {
                                        this.textEdit_Entidade.Text = String.Format(myTexto_Evento_Ordem_Producao, this.Ordem_Producao.Numero);
                                        this.simpleButton_Limpar.Enabled = true;
                                        this.simpleButton_Detalhar.Enabled = true;
                                    }
                                    else
                                    {
                                        if (this.Titulo_Pagar != null)
                                        {
                                            // Titles are labelled by Documento rather than a
                                            // number. Documento must be non-null, since Trim is
                                            // called on it directly. Trimming drops padding, so "
                                            // A12 " shows as "Título a Pagar A12".
                                            this.textEdit_Entidade.Text = String.Format(myTexto_Evento_Titulo_Pagar, this.Titulo_Pagar.Documento.Trim());
                                            this.simpleButton_Limpar.Enabled = true;
                                            this.simpleButton_Detalhar.Enabled = true;
                                        }
                                        else
                                        {
                                            if (this.Titulo_Receber != null)
                                            {
                                                // Same rule as the payable title: Documento must be
                                                // non-null, and surrounding spaces are removed
                                                // before formatting.
                                                this.textEdit_Entidade.Text = String.Format(myTexto_Evento_Titulo_Receber, this.Titulo_Receber.Documento.Trim());
                                                this.simpleButton_Limpar.Enabled = true;
                                                this.simpleButton_Detalhar.Enabled = true;
                                            }
                                            else
                                            {
                                                if (this.Cliente != null)
                                                {
                                                    // Two placeholders, for Codigo and Fantasia. For
                                                    // example, Codigo 42 and Fantasia "Loja Central"
                                                    // give "Cliente 42 - Loja Central". Cliente is
                                                    // checked only after every document and title
                                                    // property has proved null.
                                                    this.textEdit_Entidade.Text = String.Format(myTexto_Evento_Cliente, this.Cliente.Codigo, this.Cliente.Fantasia);
                                                    this.simpleButton_Limpar.Enabled = true;
                                                    this.simpleButton_Detalhar.Enabled = true;
                                                }
                                                else
                                                {
                                                    if (this.Fornecedor != null)
                                                    {
                                                        // Fills the same two placeholders as the client
                                                        // template, from the supplier's Codigo and Fantasia.
                                                        this.textEdit_Entidade.Text = String.Format(myTexto_Evento_Fornecedor, this.Fornecedor.Codigo, this.Fornecedor.Fantasia);
                                                        this.simpleButton_Limpar.Enabled = true;
                                                        this.simpleButton_Detalhar.Enabled = true;
                                                    }
                                                    else
                                                    {
                                                        if (this.Projeto != null)
                                                        {
                                                            // Projeto is last in the priority order and is
                                                            // labelled by its ID. ID 9 gives "Projeto ID 9".
                                                            this.textEdit_Entidade.Text = String.Format(myTexto_Evento_Projeto, this.Projeto.ID);
                                                            this.simpleButton_Limpar.Enabled = true;
                                                            this.simpleButton_Detalhar.Enabled = true;
                                                        }
                                                        else
                                                        {
                                                            // Reached when every linked property is null, which
                                                            // is also the state after CALTARIX_Limpar. With
                                                            // nothing to clear or detail, both buttons are
                                                            // disabled.
                                                            this.textEdit_Entidade.Text = myTexto_Evento_Livre;
                                                            this.simpleButton_Limpar.Enabled = false;
                                                            this.simpleButton_Detalhar.Enabled = false;

                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
