/*
 * Edits one nationality record in a dialog. The caller sets ID, calls Carregar to fill the
 * read-only code and the description from clsNacionalidade, then shows the form. The constructor
 * hands Salvar to the screen extension and registers the description with caltarixValidacao.
 * Salvar validates, asks for confirmation, then writes ID and description through
 * clsNacionalidade.Salvar on a connection it always closes. Carregar and Salvar each open their
 * own connection from Util.Logon.String_Conexao, so no connection stays open between calls.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Cadastros.CRM.Manutencao_Nacionalidades
{
    public class frmNacionalidade : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        /// <summary>
        /// Readable only inside the form; the caller sets it before Carregar or showing the dialog.
        /// </summary>
        public string ID { private get; set; } = string.Empty;

        private System.ComponentModel.IContainer components = null;

        public frmNacionalidade()
        {
            InitializeComponent();
            // Must follow InitializeComponent: it uses caltarixValidacao and textEdit_Descricao,
            // which are null until that method creates them.
            Inicializar_Componentes();
            // Focus is deferred to Shown because a control cannot take focus before the form is
            // visible.
            this.Shown += (s, e) => textEdit_Descricao.Focus();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.POS_INC, Salvar, false);

            // Only the description is registered, so it is the only field that Salvar's validation
            // checks.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Descricao);
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Salvar()
        {
            // Validation runs before the confirmation, so the user is never asked to save invalid
            // input; either early return leaves the dialog open.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(ID) == DialogResult.No) return;

            ConexaoSqlClient conexao = null;

            try
            {
                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsNacionalidade objeto = new clsNacionalidade(Util.Sessao.Sessao_Atual, conexao);
                // An empty ID, the default, is passed on as is, and clsNacionalidade decides
                // whether that inserts or updates. The code is never written back: textEdit_Codigo
                // is read-only and is not read here.
                objeto.ID = ID;
                objeto.Descricao = textEdit_Descricao.Text;

                objeto.Salvar();

                // OK is set only after a successful save, so a caller using ShowDialog can tell a
                // save from a cancel; on an exception the form stays open.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                conexao?.Fechar();
            }
        }

        /// <summary>
        /// Fills the fields from the record of ID, so ID must be set first, and this must be called
        /// before the form is shown.
        /// </summary>
        public void Carregar()
        {
            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsNacionalidade objeto = new clsNacionalidade(Util.Sessao.Sessao_Atual, conexao);
            objeto.ID = ID;

            // The fields are filled only when Carregar returns true; otherwise they keep their
            // current text.
            if (objeto.Carregar())
            {
                textEdit_Codigo.Text = objeto.Codigo;
                textEdit_Descricao.Text = objeto.Descricao;
            }

            conexao.Fechar();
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
        /// Lays out two rows. The top row holds the read-only code, fixed at 141 px wide, with
        /// empty space to its right, and the code is left out of the tab order. Below it, the
        /// description spans the full width and is capped at 40 characters by MaxLength.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            ((ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((ISupportInitialize)textEdit_Descricao.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Codigo.Properties).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)emptySpaceItem2).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(textEdit_Descricao);
            layoutControl_Principal.Controls.Add(textEdit_Codigo);
            layoutControl_Principal.Dock = DockStyle.Fill;
            layoutControl_Principal.Location = new Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(424, 277, 650, 400);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new Size(557, 64);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Descricao
            // 
            textEdit_Descricao.Location = new Point(66, 28);
            textEdit_Descricao.Name = "textEdit_Descricao";
            textEdit_Descricao.Properties.MaxLength = 40;
            textEdit_Descricao.Size = new Size(487, 20);
            textEdit_Descricao.StyleController = layoutControl_Principal;
            textEdit_Descricao.TabIndex = 5;
            // 
            // textEdit_Codigo
            // 
            textEdit_Codigo.Location = new Point(66, 4);
            textEdit_Codigo.Name = "textEdit_Codigo";
            textEdit_Codigo.Properties.ReadOnly = true;
            textEdit_Codigo.Size = new Size(75, 20);
            textEdit_Codigo.StyleController = layoutControl_Principal;
            textEdit_Codigo.TabIndex = 4;
            textEdit_Codigo.TabStop = false;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem1, layoutControlItem1, layoutControlItem2, emptySpaceItem2 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root.Size = new Size(557, 64);
            Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new Point(0, 48);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(553, 12);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textEdit_Codigo;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.MaxSize = new Size(141, 24);
            layoutControlItem1.MinSize = new Size(141, 24);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(141, 24);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.Text = "Código:";
            layoutControlItem1.TextSize = new Size(50, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textEdit_Descricao;
            layoutControlItem2.Location = new Point(0, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(553, 24);
            layoutControlItem2.Text = "Descrição:";
            layoutControlItem2.TextSize = new Size(50, 13);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new Point(141, 0);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(412, 24);
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmNacionalidade
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(557, 64);
            Controls.Add(layoutControl_Principal);
            Name = "frmNacionalidade";
            Text = "Nacionalidade";
            ((ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((ISupportInitialize)textEdit_Descricao.Properties).EndInit();
            ((ISupportInitialize)textEdit_Codigo.Properties).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)emptySpaceItem2).EndInit();
            ResumeLayout(false);

        }
    }
}
