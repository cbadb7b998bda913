/*
 * A DevExpress user control that shows a clsLote's Numero in a read-only text box and lets the
 * user pick one through a search dialog. Both property setters recompute whether the select button
 * is enabled, so it works only when myProduto and myAlmoxarifado are both non-null. The click
 * handler passes those two fields to CALTARIX_Exibir_Buscar_Lotes and, on success, stores and
 * displays the returned lot. CALTARIX_Carregar fills the same state from an existing lot,
 * CALTARIX_Limpar clears it, and CALTARIX_ReadOnly overrides the button state.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_Lotes : XtraUserControl
    {
        #region Controles
        private TextEdit textEdit_Lote;
        private SimpleButton simpleButton_Selecionar;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Atributos
        private BriveVan.Objetos.clsProduto myProduto = null;
        private BriveVan.Objetos.clsAlmoxarifado myAlmoxarifado = null;
        #endregion

        #region Propriedades
        public BriveVan.Objetos.clsProduto CALTARIX_Produto
        {
            set
            {
                myProduto = value;

                // The button needs both fields, so whichever setter runs first leaves it disabled
                // until the other runs, and assigning null to either disables it again.
                simpleButton_Selecionar.Enabled = (myProduto != null && myAlmoxarifado != null);
            }
        }
        public BriveVan.Objetos.clsAlmoxarifado CALTARIX_Almoxarifado
        {
            set
            {
                myAlmoxarifado = value;

                simpleButton_Selecionar.Enabled = (myProduto != null && myAlmoxarifado != null);
            }
        }
        /// <summary>
        /// Only the dialog result, CALTARIX_Carregar or CALTARIX_Limpar assign this, so it stays
        /// null until a selection or load succeeds.
        /// </summary>
        public BriveVan.Objetos.clsLote CALTARIX_Lote { get; private set; } = null;
        #endregion

        #region Construtor
        public CALTARIXFiltro_Lotes()
        {
            InitializeComponent();
            Inicializar_Componentes();

            #region Form Events
            this.Resize += ((s, e) =>
            {
                // Pins the height to the button's 20 pixels from the designer, so the 240-pixel
                // designer height never shows whatever size the host sets.
                this.Height = simpleButton_Selecionar.Height;
            });
            #endregion

            #region simpleButton_Selecionar
            simpleButton_Selecionar.Click += ((s, e) =>
            {
                BriveVan.Objetos.clsLote lote;

                var openForm = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
                // When this returns false, CALTARIX_Lote and the text keep their previous values.
                if (openForm.CALTARIX_Exibir_Buscar_Lotes(myAlmoxarifado, myProduto, false, out lote))
                {
                    this.CALTARIX_Lote = lote;
                    this.textEdit_Lote.Text = lote.Numero;
                }
            });
            #endregion
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Limpa o filtro e seta o item atual para nulo.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            this.textEdit_Lote.Text = string.Empty;
            // myProduto and myAlmoxarifado are kept, so an enabled button stays enabled after
            // clearing.
            this.CALTARIX_Lote = null;
        }
        /// <summary>
        /// Carregar um lote para o componente.
        /// </summary>
        /// <param name="lote">Lote a ser carregado</param>
        /// <param name="almoxarifado">Almoxarifado que será carregado no filtro</param>
        /// <remarks>Depois de carregado, o lote será atribuido no filtro.</remarks>
        public void CALTARIX_Carregar(BriveVan.Objetos.clsLote lote, BriveVan.Objetos.clsAlmoxarifado almoxarifado)
        {
            // A null or not Carregado lote is ignored, leaving the current lot, text and button
            // state unchanged.
            if (lote == null || !lote.Carregado) return;

            this.CALTARIX_Lote = lote;
            // Going through the setters recomputes the button state; a null lote.Produto keeps the
            // button disabled.
            this.CALTARIX_Produto = lote.Produto;
            this.CALTARIX_Almoxarifado = almoxarifado;
            this.textEdit_Lote.Text = lote.Numero;
        }
        /// <summary>
        /// Esconde ou mostra os botões de alteração do filtro.
        /// </summary>
        /// <param name="reandonly">Se é somente leitura</param>
        public void CALTARIX_ReadOnly(bool reandonly)
        {
            if (reandonly)
                this.simpleButton_Selecionar.Enabled = false;
            else
            {
                // Leaving read-only applies the same both-fields rule as the setters instead of
                // forcing the button on.
                simpleButton_Selecionar.Enabled = (myProduto != null && myAlmoxarifado != null);
            }
        }
        #endregion

        #region Métodos Privados
        private void Inicializar_Componentes()
        {
            // Both fields are still null here, so the button starts disabled to match the setter
            // rule.
            simpleButton_Selecionar.Enabled = false;
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXFiltro_Lotes));
            this.textEdit_Lote = new TextEdit();
            this.simpleButton_Selecionar = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textEdit_Lote
            // 
            this.textEdit_Lote.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.textEdit_Lote.Location = new System.Drawing.Point(0, 0);
            this.textEdit_Lote.Name = "textEdit_Lote";
            this.textEdit_Lote.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Lote.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Lote.Properties.ReadOnly = true;
            this.textEdit_Lote.Size = new System.Drawing.Size(441, 20);
            this.textEdit_Lote.TabIndex = 5;
            this.textEdit_Lote.TabStop = false;
            // 
            // simpleButton_Selecionar
            // 
            this.simpleButton_Selecionar.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.simpleButton_Selecionar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.simpleButton_Selecionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Selecionar.ImageOptions.SvgImage")));
            this.simpleButton_Selecionar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Selecionar.Location = new System.Drawing.Point(443, 0);
            this.simpleButton_Selecionar.Name = "simpleButton_Selecionar";
            this.simpleButton_Selecionar.Size = new System.Drawing.Size(77, 20);
            this.simpleButton_Selecionar.TabIndex = 6;
            this.simpleButton_Selecionar.Text = "Selecionar";
            // 
            // CALTARIXFiltro_Lotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.simpleButton_Selecionar);
            this.Controls.Add(this.textEdit_Lote);
            this.Name = "CALTARIXFiltro_Lotes";
            this.Size = new System.Drawing.Size(520, 240);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
