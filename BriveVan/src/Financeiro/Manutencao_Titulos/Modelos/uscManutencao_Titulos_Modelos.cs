/*
 * A WinForms user control that lists financial title templates in a DevExpress grid, filtered by a
 * radio group whose values are "" (all), "P" (payable) or "R" (receivable). Criar_Ribbon wires the
 * ribbon buttons to Novo, Alterar, Excluir and Gerar. The first three open a dialog or delete
 * rows, then call Carregar, which opens a connection, fetches a DataTable, rebinds the grid and
 * refocuses a row by its primary key. The first Carregar must come from the host, because
 * myCarregado stays false until then and the radio group does not reload before it. Gerar checks
 * permissions for each distinct nature among the checked rows, opens the generation dialog and
 * raises Titulos_Gerados so the host can refresh its payable and receivable grids.
 */
using CALTARIX;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.Extensoes;
using BriveVan.Financeiro.Manutencao_Titulos.Modelos;
using BriveVan.Negocios.Financeiro;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using _DbAtmos = CALTARIX;

namespace BriveVan.Financeiro.Manutencao_Titulos.Modelos
{
    [ToolboxItem(false)]
    public class uscManutencao_Titulos_Modelos : UserControl
    {
        #region Eventos
        //Evento para informar quem usa este usercontrol que, nesta ação, foram gerados títulos a pagar eou a receber, para atualizar as
        //grids correspondentes no caso de os títulos gerados terem sido conferidos, antes de a manutenção de títulos precisar ser recarregada
        public event EventHandler<Titulos_Gerados_EventArgs> Titulos_Gerados;

        /// <summary>
        /// Both flags can be true at once, when the checked templates span both natures.
        /// </summary>
        public class Titulos_Gerados_EventArgs : EventArgs
        {
            public bool Pagar { get; set; }
            public bool Receber { get; set; }
        }
        #endregion

        #region Campos da classe
        /// <summary>
        /// Used as the owner of every dialog opened from here (template editor and generation
        /// dialog).
        /// </summary>
        Form myOwner;
        //Controla se a tela já foi carregada, para só recarregar na mudança da natureza depois da primeira carga
        bool myCarregado;
        #endregion

        #region Construtor
        /// <summary>
        /// InitializeComponent must run before Inicializar_Componentes, since the latter attaches
        /// handlers to the controls the former creates.
        /// </summary>
        public uscManutencao_Titulos_Modelos(Form owner)
        {
            myOwner = owner;
            InitializeComponent();
            Inicializar_Componentes();
        }

        void Inicializar_Componentes()
        {
            //Configurações da gridview de modelos
            gridView_Modelos.CALTARIX_Ajustar_UI(new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true,
            });
            // BeginInvoke queues Alterar to run after the double-click event has finished, so the
            // modal editor opens only once the grid is done handling the click.
            gridView_Modelos.DoubleClick += (s, e) =>
                gridView_Modelos.GridControl.BeginInvoke(new Action(Alterar));

            // Footer cells copy their column header's alignment, so a footer under a header
            // aligned Far, like Valor's, is also right-aligned.
            gridView_Modelos.CustomDrawFooterCell += (s, e) => e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;

            //Regra de exceção. Estando em uma linha cuja a coluna 'atenção' não está em branco, a coluna 'atenção' fica com pintura diferente das outras
            gridView_Modelos.RowCellStyle += (s, e) =>
            {
                // Convert.ToString turns DBNull into an empty string, so rows with a null
                // 'Atenção' value keep the normal style.
                if (e.Column == gridColumn_Atencao && !string.IsNullOrEmpty(Convert.ToString(e.CellValue)))
                {
                    e.Appearance.ForeColor = Color.DarkRed;
                    e.Appearance.FontStyleDelta = FontStyle.Bold;
                }
            };

            //Recarregar sempre que usuário mudar a natureza, desde que a tela não seja carregando pela primeira vez
            radioGroup_Natureza.EditValueChanged += (s, e) =>
            {
                if (myCarregado) Carregar();
            };
        }
        #endregion

