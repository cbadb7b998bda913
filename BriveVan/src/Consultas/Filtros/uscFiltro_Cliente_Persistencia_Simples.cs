/*
 * A WinForms user control that picks one customer through a code box, which holds a key, code and
 * description, and a search dialog over the Customer table. On Load it subscribes to the box's
 * Procurar event and adds the search columns. F3 opens the dialog and takes the chosen key. Enter
 * builds the key from the typed code. Either way the customer is loaded and written back into the
 * event args. The Cliente property converts the box's three values to and from a clsCliente.
 */
using System;
using System.Windows.Forms;

using CALTARIX.Winforms.Componentes;
using static CALTARIX.Winforms.Util;
using DevExpress.XtraEditors;

using BriveVan.Objetos;

namespace BriveVan.Consultas.Filtros
{
    #region Clientes

    public class uscFiltro_Cliente_Persistencia_Simples : System.Windows.Forms.UserControl
    {
        private CALTARIXPersistencia_Simples evranoPesistencia_Simples_Cliente;
        private CALTARIXBuscaSimples evranoBuscaSimples_Cliente;
        private System.ComponentModel.IContainer components = null;

        public uscFiltro_Cliente_Persistencia_Simples()
        {
            InitializeComponent();
        }

        #region Propriedades

        public CALTARIXPersistencia_Simples Controle_Persistencia_Simples
        {
            get
            {
                return evranoPesistencia_Simples_Cliente;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public clsCliente Cliente
        {
            get
            {
                // An empty primary key means nothing is selected, so the getter returns null.
                if (evranoPesistencia_Simples_Cliente.CALTARIX_Chave_Primaria == string.Empty)
                {
                    return null;
                }
                else
                {
                    // In the designer the getter returns null even when a key is set.
                    if (!this.DesignMode)
                    {
                        // Only ID, Codigo and Fantasia are copied from the box, and Carregar is
                        // not called on this object.
                        clsCliente Temp = new clsCliente(Util.Sessao.Sessao_Atual);
                        Temp.ID = evranoPesistencia_Simples_Cliente.CALTARIX_Chave_Primaria;
                        Temp.Codigo = evranoPesistencia_Simples_Cliente.CALTARIX_Codigo;
                        Temp.Fantasia = evranoPesistencia_Simples_Cliente.CALTARIX_Descricao;

                        return Temp;
                    }
                    else
                        return null;
                }
            }
            set
            {
                // Assigning null clears the box by loading empty strings for code, description and
                // key.
                if (value == null)
                    evranoPesistencia_Simples_Cliente.Carregar(string.Empty, string.Empty, string.Empty);
                else
                    evranoPesistencia_Simples_Cliente.Carregar(value.Codigo, value.Fantasia, value.ID);
            }
        }

        public bool Carregado
        { 
            get 
            { 
                return evranoPesistencia_Simples_Cliente.CALTARIX_Carregado; 
            }
        }

        #endregion

        /// <summary>
        /// The Procurar handler is attached here at Load, not in the constructor.
        /// </summary>
        private void uscFiltro_Fornecedor_Persistencia_Simples_Load(object sender, EventArgs e)
        {
            evranoPesistencia_Simples_Cliente.Procurar += new System.EventHandler<CALTARIXPesistencia_Simples_ProcurarEventArgs>(evranoPesistencia_Simples_Cliente_Procurar);

            Inicializar_Componentes();
        }

        private void evranoPesistencia_Simples_Cliente_Procurar(object sender, CALTARIXPesistencia_Simples_ProcurarEventArgs e)
        {
            // Each search opens its own connection, which is closed at the end of the handler.
            CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsCliente Temp = new clsCliente(null, Conexao);

            if (e.Origem_Solicitacao == CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                if (evranoBuscaSimples_Cliente.Buscar(Conexao))
                {
                    // Only the first located key is used.
                    Temp.ID = evranoBuscaSimples_Cliente.CALTARIX_Chaves_Localizadas[0];
                }
            }
            else if (e.Origem_Solicitacao == CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                // The typed code gets a fixed prefix to form the primary key, so code "000123"
                // becomes ID "01000123".
                Temp.ID = string.Format("{0}{1}", "01", e.Codigo);
            }

            if (Temp.ID != string.Empty)
            {
                try
                {
                    // The event args are filled only when Carregar reports success, so an unknown
                    // code leaves them unchanged.
                    if (Temp.Carregar())
                    {
                        e.Chave_Primaria = Temp.ID;
                        e.Codigo = Temp.Codigo;
                        e.Descricao = Temp.Fantasia;
                    }
                }
                catch
                {
                    throw;
                }
            }

            Conexao.Fechar();
        }

        private void Inicializar_Componentes()
        {
            // This replaces the true value set in InitializeComponent.
            evranoPesistencia_Simples_Cliente.CALTARIX_Auto_Tab = false;

            // Each call takes a database column name and the caption shown in the search grid.
            evranoBuscaSimples_Cliente.Adicionar_Coluna("cust_code", "Código");
            evranoBuscaSimples_Cliente.Adicionar_Coluna("cust_alia", "Fantasia");
            evranoBuscaSimples_Cliente.Adicionar_Coluna("cust_city", "Cidade");
        }

        public void Limpar()
        {
            evranoPesistencia_Simples_Cliente.CALTARIX_Limpar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The search lists Customer rows with cust_status '2', filtered and ordered by cust_alia,
        /// and returns cust_pkey as the key. The code box accepts six characters and completes them
        /// with zeros.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.evranoPesistencia_Simples_Cliente = new CALTARIXPersistencia_Simples();
            this.evranoBuscaSimples_Cliente = new CALTARIXBuscaSimples(this.components);
            this.SuspendLayout();
            // 
            // evranoPesistencia_Simples_Cliente
            // 
            this.evranoPesistencia_Simples_Cliente.CALTARIX_Auto_Tab = true;
            this.evranoPesistencia_Simples_Cliente.CALTARIX_Chave_Primaria = "";
            this.evranoPesistencia_Simples_Cliente.CALTARIX_Codigo = "";
            this.evranoPesistencia_Simples_Cliente.CALTARIX_Codigo_MaxLength = 6;
            this.evranoPesistencia_Simples_Cliente.CALTARIX_Codigo_Size = 7;
            this.evranoPesistencia_Simples_Cliente.CALTARIX_Completar_Zeros = true;
            this.evranoPesistencia_Simples_Cliente.CALTARIX_Descricao = "";
            this.evranoPesistencia_Simples_Cliente.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evranoPesistencia_Simples_Cliente.Location = new System.Drawing.Point(0, 0);
            this.evranoPesistencia_Simples_Cliente.Name = "evranoPesistencia_Simples_Cliente";
            this.evranoPesistencia_Simples_Cliente.CALTARIX_ReadOnly = false;
            this.evranoPesistencia_Simples_Cliente.Size = new System.Drawing.Size(558, 20);
            this.evranoPesistencia_Simples_Cliente.TabIndex = 0;
            // 
            // evranoBuscaSimples_Cliente
            // 
            this.evranoBuscaSimples_Cliente.CALTARIX_Campo_Chave = "cust_pkey";
            this.evranoBuscaSimples_Cliente.CALTARIX_Campo_Filtrado = "cust_alia";
            this.evranoBuscaSimples_Cliente.CALTARIX_Campo_Ordenacao = "cust_alia";
            this.evranoBuscaSimples_Cliente.CALTARIX_Complemento_WHERE = "cust_status = '2'";
            this.evranoBuscaSimples_Cliente.CALTARIX_Tabela = "Customer";
            this.evranoBuscaSimples_Cliente.CALTARIX_Tipo_BestFit = eTipo_BestFit.BestFit_Nenhum_Ajuste;
            this.evranoBuscaSimples_Cliente.CALTARIX_Titulo_Cadastro = "Clientes";
            // 
            // uscFiltro_Cliente_Persistencia_Simples
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.evranoPesistencia_Simples_Cliente);
            this.Name = "uscFiltro_Cliente_Persistencia_Simples";
            this.Size = new System.Drawing.Size(558, 20);
            this.Load += new System.EventHandler(this.uscFiltro_Fornecedor_Persistencia_Simples_Load);
            this.ResumeLayout(false);
        }
    }

    #endregion
}
