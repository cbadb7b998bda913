/*
 * Edits one approval-limit level linked to a parent restriction. The caller first calls Carregar
 * with the parent id, the level id (Int32.MinValue for a new level), a user key and an optional
 * ceiling, and the form fills the user lookup and ceiling controls from them. The save action
 * registered at construction runs Salvar, which needs a chosen user, sends the ids, user key,
 * ceiling and current session id to a stored procedure, and closes with DialogResult.OK on
 * success. myCpdra_ID and myID are set by Carregar and read by Salvar, so Carregar must run before
 * saving.
 */
using System;
using System.Data;
using System.Windows.Forms;

using CALTARIX;

using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

using static BriveVan.Util;

namespace BriveVan._Painel_Controle.Restricao_Asalreraa
{
    /// <summary>
    ///  Tela de edição de um nível da alçada de aprovação de uma restrição assíncrona.
    /// </summary>
    public class frmRestricao_Asalreraa_Alcada : XtraForm
    {
        #region Campos da Instância

        /// <summary> Identificador da restrição pai (cpdra_id). </summary>
        private int myCpdra_ID = Int32.MinValue;

        /// <summary> Identificador do nível de alçada (cpdal_id). MinValue = novo. </summary>
        private int myID = Int32.MinValue;

        #endregion

        #region Construtores

        /// <summary>
        /// Cria uma nova instância da tela de Alçada.
        /// </summary>
        public frmRestricao_Asalreraa_Alcada()
        {
            // InitializeComponent must run first, because Inicializar_Componentes configures
            // controls that it creates.
            this.InitializeComponent();

            Inicializar_Componentes();
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Inicializa os componentes visuais e a configuração das ferramentas.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Salvar is passed as the action for the Salvar configuration; nothing else in this
            // form calls it.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);

            // The "all" option is turned off because saving sends the ID of one concrete user.
            caltarixFiltro_Usuario.CALTARIX_Permitir_Opcao_Todos = false;

            // The ceiling is limited to 0 through 999,999,999, so negative values cannot be
            // entered.
            spinEdit_Valor_Maximo.Properties.MinValue = 0;
            spinEdit_Valor_Maximo.Properties.MaxValue = 999999999;

            spinEdit_Valor_Maximo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // N2 shows two decimals, e.g. 1500 is displayed as 1,500.00, with separators from the
            // current culture.
            spinEdit_Valor_Maximo.Properties.DisplayFormat.FormatString = "N2";

            // While "Sem teto" is checked the editor is disabled; Salvar then ignores its value.
            checkEdit_Sem_Teto.CheckedChanged += (s, e) => spinEdit_Valor_Maximo.Enabled = !checkEdit_Sem_Teto.Checked;
        }

        /// <summary>
        /// Persiste o nível de alçada via SP.
        /// </summary>
        private void Salvar()
        {
            // Without a user nothing reaches the database and the form stays open;
            // Trabalho.Descansar is called before the warning, as on the error path.
            if (caltarixFiltro_Usuario.Usuario is null)
            {
                Trabalho.Descansar();
                Mensagem.Exibir_Aviso("Escolha o usuário.");
                return;
            }

            ConexaoSqlClient caltarixCon = null;

            try
            {
                caltarixCon = new ConexaoSqlClient(Logon.String_Conexao);

                Stored_Procedure caltarixStored_Procedure = new Stored_Procedure("sp_frmRestricao_Asalreraa_Alcada_Salvar");

                // The Int32.MinValue sentinel becomes DBNull, so a new level sends NULL; an edited
                // level sends its existing id.
                caltarixStored_Procedure.Adicionar_Parametro("@cpdal_id", SqlDbType.Int,
                                                        myID == Int32.MinValue ? DBNull.Value : (object)myID);

                caltarixStored_Procedure.Adicionar_Parametro("@cpdra_id", SqlDbType.Int, myCpdra_ID);

                caltarixStored_Procedure.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, caltarixFiltro_Usuario.Usuario.ID);

                // When "Sem teto" is checked NULL is sent, even if the editor still holds a
                // number.
                caltarixStored_Procedure.Adicionar_Parametro("@cpdal_valor_maximo", SqlDbType.Decimal,
                                                        checkEdit_Sem_Teto.Checked ? DBNull.Value : (object)spinEdit_Valor_Maximo.Value);

                // Convert.ToInt32 throws if the session ID does not fit in an Int32; the catch
                // below reports it like any other failure.
                caltarixStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Convert.ToInt32(Sessao.Sessao_Atual.ID));