        #region Ribbon
        /// <summary>
        /// Builds three groups: Principal (new/alter/delete), Geração and Fechar. Each button only
        /// forwards to a method of this control.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            var objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";

            //A Pagar
            var objapagar = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("A Pagar", "barButtonItem_Modelo_Novo_Pagar", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio);
            objapagar.ItemClick += (s, e) => Novo(eNatureza_Titulo.Pagar);

            //A Receber
            var objareceber = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("A Receber", "barButtonItem_Modelo_Novo_Receber", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio);
            objareceber.ItemClick += (s, e) => Novo(eNatureza_Titulo.Receber);

            // The two nature buttons are created first and then passed into this submenu, so
            // "Novo" opens as a dropdown with "A Pagar" and "A Receber".
            var objNovo = objRibbonPageGroup_Principal.CALTARIX_Criar_BarSubItem("Novo", "barSubItem_Modelo_Novo", CALTARIX.Resources.Icones_16.Novo, CALTARIX.Resources.Icones_32.Novo, new DevExpress.XtraBars.BarItem[] { objapagar, objareceber });

            var objbtnAlterar = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Alterar();
            objbtnAlterar.ItemClick += (s, e) => Alterar();

            var objbtnExcluir = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir();
            objbtnExcluir.ItemClick += (s, e) => Excluir();

            //Geração de títulos
            var objGeracao = objRibbonPage.CALTARIX_Criar_Grupo("Geração", "ribbonPageGroup_Geracao");
            objGeracao.Tag = "##";

            // The icon is looked up by the key registered in InitializeComponent, so both places
            // must use the same key.
            var objGerar = objGeracao.CALTARIX_Criar_Botao("Gerar Títulos", "barButtonItem_Modelo_Gerar", svgImageCollection["weather_lightning"], null);
            objGerar.ItemClick += (s, e) => Gerar();

            var objFechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objFechar.Tag = "##";

