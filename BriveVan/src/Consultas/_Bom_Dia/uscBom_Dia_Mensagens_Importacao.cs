namespace BriveVan.Consultas._Bom_Dia {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using BriveVan.Componentes;
    using BriveVan.Componentes.CALTARIXImportador;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Objetos;

    [ToolboxItem(false)]
    public class uscBom_Dia_Mensagens_Importacao : DevExpress.XtraEditors.XtraUserControl {
        #region Constantes

        // Prefixo que o cadastro "Esquema de Dados para EDI" precisa ter no campo Layout para o
        // layout aparecer na lista de Mensagens de "Bom Dia".
        private const string cntPrefixo_Layout = "Mensagens - ";

        // Tamanho máximo do campo Mens_Autor.
        private const int cntTamanho_Autor = 60;

        #endregion

        #region Atributos

        private CALTARIXImportador myUscImportador;
        private CALTARIX.ConexaoSqlClient myConexao;

        // Frases já cadastradas, para que a reimportação do mesmo arquivo não as repita.
        private HashSet<string> myFrases_Existentes;

        private int myInseridos;
        private int myIgnorados;
        private int myErros;

        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Layout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Layout;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Main;
        private CALTARIXValidacao caltarixValidacao;

        #endregion

        #region Construtores

        public uscBom_Dia_Mensagens_Importacao() {
            this.InitializeComponent();
            this.Inicializar_Componentes();

            this.comboBoxEdit_Layout.EditValueChanged += delegate {
                // The index is -1 when nothing is selected, and no layout is loaded in that case.
                if (this.comboBoxEdit_Layout.SelectedIndex == -1) {
                    return;
                }
                // The importer is created on the first layout choice. Later choices reuse it and
                // only reload the selected layout.
                if (this.myUscImportador == null) {
                    this.xtraUserControl_Main.CALTARIX_Trabalho_Iniciar();
                    this.Inicializar_Componente_Importador();
                    this.xtraUserControl_Main.CALTARIX_Trabalho_Descansar();
                }
                this.myUscImportador.Carregar(Convert.ToInt32(
                    this.comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave));
            };
        }

        #endregion

        #region Metodos

        private void Inicializar_Componentes() {
            CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            this.comboBoxEdit_Layout.CALTARIX_Carregar_EDI_Esquema(Conexao, cntPrefixo_Layout);
            Conexao.Fechar();

            // Controles obrigatórios.
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.comboBoxEdit_Layout, "");

            this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Inicializar_Componente_Importador() {
            // -----------------------------------------
            // Instanciar Importador
            // -----------------------------------------
            this.myUscImportador = new CALTARIXImportador();
            this.myUscImportador.Dock = DockStyle.Fill;
            this.xtraUserControl_Main.Controls.Add(this.myUscImportador);

            // -----------------------------------------
            // Iniciar importação
            // -----------------------------------------
            this.myUscImportador.CALTARIX_Iniciar += delegate {
                // Each run opens its own connection and resets the counters and the phrase set, so
                // the summary covers only the current run.
                this.myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                this.myInseridos = 0;
                this.myIgnorados = 0;
                this.myErros = 0;
                // Comparison ignores case, so a phrase that differs from an existing one only in
                // letter case counts as a duplicate and is skipped. Stored phrases are trimmed to
                // match the trimmed cell values.
                this.myFrases_Existentes = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase);

                // Carrega as frases ja cadastradas para reimportacao nao duplicar.
                CALTARIX.Stored_Procedure Sp = new CALTARIX.Stored_Procedure("sp_uscBom_Dia_Mensagens_Sintetico_Atualizar_Grid");
                this.myConexao.Carregar_Stored_Procedure(Sp);
                foreach (DataRow Row in Sp.Retorno_DataSet.Tables[0].Rows) {
                    this.myFrases_Existentes.Add(Row["mens_desc"].ToString().Trim());
                }
            };

            // -----------------------------------------
            // Concluir importação
            // -----------------------------------------
            this.myUscImportador.CALTARIX_Terminar += delegate {
                // The state is checked first because the connection may be missing or already
                // closed when Terminar fires.
                if (this.myConexao != null && this.myConexao.Estado_Conexao == ConnectionState.Open) {
                    this.myConexao.Fechar();
                }

                Util.Mensagem.Exibir_Informacao(
                    "Importação concluída." + Environment.NewLine + Environment.NewLine +
                    $"Frases incluídas: {this.myInseridos}{Environment.NewLine}" +
                    $"Ignoradas por já existirem: {this.myIgnorados}{Environment.NewLine}" +
                    $"Linhas com erro: {this.myErros}" +
                    (this.myErros > 0 ? Environment.NewLine + Environment.NewLine +
                        "Use \"Copiar Resultado\" para levar a relação de erros a um editor ou planilha " +
                        "antes de fechar a tela." : string.Empty));
            };

            // -----------------------------------------
            // Evento Validar Linha
            // -----------------------------------------
            this.myUscImportador.CALTARIX_Validar += delegate (object s, CALTARIXImportador.EDI_Validar_EventArgs e) {
                this.Importar_Linha(e);
            };
        }

        private void Importar_Linha(CALTARIXImportador.EDI_Validar_EventArgs row) {
            // Declared outside the try so the catch can name the last column read. It stays empty
            // if the failure happens before the loop.
            string Coluna_XLSX = string.Empty;

            try {
                Util.Trabalho.Iniciar(true);

                string Frase = string.Empty;
                string Autor = string.Empty;
                string Erro = string.Empty;

                foreach (CALTARIXImportador.EDI_Dado Dado in row.Linha.Registro) {
                    Coluna_XLSX = Dado.XLXS_Coluna;
                    string Valor = Dado.XLXS_Valor[0].Trim();
                    string Campo = Dado.Fieldname.ToUpper();

                    // The zero-based row number is shown one higher. For example, column B with
                    // Numero 4 gives "Linha B5".
                    string Descricao = string.Format("Linha {0}{1}",
                        Dado.XLXS_Coluna, (row.Linha.Numero + 1));

                    if (Campo == "MENS_DESC") {
                        if (Valor == string.Empty) {
                            Erro = Descricao + ": Frase em branco.";
                        } else {
                            Frase = Valor;
                        }
                    } else if (Campo == "MENS_AUTOR") {
                        // The length is checked after Trim, so surrounding spaces do not count. A
                        // 61-character author fails, and exactly 60 passes.
                        if (Valor.Length > cntTamanho_Autor) {
                            Erro = string.Format("{0}: Autor com {1} caracteres. O limite é {2}.",
                                Descricao, Valor.Length, cntTamanho_Autor);
                        } else {
                            Autor = Valor;
                        }
                    }

                    // The row stops at its first invalid field, so columns after it are not read
                    // and the row counts as one error.
                    if (Erro != string.Empty) {
                        row.Sucesso = false;
                        row.Mensagem_Erro = Erro;
                        ++this.myErros;
                        return;
                    }
                }

                // Frase vazia nao e frase.
                if (Frase == string.Empty) {
                    // Reached only when the row has no MENS_DESC column at all, because a blank
                    // MENS_DESC value already returns from inside the loop.
                    row.Sucesso = false;
                    row.Mensagem_Erro = string.Format("Linha {0}: Frase em branco.", row.Linha.Numero + 1);
                    ++this.myErros;
                    return;
                }

                // Ja cadastrada: nao se repete a mesma frase.
                if (this.myFrases_Existentes.Contains(Frase)) {
                    // A duplicate is marked as a success so the importer does not list it among
                    // the errors. It is counted only as ignored.
                    row.Sucesso = true;
                    ++this.myIgnorados;
                    return;
                }

                // The phrase is saved through the connection opened in CALTARIX_Iniciar, which
                // stays open until CALTARIX_Terminar.
                clsMensagem Mensagem = new clsMensagem(Util.Sessao.Sessao_Atual, this.myConexao) {
                    Frase = Frase,
                    Autor = Autor
                };
                Mensagem.Salvar();

                // The new phrase is added to the set, so the same phrase appearing again later in
                // the same file is skipped instead of saved twice.
                this.myFrases_Existentes.Add(Frase);

                row.Sucesso = true;
                ++this.myInseridos;

            } catch (Exception Erro) {
                row.Sucesso = false;
                row.Mensagem_Erro = string.Format("Linha {0}{1}: {2}", Coluna_XLSX, (row.Linha.Numero + 1), Erro.Message);
                ++this.myErros;
            } finally {
                // Runs on every exit, including the early returns, so each Iniciar is matched by a
                // Descansar.
                Util.Trabalho.Descansar();
            }
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Main = new DevExpress.XtraEditors.XtraUserControl();
            this.comboBoxEdit_Layout = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Layout = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Main = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new CALTARIXValidacao(this.components);
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.comboBoxEdit_Layout.Properties)).BeginInit();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Layout)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Main)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.xtraUserControl_Main);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Layout);
            this.layoutControl1.Dock = DockStyle.Fill;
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
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscBom_Dia_Mensagens_Importacao";
            this.Size = new System.Drawing.Size(909, 488);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.comboBoxEdit_Layout.Properties)).EndInit();
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Layout)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Main)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