                caltarixCon.Executar_Stored_Procedure(caltarixStored_Procedure);

                // Reached only when the procedure ran without an exception; on error the form
                // stays open with the user's input.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only if it is still open, whether the save succeeded or
                // failed.
                if (caltarixCon is not null && caltarixCon.Estado_Conexao == ConnectionState.Open) caltarixCon.Fechar();
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Carrega o nível de alçada para edição ou inserção.
        /// </summary>
        /// <remarks>
        /// Se <paramref name="iCpdal_ID"/> = Int32.MinValue (inserção), o lookup de usuário é carregado pelo modo padrão
        /// e "Sem teto" inicia desligado (operador obrigado a preencher o valor).
        /// Caso contrário modo de edição: o lookup de usuário é carregado com todos os registros e a alçada carrega seus dados.
        /// </remarks>
        public void Carregar(int iCpdra_ID,
                             string sNome_Restricao,
                             string sUnidade,
                             int iCpdal_ID,
                             string sCuse_Pkey,
                             decimal? dValor_Maximo)
        {
            myCpdra_ID = iCpdra_ID;

            // Kept for Salvar, which maps Int32.MinValue to NULL.
            myID = iCpdal_ID;

            this.Text = "Alçada de Liberação - " + sNome_Restricao;

            // For example, sUnidade "kg" gives the label "Teto (kg):", and a blank unit gives
            // "Teto:".
            layoutControlItem_Valor_Maximo.Text = String.IsNullOrWhiteSpace(sUnidade) ? "Teto:" : "Teto (" + sUnidade + "):";

            ConexaoSqlClient caltarixCon = null;

            try
            {
                caltarixCon = new ConexaoSqlClient(Logon.String_Conexao);

                // A failure while loading is reported but does not end the method, so the fields
                // below are still filled even if the lookup is empty.
                if (myID == Int32.MinValue)
                    caltarixFiltro_Usuario.CALTARIX_Carregar(caltarixCon);
                else
                    caltarixFiltro_Usuario.CALTARIX_Carregar_Todos(caltarixCon);
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
            }
            finally
            {
                if (caltarixCon is not null && caltarixCon.Estado_Conexao == ConnectionState.Open) caltarixCon.Fechar();
            }

            // The key is assigned after loading so that the lookup has rows to match it against.
            if (!String.IsNullOrWhiteSpace(sCuse_Pkey))
                caltarixFiltro_Usuario.CALTARIX_Controle_SearchLookUpEdit.EditValue = sCuse_Pkey;

            // New level: unchecked whatever dValor_Maximo is. Edit with null: checked. Edit with
            // 250: unchecked, and the editor shows 250.
            checkEdit_Sem_Teto.Checked = myID != Int32.MinValue && !dValor_Maximo.HasValue;

            // A null ceiling shows as 0 in the editor.
            spinEdit_Valor_Maximo.Value = dValor_Maximo ?? 0;

            // Sets the same state the CheckedChanged handler would, because assigning an unchanged
            // Checked value raises no event.
            spinEdit_Valor_Maximo.Enabled = !checkEdit_Sem_Teto.Checked;
        }

        #endregion

        /// <summary>
        /// Disposes the designer container and its components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        private System.ComponentModel.IContainer components;

