using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Consultas._Bom_Dia
{
    [global::System.ComponentModel.ToolboxItem(false)]
    public class uscBom_Dia_Mensagens_Sintetico : System.Windows.Forms.UserControl
    {
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Novo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Excluir;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Frase;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Autor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Alteracao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usuario_Alteracao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;

        public bool CALTARIX_Trabalhando
        {
            get
            {
                return this.gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                if (value)
                    this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        private bool myCarregado = false;

        private System.ComponentModel.IContainer components = null;

        public uscBom_Dia_Mensagens_Sintetico()
        {
            InitializeComponent();

            this.gridView_Sintetico.DoubleClick += (s, e) =>
            {
                this.Detalhes();
            };

            this.gridView_Sintetico.FocusedRowChanged += (s, e) =>
            {
                this.Gerenciar_Botoes();
            };

            this.gridView_Sintetico.SelectionChanged += (s, e) =>
            {
                this.Gerenciar_Botoes();
            };

            this.gridView_Sintetico.ColumnFilterChanged += (s, e) =>
            {
                this.Gerenciar_Botoes();
            };

            this.simpleButton_Novo.Click += (s, e) =>
            {
                this.Novo();
            };

            this.simpleButton_Detalhes.Click += (s, e) =>
            {
                this.Detalhes();
            };

            this.simpleButton_Excluir.Click += (s, e) =>
            {
                this.Excluir();
            };
        }

        private void Inicializar_Componentes()
        {
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            this.gridView_Sintetico.CALTARIX_Ajustar_UI(new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = true,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });

            this.Gerenciar_Botoes();
        }

        public void Carregar()
        {
            if (!this.myCarregado)
                this.Inicializar_Componentes();
            this.Atualizar_Grid();
            this.myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            this.Atualizar_Grid(string.Empty);
        }

        private async void Atualizar_Grid(string sID_Item_Selecionado)
        {
            if (this.CALTARIX_Trabalhando)
                return;

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscBom_Dia_Mensagens_Sintetico_Atualizar_Grid");

            this.CALTARIX_Trabalhando = true;

            try
            {
                Exception objErro = await System.Threading.Tasks.Task.Run(() => this.Carregar_Stored_Procedure(objSP));
                if (objErro == null)
                {
                    if (sID_Item_Selecionado == string.Empty)
                        sID_Item_Selecionado = this.ID_Focado();

                    this.gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

                    if (sID_Item_Selecionado != string.Empty)
                    {
                        for (int i = 0; i < this.gridView_Sintetico.RowCount; i++)
                        {
                            if (string.Equals(this.gridView_Sintetico.GetRowCellValue(i, "mens_pkey")?.ToString(), sID_Item_Selecionado, StringComparison.OrdinalIgnoreCase))
                            {
                                this.gridView_Sintetico.FocusedRowHandle = i;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    Util.Erros.Processar_Erro(objErro);
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                this.Gerenciar_Botoes();
                this.CALTARIX_Trabalhando = false;
            }
        }

        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        private string ID_Focado()
        {
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
                return string.Empty;

            object obj = this.gridView_Sintetico.GetFocusedRowCellValue("mens_pkey");
            if (obj == null || obj == DBNull.Value)
                return string.Empty;

            return obj.ToString();
        }

        private void Gerenciar_Botoes()
        {
            System.Collections.Generic.List<string> listKeys = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("mens_pkey", false);

            this.simpleButton_Detalhes.Enabled = listKeys.Count == 1;
            this.simpleButton_Excluir.Enabled = listKeys.Count >= 1;
        }

        private void Excluir()
        {
            System.Collections.Generic.List<string> listKeys = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("mens_pkey", false);
            if (listKeys.Count <= 0)
                return;

            if (listKeys.Count == 1)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == System.Windows.Forms.DialogResult.No)
                    return;
            }
            else
            {
                DataTable dtOrigem = this.gridControl_Sintetico.DataSource as DataTable;
                int numPadroes = 0;
                if (dtOrigem != null)
                {
                    HashSet<string> hsChaves = new HashSet<string>(listKeys, StringComparer.OrdinalIgnoreCase);
                    numPadroes = dtOrigem.Rows.Cast<DataRow>().Count(dr => hsChaves.Contains(dr["mens_pkey"].ToString()) && Convert.ToBoolean(dr["mens_sistema"]));
                }

                string sMensagem = string.Format("{0} mensagens do Bom Dia serão excluídas", listKeys.Count);
                if (numPadroes == 1) sMensagem += ", 1 delas padrão do sistema";
                else if (numPadroes > 1) sMensagem += string.Format(", {0} delas padrão do sistema", numPadroes);
                sMensagem += ". A exclusão não pode ser desfeita.";

                BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
                if (!objFormularios.CALTARIX_Exibir_Confirmacao_Critica("Exclusão de mensagens em lote", sMensagem))
                    return;
            }

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Transacao_Begin();

                foreach (string Chave_Selecionada in listKeys)
                {
                    BriveVan.Objetos.clsMensagem objMensagem = new BriveVan.Objetos.clsMensagem(Util.Sessao.Sessao_Atual, objConexao);
                    objMensagem.ID = Chave_Selecionada;
                    objMensagem.Excluir();
                }

                objConexao.Transacao_Commit(false);
                objConexao.Fechar();

                Util.Trabalho.Descansar();
                this.Atualizar_Grid();
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar_e_Rollback();
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        private void Detalhes()
        {
            string ID = this.ID_Focado();
            if (ID == string.Empty)
                return;

            frmBom_Dia_Mensagem frmMensagem = new frmBom_Dia_Mensagem();
            frmMensagem.ID = ID;
            try
            {
                Util.Trabalho.Iniciar(true);
                if (!frmMensagem.Carregar())
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("A mensagem não existe mais: foi excluída por outro usuário.");
                    this.Atualizar_Grid();
                    return;
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (frmMensagem.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                this.Atualizar_Grid(ID);
        }

        private void Novo()
        {
            frmBom_Dia_Mensagem frmMensagem = new frmBom_Dia_Mensagem();
            try
            {
                frmMensagem.Carregar();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                return;
            }

            if (frmMensagem.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                this.Atualizar_Grid(frmMensagem.ID);
        }

        #region Código gerado pelo Windows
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscBom_Dia_Mensagens_Sintetico));
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Novo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Detalhes = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Excluir = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Frase = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Autor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Alteracao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usuario_Alteracao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_Novo);
            this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_Detalhes);
            this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_Excluir);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // simpleButton_Novo
            // 
            this.simpleButton_Novo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Novo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Novo.ImageOptions.SvgImage")));
            this.simpleButton_Novo.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Novo.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Novo.Name = "simpleButton_Novo";
            this.simpleButton_Novo.Size = new System.Drawing.Size(80, 32);
            this.simpleButton_Novo.TabIndex = 1;
            this.simpleButton_Novo.Text = "Novo";
            // 
            // simpleButton_Detalhes
            // 
            this.simpleButton_Detalhes.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Detalhes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Detalhes.ImageOptions.SvgImage")));
            this.simpleButton_Detalhes.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Detalhes.Location = new System.Drawing.Point(86, 2);
            this.simpleButton_Detalhes.Name = "simpleButton_Detalhes";
            this.simpleButton_Detalhes.Size = new System.Drawing.Size(80, 32);
            this.simpleButton_Detalhes.TabIndex = 2;
            this.simpleButton_Detalhes.Text = "Detalhes";
            // 
            // simpleButton_Excluir
            // 
            this.simpleButton_Excluir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Excluir.ImageOptions.SvgImage")));
            this.simpleButton_Excluir.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Excluir.Location = new System.Drawing.Point(170, 2);
            this.simpleButton_Excluir.Name = "simpleButton_Excluir";
            this.simpleButton_Excluir.Size = new System.Drawing.Size(80, 32);
            this.simpleButton_Excluir.TabIndex = 3;
            this.simpleButton_Excluir.Text = "Excluir";
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Frase,
            this.gridColumn_Autor,
            this.gridColumn_Origem,
            this.gridColumn_Data_Alteracao,
            this.gridColumn_Usuario_Alteracao,
            this.gridColumn_ID});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Frase
            // 
            this.gridColumn_Frase.Caption = "Frase";
            this.gridColumn_Frase.FieldName = "mens_desc";
            this.gridColumn_Frase.Name = "gridColumn_Frase";
            this.gridColumn_Frase.Visible = true;
            this.gridColumn_Frase.VisibleIndex = 0;
            this.gridColumn_Frase.Width = 420;
            // 
            // gridColumn_Autor
            // 
            this.gridColumn_Autor.Caption = "Autor";
            this.gridColumn_Autor.FieldName = "mens_autor";
            this.gridColumn_Autor.Name = "gridColumn_Autor";
            this.gridColumn_Autor.Visible = true;
            this.gridColumn_Autor.VisibleIndex = 1;
            this.gridColumn_Autor.Width = 150;
            // 
            // gridColumn_Origem
            // 
            this.gridColumn_Origem.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Origem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Origem.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Origem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Origem.Caption = "Origem";
            this.gridColumn_Origem.FieldName = "Origem";
            this.gridColumn_Origem.Name = "gridColumn_Origem";
            this.gridColumn_Origem.OptionsColumn.FixedWidth = true;
            this.gridColumn_Origem.Visible = true;
            this.gridColumn_Origem.VisibleIndex = 2;
            this.gridColumn_Origem.Width = 70;
            // 
            // gridColumn_Data_Alteracao
            // 
            this.gridColumn_Data_Alteracao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Alteracao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Alteracao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Alteracao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Alteracao.Caption = "Alterada em";
            this.gridColumn_Data_Alteracao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Data_Alteracao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Alteracao.FieldName = "mens_data_alteracao";
            this.gridColumn_Data_Alteracao.Name = "gridColumn_Data_Alteracao";
            this.gridColumn_Data_Alteracao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data_Alteracao.Visible = true;
            this.gridColumn_Data_Alteracao.VisibleIndex = 3;
            this.gridColumn_Data_Alteracao.Width = 110;
            // 
            // gridColumn_Usuario_Alteracao
            // 
            this.gridColumn_Usuario_Alteracao.Caption = "Alterada por";
            this.gridColumn_Usuario_Alteracao.FieldName = "Usuario_Alteracao";
            this.gridColumn_Usuario_Alteracao.Name = "gridColumn_Usuario_Alteracao";
            this.gridColumn_Usuario_Alteracao.Visible = true;
            this.gridColumn_Usuario_Alteracao.VisibleIndex = 4;
            this.gridColumn_Usuario_Alteracao.Width = 140;
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "mens_pkey";
            this.gridColumn_ID.Name = "gridColumn_ID";
            // 
            // uscBom_Dia_Mensagens_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscBom_Dia_Mensagens_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
