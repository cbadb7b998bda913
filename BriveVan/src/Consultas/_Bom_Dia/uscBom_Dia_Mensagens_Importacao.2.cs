using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Consultas._Bom_Dia
{
    [ToolboxItem(false)]
    public class uscBom_Dia_Mensagens_Importacao : DevExpress.XtraEditors.XtraUserControl
    {
        private const string cntPrefixo_Layout = "Mensagens - ";
        /// <summary>
        /// Upper bound for the trimmed author text. Anything longer fails the row instead of being
        /// cut short.
        /// </summary>
        private const int cntTamanho_Autor = 60;

        private Componentes.CALTARIXImportador.CALTARIXImportador myUscImportador;
        private CALTARIX.ConexaoSqlClient myConexao;
        private HashSet<string> myFrases_Existentes;
        private int myInseridos = 0;
        private int myIgnorados = 0;
        private int myErros = 0;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Layout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Layout;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Main;
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private IContainer components = null;

        public uscBom_Dia_Mensagens_Importacao()
        {
            InitializeComponent();
            Inicializar_Componentes();

            comboBoxEdit_Layout.EditValueChanged += (s, e) =>
            {
                // Clearing the selection leaves -1, so there is no layout key to load.
                if (comboBoxEdit_Layout.SelectedIndex == -1) return;

                // The importer is built lazily on the first valid layout choice and reused after
                // that. Choosing another layout only reloads it.
                if (myUscImportador == null)
                {
                    xtraUserControl_Main.CALTARIX_Trabalho_Iniciar();
                    Inicializar_Componente_Importador();
                    xtraUserControl_Main.CALTARIX_Trabalho_Descansar();
                }
                
                myUscImportador.Carregar(Convert.ToInt32(comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave));
            };
        }
        
        private void Inicializar_Componentes()
        {
            CALTARIX.ConexaoSqlClient myCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // Fills the combo only with layouts whose names carry the prefix "Mensagens - ".
            comboBoxEdit_Layout.CALTARIX_Carregar_EDI_Esquema(myCon, cntPrefixo_Layout);
            myCon.Fechar();

            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Layout, "");
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Inicializar_Componente_Importador()
        {
            myUscImportador = new Componentes.CALTARIXImportador.CALTARIXImportador();
            myUscImportador.Dock = DockStyle.Fill;
            xtraUserControl_Main.Controls.Add(myUscImportador);

            // Runs at the start of each import pass. It resets the three counters and reloads the
            // stored phrases, so figures from one run never carry into the next.
            myUscImportador.CALTARIX_Iniciar += (s, e) =>
            {
                // Every saved row uses this single connection, which stays open until
                // CALTARIX_Terminar closes it.
                myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myInseridos = 0;
                myIgnorados = 0;
                myErros = 0;

                // Pré-carrega as frases já existentes para verificação de duplicidade
                myFrases_Existentes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                CALTARIX.Stored_Procedure mySP = new CALTARIX.Stored_Procedure("sp_uscBom_Dia_Mensagens_Sintetico_Atualizar_Grid");
                myConexao.Carregar_Stored_Procedure(mySP);
                foreach (DataRow r in mySP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Trimmed to match how Importar_Linha trims the cell before the lookup. With
                    // an ordinal case-insensitive set, " Bom dia " already stored makes "BOM DIA"
                    // in the sheet count as a duplicate.
                    myFrases_Existentes.Add(r["mens_desc"].ToString().Trim());
                }
            };

            myUscImportador.CALTARIX_Terminar += (s, e) =>
            {
                // Closed only when still open, so finishing a pass whose connection never opened
                // does not call Fechar.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) myConexao.Fechar();

                Util.Mensagem.Exibir_Informacao(
                    "Importação concluída." + Environment.NewLine + Environment.NewLine +
                    $"Frases incluídas: {myInseridos}" + Environment.NewLine +
                    $"Ignoradas por já existirem: {myIgnorados}" + Environment.NewLine +
                    $"Linhas com erro: {myErros}" +
                    (myErros > 0
                        ? Environment.NewLine + Environment.NewLine + "Use \"Copiar Resultado\" para levar a relação de erros a um editor ou planilha antes de fechar a tela."
                        : string.Empty));
            };

            myUscImportador.CALTARIX_Validar += (s, e) =>
            {
                Importar_Linha(e);
            };
        }

        private void Importar_Linha(Componentes.CALTARIXImportador.CALTARIXImportador.EDI_Validar_EventArgs row)
        {
            string myColuna = string.Empty;
            try
            {
                // Paired with Descansar in finally, so the busy state ends on every return and on
                // exceptions.
                Util.Trabalho.Iniciar(true);

                string myFrase = string.Empty;
                string myAutor = string.Empty;
                string myErro = string.Empty;

                foreach (Componentes.CALTARIXImportador.CALTARIXImportador.EDI_Dado myItem in row.Linha.Registro)
                {
                    myColuna = myItem.XLXS_Coluna;
                    string myValor = myItem.XLXS_Valor[0].Trim();
                    string myCampo = myItem.Fieldname.ToUpper();
                    // Numero is shown plus one, so a Numero of 4 in column B reads "Linha B5".
                    string myLocal = $"Linha {myItem.XLXS_Coluna}{row.Linha.Numero + 1}";

                    if (myCampo == "MENS_DESC")
                    {
                        if (myValor == string.Empty) myErro = myLocal + ": Frase em branco.";
                        else myFrase = myValor;
                    }
                    else if (myCampo == "MENS_AUTOR")
                    {
                        if (myValor.Length > cntTamanho_Autor)
                            myErro = $"{myLocal}: Autor com {myValor.Length} caracteres. O limite é {cntTamanho_Autor}.";
                        else myAutor = myValor;
                    }

                    // Checked after every cell, so the first bad cell ends the row. Its column is
                    // named in the message and later cells are not read.
                    if (myErro != string.Empty)
                    {
                        row.Sucesso = false;
                        row.Mensagem_Erro = myErro;
                        myErros += 1;
                        return;
                    }
                }

                // Catches a row with no MENS_DESC cell in the layout at all, which the loop never
                // flags. Without a cell there is no column to cite, so only the row number is
                // shown.
                if (myFrase == string.Empty)
                {
                    row.Sucesso = false;
                    row.Mensagem_Erro = $"Linha {row.Linha.Numero + 1}: Frase em branco.";
                    myErros += 1;
                    return;
                }

                // Row counts as success but adds to the ignored total, not the inserted one.
                if (myFrases_Existentes.Contains(myFrase))
                {
                    row.Sucesso = true;
                    myIgnorados += 1;
                    return;
                }

                Objetos.clsMensagem myMensagem = new Objetos.clsMensagem(Util.Sessao.Sessao_Atual, myConexao);
                myMensagem.Frase = myFrase;
                myMensagem.Autor = myAutor;
                myMensagem.Salvar();

                // Adding the saved phrase lets a repeat further down the same sheet be counted as
                // ignored instead of saved twice.
                myFrases_Existentes.Add(myFrase);
                row.Sucesso = true;
                myInseridos += 1;
            }
            catch (Exception ex)
            {
                row.Sucesso = false;
                // myColuna holds the last cell reached. An exception before the loop leaves it
                // empty, and the message then carries only the row number.
                row.Mensagem_Erro = $"Linha {myColuna}{row.Linha.Numero + 1}: {ex.Message}";
                myErros += 1;
            }
            finally
            {
                Util.Trabalho.Descansar();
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Main = new DevExpress.XtraEditors.XtraUserControl();
            this.comboBoxEdit_Layout = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Layout = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Main = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Layout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Main)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.xtraUserControl_Main);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Layout);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(550, 632, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(909, 488);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // xtraUserControl_Main
            // 
            this.xtraUserControl_Main.Location = new System.Drawing.Point(7, 31);
            this.xtraUserControl_Main.Name = "xtraUserControl_Main";
            this.xtraUserControl_Main.Size = new System.Drawing.Size(895, 450);
            this.xtraUserControl_Main.TabIndex = 5;
            // 
            // comboBoxEdit_Layout
            // 
            this.comboBoxEdit_Layout.Location = new System.Drawing.Point(49, 7);
            this.comboBoxEdit_Layout.Name = "comboBoxEdit_Layout";
            this.comboBoxEdit_Layout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Layout.Size = new System.Drawing.Size(473, 20);
            this.comboBoxEdit_Layout.StyleController = this.layoutControl1;
            this.comboBoxEdit_Layout.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Layout,
            this.emptySpaceItem1,
            this.layoutControlItem_Main});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(909, 488);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Layout
            // 
            this.layoutControlItem_Layout.Control = this.comboBoxEdit_Layout;
            this.layoutControlItem_Layout.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Layout.Name = "layoutControlItem_Layout";
            this.layoutControlItem_Layout.Size = new System.Drawing.Size(519, 24);
            this.layoutControlItem_Layout.Text = "Layout:";
            this.layoutControlItem_Layout.TextSize = new System.Drawing.Size(39, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(519, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(370, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Main
            // 
            this.layoutControlItem_Main.Control = this.xtraUserControl_Main;
            this.layoutControlItem_Main.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Main.Name = "layoutControlItem_Main";
            this.layoutControlItem_Main.Size = new System.Drawing.Size(889, 444);
            this.layoutControlItem_Main.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Main.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // uscBom_Dia_Mensagens_Importacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscBom_Dia_Mensagens_Importacao";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Layout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Main)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
