/*
 * Creates or edits one product group in a tree of groups through a small dialog with a name, a
 * read-only path, a classification code and notes. Callers prepare the form in one of two ways:
 * Novo records the parent and proposes the next classification from a count of siblings, or they
 * set ID and call Carregar, which fills the fields from the stored group. Salvar runs from the
 * confirm button or from Enter in the name field. It checks the required name, then updates the
 * loaded record or inserts a new one under the recorded parent, and closes with DialogResult.OK on
 * success. Each of these methods opens its own connection and closes it in a finally block, and
 * failures go to an error handler while the form stays open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace BriveVan.Cadastros.Materiais.Manutencao_Grupo_Produtos
{
    /// <summary>
    /// frmGrupo_Produto
    /// </summary>
    public class frmGrupo_Produto : XtraForm
    {
        #region Designer

        private LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        /// <summary>
        /// The name field is the only control registered as required, so it alone decides whether
        /// Salvar proceeds.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// Novo proposes this code, but the user can change it, and Salvar stores it exactly as
        /// typed, up to 120 characters.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Classificacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        /// <summary>
        /// It is created inside the components container, so Dispose releases it along with that
        /// container.
        /// </summary>
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        /// <summary>
        /// This field is read-only and is filled by Novo and Carregar only for display. Salvar
        /// never reads it back.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Caminho;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private System.ComponentModel.IContainer components = null;

        #endregion
        #region Constructors
        /// <summary>
        /// frmGrupo_Produto
        /// </summary>
        public frmGrupo_Produto()
        {
            // Controls exist only after InitializeComponent, so the validation and button setup
            // below must follow it.
            InitializeComponent();

            Inicializar_Componentes();

            // Focus is set on Shown rather than here because the form is not yet visible in the
            // constructor and Focus would have no effect.
            this.Shown += (s, e) =>
            {
                textEdit_Nome.Focus();
            };

            textEdit_Nome.KeyDown += (s, e) =>
            {
                // Pressing Enter in the name field saves at once, so a group can be created with
                // only a name typed.
                if (e.KeyCode == Keys.Return)
                {
                    Salvar();
                }
            };
        }

        #endregion
        #region Private Methods

        private void Inicializar_Componentes()
        {
            // Binds the dialog's confirm button to Salvar; Salvar closes the form with
            // DialogResult.OK only when saving succeeds.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Salvar, false);

            //Configura os controles obrigatorios
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");
            // Runs validation once up front so the required name field is marked before the user
            // types.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Prepares a new group under grupo_pai, or at the top level when grupo_pai is null,
        /// filling the path and proposing the next classification code.
        /// </summary>
        public void Novo(clsGrupo_Produto grupo_pai)
        {
            // The parent is stored before the try, so even if the lookup below fails, a later
            // Salvar still inserts under this parent.
            this.grupo_pai = grupo_pai;

            ConexaoSqlClient myConexao = null;
            try
            {
                // This connection belongs to this call alone and is not shared with Carregar or
                // Salvar.
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                StringBuilder TSQL = new StringBuilder();
                // The branch decides whether siblings are counted among groups with a null parent
                // or among children of the parent's ID.
                if (this.grupo_pai == null)
                {
                    textEdit_Caminho.Text = "<NÃO POSSUI>";
                    // The next code is the count of existing siblings plus one; with 3 top-level
                    // groups the proposal is "04". Deleted siblings or concurrent users can make
                    // this repeat an existing code.
                    TSQL.Append("SELECT COUNT(0)+1 AS Proximo " +
                                "FROM Grupo_Produto "+
                                "WHERE grprd_pai_grprd_id IS NULL");
                }
                else
                {
                    // The parent is loaded on this method's connection so its path and
                    // classification are current; the connection is detached again in the finally
                    // block.
                    this.grupo_pai.Conexao = myConexao;
                    this.grupo_pai.Carregar();

                    // The path shows the parent's logical path. The new group's own name is not
                    // part of it.
                    textEdit_Caminho.Text = grupo_pai.Caminho_Logico;
                    TSQL.Append(string.Format("SELECT COUNT(0)+1 AS Proximo " +
                                              "FROM Grupo_Produto " +
                                              "WHERE grprd_pai_grprd_id  = {0}", grupo_pai.ID));
                }
                // Pads the sequence to two digits, so 4 becomes "04"; a parent "01.03" with 1
                // child yields "01.03.02".
                string Codigo = myConexao.Pegar_Campo(TSQL.ToString()).ToString().CALTARIX_Preencher_Zeros(2);
                // Top-level groups get the bare padded number. Children get the parent's code, a
                // dot, and the number, so a parent "01" with 2 children yields "01.03".
                if (this.grupo_pai == null) textEdit_Classificacao.Text = Codigo;
                else textEdit_Classificacao.Text = this.grupo_pai.Classificacao + "." + Codigo;
            }
            catch (Exception exc)
            {
                // Errors are reported against this form. Any fields filled before the failure keep
                // their values.
                BriveVan.Componentes.CALTARIXErro.caltarixErro CALTARIXErro = new Componentes.CALTARIXErro.caltarixErro();
                CALTARIXErro.CALTARIX_Processar_Erro(exc, this);
            }
            finally
            {
                // Novo only reads data, so a plain close is enough here and no rollback is needed.
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open) myConexao.Fechar();
                // Clears the borrowed connection so the parent object does not keep a reference to
                // one that is now closed.
                if (this.grupo_pai != null) this.grupo_pai.Conexao = null;
            }
        }

        /// <summary>
        /// Carregar
        /// </summary>
        public void Carregar()
        {
            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The ID is assigned in the initializer so that it is set before Carregar reads
                // the record.
                clsGrupo_Produto myGrupo_Produto = new clsGrupo_Produto(Util.Sessao.Sessao_Atual, myConexao)
                {
                    ID = this.ID
                };
                myGrupo_Produto.Carregar();

                // Only these three fields are editable, and Salvar writes these same three back.
                textEdit_Nome.Text = myGrupo_Produto.Nome;
                textEdit_Classificacao.Text = myGrupo_Produto.Classificacao;
                memoEdit_Observacoes.Text = myGrupo_Produto.Observacoes;

                // int.MinValue marks a group with no parent, matching the sentinel used for ID.
                if (myGrupo_Produto.Grupo_Pai_ID == int.MinValue) textEdit_Caminho.Text = "<NÃO POSSUI>";
                else
                {
                    // The parent object comes from the loaded group, so the path reflects the
                    // stored parent and not the grupo_pai field, which stays null when editing.
                    textEdit_Caminho.Text = myGrupo_Produto.Grupo_Pai.Caminho_Logico;
                }
                // Validation runs again so the required-field mark matches the loaded name rather
                // than the empty state from construction.
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }
            catch (Exception exc)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro CALTARIXErro = new Componentes.CALTARIXErro.caltarixErro();
                CALTARIXErro.CALTARIX_Processar_Erro(exc, this);
            }
            finally
            {
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open) myConexao.Fechar();
            }
        }

        /// <summary>
        /// Salvar
        /// </summary>
        private void Salvar()
        {
            //Valida os controles obrigatorios
            if (!caltarixValidacao.CALTARIX_Executar_Validacao(false)) return;


            // Editing when ID is set, otherwise inserting under grupo_pai as prepared by Novo.
            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The business object gets this method's connection, so its Carregar and Salvar
                // both run on it and the catch can roll them back.
                clsGrupo_Produto myGrupo_Produto = new clsGrupo_Produto(Util.Sessao.Sessao_Atual, myConexao);
                // The int.MinValue sentinel selects the path: any other ID means update, and the
                // sentinel means insert.
                if (this.ID != int.MinValue)
                {
                    myGrupo_Produto.ID = this.ID;
                    // Loading first keeps the stored parent and other fields; only name,
                    // classification and notes are overwritten.
                    myGrupo_Produto.Carregar();
                }
                else
                {
                    // A null grupo_pai gives a top-level group. This also happens if neither Novo
                    // nor Carregar was called first.
                    myGrupo_Produto.Grupo_Pai = this.grupo_pai;
                }
                // Values are taken straight from the editors. This method does not check that the
                // classification is unique or matches the path.
                myGrupo_Produto.Nome = textEdit_Nome.Text;
                myGrupo_Produto.Classificacao = textEdit_Classificacao.Text;
                myGrupo_Produto.Observacoes = memoEdit_Observacoes.Text;

                myGrupo_Produto.Salvar();


                // DialogResult is set before Close so the caller sees success. On an exception
                // neither line runs and the dialog stays open for correction.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (System.Exception exc)
            {
                // On failure the connection is rolled back and closed, and the finally check acts
                // only if the connection is still open afterwards.
                if (myConexao != null) myConexao.Fechar_e_Rollback();
                // Unlike Novo and Carregar, this error goes to Util.Erros and no owner form is
                // passed.
                Util.Erros.Processar_Erro(exc, null);
            }
            finally
            {
                // Any connection still open here is closed with rollback, so Salvar itself does
                // not commit anything left pending.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) myConexao.Fechar_e_Rollback();
            }
        }


        /// <summary>
        /// int.MinValue means a new record; callers set ID before calling Carregar to edit an
        /// existing one.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Set only by Novo; stays null for top-level groups and when editing.
        /// </summary>
        private clsGrupo_Produto grupo_pai = null;

        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resource.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds caltarixValidacao, so disposing it releases the
            // validation component too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Caminho = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Classificacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Caminho.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Classificacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl1.Controls.Add(this.textEdit_Caminho);
            this.layoutControl1.Controls.Add(this.textEdit_Classificacao);
            this.layoutControl1.Controls.Add(this.textEdit_Nome);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1208, -448, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(587, 185);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(91, 84);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(484, 89);
            this.memoEdit_Observacoes.StyleController = this.layoutControl1;
            this.memoEdit_Observacoes.TabIndex = 9;
            // 
            // textEdit_Caminho
            // 
            this.textEdit_Caminho.Location = new System.Drawing.Point(91, 36);
            this.textEdit_Caminho.Name = "textEdit_Caminho";
            this.textEdit_Caminho.Properties.ReadOnly = true;
            this.textEdit_Caminho.Size = new System.Drawing.Size(484, 20);
            this.textEdit_Caminho.StyleController = this.layoutControl1;
            this.textEdit_Caminho.TabIndex = 8;
            // 
            // textEdit_Classificacao
            // 
            this.textEdit_Classificacao.Location = new System.Drawing.Point(91, 60);
            this.textEdit_Classificacao.Name = "textEdit_Classificacao";
            this.textEdit_Classificacao.Properties.MaxLength = 120;
            this.textEdit_Classificacao.Size = new System.Drawing.Size(230, 20);
            this.textEdit_Classificacao.StyleController = this.layoutControl1;
            this.textEdit_Classificacao.TabIndex = 7;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(91, 12);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(484, 20);
            this.textEdit_Nome.StyleController = this.layoutControl1;
            this.textEdit_Nome.TabIndex = 5;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.emptySpaceItem3,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(587, 185);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Nome;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(567, 24);
            this.layoutControlItem2.Text = "Nome:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Classificacao;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(313, 24);
            this.layoutControlItem4.Text = "Classificação:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(313, 48);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(254, 24);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit_Caminho;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(567, 24);
            this.layoutControlItem5.Text = "Caminho:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.memoEdit_Observacoes;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(567, 93);
            this.layoutControlItem6.Text = "Observações:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(67, 13);
            // 
            // frmGrupo_Produto
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 185);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmGrupo_Produto";
            this.Text = "Grupo de Produto";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Caminho.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Classificacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
