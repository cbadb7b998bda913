/*
 * Lets the user pick a label model for one usage (cetus_id) and emit labels for a set of records,
 * given either as plain keys or as items that carry a label count each. Both constructors trim and
 * de-duplicate the keys into myChaves, and the item constructor also keeps the items in myItens
 * and shows an editable grid. CALTARIX_Carregar must run before ShowDialog: it fills the model
 * combo and refuses to continue when there are no keys or no models. Processar then writes the
 * selection and generates the data through a new CALTARIXEtiqueta. After that it either prints at
 * once or stores the component and title in the public properties, so the caller can preview after
 * the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Etiquetas;
using BriveVan.Global;

namespace BriveVan.Componentes.CALTARIXEtiqueta
{
    /// <summary>
    /// Formulário para o usuário escolher a etiqueta (modelo) a usar e emitir a impressão dos registros selecionados.
    /// </summary>
    public class frmCALTARIXEtiqueta_Emitir : XtraForm
    {
        /// <summary>
        /// USO da etiqueta: cetus_id, em CALTARIX_Etiquetas_Uso.
        /// </summary>
        private int myUso;

        /// <summary>
        /// Chaves dos registros a imprimir (repositório: CALTARIX_Etiqueta_Chave).
        /// </summary>
        private List<string> myChaves = new List<string>();

        /// <summary>
        /// Itens da etiqueta: chave + quantas etiquetas sair de cada um. Nulo na emissão por lista de chaves.
        /// </summary>
        private List<Etiqueta_Item> myItens;

        /// <summary>
        /// Instância do componente CALTARIXEtiqueta já processada e pronta para visualizar, preenchida pelo Processar.
        /// </summary>
        public CALTARIXEtiqueta CALTARIX_Etiqueta_Visualizar { get; private set; }

        /// <summary>
        /// Descrição da etiqueta escolhida, para o título da janela de visualização.
        /// </summary>
        public string CALTARIX_Titulo_Visualizacao { get; private set; } = string.Empty;

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.GroupControl groupControl_Etiqueta;
        private DevExpress.XtraEditors.LabelControl labelControl_Uso_Titulo;
        private DevExpress.XtraEditors.LabelControl labelControl_Uso;
        private DevExpress.XtraEditors.LabelControl labelControl_Modelo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Etiqueta;
        private DevExpress.XtraEditors.LabelControl labelControl_Registros;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Impressao_Direta;
        /// <summary>
        /// The designer hides this grid. Only the item constructor makes it visible.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Etiquetas;

        /// <summary>
        /// Designer constructor: no usage and no keys, so CALTARIX_Carregar would refuse to
        /// continue.
        /// </summary>
        public frmCALTARIXEtiqueta_Emitir()
        {
            // No usage and no keys are set here, so CALTARIX_Carregar would stop at the empty-key
            // warning.
            InitializeComponent();
        }

        /// <summary>
        /// Emissão por lista de chaves do repositório: cada registro sai com 1 etiqueta.
        /// </summary>
        /// <param name="cetus_id">USO da etiqueta (cetus_id).</param>
        /// <param name="listChaves">Chaves dos registros a imprimir.</param>
        public frmCALTARIXEtiqueta_Emitir(int cetus_id, List<string> listChaves) : this()
        {
            this.myUso = cetus_id;
            // A null list leaves myChaves empty, and CALTARIX_Carregar then warns and returns
            // false.
            if (listChaves != null)
            {
                foreach (string sChave in listChaves)
                {
                    // Keys are trimmed, and blank or repeated ones are dropped. For example, ["
                    // A", "A", "", null] becomes ["A"].
                    string sChaveLimpa = (sChave ?? string.Empty).Trim();
                    if (sChaveLimpa != string.Empty && this.myChaves.Contains(sChaveLimpa) == false)
                        this.myChaves.Add(sChaveLimpa);
                }
            }
            // Processar is passed here with eTP_Conf.Processar. Both constructors make the same
            // call.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, this.Processar);
        }

        /// <summary>
        /// Emissão por itens: cada item traz chave + quantidade de etiquetas. A grid aparece para o usuário revisar e editar.
        /// </summary>
        /// <param name="cetus_id">USO da etiqueta (cetus_id).</param>
        /// <param name="itens">Itens da etiqueta: chave + quantas etiquetas sair de cada um.</param>
        public frmCALTARIXEtiqueta_Emitir(int cetus_id, List<Etiqueta_Item> itens) : this()
        {
            this.myUso = cetus_id;
            // A non-null myItens marks item mode. CALTARIX_Carregar and Processar branch on it.
            this.myItens = new List<Etiqueta_Item>();
            if (itens != null)
            {
                foreach (Etiqueta_Item objItem in itens)
                {
                    // Null items and items with blank keys are skipped.
                    if (objItem == null)
                        continue;
                    if ((objItem.Chave ?? string.Empty).Trim() == string.Empty)
                        continue;
                    // myItens keeps every valid item, even repeated keys, while myChaves
                    // de-duplicates them. Items with keys "A" and "A " give two items but one key.
                    this.myItens.Add(objItem);
                    if (this.myChaves.Contains(objItem.Chave.Trim()) == false)
                        this.myChaves.Add(objItem.Chave.Trim());
                }
            }
            this.gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
            });
            // Only the Etiquetas column can be edited. Codigo and Descricao are read-only.
            this.gridView_Itens.CALTARIX_Definir_Campos_Editaveis("Etiquetas");
            // The grid is bound to myItens, which holds the caller's own Etiqueta_Item objects.
            // Edits in the grid therefore change those objects, and Processar validates and sends
            // the same objects.
            this.gridControl_Itens.DataSource = this.myItens;
            this.gridControl_Itens.Visible = true;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            // The width becomes at least 560, and the height grows by the grid's height. From the
            // designer size 434x151 with a 240-high grid, the result is 560x391.
            this.ClientSize = new System.Drawing.Size(Math.Max(this.ClientSize.Width, 560), this.ClientSize.Height + this.gridControl_Itens.Height);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, this.Processar);
        }

        /// <summary>
        /// Carregar, do Painel de Controle, as etiquetas cadastradas para o USO informado e exibir os registros.
        /// Deve ser chamado antes do ShowDialog.
        /// </summary>
        /// <returns>True se carregou e há etiquetas disponíveis para o uso.</returns>
        public bool CALTARIX_Carregar()
        {
            // This check covers both modes, because the item constructor also fills myChaves.
            if (this.myChaves.Count == 0)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Marque ao menos um registro para emitir a etiqueta.");
                return false;
            }

            DataTable dtEtiquetas;
            ConexaoSqlClient objConexao = null;
            string sUso;
            try
            {
                Etiqueta objEtiqueta = new Etiqueta(GlobalUtil.Sessao.Sessao_Atual.ID, GlobalUtil.Logon.String_Conexao);
                // Pegar_Etiquetas_Por_Uso returns its failure instead of throwing it, so the
                // failure is reported here.
                Exception exPegar = objEtiqueta.Pegar_Etiquetas_Por_Uso(this.myUso, out dtEtiquetas);
                if (exPegar != null)
                {
                    GlobalUtil.Erros.Processar_Erro(exPegar);
                    return false;
                }

                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // The usage name is used only for the warning below and for labelControl_Uso.
                sUso = Convert.ToString(objConexao.Pegar_Campo(string.Format("SELECT cetus_nome FROM CALTARIX_Etiquetas_Uso WHERE cetus_id = {0}", this.myUso))).Trim();
            }
            catch (Exception ex)
            {
                GlobalUtil.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // dtEtiquetas is always assigned here, because every failure above has already
            // returned.
            if (dtEtiquetas.Rows.Count == 0)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Não há etiqueta cadastrada para o uso \"" + sUso + "\".\n\nCadastre no Painel de Controle, em Etiquetas, escolhendo esse uso.");
                return false;
            }

            this.comboBoxEdit_Etiqueta.Properties.BeginUpdate();
            // Each combo item's key is cetqu_id as text. Processar reads it back with
            // Convert.ToInt32.
            foreach (DataRow dataRow in dtEtiquetas.Rows)
                this.comboBoxEdit_Etiqueta.CALTARIX_Adicionar_Item(dataRow["cetqu_id"].ToString(), dataRow["cetqu_nome"].ToString().Trim());
            this.comboBoxEdit_Etiqueta.Properties.EndUpdate();
            // The first model is preselected, so the dialog opens with a valid choice.
            this.comboBoxEdit_Etiqueta.SelectedIndex = 0;

            this.labelControl_Uso.Text = sUso;
            this.labelControl_Registros.Text = (this.myChaves.Count == 1) ? "1 registro selecionado" : string.Format("{0} registros selecionados", this.myChaves.Count);
            // In item mode, the count text is replaced with one based on myItens.Count. This can
            // differ from myChaves.Count when keys repeat.
            if (this.myItens != null)
                this.labelControl_Registros.Text = (this.myItens.Count == 1) ? "1 item. Informe abaixo quantas etiquetas sair." : string.Format("{0} itens. Informe abaixo quantas etiquetas sair de cada um.", this.myItens.Count);
            return true;
        }

        /// <summary>
        /// Confirmar: gravar a seleção, gerar os dados e visualizar ou imprimir a etiqueta escolhida.
        /// </summary>
        private void Processar()
        {
            // This happens only if no model is selected in the combo.
            if (this.comboBoxEdit_Etiqueta.SelectedIndex < 0)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Escolha o modelo de etiqueta.");
                return;
            }
            Dicionario objEtiqueta = this.comboBoxEdit_Etiqueta.CALTARIX_Pegar_Item();
            int cetqu_id = Convert.ToInt32(objEtiqueta.Chave);

            // Emissão por itens: confirmar a edição do grid e validar as quantidades antes de gerar.
            if (this.myItens != null)
            {
                // These calls commit a cell that is still being edited, so the checks below see
                // the value typed last.
                this.gridView_Itens.CloseEditor();
                this.gridView_Itens.UpdateCurrentRow();
                // The selection is rejected only when every item has zero or fewer labels. Counts
                // [0, -1] fail, while [0, 3] pass.
                if (this.myItens.TrueForAll(i => i.Etiquetas <= 0))
                {
                    GlobalUtil.Mensagem.Exibir_Aviso("Informe ao menos uma etiqueta em algum item.");
                    return;
                }
                // Any single item above 999 labels blocks the emission.
                if (this.myItens.Exists(i => i.Etiquetas > 999))
                {
                    GlobalUtil.Mensagem.Exibir_Aviso(string.Format("Cada item pode ter no máximo {0} etiquetas.", 999));
                    return;
                }
            }

            PrinterSettings objPrinterSettings = null;
            // If the user cancels the print dialog, Processar returns and the form stays open.
            if (this.checkEdit_Impressao_Direta.Checked)
            {
                using (PrintDialog printDialog = new PrintDialog())
                {
                    printDialog.UseEXDialog = true;
                    if (printDialog.ShowDialog() != DialogResult.OK)
                        return;
                    objPrinterSettings = printDialog.PrinterSettings;
                }
            }

            try
            {
                // This is paired with Descansar in finally, so every exit path from the try
                // reaches Descansar.
                GlobalUtil.Trabalho.Iniciar(true);
                CALTARIXEtiqueta objCALTARIXEtiqueta = new CALTARIXEtiqueta(cetqu_id);
                // A non-null myItens selects item mode. Otherwise the de-duplicated keys are sent.
                Exception exProcessar = (this.myItens != null) ? objCALTARIXEtiqueta.CALTARIX_Processar_Etiqueta(this.myItens) : objCALTARIXEtiqueta.CALTARIX_Processar_Etiqueta(this.myChaves);
                GlobalUtil.Trabalho.Descansar();
                if (exProcessar == null)
                {
                    // On direct print the component is not stored, so CALTARIX_Etiqueta_Visualizar
                    // stays null and _Emitir does not preview.
                    if (objPrinterSettings != null)
                        exProcessar = objCALTARIXEtiqueta.CALTARIX_Imprimir(objPrinterSettings);
                    else
                    {
                        // The stored component already has its rows generated, so the caller can
                        // call CALTARIX_Visualizar on it right away.
                        this.CALTARIX_Etiqueta_Visualizar = objCALTARIXEtiqueta;
                        this.CALTARIX_Titulo_Visualizacao = objEtiqueta.Descricao;
                    }
                }
                // Any failure from processing or printing is reported, and the form stays open for
                // another try.
                if (exProcessar != null)
                {
                    GlobalUtil.Erros.Processar_Erro(exProcessar);
                    return;
                }
                // _Emitir checks for DialogResult.OK before it reads the two public properties.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalUtil.Trabalho.Descansar();
                GlobalUtil.Erros.Processar_Erro(ex);
            }
            finally
            {
                GlobalUtil.Trabalho.Descansar();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null in this form, so only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Design do formulário

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl_Etiqueta = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Uso_Titulo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Uso = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Modelo = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Etiqueta = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Registros = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Impressao_Direta = new DevExpress.XtraEditors.CheckEdit();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Etiquetas = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Etiqueta)).BeginInit();
            this.groupControl_Etiqueta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Etiqueta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Impressao_Direta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl_Etiqueta
            // 
            this.groupControl_Etiqueta.Controls.Add(this.labelControl_Uso_Titulo);
            this.groupControl_Etiqueta.Controls.Add(this.labelControl_Uso);
            this.groupControl_Etiqueta.Controls.Add(this.labelControl_Modelo);
            this.groupControl_Etiqueta.Controls.Add(this.comboBoxEdit_Etiqueta);
            this.groupControl_Etiqueta.Controls.Add(this.labelControl_Registros);
            this.groupControl_Etiqueta.Controls.Add(this.checkEdit_Impressao_Direta);
            this.groupControl_Etiqueta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Etiqueta.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Etiqueta.Name = "groupControl_Etiqueta";
            this.groupControl_Etiqueta.Size = new System.Drawing.Size(434, 151);
            this.groupControl_Etiqueta.TabIndex = 0;
            this.groupControl_Etiqueta.Text = "Etiqueta";
            // 
            // labelControl_Uso_Titulo
            // 
            this.labelControl_Uso_Titulo.Location = new System.Drawing.Point(12, 33);
            this.labelControl_Uso_Titulo.Name = "labelControl_Uso_Titulo";
            this.labelControl_Uso_Titulo.Size = new System.Drawing.Size(22, 13);
            this.labelControl_Uso_Titulo.TabIndex = 0;
            this.labelControl_Uso_Titulo.Text = "Uso:";
            // 
            // labelControl_Uso
            // 
            this.labelControl_Uso.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Uso.Appearance.Options.UseFont = true;
            this.labelControl_Uso.Location = new System.Drawing.Point(70, 33);
            this.labelControl_Uso.Name = "labelControl_Uso";
            this.labelControl_Uso.Size = new System.Drawing.Size(0, 13);
            this.labelControl_Uso.TabIndex = 1;
            // 
            // labelControl_Modelo
            // 
            this.labelControl_Modelo.Location = new System.Drawing.Point(12, 61);
            this.labelControl_Modelo.Name = "labelControl_Modelo";
            this.labelControl_Modelo.Size = new System.Drawing.Size(38, 13);
            this.labelControl_Modelo.TabIndex = 2;
            this.labelControl_Modelo.Text = "Modelo:";
            // 
            // comboBoxEdit_Etiqueta
            // 
            this.comboBoxEdit_Etiqueta.Location = new System.Drawing.Point(70, 58);
            this.comboBoxEdit_Etiqueta.Name = "comboBoxEdit_Etiqueta";
            this.comboBoxEdit_Etiqueta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboBoxEdit_Etiqueta.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Etiqueta.Size = new System.Drawing.Size(350, 20);
            this.comboBoxEdit_Etiqueta.TabIndex = 3;
            // 
            // labelControl_Registros
            // 
            this.labelControl_Registros.Location = new System.Drawing.Point(70, 88);
            this.labelControl_Registros.Name = "labelControl_Registros";
            this.labelControl_Registros.Size = new System.Drawing.Size(0, 13);
            this.labelControl_Registros.TabIndex = 4;
            // 
            // checkEdit_Impressao_Direta
            // 
            this.checkEdit_Impressao_Direta.Location = new System.Drawing.Point(68, 113);
            this.checkEdit_Impressao_Direta.Name = "checkEdit_Impressao_Direta";
            this.checkEdit_Impressao_Direta.Properties.Caption = "Imprimir direto, sem visualizar";
            this.checkEdit_Impressao_Direta.Size = new System.Drawing.Size(250, 20);
            this.checkEdit_Impressao_Direta.TabIndex = 5;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridControl_Itens.Location = new System.Drawing.Point(0, 151);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(434, 240);
            this.gridControl_Itens.TabIndex = 1;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Itens });
            this.gridControl_Itens.Visible = false;
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Codigo,
            this.gridColumn_Descricao,
            this.gridColumn_Etiquetas});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 0;
            this.gridColumn_Codigo.Width = 100;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 1;
            this.gridColumn_Descricao.Width = 240;
            // 
            // gridColumn_Etiquetas
            // 
            this.gridColumn_Etiquetas.Caption = "Etiquetas";
            this.gridColumn_Etiquetas.FieldName = "Etiquetas";
            this.gridColumn_Etiquetas.Name = "gridColumn_Etiquetas";
            this.gridColumn_Etiquetas.Visible = true;
            this.gridColumn_Etiquetas.VisibleIndex = 2;
            this.gridColumn_Etiquetas.Width = 70;
            // 
            // frmCALTARIXEtiqueta_Emitir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 151);
            this.Controls.Add(this.groupControl_Etiqueta);
            this.Controls.Add(this.gridControl_Itens);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmCALTARIXEtiqueta_Emitir";
            this.Text = "Emitir Etiqueta";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Etiqueta)).EndInit();
            this.groupControl_Etiqueta.ResumeLayout(false);
            this.groupControl_Etiqueta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Etiqueta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Impressao_Direta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
