using System;
using System.Windows.Forms;
using BriveVan.Negocios.Vendas.Frente_Loja;
using BriveVan.Negocios.Vendas.Pedidos;

namespace BriveVan._Frente_Loja
{
    /// <summary>
    /// Documento do Frente de Loja: hospeda um <b>pedido de venda</b> ou um <b>orçamento</b>,
    /// com a aba da venda e a aba de dados adicionais, alternadas com F2.
    /// </summary>
    public partial class uscFL_Documento : UserControl
    {
        /// <summary>Que documento o controle está tratando neste momento.</summary>
        public enum eTipo_Documento
        {
            Indefinido,
            Pedido_Venda,
            Orcamento
        }

        /// <summary>
        /// Stays Indefinido, the enum default, until a document is started or opened.
        /// </summary>
        private eTipo_Documento myTipo_Documento;
        private uscFL_Venda myVenda; // aba Geral - controle da venda
        private uscFL_Dados_Adicionais myDados; // aba Avançado - dados adicionais da venda
        private bool myTotais_Mudaram;   // fica true quando a venda altera os totais

        public eTipo_Documento CALTARIX_Tipo_Documento
        {
            get
            {
                return myTipo_Documento;
            }
        }
        public event EventHandler CALTARIX_Abrir_Lista_Preco;
        #region Construtor

        public uscFL_Documento()
        {
            InitializeComponent();
            this.xtraTabPage_Detalhes.Text = "Dados Adicionais (F2)";
            this.xtraTabPage_Geral.Text = "Detalhado (F2)";
            // Subscribed after InitializeComponent, so the designer's initial tab selection never
            // reaches Aba_Trocada. Every later switch, by F2 or by click, does.
            this.xtraTabControl_Principal.SelectedPageChanged += (s, e) => Aba_Trocada();
        } // Construtor
        #endregion

        #region Tipo e recipiente da venda

        /// <summary>Aplica o tipo de documento (pedido/orçamento) e atualiza o título.</summary>
        private void Ajustar_Tipo_Documento(eTipo_Documento tipo)
        {
            myTipo_Documento = tipo;

            // Leaves a {0} placeholder in the caption, so every caller must String.Format it right
            // after. With Indefinido the caption is left as it was.
            if (myTipo_Documento == eTipo_Documento.Orcamento)
            {
                this.groupControl_Documento.Text = "ORÇAMENTO: {0}";
            }
            else if (myTipo_Documento == eTipo_Documento.Pedido_Venda)
            {
                this.groupControl_Documento.Text = "PEDIDO DE VENDA: {0}";
            }
        } // Ajustar_Tipo_Documento

        /// <summary>Inicia um novo pedido de venda.</summary>
        public void Novo_Pedido(Pedido_Venda pedido, Frente_Loja_Perfil perfil)
        {
            Ajustar_Tipo_Documento(eTipo_Documento.Pedido_Venda);
            this.groupControl_Documento.Text = String.Format(this.groupControl_Documento.Text, "** NOVO DOCUMENTO **");
            Hospedar_Venda(new FL_Venda_Pedido(pedido), perfil, null);
        } // Novo_Pedido

        /// <summary>Inicia um novo orçamento.</summary>
        public void Novo_Orcamento(BriveVan.Negocios.Vendas.Orcamento.Orcamento orcamento, Frente_Loja_Perfil perfil)
        {
            Ajustar_Tipo_Documento(eTipo_Documento.Orcamento);
            this.groupControl_Documento.Text = String.Format(this.groupControl_Documento.Text, "** NOVO DOCUMENTO **");
            Hospedar_Venda(new FL_Venda_Orcamento(orcamento), perfil, null);
        } // Novo_Orcamento

        /// <summary>Abre um pedido de venda já gravado.</summary>
        public void Abrir_Pedido(Pedido_Venda pedido, Frente_Loja_Perfil perfil, Frente_Loja_Documento.Abertura abertura)
        {
            Ajustar_Tipo_Documento(eTipo_Documento.Pedido_Venda);
            this.groupControl_Documento.Text = String.Format(this.groupControl_Documento.Text, Titulo_Gravado(pedido.Cabecalho.Pedido.Numero, abertura));
            Hospedar_Venda(new FL_Venda_Pedido(pedido), perfil, abertura);
        } // Abrir_Pedido

        /// <summary>Abre um orçamento já gravado.</summary>
        public void Abrir_Orcamento(BriveVan.Negocios.Vendas.Orcamento.Orcamento orcamento, Frente_Loja_Perfil perfil, Frente_Loja_Documento.Abertura abertura)
        {
            Ajustar_Tipo_Documento(eTipo_Documento.Orcamento);
            this.groupControl_Documento.Text = String.Format(this.groupControl_Documento.Text, Titulo_Gravado(orcamento.Cabecalho.Orcamento.Numero, abertura));
            Hospedar_Venda(new FL_Venda_Orcamento(orcamento), perfil, abertura);
        } // Abrir_Orcamento

        /// <summary>Título de um documento gravado: número e, se for o caso, a indicação de só consulta.</summary>
        private static String Titulo_Gravado(String sNumero, Frente_Loja_Documento.Abertura abertura)
        {
            // A null number counts as empty. For example, " 123 " opened read-only gives "123  (SÓ
            // CONSULTA)".
            return (sNumero ?? String.Empty).Trim() + (abertura != null && abertura.Somente_Leitura ? "  (SÓ CONSULTA)" : String.Empty);
        } // Titulo_Gravado