        // OBSERVAÇÃO: o procedimento a seguir é exigido pelo Windows Form Designer
        // Pode ser modificado usando o Windows Form Designer.  
        // Não o modifique usando o editor de código.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Usuario = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Usuario_searchLookUpEdit();
            this.checkEdit_Sem_Teto = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_Valor_Maximo = new DevExpress.XtraEditors.SpinEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Usuario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Sem_Teto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Maximo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Sem_Teto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Valor_Maximo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sem_Teto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Maximo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Usuario);
            this.layoutControl1.Controls.Add(this.checkEdit_Sem_Teto);
            this.layoutControl1.Controls.Add(this.spinEdit_Valor_Maximo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(484, 100);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // caltarixFiltro_Usuario
            // 
            this.caltarixFiltro_Usuario.Location = new System.Drawing.Point(64, 12);
            this.caltarixFiltro_Usuario.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Usuario.Name = "caltarixFiltro_Usuario";
            this.caltarixFiltro_Usuario.Size = new System.Drawing.Size(408, 20);
            this.caltarixFiltro_Usuario.TabIndex = 0;
            // 
            // checkEdit_Sem_Teto
            // 
            this.checkEdit_Sem_Teto.Location = new System.Drawing.Point(12, 36);
            this.checkEdit_Sem_Teto.Name = "checkEdit_Sem_Teto";
            this.checkEdit_Sem_Teto.Properties.Caption = "Sem teto (libera qualquer valor)";
            this.checkEdit_Sem_Teto.Size = new System.Drawing.Size(460, 20);
            this.checkEdit_Sem_Teto.StyleController = this.layoutControl1;
            this.checkEdit_Sem_Teto.TabIndex = 1;
            // 
            // spinEdit_Valor_Maximo
            // 
            this.spinEdit_Valor_Maximo.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_Valor_Maximo.Location = new System.Drawing.Point(64, 60);
            this.spinEdit_Valor_Maximo.Name = "spinEdit_Valor_Maximo";
            this.spinEdit_Valor_Maximo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Valor_Maximo.Size = new System.Drawing.Size(177, 20);
            this.spinEdit_Valor_Maximo.StyleController = this.layoutControl1;
            this.spinEdit_Valor_Maximo.TabIndex = 2;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Usuario,
            this.layoutControlItem_Sem_Teto,
            this.layoutControlItem_Valor_Maximo,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 0);
            this.Root.Size = new System.Drawing.Size(484, 100);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Usuario
            // 
            this.layoutControlItem_Usuario.Control = this.caltarixFiltro_Usuario;
            this.layoutControlItem_Usuario.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Usuario.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Usuario.MinSize = new System.Drawing.Size(156, 24);
            this.layoutControlItem_Usuario.Name = "layoutControlItem_Usuario";
            this.layoutControlItem_Usuario.Size = new System.Drawing.Size(464, 24);
            this.layoutControlItem_Usuario.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Usuario.Text = "Usuário:";
            this.layoutControlItem_Usuario.TextSize = new System.Drawing.Size(40, 13);
            // 
            // layoutControlItem_Sem_Teto
            // 
            this.layoutControlItem_Sem_Teto.Control = this.checkEdit_Sem_Teto;
            this.layoutControlItem_Sem_Teto.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Sem_Teto.Name = "layoutControlItem_Sem_Teto";
            this.layoutControlItem_Sem_Teto.Size = new System.Drawing.Size(464, 24);
            this.layoutControlItem_Sem_Teto.TextVisible = false;
            // 
            // layoutControlItem_Valor_Maximo
            // 
            this.layoutControlItem_Valor_Maximo.Control = this.spinEdit_Valor_Maximo;
            this.layoutControlItem_Valor_Maximo.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Valor_Maximo.Name = "layoutControlItem_Valor_Maximo";
            this.layoutControlItem_Valor_Maximo.Size = new System.Drawing.Size(233, 24);
            this.layoutControlItem_Valor_Maximo.Text = "Teto:";
            this.layoutControlItem_Valor_Maximo.TextSize = new System.Drawing.Size(40, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(233, 48);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(231, 24);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(464, 18);
            // 
            // frmRestricao_Asalreraa_Alcada
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 100);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmRestricao_Asalreraa_Alcada";
            this.Text = "Alçada de Liberação";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Sem_Teto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Valor_Maximo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sem_Teto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Maximo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Usuario_searchLookUpEdit caltarixFiltro_Usuario;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Sem_Teto;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Valor_Maximo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Usuario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Sem_Teto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Maximo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
