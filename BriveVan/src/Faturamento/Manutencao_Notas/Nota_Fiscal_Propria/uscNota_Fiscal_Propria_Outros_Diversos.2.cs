/*
 * Shows read-only miscellaneous fields of a clsNota_Fiscal_Propria object in a two-column layout.
 * Carregar copies each field into its editor, showing unset values as blank text. Before that, it
 * fills the type combo from the database, once per control instance, and then picks the object's
 * type in it. InitializeComponent builds the layout; every editor is read-only and skipped by Tab,
 * and the button starts disabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
public class uscNota_Fiscal_Propria_Outros_Diversos : DevExpress.XtraEditors.XtraUserControl
{
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraEditors.TextEdit textEdit_NSU;
    private DevExpress.XtraEditors.TextEdit textEdit_NSU_Data;
    private DevExpress.XtraEditors.TextEdit textEdit_Arquivamento;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Nota;
    private DevExpress.XtraEditors.TextEdit textEdit_ECF_COO;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Forcar_Estoque;
    private DevExpress.XtraEditors.TextEdit textEdit_Troca_Selo_ID;
    private DevExpress.XtraEditors.TextEdit textEdit_Pkey;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_NSU;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_NSU_Data;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Arquivamento;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Nota;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ECF_COO;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Forcar_Estoque;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Forcar_Estoque;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Troca_Selo_ID;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pkey;
    /// <summary>
    /// Set only after the combo load succeeds, so if a load throws, the next Carregar call tries
    /// again.
    /// </summary>
    private bool myTipo_Nota_Carregado = false;
    /// <summary>
    /// Key used to select the combo entry when the object has no Tipo_Pedido_Venda_ID.
    /// </summary>
    private const string cntTipo_Nota_Vazio = "-1";
    private System.ComponentModel.IContainer components = null;

    public uscNota_Fiscal_Propria_Outros_Diversos()
    {
        InitializeComponent();
    }

    public void Carregar(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria)
    {
        // Runs before the combo is positioned, because positioning can only match items that are
        // already loaded.
        Carregar_Tipos_Nota();

        textEdit_NSU.Text = objNota_Fiscal_Propria.NSU;
        // DateTime.MinValue means no NSU date and is shown as an empty field instead of a year-one
        // timestamp.
        textEdit_NSU_Data.Text = objNota_Fiscal_Propria.NSU_Data == DateTime.MinValue ? String.Empty : objNota_Fiscal_Propria.NSU_Data.ToString("dd/MM/yyyy HH:mm");
        textEdit_Arquivamento.Text = objNota_Fiscal_Propria.Arquivamento;

        // An empty ID is swapped for the placeholder key, so the empty case selects a fixed entry.
        if (objNota_Fiscal_Propria.Tipo_Pedido_Venda_ID == String.Empty)
            comboBoxEdit_Tipo_Nota.CALTARIX_Posicionar_Item(cntTipo_Nota_Vazio, -1);
        else
            comboBoxEdit_Tipo_Nota.CALTARIX_Posicionar_Item(objNota_Fiscal_Propria.Tipo_Pedido_Venda_ID, -1);

        // A COO of zero is treated as unset and shown blank.
        textEdit_ECF_COO.Text = objNota_Fiscal_Propria.ECF_COO == 0 ? String.Empty : objNota_Fiscal_Propria.ECF_COO.ToString();
        textEdit_Troca_Selo_ID.Text = objNota_Fiscal_Propria.Troca_Selo_ID;
        textEdit_Pkey.Text = objNota_Fiscal_Propria.Pkey;
    }

    private void Carregar_Tipos_Nota()
    {
        if (myTipo_Nota_Carregado)
            return;

        CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
        try
        {
            comboBoxEdit_Tipo_Nota.CALTARIX_Carregar_Tipo_Pedido_Venda(Conexao, true, "<SEM TIPO DEFINIDO>");
            myTipo_Nota_Carregado = true;
        }
        finally
        {
            // Closes the connection only if it is open, whether the load succeeded or threw.
            if (Conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                Conexao.Fechar();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Items sit in two 490-pixel columns, in rows at Y offsets 0, 24, 48 and 74. On the third row,
    /// a 240-pixel spacer pushes the fixed 250-pixel button to the right edge.
    /// </summary>
    private void InitializeComponent()
    {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            textEdit_NSU = new DevExpress.XtraEditors.TextEdit();
            textEdit_NSU_Data = new DevExpress.XtraEditors.TextEdit();
            textEdit_Arquivamento = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit_Tipo_Nota = new DevExpress.XtraEditors.ComboBoxEdit();
            textEdit_ECF_COO = new DevExpress.XtraEditors.TextEdit();
            simpleButton_Forcar_Estoque = new DevExpress.XtraEditors.SimpleButton();
            textEdit_Troca_Selo_ID = new DevExpress.XtraEditors.TextEdit();
            textEdit_Pkey = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_NSU = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_NSU_Data = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Arquivamento = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Tipo_Nota = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_ECF_COO = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Forcar_Estoque = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Forcar_Estoque = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Troca_Selo_ID = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Pkey = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_NSU.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_NSU_Data.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Arquivamento.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Tipo_Nota.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ECF_COO.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Troca_Selo_ID.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Pkey.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_NSU).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_NSU_Data).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Arquivamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tipo_Nota).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_ECF_COO).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Forcar_Estoque).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Forcar_Estoque).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Troca_Selo_ID).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Pkey).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(textEdit_NSU);
            layoutControl1.Controls.Add(textEdit_NSU_Data);
            layoutControl1.Controls.Add(textEdit_Arquivamento);
            layoutControl1.Controls.Add(comboBoxEdit_Tipo_Nota);
            layoutControl1.Controls.Add(textEdit_ECF_COO);
            layoutControl1.Controls.Add(simpleButton_Forcar_Estoque);
            layoutControl1.Controls.Add(textEdit_Troca_Selo_ID);
            layoutControl1.Controls.Add(textEdit_Pkey);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(980, 98);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_NSU
            // 
            textEdit_NSU.Location = new Point(2, 2);
            textEdit_NSU.Name = "textEdit_NSU";
            textEdit_NSU.Properties.ReadOnly = true;
            textEdit_NSU.Size = new Size(486, 20);
            textEdit_NSU.StyleController = layoutControl1;
            textEdit_NSU.TabIndex = 4;
            textEdit_NSU.TabStop = false;
            // 
            // textEdit_NSU_Data
            // 
            textEdit_NSU_Data.Location = new Point(492, 2);
            textEdit_NSU_Data.Name = "textEdit_NSU_Data";
            textEdit_NSU_Data.Properties.ReadOnly = true;
            textEdit_NSU_Data.Size = new Size(486, 20);
            textEdit_NSU_Data.StyleController = layoutControl1;
            textEdit_NSU_Data.TabIndex = 5;
            textEdit_NSU_Data.TabStop = false;
            // 
            // textEdit_Arquivamento
            // 
            textEdit_Arquivamento.Location = new Point(2, 26);
            textEdit_Arquivamento.Name = "textEdit_Arquivamento";
            textEdit_Arquivamento.Properties.ReadOnly = true;
            textEdit_Arquivamento.Size = new Size(486, 20);
            textEdit_Arquivamento.StyleController = layoutControl1;
            textEdit_Arquivamento.TabIndex = 6;
            textEdit_Arquivamento.TabStop = false;
            // 
            // comboBoxEdit_Tipo_Nota
            // 
            comboBoxEdit_Tipo_Nota.Location = new Point(492, 26);
            comboBoxEdit_Tipo_Nota.Name = "comboBoxEdit_Tipo_Nota";
            comboBoxEdit_Tipo_Nota.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Tipo_Nota.Properties.ReadOnly = true;
            comboBoxEdit_Tipo_Nota.Size = new Size(486, 20);
            comboBoxEdit_Tipo_Nota.StyleController = layoutControl1;
            comboBoxEdit_Tipo_Nota.TabIndex = 7;
            comboBoxEdit_Tipo_Nota.TabStop = false;
            // 
            // textEdit_ECF_COO
            // 
            textEdit_ECF_COO.Location = new Point(2, 50);
            textEdit_ECF_COO.Name = "textEdit_ECF_COO";
            textEdit_ECF_COO.Properties.ReadOnly = true;
            textEdit_ECF_COO.Size = new Size(486, 22);
            textEdit_ECF_COO.StyleController = layoutControl1;
            textEdit_ECF_COO.TabIndex = 8;
            textEdit_ECF_COO.TabStop = false;
            // 
            // simpleButton_Forcar_Estoque
            // 
            simpleButton_Forcar_Estoque.Enabled = false;
            simpleButton_Forcar_Estoque.Location = new Point(732, 50);
            simpleButton_Forcar_Estoque.Name = "simpleButton_Forcar_Estoque";
            simpleButton_Forcar_Estoque.Size = new Size(246, 22);
            simpleButton_Forcar_Estoque.StyleController = layoutControl1;
            simpleButton_Forcar_Estoque.TabIndex = 9;
            simpleButton_Forcar_Estoque.Text = "Forçar Movimentação de Estoque";
            // 
            // textEdit_Troca_Selo_ID
            // 
            textEdit_Troca_Selo_ID.Location = new Point(2, 76);
            textEdit_Troca_Selo_ID.Name = "textEdit_Troca_Selo_ID";
            textEdit_Troca_Selo_ID.Properties.ReadOnly = true;
            textEdit_Troca_Selo_ID.Size = new Size(486, 20);
            textEdit_Troca_Selo_ID.StyleController = layoutControl1;
            textEdit_Troca_Selo_ID.TabIndex = 10;
            textEdit_Troca_Selo_ID.TabStop = false;
            // 
            // textEdit_Pkey
            // 
            textEdit_Pkey.Location = new Point(492, 76);
            textEdit_Pkey.Name = "textEdit_Pkey";
            textEdit_Pkey.Properties.ReadOnly = true;
            textEdit_Pkey.Size = new Size(486, 20);
            textEdit_Pkey.StyleController = layoutControl1;
            textEdit_Pkey.TabIndex = 11;
            textEdit_Pkey.TabStop = false;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_NSU, layoutControlItem_NSU_Data, layoutControlItem_Arquivamento, layoutControlItem_Tipo_Nota, layoutControlItem_ECF_COO, emptySpaceItem_Forcar_Estoque, layoutControlItem_Forcar_Estoque, layoutControlItem_Troca_Selo_ID, layoutControlItem_Pkey });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(980, 98);
            Root.TextVisible = false;
            // 
            // layoutControlItem_NSU
            // 
            layoutControlItem_NSU.Control = textEdit_NSU;
            layoutControlItem_NSU.Location = new Point(0, 0);
            layoutControlItem_NSU.Name = "layoutControlItem_NSU";
            layoutControlItem_NSU.Size = new Size(490, 24);
            layoutControlItem_NSU.Text = "NSU (Decreto nº 4.719 ICMS/SC):";
            // 
            // layoutControlItem_NSU_Data
            // 
            layoutControlItem_NSU_Data.Control = textEdit_NSU_Data;
            layoutControlItem_NSU_Data.Location = new Point(490, 0);
            layoutControlItem_NSU_Data.Name = "layoutControlItem_NSU_Data";
            layoutControlItem_NSU_Data.Size = new Size(490, 24);
            layoutControlItem_NSU_Data.Text = "Data do NSU:";
            // 
            // layoutControlItem_Arquivamento
            // 
            layoutControlItem_Arquivamento.Control = textEdit_Arquivamento;
            layoutControlItem_Arquivamento.Location = new Point(0, 24);
            layoutControlItem_Arquivamento.Name = "layoutControlItem_Arquivamento";
            layoutControlItem_Arquivamento.Size = new Size(490, 24);
            layoutControlItem_Arquivamento.Text = "Pasta / Local de Arquivamento:";
            // 
            // layoutControlItem_Tipo_Nota
            // 
            layoutControlItem_Tipo_Nota.Control = comboBoxEdit_Tipo_Nota;
            layoutControlItem_Tipo_Nota.Location = new Point(490, 24);
            layoutControlItem_Tipo_Nota.Name = "layoutControlItem_Tipo_Nota";
            layoutControlItem_Tipo_Nota.Size = new Size(490, 24);
            layoutControlItem_Tipo_Nota.Text = "Tipo de Nota:";
            // 
            // layoutControlItem_ECF_COO
            // 
            layoutControlItem_ECF_COO.Control = textEdit_ECF_COO;
            layoutControlItem_ECF_COO.Location = new Point(0, 48);
            layoutControlItem_ECF_COO.Name = "layoutControlItem_ECF_COO";
            layoutControlItem_ECF_COO.Size = new Size(490, 26);
            layoutControlItem_ECF_COO.Text = "ECF - COO (Cupom Fiscal):";
            // 
            // emptySpaceItem_Forcar_Estoque
            // 
            emptySpaceItem_Forcar_Estoque.Location = new Point(490, 48);
            emptySpaceItem_Forcar_Estoque.Name = "emptySpaceItem_Forcar_Estoque";
            emptySpaceItem_Forcar_Estoque.Size = new Size(240, 26);
            // 
            // layoutControlItem_Forcar_Estoque
            // 
            layoutControlItem_Forcar_Estoque.Control = simpleButton_Forcar_Estoque;
            layoutControlItem_Forcar_Estoque.Location = new Point(730, 48);
            layoutControlItem_Forcar_Estoque.MaxSize = new Size(250, 26);
            layoutControlItem_Forcar_Estoque.MinSize = new Size(250, 26);
            layoutControlItem_Forcar_Estoque.Name = "layoutControlItem_Forcar_Estoque";
            layoutControlItem_Forcar_Estoque.Size = new Size(250, 26);
            layoutControlItem_Forcar_Estoque.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Forcar_Estoque.TextSize = new Size(0, 0);
            layoutControlItem_Forcar_Estoque.TextVisible = false;
            // 
            // layoutControlItem_Troca_Selo_ID
            // 
            layoutControlItem_Troca_Selo_ID.Control = textEdit_Troca_Selo_ID;
            layoutControlItem_Troca_Selo_ID.Location = new Point(0, 74);
            layoutControlItem_Troca_Selo_ID.Name = "layoutControlItem_Troca_Selo_ID";
            layoutControlItem_Troca_Selo_ID.Size = new Size(490, 24);
            layoutControlItem_Troca_Selo_ID.Text = "Fiex_troca_selo_fkey:";
            // 
            // layoutControlItem_Pkey
            // 
            layoutControlItem_Pkey.Control = textEdit_Pkey;
            layoutControlItem_Pkey.Location = new Point(490, 74);
            layoutControlItem_Pkey.Name = "layoutControlItem_Pkey";
            layoutControlItem_Pkey.Size = new Size(490, 24);
            layoutControlItem_Pkey.Text = "Fiou_PKey:";
            // 
            // uscNota_Fiscal_Propria_Outros_Diversos
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNota_Fiscal_Propria_Outros_Diversos";
            Size = new Size(980, 98);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_NSU.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_NSU_Data.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Arquivamento.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Tipo_Nota.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ECF_COO.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Troca_Selo_ID.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Pkey.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_NSU).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_NSU_Data).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Arquivamento).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Tipo_Nota).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_ECF_COO).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Forcar_Estoque).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Forcar_Estoque).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Troca_Selo_ID).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Pkey).EndInit();
            ResumeLayout(false);
        }
}
}
