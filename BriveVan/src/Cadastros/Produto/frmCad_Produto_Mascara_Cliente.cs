/*
 * Edits one product code mask for a single customer: a code plus Portuguese, English and Spanish
 * descriptions, tied to a product and a customer. The constructor builds the controls, sets Salvar
 * as the OK action and registers the required fields for validation. The caller sets ID, and may
 * set Produto, then calls Carregar to fill the form from the stored entry. Salvar validates,
 * copies ID, Produto, the chosen customer and the typed texts into a new
 * clsProduto_Mascara_Cliente, saves it and closes the dialog with OK. Carregar and Salvar each
 * create their own connection, and neither keeps it in a field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors; 

using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes;
using CALTARIX.Exceptions;
using CALTARIX.Resources;

namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// Cadastro de Mascaras de Produtos por CLIENTE
    /// </summary>
    public class frmCad_Produto_Mascara_Cliente : XtraForm
    {
        #region Propriedades



        /// <summary>
        /// ID da Mascara 
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// This value is set by the caller or by Carregar and is passed unchanged to the record on
        /// save.
        /// </summary>
        public BriveVan.Objetos.clsProduto Produto { get; set; } = null;



        #endregion

        #region Construtores
        /// <summary>
        /// Construtor padrão
        /// </summary>
        public frmCad_Produto_Mascara_Cliente()
        {
            // This must run first, because Inicializar_Componentes uses caltarixValidacao, the
            // customer filter and textEdit_Codigo, which are still null until InitializeComponent
            // creates them.
            InitializeComponent();
            Inicializar_Componentes();
        }


        #endregion

        #region Métodos

        /// <summary>
        /// Carrega os dados de Inicialização deste Componente
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Salvar is the handler for the OK button.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok, Salvar, false);

            // Only the customer and the code are registered for validation. The three description
            // fields can be saved empty.
            caltarixValidacao.CALTARIX_Adicionar_Controle(uscFiltro_Cliente_Persistencia_Simples_Cli.CALTARIX_Controle_CALTARIXPersistencia_Single);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Codigo);
        }

        /// <summary>
        /// Carrega os dados do banco do cliente em questão
        /// </summary>
        public void Carregar()
        {
            // This connection is used only within Carregar and is closed at the end of the method.
            CALTARIX.ConexaoSqlClient conex = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            BriveVan.Objetos.clsProduto_Mascara_Cliente CALTARIXObj_Produto_Produto_Cliente = new BriveVan.Objetos.clsProduto_Mascara_Cliente(Util.Sessao.Sessao_Atual, conex);
            // The caller sets ID before calling Carregar. If no entry is loaded, the fields and
            // Produto keep their current values.
            CALTARIXObj_Produto_Produto_Cliente.ID = this.ID;

            // The form is filled only when this returns true.
            if (CALTARIXObj_Produto_Produto_Cliente.Carregar())
            {
                this.Produto = CALTARIXObj_Produto_Produto_Cliente.Produto;

                // While this control is read-only, the customer that Salvar later reads from it is
                // the loaded one.
                this.uscFiltro_Cliente_Persistencia_Simples_Cli.CALTARIX_Cliente = CALTARIXObj_Produto_Produto_Cliente.Cliente;
                // Once an existing entry is loaded, the customer is locked. Only its code and
                // descriptions can be edited.
                this.uscFiltro_Cliente_Persistencia_Simples_Cli.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = true;

                textEdit_Codigo.Text = CALTARIXObj_Produto_Produto_Cliente.Codigo;
                // The descriptions are trimmed when loaded, but the code is shown as stored.
                textEdit_Descricao.Text = CALTARIXObj_Produto_Produto_Cliente.Descricao_Portugues.Trim();
                textEdit_Descricao_en.Text = CALTARIXObj_Produto_Produto_Cliente.Descricao_Ingles.Trim();
                textEdit_Descricao_es.Text = CALTARIXObj_Produto_Produto_Cliente.Descricao_Espanhol.Trim();
            }

            // This line is reached both when an entry was found and when none was.
            conex.Fechar();
        }

        /// <summary>
        /// Efetua a gravação do produto por cliente ou alteração se já tiver sido selecionado.
        /// </summary>
        private void Salvar()
        {
            #region Validação
            // A failed validation returns here, before the busy state starts, so nothing needs to
            // be ended.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao(false))
                return;
            #endregion

            // The busy state starts outside the try. Descansar in the finally always ends it, on
            // success and on error.
            Util.Trabalho.Iniciar(true);
            try
            {

                // A new connection and record object are built here, apart from those used in
                // Carregar, so all values reach the record from this form's fields and properties.
                CALTARIX.ConexaoSqlClient conex = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.clsProduto_Mascara_Cliente CALTARIXObj_Produto_Mascara_Cliente = new BriveVan.Objetos.clsProduto_Mascara_Cliente(Util.Sessao.Sessao_Atual, conex);

                CALTARIXObj_Produto_Mascara_Cliente.ID = this.ID;

                CALTARIXObj_Produto_Mascara_Cliente.Produto = this.Produto;
                // The customer is read from the filter control, not from a field of this form.
                CALTARIXObj_Produto_Mascara_Cliente.Cliente = uscFiltro_Cliente_Persistencia_Simples_Cli.CALTARIX_Cliente;
                CALTARIXObj_Produto_Mascara_Cliente.Codigo = textEdit_Codigo.Text;
                // Produto, Cliente and Codigo must be set before this call. The descriptions are
                // assigned after it, so the text typed in the form replaces any description values
                // this call sets.
                CALTARIXObj_Produto_Mascara_Cliente.Carregar_Por_Codigo();

                CALTARIXObj_Produto_Mascara_Cliente.Descricao_Portugues = textEdit_Descricao.Text;
                CALTARIXObj_Produto_Mascara_Cliente.Descricao_Ingles = textEdit_Descricao_en.Text;
                CALTARIXObj_Produto_Mascara_Cliente.Descricao_Espanhol = textEdit_Descricao_es.Text;

                // The record's own Salvar is called only after the descriptions are assigned, so
                // it stores the texts as typed, without the trim that Carregar applies.
                CALTARIXObj_Produto_Mascara_Cliente.Salvar();

                conex.Fechar();

                // Setting DialogResult closes the modal dialog. It is reached only when Salvar did
                // not throw, so after an error the form stays open with its input.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The exception is handed to Processar_Erro and not rethrown, so the OK button's
                // caller sees no exception and the dialog result stays unset.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container holds caltarixValidacao, which is created with it in
            // InitializeComponent, so this call releases it too.
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }


        #region Designer

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        /// <summary>
        /// The customer selector: Carregar fills and locks it, and Salvar reads CALTARIX_Cliente
        /// from it.
        /// </summary>
        private Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single uscFiltro_Cliente_Persistencia_Simples_Cli;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// Checks only the controls registered in Inicializar_Componentes, and Salvar stops when it
        /// reports a failure.
        /// </summary>
        private CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao_es;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao_en;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private IContainer components = null;

        /// <summary>
        /// Creates the controls and places them in the layout: the customer on the first row, the
        /// code on the left of the second row with empty space beside it, and below them a group
        /// titled Máscaras de Descrição holding the three language fields. The BeginInit and
        /// SuspendLayout calls before the property settings, paired with EndInit and ResumeLayout
        /// at the end, apply all the changes as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            uscFiltro_Cliente_Persistencia_Simples_Cli = new Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            textEdit_Descricao_en = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            textEdit_Descricao_es = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Descricao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Codigo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cliente).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Descricao_en.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Descricao_es.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(textEdit_Descricao_es);
            layoutControl1.Controls.Add(textEdit_Descricao_en);
            layoutControl1.Controls.Add(textEdit_Descricao);
            layoutControl1.Controls.Add(textEdit_Codigo);
            layoutControl1.Controls.Add(uscFiltro_Cliente_Persistencia_Simples_Cli);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(684, 179);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Descricao
            // 
            textEdit_Descricao.Location = new System.Drawing.Point(124, 86);
            textEdit_Descricao.Name = "textEdit_Descricao";
            textEdit_Descricao.Size = new System.Drawing.Size(543, 20);
            textEdit_Descricao.StyleController = layoutControl1;
            textEdit_Descricao.TabIndex = 2;
            // 
            // textEdit_Codigo
            // 
            textEdit_Codigo.Location = new System.Drawing.Point(112, 29);
            textEdit_Codigo.Name = "textEdit_Codigo";
            textEdit_Codigo.Size = new System.Drawing.Size(206, 20);
            textEdit_Codigo.StyleController = layoutControl1;
            textEdit_Codigo.TabIndex = 1;
            // 
            // uscFiltro_Cliente_Persistencia_Simples_Cli
            // 
            uscFiltro_Cliente_Persistencia_Simples_Cli.CALTARIX_Cliente = null;
            uscFiltro_Cliente_Persistencia_Simples_Cli.Location = new System.Drawing.Point(112, 5);
            uscFiltro_Cliente_Persistencia_Simples_Cli.Name = "uscFiltro_Cliente_Persistencia_Simples_Cli";
            uscFiltro_Cliente_Persistencia_Simples_Cli.Size = new System.Drawing.Size(567, 20);
            uscFiltro_Cliente_Persistencia_Simples_Cli.TabIndex = 0;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Cliente, layoutControlItem3, emptySpaceItem2, layoutControlGroup1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            Root.Size = new System.Drawing.Size(684, 179);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Cliente
            // 
            layoutControlItem_Cliente.Control = uscFiltro_Cliente_Persistencia_Simples_Cli;
            layoutControlItem_Cliente.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Cliente.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem_Cliente.MinSize = new System.Drawing.Size(215, 24);
            layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            layoutControlItem_Cliente.Size = new System.Drawing.Size(678, 24);
            layoutControlItem_Cliente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Cliente.Text = "Cliente:";
            layoutControlItem_Cliente.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEdit_Codigo;
            layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(317, 24);
            layoutControlItem3.Text = "Máscara de Código:";
            layoutControlItem3.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = textEdit_Descricao;
            layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(654, 24);
            layoutControlItem4.Text = "Português (pt-Br):";
            layoutControlItem4.TextSize = new System.Drawing.Size(95, 13);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(317, 24);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(361, 24);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // textEdit_Descricao_en
            // 
            textEdit_Descricao_en.Location = new System.Drawing.Point(124, 110);
            textEdit_Descricao_en.Name = "textEdit_Descricao_en";
            textEdit_Descricao_en.Size = new System.Drawing.Size(543, 20);
            textEdit_Descricao_en.StyleController = layoutControl1;
            textEdit_Descricao_en.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textEdit_Descricao_en;
            layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(654, 24);
            layoutControlItem1.Text = "Inglês (en):";
            layoutControlItem1.TextSize = new System.Drawing.Size(95, 13);
            // 
            // textEdit_Descricao_es
            // 
            textEdit_Descricao_es.Location = new System.Drawing.Point(124, 134);
            textEdit_Descricao_es.Name = "textEdit_Descricao_es";
            textEdit_Descricao_es.Size = new System.Drawing.Size(543, 20);
            textEdit_Descricao_es.StyleController = layoutControl1;
            textEdit_Descricao_es.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textEdit_Descricao_es;
            layoutControlItem2.Location = new System.Drawing.Point(0, 48);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(654, 32);
            layoutControlItem2.Text = "Espanhol (es):";
            layoutControlItem2.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem4, layoutControlItem1, layoutControlItem2 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 48);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(678, 125);
            layoutControlGroup1.Text = "Máscaras de Descrição";
            // 
            // frmCad_Produto_Mascara_Cliente
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(684, 179);
            Controls.Add(layoutControl1);
            Name = "frmCad_Produto_Mascara_Cliente";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Cliente - Máscara de Código e Descrição";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Descricao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Codigo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Cliente).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Descricao_en.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Descricao_es.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
