using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX.Extensions;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Filter for one production order: the inner persistence control holds number, product text
    /// and key, and the label docked on the right shows the order's quantity.
    /// </summary>
    public class CALTARIXFiltro_OP_Persistencia_Single : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Last order loaded by this control. It is cleared on a null assignment, on a failed load
        /// and when the inner control raises CALTARIX_Descarregar.
        /// </summary>
        private Objetos.clsOrdem_Producao myOrdem_Producao;

        /// <summary>
        /// Este metodo retorn o controle do tipo CALTARIXPersistencia_Single interno de CALTARIXFiltro_OP_Persistencia_Single Utilizado
        /// pelo programador para configurar as propriedades visíveis deste controle
        /// </summary>
        public CALTARIXPersistencia.CALTARIXPersistencia_Single CALTARIX_Controle_CALTARIXPersistencia_Single
        {
            get
            {
                return this.CALTARIXPersistencia_Single_OP;
            }
        }

        /// <summary>
        /// Retorna ou define a OP.
        /// Ao definir, a OP é carregada do banco de dados e exibida no controle.
        /// </summary>
        [Browsable(false)]
        public BriveVan.Objetos.clsOrdem_Producao CALTARIX_Ordem_Producao
        {
            get
            {
                if (Util.DesignTimeHelper.IsInDesignMode(this)) return null;
                // The inner control's key decides, so an order still held here is reported as null
                // once that key is empty.
                if (this.CALTARIXPersistencia_Single_OP.CALTARIX_Chave_Primaria == String.Empty)
                {
                    return null;
                }
                else
                {
                    return myOrdem_Producao;
                }
            }
            set
            {
                if (Util.DesignTimeHelper.IsInDesignMode(this)) return;
                if (value == null)
                {
                    myOrdem_Producao = null;
                    CALTARIXPersistencia_Single_OP.CALTARIX_Carregar(string.Empty, string.Empty, string.Empty);
                    labelControl_Qtde.Text = String.Empty;
                }
                else
                {
                    // Only ID and Pkey are taken from the assigned object. The order is reloaded
                    // from the database and the caller's instance is not kept.
                    CALTARIX.ConexaoSqlClient objConexaoCore = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    myOrdem_Producao = new Objetos.clsOrdem_Producao(Global.GlobalUtil.Sessao.Sessao_Atual, objConexaoCore);
                    myOrdem_Producao.ID = value.ID;
                    myOrdem_Producao.Pkey = value.Pkey;
                    if (myOrdem_Producao.Carregar())
                    {
                        var Produto = myOrdem_Producao.Produto;
                        // Description shown next to the number, e.g. code "123" and description
                        // "Parafuso" give "123 | Parafuso".
                        var Produto_Completo = myOrdem_Producao.Produto.Codigo + " | " + myOrdem_Producao.Produto.Descricao;

                        // "N2" uses the current culture with two decimals, e.g. 1500 shows as
                        // "1.500,00" under pt-BR.
                        labelControl_Qtde.Text = myOrdem_Producao.Quantidade.ToString("N2");

                        // The connection is closed and detached before the order is kept, so the
                        // stored object holds no connection.
                        objConexaoCore.Fechar();
                        myOrdem_Producao.Conexao = null;

                        // The key is the text of the order's ID, which the getter later tests for
                        // emptiness.
                        CALTARIXPersistencia_Single_OP.CALTARIX_Carregar(myOrdem_Producao.Numero, Produto_Completo, myOrdem_Producao.ID.ToString());
                    }
                    else
                    {
                        objConexaoCore.Fechar();
                        myOrdem_Producao = null;
                        labelControl_Qtde.Text = String.Empty;
                        CALTARIXPersistencia_Single_OP.CALTARIX_Limpar();
                    }
                }
            }
        }

        /// <summary>
        /// Indica se o filtro está carregado ou não.
        /// </summary>
        public bool CALTARIX_Carregado
        {
            get
            {
                return this.CALTARIXPersistencia_Single_OP.CALTARIX_Carregado;
            }
        }

        /// <summary>
        /// Indica se o filtro estará somente leitura, ou editável.
        /// </summary>
        public bool CALTARIX_ReadOnly
        {
            get
            {
                return this.CALTARIXPersistencia_Single_OP.CALTARIX_ReadOnly;
            }
            set
            {
                this.CALTARIXPersistencia_Single_OP.CALTARIX_ReadOnly = value;
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl_Qtde;

        public CALTARIXFiltro_OP_Persistencia_Single()
        {
            // This call is required by the designer.
            InitializeComponent();
            // Runs after InitializeComponent, so it overrides the designer's CALTARIX_Auto_Tab =
            // true. F3 is turned off the same way just below.
            Inicializar_Componentes();

            this.CALTARIXPersistencia_Single_OP.CALTARIX_Permitir_F3 = false;
            this.CALTARIXPersistencia_Single_OP.CALTARIX_Procurar += new EventHandler<CALTARIXPersistencia.CALTARIXPesistencia_Single_ProcurarEventArgs>(this.CALTARIXPersistencia_Single_Produto_CALTARIX_Procurar);
            // Keeps the held order and the quantity label in step when the inner control unloads
            // its value.
            this.CALTARIXPersistencia_Single_OP.CALTARIX_Descarregar += (s, e) =>
            {
                myOrdem_Producao = null;
                this.labelControl_Qtde.Text = String.Empty;
            };
        }

        /// <summary>
        /// Quando o usuário invoca a pesquisa explicita ou implicita.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CALTARIXPersistencia_Single_Produto_CALTARIX_Procurar(object sender, CALTARIXPersistencia.CALTARIXPesistencia_Single_ProcurarEventArgs e)
        {
            string Produto_Completo = String.Empty;

            // Only an Enter search queries the database. For other origins an order already held
            // is passed back, but its description stays empty.
            if (e.Origem_Solicitacao == CALTARIXPersistencia.CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                CALTARIX.ConexaoSqlClient objConexaoCore = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                myOrdem_Producao = new Objetos.clsOrdem_Producao(Global.GlobalUtil.Sessao.Sessao_Atual, objConexaoCore);
                // The typed code is filled with zeros to 10 characters, the same as
                // CALTARIX_Codigo_MaxLength, before the lookup by number.
                myOrdem_Producao.Numero = e.Codigo.CALTARIX_Preencher_Zeros(10);
                if (myOrdem_Producao.Carregar_Por_Numero())
                {
                    var Produto = myOrdem_Producao.Produto;
                    Produto_Completo = myOrdem_Producao.Produto.Codigo + " | " + myOrdem_Producao.Produto.Descricao;

                    labelControl_Qtde.Text = myOrdem_Producao.Quantidade.ToString("N2");

                    objConexaoCore.Fechar();
                    myOrdem_Producao.Conexao = null;
                }
                else
                {
                    objConexaoCore.Fechar();
                    myOrdem_Producao = null;
                    labelControl_Qtde.Text = String.Empty;
                    // After a failed lookup the order is null, so the EventArgs below are left
                    // untouched.
                    CALTARIXPersistencia_Single_OP.CALTARIX_Limpar();
                }
            }

            // Repassar as informações resposta do objeto Via EventArgs.
            if (myOrdem_Producao != null)
            {
                // The stored number replaces the code the user typed, so the inner control shows
                // it zero-filled.
                e.Chave_Primaria = myOrdem_Producao.ID.ToString();
                e.Codigo = myOrdem_Producao.Numero;
                e.Descricao = Produto_Completo;
            }
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIXPersistencia_Single_OP.CALTARIX_Auto_Tab = false;
        }

        /// <summary>
        /// Limpa os dados do controle.
        /// </summary>
        public void Limpar()
        {
            CALTARIXPersistencia_Single_OP.CALTARIX_Limpar();
            this.labelControl_Qtde.Text = String.Empty;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CALTARIXPersistencia_Single_OP = new BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPersistencia_Single();
            this.labelControl_Qtde = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // CALTARIXPersistencia_Single_OP
            // 
            this.CALTARIXPersistencia_Single_OP.CALTARIX_Auto_Tab = true;
            this.CALTARIXPersistencia_Single_OP.CALTARIX_Chave_Primaria = "";
            this.CALTARIXPersistencia_Single_OP.CALTARIX_Codigo = "";
            this.CALTARIXPersistencia_Single_OP.CALTARIX_Codigo_MaxLength = 10;
            this.CALTARIXPersistencia_Single_OP.CALTARIX_Codigo_Size = 11;
            this.CALTARIXPersistencia_Single_OP.CALTARIX_Completar_Zeros = true;
            this.CALTARIXPersistencia_Single_OP.CALTARIX_Descricao = "";
            this.CALTARIXPersistencia_Single_OP.CALTARIX_Permitir_F3 = true;
            this.CALTARIXPersistencia_Single_OP.CALTARIX_ReadOnly = false;
            this.CALTARIXPersistencia_Single_OP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CALTARIXPersistencia_Single_OP.Location = new System.Drawing.Point(0, 0);
            this.CALTARIXPersistencia_Single_OP.Name = "CALTARIXPersistencia_Single_OP";
            this.CALTARIXPersistencia_Single_OP.Size = new System.Drawing.Size(471, 25);
            this.CALTARIXPersistencia_Single_OP.TabIndex = 0;
            // 
            // labelControl_Qtde
            // 
            this.labelControl_Qtde.Appearance.Options.UseTextOptions = true;
            this.labelControl_Qtde.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Qtde.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Qtde.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Qtde.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelControl_Qtde.Location = new System.Drawing.Point(471, 0);
            this.labelControl_Qtde.Name = "labelControl_Qtde";
            this.labelControl_Qtde.Size = new System.Drawing.Size(87, 25);
            this.labelControl_Qtde.TabIndex = 2;
            // 
            // CALTARIXFiltro_OP_Persistencia_Single
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CALTARIXPersistencia_Single_OP);
            this.Controls.Add(this.labelControl_Qtde);
            this.Name = "CALTARIXFiltro_OP_Persistencia_Single";
            this.Size = new System.Drawing.Size(558, 25);
            this.ResumeLayout(false);
        }
        private BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPersistencia_Single CALTARIXPersistencia_Single_OP;
        #endregion

    }
}
