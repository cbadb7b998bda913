/*
 * Modal dialog that asks for a product and a positive quantity; Salvar closes with OK only when
 * both are valid, and the caller then reads Produto and Quantidade.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX.Winforms;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan.Estoque
{
    public partial class frmMontagem_Adicionar : XtraForm
    {
        public frmMontagem_Adicionar()
        {
            InitializeComponent();
        }

        #region "Eventos"

        private void frmMontagem_Desmontagem_Adiconar_Load(object sender, EventArgs e)
        {
            simpleButton_Fechar.Click += simpleButton_Fechar_Click;
            simpleButton_Salvar.Click += simpleButton_Salvar_Click;

            Inicializar_Componentes();
        }

        private void simpleButton_Salvar_Click(object sender, EventArgs e)
        {
            if (!this.uscFiltro_Produto_Persistencia_Simples1.Carregado)
            {
                Mensagem.Exibir_Aviso("Selecione um produto primeiro.");
                return;
            }

            // Zero and negative values are rejected, so an OK result always carries a quantity
            // above zero; entering 0.00 shows the warning and keeps the form open.
            if (this.evranoTextEditNumero_Montagem_Qtde.Valor <= 0M)
            {
                Mensagem.Exibir_Aviso("Informe uma quantidade primeiro.");
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void simpleButton_Fechar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        private void Inicializar_Componentes()
        {
            simpleButton_Fechar.Image = CALTARIX.Resources.Icones_16.Fechar;
            simpleButton_Salvar.Image = CALTARIX.Resources.Icones_16.Salvar;          
        }

        #region "Propriedades"

        /// <summary>
        /// Both properties read the controls live instead of keeping a copy; read them only after
        /// the dialog returns OK, since only then have both checks passed.
        /// </summary>
        public clsProduto Produto { get { return this.uscFiltro_Produto_Persistencia_Simples1.Produto; } }
        public decimal Quantidade { get { return this.evranoTextEditNumero_Montagem_Qtde.Valor; } }

        #endregion
    }
}