            var objbtnFechar = objFechar.CALTARIX_Criar_Botao_Fechar();
            // Closes the form that contains this control, which need not be myOwner.
            objbtnFechar.ItemClick += (s, e) => this.ParentForm.Close();
        }
        #endregion

        #region Métodos da classe
        //Carrega os modelos da natureza escolhida, voltando o foco para a pkey informada
        public void Carregar(string sPkey_Foco = null)
        {
            //Salvar o foco para voltar no mesmo ponto ao recarregar a tabela
            if (sPkey_Foco == null && gridView_Modelos.FocusedRowHandle >= 0)
            {
                // Focus is captured only when the caller passes null. An empty string, as Excluir
                // passes, skips both this capture and the refocus below.
                sPkey_Foco = Convert.ToString(gridView_Modelos.GetFocusedRowCellValue("GridCol_Pkey"));
            }

            DataTable objtabela = null;
            Exception erro = null;

            _DbAtmos.ConexaoSqlClient objConexao = null;

            // Util.Trabalho.Iniciar and Descansar bracket the query. The finally block closes the
            // connection only if it is open and calls Descansar even when an exception was thrown.
            try
            {
                //Busca os modelos
                Util.Trabalho.Iniciar();

                //Abrir a conexao
                objConexao = new _DbAtmos.ConexaoSqlClient(Util.Logon.String_Conexao);

                var sNatureza = Convert.ToString(radioGroup_Natureza.EditValue);
                erro = Negocios.Financeiro.Titulo_Modelo.Manutencao_Modelos_Titulos.Carregar(objConexao, sNatureza, out objtabela);
            }
            catch (Exception ex) { erro = ex; }
            finally
            {
                //Fecha a conexao
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                Util.Trabalho.Descansar();
            }

            // On error the grid keeps its previous data and myCarregado is left as it was.
            if (erro != null) { Util.Erros.Processar_Erro(erro); return; }

            gridControl_Modelos.DataSource = objtabela;
            // Rebinding clears every checkbox mark, so no template stays checked after a reload.
            gridView_Modelos.ClearSelection();

            //Colocar o foco na linha que estava focada antes de recarregar a tabela
            if (!string.IsNullOrEmpty(sPkey_Foco))
            {
                //Vai na coluna GridCol_Pkey e procura a linha correspondente
                var iLinha = gridView_Modelos.LocateByValue("GridCol_Pkey", sPkey_Foco);

                //Se encontrar a pkey na coluna da gridview então o foco vai para a linha correspondente
                if (iLinha >= 0)
                {
                    // LocateByValue returns a negative handle when the key is not in the view, for
                    // example when it has been filtered out, and then the focus is left where the
                    // rebind put it.
                    gridView_Modelos.FocusedRowHandle = iLinha;
                }
            }

            //Marcar que todas as regras que só precisam ser aplicadas na primeira passada podem sempre ser puladas de agora em diante
            myCarregado = true;
        }

        //Descobrir a natureza de um modelo a partir do seu pkey, para o programa poder saber se, ao abrir o modelo,
        //deve marcar a opção pagar ou a opção receber na tela do modelo
        eNatureza_Titulo Natureza_Do_Modelo(string sPkey)
        {
            // Searches the bound DataTable rather than the view, so rows hidden by the auto-filter
            // or the search panel are still found. "R" after trimming gives Receber; any other
            // value, a key not found or no table at all gives Pagar.
            var dt = gridControl_Modelos.DataSource as DataTable;

            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (Convert.ToString(dr["GridCol_Pkey"]) == sPkey)
                    {
                        return (Convert.ToString(dr["GridCol_Natureza"]).Trim() == "R" ? eNatureza_Titulo.Receber : eNatureza_Titulo.Pagar);
                    }
                }
            }

            return eNatureza_Titulo.Pagar;
        }

        void Novo(eNatureza_Titulo Natureza)
        {
            // An empty key makes the editor open a new template. Only a true result reloads, and
            // passing no key keeps the focus on the current row.
            if (frmModelo_Titulo.Abrir(myOwner, Natureza, string.Empty, GetType().FullName + ".Novo"))
            {
                Carregar();
            }
        }

        void Alterar()
        {
            // A negative handle means no data row is focused, as in an empty grid.
            if (gridView_Modelos.FocusedRowHandle < 0) return;

            var sPkey = Convert.ToString(gridView_Modelos.GetFocusedRowCellValue("GridCol_Pkey"));

            if (frmModelo_Titulo.Abrir(myOwner, Natureza_Do_Modelo(sPkey), sPkey, GetType().FullName + ".Alterar"))
            {
                // Passing the edited key returns the focus to that template after the reload.
                Carregar(sPkey);
            }
        }

        void Excluir()
        {
            //Chaves dos modelos marcados
            var sel = gridView_Modelos.CALTARIX_Pegar_Chaves("GridCol_Pkey", false);
            // Returns silently when nothing is checked, before the permission check or any
            // message.
            if (sel.Count == 0) return;

            if (!Diretiva_Modelos_Titulos.Permitir_Manter(clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, GetType().FullName + ".Excluir")) return;

            // Example: with three templates checked the question reads "Excluir os 3 modelos
            // marcados? ...".
            string sMensagem = sel.Count == 1 ? "Excluir o modelo? Os títulos já gerados por ele não mudam." : $"Excluir os {sel.Count} modelos marcados? Os títulos já gerados por eles não mudam.";

            Util.Trabalho.Descansar();
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sMensagem) != DialogResult.Yes) return;

            Exception erro = null;
            _DbAtmos.ConexaoSqlClient objConexao = null;

            try
            {
                //Excluir os modelos
                Util.Trabalho.Iniciar();

                //Abrir a conexao
                objConexao = new _DbAtmos.ConexaoSqlClient(Util.Logon.String_Conexao);

                // One connection serves every deletion, and the loop stops at the first error.
                // Templates deleted before it are not restored by this loop.
                foreach (var sPkey in sel)
                {
                    erro = Negocios.Financeiro.Titulo_Modelo.Cadastro_Modelo_Titulo.Excluir(objConexao, Util.Sessao.Sessao_Atual, sPkey);
                    if (erro != null) break;
                }
            }
            catch (Exception ex) { erro = ex; }
            finally
            {
                //Fecha a conexao
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                Util.Trabalho.Descansar();
            }

            if (erro != null) Util.Erros.Processar_Erro(erro);

            // The grid reloads even after an error, so it shows what was actually removed.
            // string.Empty prevents refocusing a deleted row.
            Carregar(string.Empty);
        }

        //Gera títulos provisórios a partir dos modelos marcados
        void Gerar()
        {
            //Chaves dos modelos marcados
            var sel = gridView_Modelos.CALTARIX_Pegar_Chaves("GridCol_Pkey", false);
            if (sel.Count == 0)
            {
                // Unlike Excluir, an empty check here tells the user what to do.
                Util.Mensagem.Exibir_Informacao("Marque os modelos que vão gerar títulos.");
                return;
            }

            //Exigir o direito de geração para cada natureza distinta dentre os modelos marcados (uma ou duas naturezas)
            var nNaturezas = sel.Select(Natureza_Do_Modelo).Distinct().ToList();
            // Example: three payable templates and one receivable one give the list [Pagar,
            // Receber], so both generation rights are demanded.
            if (!Diretiva_Modelos_Titulos.Permitir_Gerar(nNaturezas, GetType().FullName + ".Gerar")) return;

            // A null dialog ends without raising the event. The flags are read inside the using
            // block, before the dialog is disposed.
            using (var objGerar = frmGerar_Titulos_Modelos.Abrir(myOwner, sel))
            {
                if (objGerar == null) return;
                //Avisar se algum título a pagar ou a receber foi gerado, para as grids nestas naturezas ser atualizadas
                Titulos_Gerados?.Invoke(this, new Titulos_Gerados_EventArgs { Pagar = objGerar.Gerou_Pagar, Receber = objGerar.Gerou_Receber });
            }
        }
        #endregion

        #region Designer
        private IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl_Topo;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Natureza;
        private DevExpress.XtraGrid.GridControl gridControl_Modelos;
        private GridView gridView_Modelos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Natureza;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Parte_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Parte;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao_Regra;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento_Regra;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Plano_Contas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Atencao;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;

        /// <summary>
        /// Disposes the container that owns svgImageCollection, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The radio items' values "", "P" and "R" are exactly what Carregar sends as the nature.
        /// The Count summary on the Natureza column puts the row count in the footer that
        /// CustomDrawFooterCell aligns.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            panelControl_Topo = new DevExpress.XtraEditors.PanelControl();
            radioGroup_Natureza = new DevExpress.XtraEditors.RadioGroup();
            gridControl_Modelos = new DevExpress.XtraGrid.GridControl();
            gridView_Modelos = new GridView();
            gridColumn_Natureza = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Parte_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Parte = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Emissao_Regra = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Vencimento_Regra = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Plano_Contas = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Atencao = new DevExpress.XtraGrid.Columns.GridColumn();
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(components);
            ((ISupportInitialize)panelControl_Topo).BeginInit();
            panelControl_Topo.SuspendLayout();
            ((ISupportInitialize)radioGroup_Natureza.Properties).BeginInit();
            ((ISupportInitialize)gridControl_Modelos).BeginInit();
            ((ISupportInitialize)gridView_Modelos).BeginInit();
            ((ISupportInitialize)svgImageCollection).BeginInit();
            SuspendLayout();

            //panelControl_Topo
            panelControl_Topo.BorderStyle = BorderStyles.NoBorder;
            panelControl_Topo.Controls.Add(radioGroup_Natureza);
            panelControl_Topo.Dock = DockStyle.Top;
            panelControl_Topo.Location = new Point(0, 0);
            panelControl_Topo.Name = "panelControl_Topo";
            panelControl_Topo.Size = new Size(1000, 32);
            panelControl_Topo.TabIndex = 0;

            //radioGroup_Natureza
            radioGroup_Natureza.EditValue = "";
            radioGroup_Natureza.Location = new Point(4, 3);
            radioGroup_Natureza.Name = "radioGroup_Natureza";
            radioGroup_Natureza.Properties.Columns = 3;
            radioGroup_Natureza.Properties.Items.AddRange(new RadioGroupItem[]
            {
                new RadioGroupItem("", "Todos"),
                new RadioGroupItem("P", "A Pagar"),
                new RadioGroupItem("R", "A Receber")
            });
            radioGroup_Natureza.Size = new Size(320, 26);
            radioGroup_Natureza.TabIndex = 0;

            //gridControl_Modelos
            gridControl_Modelos.Dock = DockStyle.Fill;
            gridControl_Modelos.Location = new Point(0, 32);
            gridControl_Modelos.MainView = gridView_Modelos;
            gridControl_Modelos.Name = "gridControl_Modelos";
            gridControl_Modelos.Size = new Size(1000, 468);
            gridControl_Modelos.TabIndex = 1;
            gridControl_Modelos.ViewCollection.AddRange(new BaseView[] { gridView_Modelos });

            //gridView_Modelos
            gridView_Modelos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                gridColumn_Natureza,
                gridColumn_Parte_Codigo,
                gridColumn_Parte,
                gridColumn_Documento,
                gridColumn_Descricao,
                gridColumn_Valor,
                gridColumn_Emissao_Regra,
                gridColumn_Vencimento_Regra,
                gridColumn_Filial,
                gridColumn_Plano_Contas,
                gridColumn_Atencao
            });
            gridView_Modelos.GridControl = gridControl_Modelos;
            gridView_Modelos.Name = "gridView_Modelos";
            gridView_Modelos.OptionsView.ShowFooter = true;

            //gridColumn_Natureza
            gridColumn_Natureza.Caption = "Natureza";
            gridColumn_Natureza.FieldName = "GridCol_Natureza_Texto";
            gridColumn_Natureza.Name = "gridColumn_Natureza";
            gridColumn_Natureza.OptionsColumn.FixedWidth = true;
            gridColumn_Natureza.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
            {
                new DevExpress.XtraGrid.GridColumnSummaryItem(SummaryItemType.Count, "GridCol_Natureza_Texto", "{0}")
            });
            gridColumn_Natureza.Visible = true;
            gridColumn_Natureza.VisibleIndex = 0;

            //gridColumn_Parte_Codigo
            gridColumn_Parte_Codigo.Caption = "Código";
            gridColumn_Parte_Codigo.FieldName = "GridCol_Parte_Codigo";
            gridColumn_Parte_Codigo.Name = "gridColumn_Parte_Codigo";
            gridColumn_Parte_Codigo.OptionsColumn.FixedWidth = true;
            gridColumn_Parte_Codigo.Visible = true;
            gridColumn_Parte_Codigo.VisibleIndex = 1;
            gridColumn_Parte_Codigo.Width = 70;

            //gridColumn_Parte
            gridColumn_Parte.Caption = "Fornecedor / Cliente";
            gridColumn_Parte.FieldName = "GridCol_Parte";
            gridColumn_Parte.Name = "gridColumn_Parte";
            gridColumn_Parte.Visible = true;
            gridColumn_Parte.VisibleIndex = 2;
            gridColumn_Parte.Width = 180;

            //gridColumn_Documento
            gridColumn_Documento.Caption = "Documento";
            gridColumn_Documento.FieldName = "GridCol_Documento";
            gridColumn_Documento.Name = "gridColumn_Documento";
            gridColumn_Documento.Visible = true;
            gridColumn_Documento.VisibleIndex = 3;
            gridColumn_Documento.Width = 120;

            //gridColumn_Descricao
            gridColumn_Descricao.Caption = "Descrição";
            gridColumn_Descricao.FieldName = "GridCol_Descricao";
            gridColumn_Descricao.Name = "gridColumn_Descricao";
            gridColumn_Descricao.Visible = true;
            gridColumn_Descricao.VisibleIndex = 4;
            gridColumn_Descricao.Width = 220;

            //gridColumn_Valor
            gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor.Caption = "Valor";
            gridColumn_Valor.DisplayFormat.FormatString = "{0:C2}";
            gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor.FieldName = "GridCol_Valor";
            gridColumn_Valor.Name = "gridColumn_Valor";
            gridColumn_Valor.OptionsColumn.FixedWidth = true;
            gridColumn_Valor.Visible = true;
            gridColumn_Valor.VisibleIndex = 5;
            gridColumn_Valor.Width = 100;

            //gridColumn_Emissao_Regra
            gridColumn_Emissao_Regra.Caption = "Emissão";
            gridColumn_Emissao_Regra.FieldName = "GridCol_Emissao_Regra";
            gridColumn_Emissao_Regra.Name = "gridColumn_Emissao_Regra";
            gridColumn_Emissao_Regra.Visible = true;
            gridColumn_Emissao_Regra.VisibleIndex = 6;
            gridColumn_Emissao_Regra.Width = 100;

            //gridColumn_Vencimento_Regra
            gridColumn_Vencimento_Regra.Caption = "Vencimento";
            gridColumn_Vencimento_Regra.FieldName = "GridCol_Vencimento_Regra";
            gridColumn_Vencimento_Regra.Name = "gridColumn_Vencimento_Regra";
            gridColumn_Vencimento_Regra.Visible = true;
            gridColumn_Vencimento_Regra.VisibleIndex = 7;
            gridColumn_Vencimento_Regra.Width = 150;

            //gridColumn_Filial
            gridColumn_Filial.Caption = "Filial";
            gridColumn_Filial.FieldName = "GridCol_Filial";
            gridColumn_Filial.Name = "gridColumn_Filial";
            gridColumn_Filial.OptionsColumn.FixedWidth = true;
            gridColumn_Filial.Visible = true;
            gridColumn_Filial.VisibleIndex = 8;
            gridColumn_Filial.Width = 50;

            //gridColumn_Plano_Contas
            gridColumn_Plano_Contas.Caption = "Plano de Contas";
            gridColumn_Plano_Contas.FieldName = "GridCol_Plano_Contas";
            gridColumn_Plano_Contas.Name = "gridColumn_Plano_Contas";
            gridColumn_Plano_Contas.Visible = true;
            gridColumn_Plano_Contas.VisibleIndex = 9;
            gridColumn_Plano_Contas.Width = 180;

            //gridColumn_Atencao
            gridColumn_Atencao.Caption = "Atenção";
            gridColumn_Atencao.FieldName = "GridCol_Atencao";
            gridColumn_Atencao.Name = "gridColumn_Atencao";
            gridColumn_Atencao.Visible = true;
            gridColumn_Atencao.VisibleIndex = 10;
            gridColumn_Atencao.Width = 260;

            //svgImageCollection
            svgImageCollection.Add("weather_lightning", "image://svgimages/icon builder/weather_lightning.svg");

            //uscManutencao_Titulos_Modelos
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Modelos);
            Controls.Add(panelControl_Topo);
            Name = "uscManutencao_Titulos_Modelos";
            Size = new Size(1000, 500);
            ((ISupportInitialize)panelControl_Topo).EndInit();
            panelControl_Topo.ResumeLayout(false);
            ((ISupportInitialize)radioGroup_Natureza.Properties).EndInit();
            ((ISupportInitialize)gridControl_Modelos).EndInit();
            ((ISupportInitialize)gridView_Modelos).EndInit();
            ((ISupportInitialize)svgImageCollection).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
