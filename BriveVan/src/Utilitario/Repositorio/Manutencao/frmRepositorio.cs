/*
 * Builds a dialog that fills the unit list from the organization connection, registers the label,
 * unit and description editors with the validator, and hands Salvar to the form's Processar setup.
 * Salvar validates and asks for confirmation. On a single connection it then begins a transaction,
 * inserts the repository record, and creates and initializes the repository's database. Any
 * returned or thrown exception rolls back, is reported and leaves the dialog without an OK result.
 */
using CALTARIX.Extensions;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static BriveVan.Util;
using DevExpress.XtraEditors.Controls;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Utilitario.Repositorio.Manutencao
{
    /// <summary>
    /// Dialog that creates a repository for an organizational unit, creates its database and
    /// initializes it, closing with OK only on full success.
    /// </summary>
    public class frmRepositorio : XtraForm
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Descricao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Unidade;
        private DevExpress.XtraEditors.TextEdit textEdit_Label;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        /// <summary>
        /// Validator holding the three editors registered in Inicializar_Componentes; Salvar goes
        /// no further unless it passes.
        /// </summary>
        private Componentes.CALTARIXValidacao caltarixValidacao;
        /// <summary>
        /// Container freed in Dispose; the validator is created inside it in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmRepositorio()
        {
            this.InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Salvar is handed to the form extension here and has no other caller in this class.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, new System.Action(this.Salvar));

            // Preenche a lista de unidades da organização
            CALTARIX.ConexaoSqlClient objConexaoOrg = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The procedure runs for every user, though its result is read only on the
            // non-administrator branch.
            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_frmRepositorio_Carregar_Unidades");
            objConexaoOrg.Carregar_Stored_Procedure(sp);

            // BeginUpdate and EndUpdate bracket the additions so the combo is refreshed once,
            // after all items are in.
            comboBoxEdit_Unidade.Properties.BeginUpdate();
            // Administrators are offered only unit 0; other users get the units returned by the
            // stored procedure, whose result is then ignored for administrators.
            if (objConexaoOrg.IS_CALTARIX_Admin)
            {
                comboBoxEdit_Unidade.CALTARIX_Adicionar_Item("0", "Unidade #0");
            }
            else
            {
                // An empty first table leaves the combo with no items to choose.
                foreach (DataRow row in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    // Key and caption both come from column N: a row with N = 3 gives key "3" and
                    // caption "Unidade #3", and Salvar turns the key back into 3 with
                    // Convert.ToInt32.
                    comboBoxEdit_Unidade.CALTARIX_Adicionar_Item(row["N"].ToString(), "Unidade #" + row["N"].ToString());
                }
            }
            comboBoxEdit_Unidade.Properties.EndUpdate();

            // The list connection is closed here; Salvar opens a separate connection of its own.
            objConexaoOrg.Fechar();

            // Adiciona os controles à validação
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Label, string.Empty);
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Unidade, string.Empty);
            caltarixValidacao.CALTARIX_Adicionar_Controle(memoEdit_Descricao, string.Empty);
            // Validation runs once without prompting, presumably so the fields show their initial
            // state.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Salvar()
        {
            // Stop if any required field fails validation.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a criação e inicialização do repositório?") == System.Windows.Forms.DialogResult.No) return;

            // Starts the busy state; every path out of Salvar from here calls Trabalho.Descansar.
            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The record object is given the connection on which the transaction is begun below.
            BriveVan.Objetos.Repositorio.clsRepositorio_Local objRepositorioLocal = new BriveVan.Objetos.Repositorio.clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao);
            objRepositorioLocal.Label = textEdit_Label.Text.Trim();
            objRepositorioLocal.Descricao = memoEdit_Descricao.Text.Trim();
            // The unit comes from the selected item's key, which holds the unit number as text.
            objRepositorioLocal.Unidade = Convert.ToInt32(comboBoxEdit_Unidade.CALTARIX_Pegar_Item().Chave);

            // The repository record is inserted inside this transaction, so a failure in database
            // creation or initialization rolls the insert back.
            objConexao.Transacao_Begin();
            try
            {
                // The record is inserted first; both database steps then receive the repository
                // object after the insert.
                objRepositorioLocal.Inserir();
                // These calls report failure by returning an exception instead of throwing.
                Exception objException = CALTARIX.IO.Repositorio.Criar_Banco_Dados(objRepositorioLocal);
                if (objException != null)
                {
                    // Rolls back, reports the error, ends the busy state and returns without
                    // setting DialogResult.
                    objConexao.Transacao_Rollback();
                    Util.Erros.Processar_Erro(objException, null);
                    Trabalho.Descansar();
                    return;
                }

                objException = CALTARIX.IO.Repositorio.Inicializar_Repositorio(objRepositorioLocal);
                if (objException != null)
                {
                    objConexao.Transacao_Rollback();
                    Util.Erros.Processar_Erro(objException, null);
                    Trabalho.Descansar();
                    return; 
                }

                // DialogResult OK is set only after commit, telling the caller a repository was
                // created.
                objConexao.Transacao_Commit(false);
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception e)
            {
                // Catches exceptions thrown by Inserir, by either database step or by the commit,
                // and undoes the transaction the same way.
                objConexao.Transacao_Rollback();
                Util.Erros.Processar_Erro(e, null);
                Trabalho.Descansar();
            }
            Trabalho.Descansar();
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the label row comes first, then the unit combo fixed at 204 pixels wide
        /// with empty space beside it, then the description memo inside a titled group that takes
        /// the rest. The combo's text editor is disabled, so only list items can be picked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.textEdit_Label = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxEdit_Unidade = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.memoEdit_Descricao = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Label.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Unidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Descricao);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Unidade);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Label);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(774, 455);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem3,
            this.layoutControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 7);
            this.Root.Size = new System.Drawing.Size(774, 455);
            this.Root.TextVisible = false;
            // 
            // textEdit_Label
            // 
            this.textEdit_Label.Location = new System.Drawing.Point(55, 9);
            this.textEdit_Label.Name = "textEdit_Label";
            this.textEdit_Label.Size = new System.Drawing.Size(710, 20);
            this.textEdit_Label.StyleController = this.layoutControl_Principal;
            this.textEdit_Label.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Label;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(760, 24);
            this.layoutControlItem1.Text = "Label:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(43, 13);
            // 
            // comboBoxEdit_Unidade
            // 
            this.comboBoxEdit_Unidade.Location = new System.Drawing.Point(55, 33);
            this.comboBoxEdit_Unidade.Name = "comboBoxEdit_Unidade";
            this.comboBoxEdit_Unidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Unidade.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Unidade.Size = new System.Drawing.Size(154, 20);
            this.comboBoxEdit_Unidade.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Unidade.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboBoxEdit_Unidade;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(204, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(204, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(204, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Unidade:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(43, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(204, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(556, 24);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // memoEdit_Descricao
            // 
            this.memoEdit_Descricao.Location = new System.Drawing.Point(12, 81);
            this.memoEdit_Descricao.Name = "memoEdit_Descricao";
            this.memoEdit_Descricao.Size = new System.Drawing.Size(750, 362);
            this.memoEdit_Descricao.StyleController = this.layoutControl_Principal;
            this.memoEdit_Descricao.TabIndex = 6;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.memoEdit_Descricao;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(754, 366);
            this.layoutControlItem3.Text = "Descrição:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 48);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(760, 393);
            this.layoutControlGroup1.Text = "Descrição e Finalidade:";
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmRepositorio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 455);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmRepositorio";
            this.Text = "Repositório";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Label.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Unidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