        /// <summary>Hospeda a venda (pedido ou orçamento) nas duas abas, com a abertura (só consulta).</summary>
        private void Hospedar_Venda(FL_Venda_Documento documento, Frente_Loja_Perfil perfil, Frente_Loja_Documento.Abertura abertura)
        {
            // Aba Geral: controle da venda
            myVenda = new uscFL_Venda();
            myVenda.Dock = DockStyle.Fill;
            // Handlers are attached before Iniciar, so events raised while the sale starts are
            // already caught.
            myVenda.CALTARIX_Abrir_Lista_Preco += (s, e) => CALTARIX_Abrir_Lista_Preco?.Invoke(this, EventArgs.Empty);
            myVenda.CALTARIX_Totais_Alterados += (s, e) => myTotais_Mudaram = true;
            this.panelControl_Geral.Controls.Add(myVenda);
            myVenda.Iniciar(documento, perfil, abertura);

            // Aba Avançado: dados adicionais da própria venda
            myDados = new uscFL_Dados_Adicionais();
            // Created after myVenda, because its CALTARIX_Alterado handler marks myVenda as changed.
            myDados.Dock = DockStyle.Fill;
            myDados.CALTARIX_Alterado += (s, e) => myVenda.CALTARIX_Marcar_Mexido();
            this.panelControl_Avancado.Controls.Add(myDados);
            // A null abertura means the document is editable.
            myDados.Iniciar(documento, abertura?.Somente_Leitura == true);
        } // Hospedar_Venda

        #region Alternar entre Geral e Detalhado (F2)

        /// <summary>Alterna entre a aba Geral e a aba de dados adicionais (F2).</summary>
        public void Alternar_Aba()
        {
            // Does nothing until a document is hosted. Setting SelectedTabPage raises
            // SelectedPageChanged, which runs Aba_Trocada.
            if (myVenda == null) return;

            this.xtraTabControl_Principal.SelectedTabPage = (this.xtraTabControl_Principal.SelectedTabPage == this.xtraTabPage_Geral ? this.xtraTabPage_Detalhes : this.xtraTabPage_Geral);
        } // Alternar_Aba

        /// <summary>Acabou de mudar de aba: atualiza a aba que ficou visível.</summary>
        private void Aba_Trocada()
        {
            // Tab changes before a document is hosted have nothing to refresh.
            if (myVenda == null || myDados == null) return;

            if (this.xtraTabControl_Principal.SelectedTabPage == this.xtraTabPage_Detalhes)
            {
                // Mostrar gets whether the totals changed since the details tab was last left, and
                // then the flag is cleared.
                myDados.Mostrar(myTotais_Mudaram); // entrando nos dados adicionais
                myTotais_Mudaram = false;
                myDados.Focar();
            }
            else
            {
                // Aplicar must run before Recarregar so the reloaded sale includes the extra data
                // just edited.
                myDados.Aplicar(); // saindo deles: aplica o que foi alterado
                myVenda.Recarregar();
                // Cleared after Recarregar, so any totals change raised by the reload itself is
                // not counted as new.
                myTotais_Mudaram = false;
                myVenda.Focar_Produto(); // ao voltar à venda, foca no campo do produto
            }
        } // Aba_Trocada

        /// <summary>Vai para a aba da venda (Geral).</summary>
        private void Mostrar_Detalhado()
        {
            // Switching away from the details tab runs Aba_Trocada, which applies the extra data
            // and reloads the sale.
            if (this.xtraTabControl_Principal.SelectedTabPage != this.xtraTabPage_Geral)
            {
                this.xtraTabControl_Principal.SelectedTabPage = this.xtraTabPage_Geral;
            }
        } // Mostrar_Detalhado
        #endregion

        #endregion
        /// <summary>Indica se a venda tem alterações ainda não salvas.</summary>
        public bool CALTARIX_Pendente
        {
            get
            {
                return myVenda != null && myVenda.CALTARIX_Pendente;
            }
        } // CALTARIX_Pendente

        /// <summary>Salva o pedido/orçamento da venda.</summary>
        public bool Salvar(out Int32 iDocumento_ID)
        {
            // Int32.MinValue is the ID reported whenever the save fails or no sale is hosted.
            iDocumento_ID = Int32.MinValue;

            // Applied here because edits on the details tab otherwise reach the sale only when
            // that tab is left.
            myDados?.Aplicar(); // aplica os dados adicionais antes de salvar
            if (myVenda == null || myVenda.Salvar() == false) return false;

            iDocumento_ID = myVenda.CALTARIX_Documento.Cabecalho.ID;
            return true;
        } // Salvar

        /// <summary>Cliente da venda.</summary>
        public String CALTARIX_Cliente_ID
        {
            get
            {
                // Empty string when no document is hosted.
                if (myVenda != null)
                    return myVenda.CALTARIX_Cliente_ID;
                else
                    return String.Empty;
            }
        } // CALTARIX_Cliente_ID

        /// <summary>Indica se a venda é uma encomenda.</summary>
        public Boolean CALTARIX_Encomenda
        {
            get
            {
                return myVenda != null && myVenda.CALTARIX_Encomenda;
            }
        } // CALTARIX_Encomenda

        /// <summary>Recebe o produto na venda, indo para a aba da venda.</summary>
        public void Receber_Produto(String sProduto_ID)
        {
            if (myVenda == null) return;

            // Leaving the details tab first applies its edits and reloads the sale before the
            // product arrives.
            Mostrar_Detalhado();
            myVenda.Receber_Produto(sProduto_ID);
        } // Receber_Produto

        /// <summary>Vai para a aba da venda e foca o campo do produto.</summary>
        public void Focar_Produto()
        {
            if (myVenda == null) return;

            Mostrar_Detalhado();
            myVenda.Focar_Produto();
        } // Focar Produto
    } // uscFL_Documento
} // Name Space
