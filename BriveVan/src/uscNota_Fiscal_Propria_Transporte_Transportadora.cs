/*
 * Shows a nota fiscal's saved transport data in read-only editors: the carrier, its document and
 * IE, address, freight type and customer-pickup flag. Carregar takes the nota object and first
 * fills the freight-type combo and carrier lookup from the database through Carregar_Listas. It
 * then copies each field of Transporte_Gravado into its editor. The stored freight letter goes
 * through Pegar_ID_Tipo_Frete to get the ID that positions the freight combo.
 */
using System; using System.Collections.Generic; using System.Data; using System.Linq; using DevExpress.XtraEditors; using DevExpress.XtraLayout; using DevExpress.XtraLayout.Customization; using DevExpress.XtraLayout.Utils; using CALTARIX; using BriveVan.Componentes.Extensoes; namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria{ public class uscNota_Fiscal_Propria_Transporte_Transportadora : XtraUserControl { private LayoutControl layoutControl1; private LayoutControlGroup Root; private BriveVan.Componentes.Filtros.CALTARIXFiltro_Transportadora_searchLookUpEdit caltarixFiltro_Transportadora_searchLookUpEdit; private TextEdit textEdit_Documento; private TextEdit textEdit_IE; private TextEdit textEdit_Endereco; private TextEdit textEdit_Numero; private TextEdit textEdit_Complemento; private TextEdit textEdit_Bairro; private TextEdit textEdit_Cidade; private ComboBoxEdit comboBoxEdit_UF; private TextEdit textEdit_CEP; private ComboBoxEdit comboBoxEdit_Tipo_Frete; private CheckEdit checkEdit_Cliente_Retira; private LayoutControlItem layoutControlItem_Transportadora; private LayoutControlItem layoutControlItem_Documento; private LayoutControlItem layoutControlItem_IE; private LayoutControlItem layoutControlItem_Endereco; private LayoutControlItem layoutControlItem_Numero; private LayoutControlItem layoutControlItem_Complemento; private LayoutControlItem layoutControlItem_Bairro; private LayoutControlItem layoutControlItem_Cidade; private LayoutControlItem layoutControlItem_UF; private LayoutControlItem layoutControlItem_CEP; private LayoutControlItem layoutControlItem_Tipo_Frete; private LayoutControlItem layoutControlItem_Cliente_Retira; private bool myListas_Carregadas = false;
    public uscNota_Fiscal_Propria_Transporte_Transportadora()
    {
        InitializeComponent();
        // Must follow InitializeComponent, because it changes the lookup created there.
        Inicializar_Componentes();
    }

    private void Inicializar_Componentes()
    {
        // The designer leaves the lookup editable and tabbable, so it is locked here to match the
        // other editors, which the designer sets ReadOnly with TabStop off.
        caltarixFiltro_Transportadora_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
        caltarixFiltro_Transportadora_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;
        caltarixFiltro_Transportadora_searchLookUpEdit.TabStop = false;
    }

    public void Carregar(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria)
    {
        BriveVan.Objetos.clsNota_Fiscal_Propria_Transporte_Gravado oTransp = objNota_Fiscal_Propria.Transporte_Gravado;

        // Fills the lists before the carrier is assigned and the freight combo is positioned, so
        // the items those steps select already exist.
        Carregar_Listas();

        caltarixFiltro_Transportadora_searchLookUpEdit.Transportadora = objNota_Fiscal_Propria.Transportadora;
        textEdit_Documento.Text = UtilNota_Fiscal_Propria.Formatar_Documento(oTransp.Documento_1, false);
        textEdit_IE.Text = oTransp.Documento_2;
        textEdit_Endereco.Text = oTransp.Logradouro;
        textEdit_Numero.Text = oTransp.Numero;
        textEdit_Complemento.Text = oTransp.Complemento;
        textEdit_Bairro.Text = oTransp.Bairro;
        textEdit_Cidade.Text = oTransp.Cidade;
        comboBoxEdit_UF.Text = oTransp.UF;
        textEdit_CEP.Text = oTransp.CEP;
        // The stored letter becomes the combo's ID first; for example "T" traces to "2" through
        // Pegar_ID_Tipo_Frete.
        comboBoxEdit_Tipo_Frete.CALTARIX_Posicionar_Item(Pegar_ID_Tipo_Frete(oTransp.Tipo_Frete), -1);
        checkEdit_Cliente_Retira.Checked = oTransp.Cliente_Retira;
    }

    private void Carregar_Listas()
    {
        // The flag keeps the database reads to one per control instance, and later Carregar calls
        // reuse the filled lists.
        if (myListas_Carregadas) return;

        CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
        try
        {
            comboBoxEdit_Tipo_Frete.CALTARIX_Carregar_SPED_Tipo_Frete(objConexao, false, "<NÃO DEFINIDO>");
            caltarixFiltro_Transportadora_searchLookUpEdit.CALTARIX_Carregar(objConexao);
            // Set only after both loads succeed, so an exception leaves it false and the next
            // Carregar tries again.
            myListas_Carregadas = true;
        }
        finally
        {
            // Runs whether or not loading threw, and closes the connection only when it is open.
            if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
        }
    }

    private string Pegar_ID_Tipo_Frete(string sSigla)
    {
        // Null becomes empty, then the value is trimmed and uppercased, so " e " maps the same as
        // "E".
        switch ((sSigla ?? string.Empty).Trim().ToUpper())
        {
            case "E": return "0";
            case "D": return "1";
            case "T": return "2";
            case "3": return "3";
            case "4": return "4";
            case "S": return "9";
            // Empty or unlisted siglas give an empty ID.
            default: return string.Empty;
        }
    }

    #region Código gerado pelo Windows Forms Designer

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // Designer components are released only on explicit disposal; the base class is disposed
        // in both cases.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a 980 by 144 layout of twelve editors in six rows, each 24 pixels high.
    /// </summary>
    private void InitializeComponent()
    {
        layoutControl1 = new LayoutControl();
        caltarixFiltro_Transportadora_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Transportadora_searchLookUpEdit();
        textEdit_Documento = new TextEdit();
        textEdit_IE = new TextEdit();
        textEdit_Endereco = new TextEdit();
        textEdit_Numero = new TextEdit();
        textEdit_Complemento = new TextEdit();
        textEdit_Bairro = new TextEdit();
        textEdit_Cidade = new TextEdit();
        comboBoxEdit_UF = new ComboBoxEdit();
        textEdit_CEP = new TextEdit();
        comboBoxEdit_Tipo_Frete = new ComboBoxEdit();
        checkEdit_Cliente_Retira = new CheckEdit();
        Root = new LayoutControlGroup();
        layoutControlItem_Transportadora = new LayoutControlItem();
        layoutControlItem_Documento = new LayoutControlItem();
        layoutControlItem_IE = new LayoutControlItem();
        layoutControlItem_Endereco = new LayoutControlItem();
        layoutControlItem_Numero = new LayoutControlItem();
        layoutControlItem_Complemento = new LayoutControlItem();
        layoutControlItem_Bairro = new LayoutControlItem();
        layoutControlItem_Cidade = new LayoutControlItem();
        layoutControlItem_UF = new LayoutControlItem();
        layoutControlItem_CEP = new LayoutControlItem();
        layoutControlItem_Tipo_Frete = new LayoutControlItem();
        layoutControlItem_Cliente_Retira = new LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)textEdit_Documento.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_IE.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_Endereco.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_Numero.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_Complemento.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_Bairro.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_Cidade.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)comboBoxEdit_UF.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_CEP.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Tipo_Frete.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkEdit_Cliente_Retira.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Transportadora).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Documento).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_IE).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Endereco).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Numero).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Complemento).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Bairro).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cidade).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_UF).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_CEP).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tipo_Frete).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cliente_Retira).BeginInit();
        SuspendLayout();
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(caltarixFiltro_Transportadora_searchLookUpEdit);
        layoutControl1.Controls.Add(textEdit_Documento);
        layoutControl1.Controls.Add(textEdit_IE);
        layoutControl1.Controls.Add(textEdit_Endereco);
        layoutControl1.Controls.Add(textEdit_Numero);
        layoutControl1.Controls.Add(textEdit_Complemento);
        layoutControl1.Controls.Add(textEdit_Bairro);
        layoutControl1.Controls.Add(textEdit_Cidade);
        layoutControl1.Controls.Add(comboBoxEdit_UF);
        layoutControl1.Controls.Add(textEdit_CEP);
        layoutControl1.Controls.Add(comboBoxEdit_Tipo_Frete);
        layoutControl1.Controls.Add(checkEdit_Cliente_Retira);
        layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        layoutControl1.Location = new System.Drawing.Point(0, 0);
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = Root;
        layoutControl1.Size = new System.Drawing.Size(980, 144);
        layoutControl1.TabIndex = 0;
        layoutControl1.Text = "layoutControl1";
        // 
        // caltarixFiltro_Transportadora_searchLookUpEdit
        // 
        caltarixFiltro_Transportadora_searchLookUpEdit.Location = new System.Drawing.Point(2, 2);
        caltarixFiltro_Transportadora_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
        caltarixFiltro_Transportadora_searchLookUpEdit.Name = "caltarixFiltro_Transportadora_searchLookUpEdit";
        caltarixFiltro_Transportadora_searchLookUpEdit.Size = new System.Drawing.Size(976, 20);
        caltarixFiltro_Transportadora_searchLookUpEdit.TabIndex = 4;
        // 
        // textEdit_Documento
        // 
        textEdit_Documento.Location = new System.Drawing.Point(2, 26);
        textEdit_Documento.Name = "textEdit_Documento";
        textEdit_Documento.Properties.ReadOnly = true;
        textEdit_Documento.Size = new System.Drawing.Size(396, 20);
        textEdit_Documento.StyleController = layoutControl1;
        textEdit_Documento.TabIndex = 5;
        textEdit_Documento.TabStop = false;
        // 
        // textEdit_IE
        // 
        textEdit_IE.Location = new System.Drawing.Point(402, 26);
        textEdit_IE.Name = "textEdit_IE";
        textEdit_IE.Properties.ReadOnly = true;
        textEdit_IE.Size = new System.Drawing.Size(576, 20);
        textEdit_IE.StyleController = layoutControl1;
        textEdit_IE.TabIndex = 6;
        textEdit_IE.TabStop = false;
        // 
        // textEdit_Endereco
        // 
        textEdit_Endereco.Location = new System.Drawing.Point(2, 50);
        textEdit_Endereco.Name = "textEdit_Endereco";
        textEdit_Endereco.Properties.ReadOnly = true;
        textEdit_Endereco.Size = new System.Drawing.Size(776, 20);
        textEdit_Endereco.StyleController = layoutControl1;
        textEdit_Endereco.TabIndex = 7;
        textEdit_Endereco.TabStop = false;
        // 
        // textEdit_Numero
        // 
        textEdit_Numero.Location = new System.Drawing.Point(782, 50);
        textEdit_Numero.Name = "textEdit_Numero";
        textEdit_Numero.Properties.ReadOnly = true;
        textEdit_Numero.Size = new System.Drawing.Size(196, 20);
        textEdit_Numero.StyleController = layoutControl1;
        textEdit_Numero.TabIndex = 8;
        textEdit_Numero.TabStop = false;
        // 
        // textEdit_Complemento
        // 
        textEdit_Complemento.Location = new System.Drawing.Point(2, 74);
        textEdit_Complemento.Name = "textEdit_Complemento";
        textEdit_Complemento.Properties.ReadOnly = true;
        textEdit_Complemento.Size = new System.Drawing.Size(486, 20);
        textEdit_Complemento.StyleController = layoutControl1;
        textEdit_Complemento.TabIndex = 9;
        textEdit_Complemento.TabStop = false;
        // 
        // textEdit_Bairro
        // 
        textEdit_Bairro.Location = new System.Drawing.Point(492, 74);
        textEdit_Bairro.Name = "textEdit_Bairro";
        textEdit_Bairro.Properties.ReadOnly = true;
        textEdit_Bairro.Size = new System.Drawing.Size(486, 20);
        textEdit_Bairro.StyleController = layoutControl1;
        textEdit_Bairro.TabIndex = 10;
        textEdit_Bairro.TabStop = false;
        // 
        // textEdit_Cidade
        // 
        textEdit_Cidade.Location = new System.Drawing.Point(2, 98);
        textEdit_Cidade.Name = "textEdit_Cidade";
        textEdit_Cidade.Properties.ReadOnly = true;
        textEdit_Cidade.Size = new System.Drawing.Size(476, 20);
        textEdit_Cidade.StyleController = layoutControl1;
        textEdit_Cidade.TabIndex = 11;
        textEdit_Cidade.TabStop = false;
        // 
        // comboBoxEdit_UF
        // 
        comboBoxEdit_UF.Location = new System.Drawing.Point(482, 98);
        comboBoxEdit_UF.Name = "comboBoxEdit_UF";
        comboBoxEdit_UF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        comboBoxEdit_UF.Properties.ReadOnly = true;
        comboBoxEdit_UF.Size = new System.Drawing.Size(146, 20);
        comboBoxEdit_UF.StyleController = layoutControl1;
        comboBoxEdit_UF.TabIndex = 12;
        comboBoxEdit_UF.TabStop = false;
        // 
        // textEdit_CEP
        // 
        textEdit_CEP.Location = new System.Drawing.Point(632, 98);
        textEdit_CEP.Name = "textEdit_CEP";
        textEdit_CEP.Properties.ReadOnly = true;
        textEdit_CEP.Size = new System.Drawing.Size(346, 20);
        textEdit_CEP.StyleController = layoutControl1;
        textEdit_CEP.TabIndex = 13;
        textEdit_CEP.TabStop = false;
        // 
        // comboBoxEdit_Tipo_Frete
        // 
        comboBoxEdit_Tipo_Frete.Location = new System.Drawing.Point(2, 122);
        comboBoxEdit_Tipo_Frete.Name = "comboBoxEdit_Tipo_Frete";
        comboBoxEdit_Tipo_Frete.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        comboBoxEdit_Tipo_Frete.Properties.ReadOnly = true;
        comboBoxEdit_Tipo_Frete.Size = new System.Drawing.Size(596, 20);
        comboBoxEdit_Tipo_Frete.StyleController = layoutControl1;
        comboBoxEdit_Tipo_Frete.TabIndex = 14;
        comboBoxEdit_Tipo_Frete.TabStop = false;
        // 
        // checkEdit_Cliente_Retira
        // 
        checkEdit_Cliente_Retira.Location = new System.Drawing.Point(602, 122);
        checkEdit_Cliente_Retira.Name = "checkEdit_Cliente_Retira";
        checkEdit_Cliente_Retira.Properties.Caption = "Cliente retira (EX-WORKS)";
        checkEdit_Cliente_Retira.Properties.ReadOnly = true;
        checkEdit_Cliente_Retira.Size = new System.Drawing.Size(376, 20);
        checkEdit_Cliente_Retira.StyleController = layoutControl1;
        checkEdit_Cliente_Retira.TabIndex = 15;
        checkEdit_Cliente_Retira.TabStop = false;
        // 
        // Root
        // 
        Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
        Root.GroupBordersVisible = false;
        Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Transportadora, layoutControlItem_Documento, layoutControlItem_IE, layoutControlItem_Endereco, layoutControlItem_Numero, layoutControlItem_Complemento, layoutControlItem_Bairro, layoutControlItem_Cidade, layoutControlItem_UF, layoutControlItem_CEP, layoutControlItem_Tipo_Frete, layoutControlItem_Cliente_Retira });
        Root.Name = "Root";
        Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        Root.Size = new System.Drawing.Size(980, 144);
        Root.TextVisible = false;
        // 
        // layoutControlItem_Transportadora
        // 
        layoutControlItem_Transportadora.Control = caltarixFiltro_Transportadora_searchLookUpEdit;
        layoutControlItem_Transportadora.Location = new System.Drawing.Point(0, 0);
        layoutControlItem_Transportadora.Name = "layoutControlItem_Transportadora";
        layoutControlItem_Transportadora.Size = new System.Drawing.Size(980, 24);
        layoutControlItem_Transportadora.Text = "Transportadora:";
        // 
        // layoutControlItem_Documento
        // 
        layoutControlItem_Documento.Control = textEdit_Documento;
        layoutControlItem_Documento.Location = new System.Drawing.Point(0, 24);
        layoutControlItem_Documento.Name = "layoutControlItem_Documento";
        layoutControlItem_Documento.Size = new System.Drawing.Size(400, 24);
        layoutControlItem_Documento.Text = "CNPJ / CPF:";
        // 
        // layoutControlItem_IE
        // 
        layoutControlItem_IE.Control = textEdit_IE;
        layoutControlItem_IE.Location = new System.Drawing.Point(400, 24);
        layoutControlItem_IE.Name = "layoutControlItem_IE";
        layoutControlItem_IE.Size = new System.Drawing.Size(580, 24);
        layoutControlItem_IE.Text = "IE:";
        // 
        // layoutControlItem_Endereco
        // 
        layoutControlItem_Endereco.Control = textEdit_Endereco;
        layoutControlItem_Endereco.Location = new System.Drawing.Point(0, 48);
        layoutControlItem_Endereco.Name = "layoutControlItem_Endereco";
        layoutControlItem_Endereco.Size = new System.Drawing.Size(780, 24);
        layoutControlItem_Endereco.Text = "Endereço:";
        // 
        // layoutControlItem_Numero
        // 
        layoutControlItem_Numero.Control = textEdit_Numero;
        layoutControlItem_Numero.Location = new System.Drawing.Point(780, 48);
        layoutControlItem_Numero.Name = "layoutControlItem_Numero";
        layoutControlItem_Numero.Size = new System.Drawing.Size(200, 24);
        layoutControlItem_Numero.Text = "Nº:";
        // 
        // layoutControlItem_Complemento
        // 
        layoutControlItem_Complemento.Control = textEdit_Complemento;
        layoutControlItem_Complemento.Location = new System.Drawing.Point(0, 72);
        layoutControlItem_Complemento.Name = "layoutControlItem_Complemento";
        layoutControlItem_Complemento.Size = new System.Drawing.Size(490, 24);
        layoutControlItem_Complemento.Text = "Complemento:";
        // 
        // layoutControlItem_Bairro
        // 
        layoutControlItem_Bairro.Control = textEdit_Bairro;
        layoutControlItem_Bairro.Location = new System.Drawing.Point(490, 72);
        layoutControlItem_Bairro.Name = "layoutControlItem_Bairro";
        layoutControlItem_Bairro.Size = new System.Drawing.Size(490, 24);
        layoutControlItem_Bairro.Text = "Bairro:";
        // 
        // layoutControlItem_Cidade
        // 
        layoutControlItem_Cidade.Control = textEdit_Cidade;
        layoutControlItem_Cidade.Location = new System.Drawing.Point(0, 96);
        layoutControlItem_Cidade.Name = "layoutControlItem_Cidade";
        layoutControlItem_Cidade.Size = new System.Drawing.Size(480, 24);
        layoutControlItem_Cidade.Text = "Cidade:";
        // 
        // layoutControlItem_UF
        // 
        layoutControlItem_UF.Control = comboBoxEdit_UF;
        layoutControlItem_UF.Location = new System.Drawing.Point(480, 96);
        layoutControlItem_UF.Name = "layoutControlItem_UF";
        layoutControlItem_UF.Size = new System.Drawing.Size(150, 24);
        layoutControlItem_UF.Text = "UF:";
        // 
        // layoutControlItem_CEP
        // 
        layoutControlItem_CEP.Control = textEdit_CEP;
        layoutControlItem_CEP.Location = new System.Drawing.Point(630, 96);
        layoutControlItem_CEP.Name = "layoutControlItem_CEP";
        layoutControlItem_CEP.Size = new System.Drawing.Size(350, 24);
        layoutControlItem_CEP.Text = "CEP:";
        // 
        // layoutControlItem_Tipo_Frete
        // 
        layoutControlItem_Tipo_Frete.Control = comboBoxEdit_Tipo_Frete;
        layoutControlItem_Tipo_Frete.Location = new System.Drawing.Point(0, 120);
        layoutControlItem_Tipo_Frete.Name = "layoutControlItem_Tipo_Frete";
        layoutControlItem_Tipo_Frete.Size = new System.Drawing.Size(600, 24);
        layoutControlItem_Tipo_Frete.Text = "Tipo de Frete:";
        // 
        // layoutControlItem_Cliente_Retira
        // 
        layoutControlItem_Cliente_Retira.Control = checkEdit_Cliente_Retira;
        layoutControlItem_Cliente_Retira.Location = new System.Drawing.Point(600, 120);
        layoutControlItem_Cliente_Retira.Name = "layoutControlItem_Cliente_Retira";
        layoutControlItem_Cliente_Retira.Size = new System.Drawing.Size(380, 24);
        layoutControlItem_Cliente_Retira.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem_Cliente_Retira.TextVisible = false;
        // 
        // uscNota_Fiscal_Propria_Transporte_Transportadora
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(layoutControl1);
        Name = "uscNota_Fiscal_Propria_Transporte_Transportadora";
        Size = new System.Drawing.Size(980, 144);
        ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)textEdit_Documento.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_IE.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_Endereco.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_Numero.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_Complemento.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_Bairro.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_Cidade.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)comboBoxEdit_UF.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)textEdit_CEP.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Tipo_Frete.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkEdit_Cliente_Retira.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)Root).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Transportadora).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Documento).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_IE).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Endereco).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Numero).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Complemento).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Bairro).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cidade).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_UF).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_CEP).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tipo_Frete).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cliente_Retira).EndInit();
        ResumeLayout(false);
    }

    #endregion
}
}
