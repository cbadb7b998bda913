/*
 * A DevExpress user control that shows and edits the carrier section of an invoice, reading from
 * and writing to the invoice's Transportadora and its Transporte_Gravado record. Carregar fills
 * the editors, after loading the lookup lists from the database once per control instance, and
 * Atualizar_Objeto copies the editor values back into the same objects. The editors start
 * read-only, and Bloquear locks or unlocks all of them together. Freight type is stored on the
 * object as a one-character code but selected in the combo by a numeric key, and two switch
 * methods translate between the two forms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Filtros;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNota_Fiscal_Propria_Transporte_Transportadora : DevExpress.XtraEditors.XtraUserControl
    {
        #region "Componentes"

        /// <summary>
        /// Set only after all three lists load without an exception, so later Carregar calls skip
        /// the database; if a load throws, it stays false and the next Carregar tries again.
        /// </summary>
        private bool myListas_Carregadas = false;

        #endregion

        #region "Designer"

        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private CALTARIXFiltro_Transportadora_searchLookUpEdit caltarixFiltro_Transportadora_searchLookUpEdit;
        private TextEdit textEdit_Documento;
        private TextEdit textEdit_IE;
        private TextEdit textEdit_Endereco;
        private TextEdit textEdit_Numero;
        private TextEdit textEdit_Complemento;
        private TextEdit textEdit_Bairro;
        private TextEdit textEdit_Cidade;
        private ComboBoxEdit comboBoxEdit_UF;
        private TextEdit textEdit_CEP;
        private ComboBoxEdit comboBoxEdit_Tipo_Frete;
        private CheckEdit checkEdit_Cliente_Retira;
        private LayoutControlItem layoutControlItem_Transportadora;
        private LayoutControlItem layoutControlItem_Documento;
        private LayoutControlItem layoutControlItem_IE;
        private LayoutControlItem layoutControlItem_Endereco;
        private LayoutControlItem layoutControlItem_Numero;
        private LayoutControlItem layoutControlItem_Complemento;
        private LayoutControlItem layoutControlItem_Bairro;
        private LayoutControlItem layoutControlItem_Cidade;
        private LayoutControlItem layoutControlItem_UF;
        private LayoutControlItem layoutControlItem_CEP;
        private LayoutControlItem layoutControlItem_Tipo_Frete;
        private LayoutControlItem layoutControlItem_Cliente_Retira;

        #endregion

        #region "Construtores"

        public uscNota_Fiscal_Propria_Transporte_Transportadora()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it configures editors that
            // InitializeComponent creates.
            Inicializar_Componentes();
        }

        #endregion

        #region "Métodos privados"

        private void Inicializar_Componentes()
        {
            textEdit_Documento.Properties.MaxLength = 20;
            textEdit_IE.Properties.MaxLength = 20;
            textEdit_Endereco.Properties.MaxLength = 120;
            textEdit_Numero.Properties.MaxLength = 10;
            textEdit_Complemento.Properties.MaxLength = 60;
            textEdit_Bairro.Properties.MaxLength = 60;
            textEdit_Cidade.Properties.MaxLength = 40;
            textEdit_CEP.Properties.MaxLength = 10;

            // The lookup starts read-only and out of the tab order, like the editors the designer
            // marks ReadOnly, until Bloquear(false) unlocks it.
            caltarixFiltro_Transportadora_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Transportadora_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;
            caltarixFiltro_Transportadora_searchLookUpEdit.TabStop = false;
        }

        /// <summary>
        /// Passing true locks the lookup, removes it from the tab order and hands every other
        /// editor to UtilNota_Fiscal_Propria.Travar with the same flag; passing false reverses all
        /// of this.
        /// </summary>
        public void Bloquear(bool bBloquear)
        {
            caltarixFiltro_Transportadora_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = bBloquear;
            caltarixFiltro_Transportadora_searchLookUpEdit.TabStop = !bBloquear;

            UtilNota_Fiscal_Propria.Travar
            (
                bBloquear,
                textEdit_Documento,
                textEdit_IE,
                textEdit_Endereco,
                textEdit_Numero,
                textEdit_Complemento,
                textEdit_Bairro,
                textEdit_Cidade,
                comboBoxEdit_UF,
                textEdit_CEP,
                comboBoxEdit_Tipo_Frete,
                checkEdit_Cliente_Retira
            );
        }

        /// <summary>
        /// Writes the editors into the invoice passed in, which must already hold a
        /// Transporte_Gravado because its fields are assigned without a null check.
        /// </summary>
        public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            // => TRANSPORTE

            clsNota_Fiscal_Propria_Transporte_Gravado objTransporte_Gravado = objNota_Fiscal_Propria.Transporte_Gravado;

            // Transportadora
            objNota_Fiscal_Propria.Transportadora = caltarixFiltro_Transportadora_searchLookUpEdit.Transportadora;

            // Stores the text exactly as displayed, including any formatting that
            // Formatar_Documento applied in Carregar.
            objTransporte_Gravado.Documento_1 = textEdit_Documento.Text;
            objTransporte_Gravado.Documento_2 = textEdit_IE.Text;
            objTransporte_Gravado.Logradouro = textEdit_Endereco.Text;
            objTransporte_Gravado.Numero = textEdit_Numero.Text;
            objTransporte_Gravado.Complemento = textEdit_Complemento.Text;
            objTransporte_Gravado.Bairro = textEdit_Bairro.Text;
            objTransporte_Gravado.Cidade = textEdit_Cidade.Text;

            // With no selection (SelectedIndex -1) UF becomes an empty string; otherwise it takes
            // the selected item's Chave.
            objTransporte_Gravado.UF = comboBoxEdit_UF.SelectedIndex >= 0 ? comboBoxEdit_UF.CALTARIX_Pegar_Item().Chave : string.Empty;

            objTransporte_Gravado.CEP = textEdit_CEP.Text;

            // With no freight type selected, the existing Tipo_Frete on the object is left
            // unchanged rather than cleared.
            if (comboBoxEdit_Tipo_Frete.SelectedIndex >= 0)
            {
                objTransporte_Gravado.Tipo_Frete = Pegar_Sigla_Tipo_Frete(comboBoxEdit_Tipo_Frete.CALTARIX_Pegar_Item().Chave);
            }

            objTransporte_Gravado.Cliente_Retira = checkEdit_Cliente_Retira.Checked;
        }

        /// <summary>
        /// Turns a combo key into the stored code, for example "1" gives "D" and "9" gives "S". The
        /// keys "3" and "4" map to themselves, and any other key gives an empty string.
        /// Pegar_ID_Tipo_Frete performs the reverse mapping.
        /// </summary>
        private string Pegar_Sigla_Tipo_Frete(string sID)
        {
            switch (sID)
            {
                case "0":
                    return "E";
                case "1":
                    return "D";
                case "2":
                    return "T";
                case "3":
                    return "3";
                case "4":
                    return "4";
                case "9":
                    return "S";
                default:
                    return string.Empty;
            }
        }

        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            // => TRANSPORTE

            clsNota_Fiscal_Propria_Transporte_Gravado objTransporte_Gravado = objNota_Fiscal_Propria.Transporte_Gravado;

            // Runs before the combos and the lookup are assigned, because positioning a selection
            // needs the items to be loaded already.
            Carregar_Listas();

            // Transportadora
            caltarixFiltro_Transportadora_searchLookUpEdit.Transportadora = objNota_Fiscal_Propria.Transportadora;

            // Only Documento_1 goes through Formatar_Documento; the other text fields are shown
            // exactly as stored.
            textEdit_Documento.Text = UtilNota_Fiscal_Propria.Formatar_Documento(objTransporte_Gravado.Documento_1, false);
            textEdit_IE.Text = objTransporte_Gravado.Documento_2;
            textEdit_Endereco.Text = objTransporte_Gravado.Logradouro;
            textEdit_Numero.Text = objTransporte_Gravado.Numero;
            textEdit_Complemento.Text = objTransporte_Gravado.Complemento;
            textEdit_Bairro.Text = objTransporte_Gravado.Bairro;
            textEdit_Cidade.Text = objTransporte_Gravado.Cidade;

            UtilNota_Fiscal_Propria.Posicionar_Ou_Incluir(comboBoxEdit_UF, objTransporte_Gravado.UF, objTransporte_Gravado.UF);

            textEdit_CEP.Text = objTransporte_Gravado.CEP;

            // Converts the stored code back into a combo key; for example, "d " is trimmed and
            // uppercased to "D", which gives "1". A null or unknown code yields an empty key, and
            // -1 is passed along with it.
            comboBoxEdit_Tipo_Frete.CALTARIX_Posicionar_Item(Pegar_ID_Tipo_Frete(objTransporte_Gravado.Tipo_Frete), -1);

            checkEdit_Cliente_Retira.Checked = objTransporte_Gravado.Cliente_Retira;
        }

        /// <summary>
        /// Fills the freight-type combo with a "&lt;NÃO DEFINIDO&gt;" entry, fills the UF combo
        /// with an empty-string argument, and loads the carrier lookup, all through one connection.
        /// </summary>
        private void Carregar_Listas()
        {
            if (myListas_Carregadas)
            {
                return;
            }

            // One connection is built from Util.Logon.String_Conexao and shared by all three
            // loads.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                comboBoxEdit_Tipo_Frete.CALTARIX_Carregar_SPED_Tipo_Frete(objConexao, false, "<NÃO DEFINIDO>");
                comboBoxEdit_UF.CALTARIX_Carregar_UF(objConexao, false, "");
                caltarixFiltro_Transportadora_searchLookUpEdit.CALTARIX_Carregar(objConexao);

                myListas_Carregadas = true;
            }
            finally
            {
                // Runs after both success and an exception, and closes the connection only if it
                // is still open.
                if (objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Null becomes an empty string, which is then trimmed and uppercased before matching, so
        /// lowercase or padded codes still map and anything unmatched returns an empty string.
        /// </summary>
        private string Pegar_ID_Tipo_Frete(string sSigla)
        {
            switch ((sSigla ?? string.Empty).Trim().ToUpper())
            {
                case "E":
                    return "0";
                case "D":
                    return "1";
                case "T":
                    return "2";
                case "3":
                    return "3";
                case "4":
                    return "4";
                case "S":
                    return "9";
                default:
                    return string.Empty;
            }
        }

        #endregion

        #region "Código gerado pelo Designer de Componentes"

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container, which is never assigned in
            // InitializeComponent and so is skipped while it stays null, before the base class
            // disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Transportadora_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Transportadora_searchLookUpEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IE = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Endereco = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Complemento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Bairro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Cidade = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_UF = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_CEP = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Tipo_Frete = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_Cliente_Retira = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Transportadora = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IE = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Endereco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Complemento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Bairro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_UF = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CEP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Frete = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cliente_Retira = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Endereco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Complemento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Bairro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Frete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Cliente_Retira.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Transportadora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Endereco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Complemento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bairro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CEP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Frete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente_Retira)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Transportadora_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.textEdit_Documento);
            this.layoutControl1.Controls.Add(this.textEdit_IE);
            this.layoutControl1.Controls.Add(this.textEdit_Endereco);
            this.layoutControl1.Controls.Add(this.textEdit_Numero);
            this.layoutControl1.Controls.Add(this.textEdit_Complemento);
            this.layoutControl1.Controls.Add(this.textEdit_Bairro);
            this.layoutControl1.Controls.Add(this.textEdit_Cidade);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_UF);
            this.layoutControl1.Controls.Add(this.textEdit_CEP);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Tipo_Frete);
            this.layoutControl1.Controls.Add(this.checkEdit_Cliente_Retira);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(980, 144);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // caltarixFiltro_Transportadora_searchLookUpEdit
            // 
            this.caltarixFiltro_Transportadora_searchLookUpEdit.Location = new System.Drawing.Point(93, 2);
            this.caltarixFiltro_Transportadora_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Transportadora_searchLookUpEdit.Name = "caltarixFiltro_Transportadora_searchLookUpEdit";
            this.caltarixFiltro_Transportadora_searchLookUpEdit.Size = new System.Drawing.Size(885, 20);
            this.caltarixFiltro_Transportadora_searchLookUpEdit.TabIndex = 4;
            this.caltarixFiltro_Transportadora_searchLookUpEdit.Transportadora = null;
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new System.Drawing.Point(93, 26);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.ReadOnly = true;
            this.textEdit_Documento.Size = new System.Drawing.Size(305, 20);
            this.textEdit_Documento.StyleController = this.layoutControl1;
            this.textEdit_Documento.TabIndex = 5;
            this.textEdit_Documento.TabStop = false;
            // 
            // textEdit_IE
            // 
            this.textEdit_IE.Location = new System.Drawing.Point(421, 26);
            this.textEdit_IE.Name = "textEdit_IE";
            this.textEdit_IE.Properties.ReadOnly = true;
            this.textEdit_IE.Size = new System.Drawing.Size(557, 20);
            this.textEdit_IE.StyleController = this.layoutControl1;
            this.textEdit_IE.TabIndex = 6;
            this.textEdit_IE.TabStop = false;
            // 
            // textEdit_Endereco
            // 
            this.textEdit_Endereco.Location = new System.Drawing.Point(93, 50);
            this.textEdit_Endereco.Name = "textEdit_Endereco";
            this.textEdit_Endereco.Properties.ReadOnly = true;
            this.textEdit_Endereco.Size = new System.Drawing.Size(685, 20);
            this.textEdit_Endereco.StyleController = this.layoutControl1;
            this.textEdit_Endereco.TabIndex = 7;
            this.textEdit_Endereco.TabStop = false;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(803, 50);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.ReadOnly = true;
            this.textEdit_Numero.Size = new System.Drawing.Size(175, 20);
            this.textEdit_Numero.StyleController = this.layoutControl1;
            this.textEdit_Numero.TabIndex = 8;
            this.textEdit_Numero.TabStop = false;
            // 
            // textEdit_Complemento
            // 
            this.textEdit_Complemento.Location = new System.Drawing.Point(93, 74);
            this.textEdit_Complemento.Name = "textEdit_Complemento";
            this.textEdit_Complemento.Properties.ReadOnly = true;
            this.textEdit_Complemento.Size = new System.Drawing.Size(395, 20);
            this.textEdit_Complemento.StyleController = this.layoutControl1;
            this.textEdit_Complemento.TabIndex = 9;
            this.textEdit_Complemento.TabStop = false;
            // 
            // textEdit_Bairro
            // 
            this.textEdit_Bairro.Location = new System.Drawing.Point(529, 74);
            this.textEdit_Bairro.Name = "textEdit_Bairro";
            this.textEdit_Bairro.Properties.ReadOnly = true;
            this.textEdit_Bairro.Size = new System.Drawing.Size(449, 20);
            this.textEdit_Bairro.StyleController = this.layoutControl1;
            this.textEdit_Bairro.TabIndex = 10;
            this.textEdit_Bairro.TabStop = false;
            // 
            // textEdit_Cidade
            // 
            this.textEdit_Cidade.Location = new System.Drawing.Point(93, 98);
            this.textEdit_Cidade.Name = "textEdit_Cidade";
            this.textEdit_Cidade.Properties.ReadOnly = true;
            this.textEdit_Cidade.Size = new System.Drawing.Size(385, 20);
            this.textEdit_Cidade.StyleController = this.layoutControl1;
            this.textEdit_Cidade.TabIndex = 11;
            this.textEdit_Cidade.TabStop = false;
            // 
            // comboBoxEdit_UF
            // 
            this.comboBoxEdit_UF.Location = new System.Drawing.Point(504, 98);
            this.comboBoxEdit_UF.Name = "comboBoxEdit_UF";
            this.comboBoxEdit_UF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_UF.Properties.ReadOnly = true;
            this.comboBoxEdit_UF.Size = new System.Drawing.Size(124, 20);
            this.comboBoxEdit_UF.StyleController = this.layoutControl1;
            this.comboBoxEdit_UF.TabIndex = 12;
            this.comboBoxEdit_UF.TabStop = false;
            // 
            // textEdit_CEP
            // 
            this.textEdit_CEP.Location = new System.Drawing.Point(660, 98);
            this.textEdit_CEP.Name = "textEdit_CEP";
            this.textEdit_CEP.Properties.ReadOnly = true;
            this.textEdit_CEP.Size = new System.Drawing.Size(318, 20);
            this.textEdit_CEP.StyleController = this.layoutControl1;
            this.textEdit_CEP.TabIndex = 13;
            this.textEdit_CEP.TabStop = false;
            // 
            // comboBoxEdit_Tipo_Frete
            // 
            this.comboBoxEdit_Tipo_Frete.Location = new System.Drawing.Point(93, 122);
            this.comboBoxEdit_Tipo_Frete.Name = "comboBoxEdit_Tipo_Frete";
            this.comboBoxEdit_Tipo_Frete.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Frete.Properties.ReadOnly = true;
            this.comboBoxEdit_Tipo_Frete.Size = new System.Drawing.Size(505, 20);
            this.comboBoxEdit_Tipo_Frete.StyleController = this.layoutControl1;
            this.comboBoxEdit_Tipo_Frete.TabIndex = 14;
            this.comboBoxEdit_Tipo_Frete.TabStop = false;
            // 
            // checkEdit_Cliente_Retira
            // 
            this.checkEdit_Cliente_Retira.Location = new System.Drawing.Point(602, 122);
            this.checkEdit_Cliente_Retira.Name = "checkEdit_Cliente_Retira";
            this.checkEdit_Cliente_Retira.Properties.Caption = "Cliente retira (EX-WORKS)";
            this.checkEdit_Cliente_Retira.Properties.ReadOnly = true;
            this.checkEdit_Cliente_Retira.Size = new System.Drawing.Size(376, 20);
            this.checkEdit_Cliente_Retira.StyleController = this.layoutControl1;
            this.checkEdit_Cliente_Retira.TabIndex = 15;
            this.checkEdit_Cliente_Retira.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Transportadora,
            this.layoutControlItem_Documento,
            this.layoutControlItem_IE,
            this.layoutControlItem_Endereco,
            this.layoutControlItem_Numero,
            this.layoutControlItem_Complemento,
            this.layoutControlItem_Bairro,
            this.layoutControlItem_Cidade,
            this.layoutControlItem_UF,
            this.layoutControlItem_CEP,
            this.layoutControlItem_Tipo_Frete,
            this.layoutControlItem_Cliente_Retira});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(980, 144);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Transportadora
            // 
            this.layoutControlItem_Transportadora.Control = this.caltarixFiltro_Transportadora_searchLookUpEdit;
            this.layoutControlItem_Transportadora.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Transportadora.Name = "layoutControlItem_Transportadora";
            this.layoutControlItem_Transportadora.Size = new System.Drawing.Size(980, 24);
            this.layoutControlItem_Transportadora.Text = "Transportadora:";
            this.layoutControlItem_Transportadora.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.textEdit_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(400, 24);
            this.layoutControlItem_Documento.Text = "CNPJ / CPF:";
            this.layoutControlItem_Documento.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem_IE
            // 
            this.layoutControlItem_IE.Control = this.textEdit_IE;
            this.layoutControlItem_IE.Location = new System.Drawing.Point(400, 24);
            this.layoutControlItem_IE.Name = "layoutControlItem_IE";
            this.layoutControlItem_IE.Size = new System.Drawing.Size(580, 24);
            this.layoutControlItem_IE.Text = "IE:";
            this.layoutControlItem_IE.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_IE.TextSize = new System.Drawing.Size(14, 13);
            this.layoutControlItem_IE.TextToControlDistance = 5;
            // 
            // layoutControlItem_Endereco
            // 
            this.layoutControlItem_Endereco.Control = this.textEdit_Endereco;
            this.layoutControlItem_Endereco.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Endereco.Name = "layoutControlItem_Endereco";
            this.layoutControlItem_Endereco.Size = new System.Drawing.Size(780, 24);
            this.layoutControlItem_Endereco.Text = "Endereço:";
            this.layoutControlItem_Endereco.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem_Numero
            // 
            this.layoutControlItem_Numero.Control = this.textEdit_Numero;
            this.layoutControlItem_Numero.Location = new System.Drawing.Point(780, 48);
            this.layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            this.layoutControlItem_Numero.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Numero.Text = "Nº:";
            this.layoutControlItem_Numero.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Numero.TextSize = new System.Drawing.Size(16, 13);
            this.layoutControlItem_Numero.TextToControlDistance = 5;
            // 
            // layoutControlItem_Complemento
            // 
            this.layoutControlItem_Complemento.Control = this.textEdit_Complemento;
            this.layoutControlItem_Complemento.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Complemento.Name = "layoutControlItem_Complemento";
            this.layoutControlItem_Complemento.Size = new System.Drawing.Size(490, 24);
            this.layoutControlItem_Complemento.Text = "Complemento:";
            this.layoutControlItem_Complemento.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem_Bairro
            // 
            this.layoutControlItem_Bairro.Control = this.textEdit_Bairro;
            this.layoutControlItem_Bairro.Location = new System.Drawing.Point(490, 72);
            this.layoutControlItem_Bairro.Name = "layoutControlItem_Bairro";
            this.layoutControlItem_Bairro.Size = new System.Drawing.Size(490, 24);
            this.layoutControlItem_Bairro.Text = "Bairro:";
            this.layoutControlItem_Bairro.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Bairro.TextSize = new System.Drawing.Size(32, 13);
            this.layoutControlItem_Bairro.TextToControlDistance = 5;
            // 
            // layoutControlItem_Cidade
            // 
            this.layoutControlItem_Cidade.Control = this.textEdit_Cidade;
            this.layoutControlItem_Cidade.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Cidade.Name = "layoutControlItem_Cidade";
            this.layoutControlItem_Cidade.Size = new System.Drawing.Size(480, 24);
            this.layoutControlItem_Cidade.Text = "Cidade:";
            this.layoutControlItem_Cidade.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem_UF
            // 
            this.layoutControlItem_UF.Control = this.comboBoxEdit_UF;
            this.layoutControlItem_UF.Location = new System.Drawing.Point(480, 96);
            this.layoutControlItem_UF.Name = "layoutControlItem_UF";
            this.layoutControlItem_UF.Size = new System.Drawing.Size(150, 24);
            this.layoutControlItem_UF.Text = "UF:";
            this.layoutControlItem_UF.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_UF.TextSize = new System.Drawing.Size(17, 13);
            this.layoutControlItem_UF.TextToControlDistance = 5;
            // 
            // layoutControlItem_CEP
            // 
            this.layoutControlItem_CEP.Control = this.textEdit_CEP;
            this.layoutControlItem_CEP.Location = new System.Drawing.Point(630, 96);
            this.layoutControlItem_CEP.Name = "layoutControlItem_CEP";
            this.layoutControlItem_CEP.Size = new System.Drawing.Size(350, 24);
            this.layoutControlItem_CEP.Text = "CEP:";
            this.layoutControlItem_CEP.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_CEP.TextSize = new System.Drawing.Size(23, 13);
            this.layoutControlItem_CEP.TextToControlDistance = 5;
            // 
            // layoutControlItem_Tipo_Frete
            // 
            this.layoutControlItem_Tipo_Frete.Control = this.comboBoxEdit_Tipo_Frete;
            this.layoutControlItem_Tipo_Frete.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Tipo_Frete.Name = "layoutControlItem_Tipo_Frete";
            this.layoutControlItem_Tipo_Frete.Size = new System.Drawing.Size(600, 24);
            this.layoutControlItem_Tipo_Frete.Text = "Tipo de Frete:";
            this.layoutControlItem_Tipo_Frete.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem_Cliente_Retira
            // 
            this.layoutControlItem_Cliente_Retira.Control = this.checkEdit_Cliente_Retira;
            this.layoutControlItem_Cliente_Retira.Location = new System.Drawing.Point(600, 120);
            this.layoutControlItem_Cliente_Retira.Name = "layoutControlItem_Cliente_Retira";
            this.layoutControlItem_Cliente_Retira.Size = new System.Drawing.Size(380, 24);
            this.layoutControlItem_Cliente_Retira.TextVisible = false;
            // 
            // uscNota_Fiscal_Propria_Transporte_Transportadora
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Transporte_Transportadora";
            this.Size = new System.Drawing.Size(980, 144);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Endereco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Complemento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Bairro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Frete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Cliente_Retira.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Transportadora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Endereco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Complemento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bairro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CEP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Frete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente_Retira)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
