using System.Drawing;

namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    public partial class frmAgenda : DevExpress.XtraEditors.XtraForm
    {
       
        /// <summary>
        /// Designer layout: many controls are created but only positioned here, no runtime
        /// behaviour.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            comboBoxEdit_Profissional_Acompanha = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_Consultor_Acompanha = new DevExpress.XtraEditors.ComboBoxEdit();
            textEdit_Evento_CRM = new DevExpress.XtraEditors.TextEdit();
            textEdit_Produto_Qtde = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            uscFiltro_Produto_Persistencia_Simples_Produto = new BriveVan.Consultas.Filtros.uscFiltro_Produto_Persistencia_Simples();
            uscSessao_Detalhe_Importacao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            label1 = new System.Windows.Forms.Label();
            uscSessao_Detalhe_Alteracao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            uscSessao_Detalhe_Criacao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            comboBoxEdit_Periodos = new DevExpress.XtraEditors.ComboBoxEdit();
            xtraTabControl_Documentos = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage_Documento_Vinculado = new DevExpress.XtraTab.XtraTabPage();
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            comboBoxEdit_Tipo_Tarefa = new DevExpress.XtraEditors.ComboBoxEdit();
            textEdit_Tipo_Movimento = new DevExpress.XtraEditors.TextEdit();
            textEdit_Cliente = new DevExpress.XtraEditors.TextEdit();
            searchLookUpEdit_Documentos_Vinculados = new DevExpress.XtraEditors.SearchLookUpEdit();
            searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            memoEdit_Obs_Nota = new DevExpress.XtraEditors.MemoEdit();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            xtraTabPage_Documento_Avulso = new DevExpress.XtraTab.XtraTabPage();
            layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            radioGroup_Tipo = new DevExpress.XtraEditors.RadioGroup();
            textEdit_Avulso_Entidade = new DevExpress.XtraEditors.TextEdit();
            searchLookUpEdit_Avulso_Entidade = new DevExpress.XtraEditors.SearchLookUpEdit();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            textEdit_Avulso_Documento = new DevExpress.XtraEditors.TextEdit();
            comboBoxEdit_Avulso_Tipo_Tarefa = new DevExpress.XtraEditors.ComboBoxEdit();
            layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            Root2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            memoEdit_Observacao = new DevExpress.XtraEditors.MemoEdit();
            caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Veiculo_searchLookUpEdit();
            uscFiltro_Motorista_Persistencia_Simples1 = new BriveVan.Consultas.Filtros.uscFiltro_Funcionario_Persistencia_Simples();
            gridControl_Item = new DevExpress.XtraGrid.GridControl();
            gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            timeSpanEdit_Hora_Agenda_Inicio = new DevExpress.XtraEditors.TimeSpanEdit();
            dateEdit_Data_Agenda_Fim = new DevExpress.XtraEditors.DateEdit();
            dateEdit_Data_Agenda_Inicio = new DevExpress.XtraEditors.DateEdit();
            textEdit_ID = new DevExpress.XtraEditors.TextEdit();
            timeSpanEdit_Hora_Agenda_Fim = new DevExpress.XtraEditors.TimeSpanEdit();
            dateEdit_Emissao = new DevExpress.XtraEditors.DateEdit();
            simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            comboBoxEdit_Tempo_Espera = new DevExpress.XtraEditors.ComboBoxEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Hora_Inicio = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Hora_Inicio1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Data_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            caltarixValidacao_Agenda = new BriveVan.Componentes.CALTARIXValidacao(components);
            simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            comboBoxEdit_Demonstracao_Acompanha = new DevExpress.XtraEditors.ComboBoxEdit();
            layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Profissional_Acompanha.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Consultor_Acompanha.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Evento_CRM.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Periodos.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_Documentos).BeginInit();
            xtraTabControl_Documentos.SuspendLayout();
            xtraTabPage_Documento_Vinculado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl2).BeginInit();
            layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Tipo_Tarefa.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Tipo_Movimento.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Cliente.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit_Documentos_Vinculados.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Obs_Nota.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem18).BeginInit();
            xtraTabPage_Documento_Avulso.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl3).BeginInit();
            layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radioGroup_Tipo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Avulso_Entidade.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit_Avulso_Entidade.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Avulso_Documento.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Avulso_Tipo_Tarefa.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem21).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem22).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Item).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)timeSpanEdit_Hora_Agenda_Inicio.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data_Agenda_Fim.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data_Agenda_Fim.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data_Agenda_Inicio.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data_Agenda_Inicio.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ID.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)timeSpanEdit_Hora_Agenda_Fim.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Emissao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Emissao.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Tempo_Espera.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Hora_Inicio).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Hora_Inicio1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Data_Emissao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem31).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem33).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem23).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem24).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem25).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem26).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem29).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem28).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem27).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem30).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem32).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Demonstracao_Acompanha.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem34).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(comboBoxEdit_Profissional_Acompanha);
            layoutControl1.Controls.Add(comboBoxEdit_Consultor_Acompanha);
            layoutControl1.Controls.Add(textEdit_Evento_CRM);
            layoutControl1.Controls.Add(textEdit_Produto_Qtde);
            layoutControl1.Controls.Add(simpleButton_Adicionar);
            layoutControl1.Controls.Add(uscFiltro_Produto_Persistencia_Simples_Produto);
            layoutControl1.Controls.Add(uscSessao_Detalhe_Importacao);
            layoutControl1.Controls.Add(label1);
            layoutControl1.Controls.Add(uscSessao_Detalhe_Alteracao);
            layoutControl1.Controls.Add(uscSessao_Detalhe_Criacao);
            layoutControl1.Controls.Add(label6);
            layoutControl1.Controls.Add(label5);
            layoutControl1.Controls.Add(comboBoxEdit_Periodos);
            layoutControl1.Controls.Add(xtraTabControl_Documentos);
            layoutControl1.Controls.Add(memoEdit_Observacao);
            layoutControl1.Controls.Add(caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo);
            layoutControl1.Controls.Add(uscFiltro_Motorista_Persistencia_Simples1);
            layoutControl1.Controls.Add(gridControl_Item);
            layoutControl1.Controls.Add(timeSpanEdit_Hora_Agenda_Inicio);
            layoutControl1.Controls.Add(dateEdit_Data_Agenda_Fim);
            layoutControl1.Controls.Add(dateEdit_Data_Agenda_Inicio);
            layoutControl1.Controls.Add(textEdit_ID);
            layoutControl1.Controls.Add(timeSpanEdit_Hora_Agenda_Fim);
            layoutControl1.Controls.Add(dateEdit_Emissao);
            layoutControl1.Controls.Add(simpleButton_Remover);
            layoutControl1.Controls.Add(comboBoxEdit_Tempo_Espera);
            layoutControl1.Controls.Add(comboBoxEdit_Demonstracao_Acompanha);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(414, 370, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(963, 616);
            layoutControl1.TabIndex = 1;
            layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Profissional_Acompanha
            // 
            comboBoxEdit_Profissional_Acompanha.Location = new System.Drawing.Point(391, 102);
            comboBoxEdit_Profissional_Acompanha.Name = "comboBoxEdit_Profissional_Acompanha";
            comboBoxEdit_Profissional_Acompanha.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Profissional_Acompanha.Size = new System.Drawing.Size(92, 20);
            comboBoxEdit_Profissional_Acompanha.StyleController = layoutControl1;
            comboBoxEdit_Profissional_Acompanha.TabIndex = 196;
            // 
            // comboBoxEdit_Consultor_Acompanha
            // 
            comboBoxEdit_Consultor_Acompanha.Location = new System.Drawing.Point(129, 102);
            comboBoxEdit_Consultor_Acompanha.Name = "comboBoxEdit_Consultor_Acompanha";
            comboBoxEdit_Consultor_Acompanha.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Consultor_Acompanha.Size = new System.Drawing.Size(89, 20);
            comboBoxEdit_Consultor_Acompanha.StyleController = layoutControl1;
            comboBoxEdit_Consultor_Acompanha.TabIndex = 195;
            // 
            // textEdit_Evento_CRM
            // 
            textEdit_Evento_CRM.Location = new System.Drawing.Point(788, 30);
            textEdit_Evento_CRM.Name = "textEdit_Evento_CRM";
            textEdit_Evento_CRM.Properties.ReadOnly = true;
            textEdit_Evento_CRM.Size = new System.Drawing.Size(166, 20);
            textEdit_Evento_CRM.StyleController = layoutControl1;
            textEdit_Evento_CRM.TabIndex = 194;
            // 
            // textEdit_Produto_Qtde
            // 
            textEdit_Produto_Qtde.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            textEdit_Produto_Qtde.Location = new System.Drawing.Point(859, 415);
            textEdit_Produto_Qtde.Margin = new System.Windows.Forms.Padding(2);
            textEdit_Produto_Qtde.Mascara = "#,###,###,##0.0000##";
            textEdit_Produto_Qtde.Name = "textEdit_Produto_Qtde";
            textEdit_Produto_Qtde.Size = new System.Drawing.Size(100, 20);
            textEdit_Produto_Qtde.TabIndex = 193;
            textEdit_Produto_Qtde.Valor = new decimal(new int[] { 0, 0, 0, 262144 });
            // 
            // simpleButton_Adicionar
            // 
            simpleButton_Adicionar.Location = new System.Drawing.Point(869, 439);
            simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            simpleButton_Adicionar.Size = new System.Drawing.Size(90, 22);
            simpleButton_Adicionar.StyleController = layoutControl1;
            simpleButton_Adicionar.TabIndex = 191;
            simpleButton_Adicionar.Text = "Adicionar";
            // 
            // uscFiltro_Produto_Persistencia_Simples_Produto
            // 
            uscFiltro_Produto_Persistencia_Simples_Produto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            uscFiltro_Produto_Persistencia_Simples_Produto.Complemento_WHERE = "";
            uscFiltro_Produto_Persistencia_Simples_Produto.CALTARIX_Permitir_Inativos = false;
            uscFiltro_Produto_Persistencia_Simples_Produto.Location = new System.Drawing.Point(173, 415);
            uscFiltro_Produto_Persistencia_Simples_Produto.Name = "uscFiltro_Produto_Persistencia_Simples_Produto";
            uscFiltro_Produto_Persistencia_Simples_Produto.Produto = null;
            uscFiltro_Produto_Persistencia_Simples_Produto.Size = new System.Drawing.Size(513, 20);
            uscFiltro_Produto_Persistencia_Simples_Produto.TabIndex = 190;
            // 
            // uscSessao_Detalhe_Importacao
            // 
            uscSessao_Detalhe_Importacao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            uscSessao_Detalhe_Importacao.CALTARIX_Data = new System.DateTime(0L);
            uscSessao_Detalhe_Importacao.CALTARIX_Sessao = null;
            uscSessao_Detalhe_Importacao.Location = new System.Drawing.Point(157, 567);
            uscSessao_Detalhe_Importacao.Name = "uscSessao_Detalhe_Importacao";
            uscSessao_Detalhe_Importacao.Size = new System.Drawing.Size(802, 20);
            uscSessao_Detalhe_Importacao.TabIndex = 189;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(4, 567);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(149, 45);
            label1.TabIndex = 188;
            label1.Text = "Importação:";
            // 
            // uscSessao_Detalhe_Alteracao
            // 
            uscSessao_Detalhe_Alteracao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            uscSessao_Detalhe_Alteracao.CALTARIX_Data = new System.DateTime(0L);
            uscSessao_Detalhe_Alteracao.CALTARIX_Sessao = null;
            uscSessao_Detalhe_Alteracao.Location = new System.Drawing.Point(157, 519);
            uscSessao_Detalhe_Alteracao.Name = "uscSessao_Detalhe_Alteracao";
            uscSessao_Detalhe_Alteracao.Size = new System.Drawing.Size(802, 20);
            uscSessao_Detalhe_Alteracao.TabIndex = 185;
            // 
            // uscSessao_Detalhe_Criacao
            // 
            uscSessao_Detalhe_Criacao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            uscSessao_Detalhe_Criacao.CALTARIX_Data = new System.DateTime(0L);
            uscSessao_Detalhe_Criacao.CALTARIX_Sessao = null;
            uscSessao_Detalhe_Criacao.Location = new System.Drawing.Point(157, 543);
            uscSessao_Detalhe_Criacao.Name = "uscSessao_Detalhe_Criacao";
            uscSessao_Detalhe_Criacao.Size = new System.Drawing.Size(802, 20);
            uscSessao_Detalhe_Criacao.TabIndex = 186;
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(4, 519);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(149, 20);
            label6.TabIndex = 183;
            label6.Text = "Ult. Alteração:";
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(4, 543);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(149, 20);
            label5.TabIndex = 184;
            label5.Text = "Criação:";
            // 
            // comboBoxEdit_Periodos
            // 
            comboBoxEdit_Periodos.Location = new System.Drawing.Point(556, 218);
            comboBoxEdit_Periodos.Name = "comboBoxEdit_Periodos";
            comboBoxEdit_Periodos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Periodos.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Periodos.Size = new System.Drawing.Size(222, 20);
            comboBoxEdit_Periodos.StyleController = layoutControl1;
            comboBoxEdit_Periodos.TabIndex = 181;
            // 
            // xtraTabControl_Documentos
            // 
            xtraTabControl_Documentos.Location = new System.Drawing.Point(9, 273);
            xtraTabControl_Documentos.Name = "xtraTabControl_Documentos";
            xtraTabControl_Documentos.SelectedTabPage = xtraTabPage_Documento_Vinculado;
            xtraTabControl_Documentos.Size = new System.Drawing.Size(945, 133);
            xtraTabControl_Documentos.TabIndex = 179;
            xtraTabControl_Documentos.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage_Documento_Vinculado, xtraTabPage_Documento_Avulso });
            // 
            // xtraTabPage_Documento_Vinculado
            // 
            xtraTabPage_Documento_Vinculado.Controls.Add(layoutControl2);
            xtraTabPage_Documento_Vinculado.Name = "xtraTabPage_Documento_Vinculado";
            xtraTabPage_Documento_Vinculado.Size = new System.Drawing.Size(943, 108);
            xtraTabPage_Documento_Vinculado.Text = "Documento Vinculado";
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(comboBoxEdit_Tipo_Tarefa);
            layoutControl2.Controls.Add(textEdit_Tipo_Movimento);
            layoutControl2.Controls.Add(textEdit_Cliente);
            layoutControl2.Controls.Add(searchLookUpEdit_Documentos_Vinculados);
            layoutControl2.Controls.Add(memoEdit_Obs_Nota);
            layoutControl2.Dock = System.Windows.Forms.DockStyle.Top;
            layoutControl2.Location = new System.Drawing.Point(0, 0);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(915, 20, 650, 400);
            layoutControl2.Root = layoutControlGroup4;
            layoutControl2.Size = new System.Drawing.Size(943, 120);
            layoutControl2.TabIndex = 0;
            layoutControl2.Text = "layoutControl2";
            // 
            // comboBoxEdit_Tipo_Tarefa
            // 
            comboBoxEdit_Tipo_Tarefa.Location = new System.Drawing.Point(112, 76);
            comboBoxEdit_Tipo_Tarefa.Name = "comboBoxEdit_Tipo_Tarefa";
            comboBoxEdit_Tipo_Tarefa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Tipo_Tarefa.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Tipo_Tarefa.Size = new System.Drawing.Size(370, 20);
            comboBoxEdit_Tipo_Tarefa.StyleController = layoutControl2;
            comboBoxEdit_Tipo_Tarefa.TabIndex = 173;
            // 
            // textEdit_Tipo_Movimento
            // 
            textEdit_Tipo_Movimento.Location = new System.Drawing.Point(112, 52);
            textEdit_Tipo_Movimento.Name = "textEdit_Tipo_Movimento";
            textEdit_Tipo_Movimento.Properties.MaxLength = 10;
            textEdit_Tipo_Movimento.Properties.ReadOnly = true;
            textEdit_Tipo_Movimento.Size = new System.Drawing.Size(370, 20);
            textEdit_Tipo_Movimento.StyleController = layoutControl2;
            textEdit_Tipo_Movimento.TabIndex = 181;
            // 
            // textEdit_Cliente
            // 
            textEdit_Cliente.Location = new System.Drawing.Point(112, 28);
            textEdit_Cliente.Name = "textEdit_Cliente";
            textEdit_Cliente.Properties.MaxLength = 10;
            textEdit_Cliente.Properties.ReadOnly = true;
            textEdit_Cliente.Size = new System.Drawing.Size(827, 20);
            textEdit_Cliente.StyleController = layoutControl2;
            textEdit_Cliente.TabIndex = 180;
            // 
            // searchLookUpEdit_Documentos_Vinculados
            // 
            searchLookUpEdit_Documentos_Vinculados.Location = new System.Drawing.Point(112, 4);
            searchLookUpEdit_Documentos_Vinculados.Name = "searchLookUpEdit_Documentos_Vinculados";
            searchLookUpEdit_Documentos_Vinculados.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            searchLookUpEdit_Documentos_Vinculados.Properties.PopupView = searchLookUpEdit1View;
            searchLookUpEdit_Documentos_Vinculados.Size = new System.Drawing.Size(827, 20);
            searchLookUpEdit_Documentos_Vinculados.StyleController = layoutControl2;
            searchLookUpEdit_Documentos_Vinculados.TabIndex = 179;
            // 
            // searchLookUpEdit1View
            // 
            searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn3, gridColumn21, gridColumn22, gridColumn20, gridColumn16, gridColumn17, gridColumn18, gridColumn19, gridColumn14, gridColumn15 });
            searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Tipo";
            gridColumn3.FieldName = "Tipo";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 0;
            gridColumn3.Width = 49;
            // 
            // gridColumn21
            // 
            gridColumn21.Caption = "Filial";
            gridColumn21.FieldName = "Filial";
            gridColumn21.Name = "gridColumn21";
            gridColumn21.OptionsColumn.FixedWidth = true;
            gridColumn21.Visible = true;
            gridColumn21.VisibleIndex = 1;
            gridColumn21.Width = 100;
            // 
            // gridColumn22
            // 
            gridColumn22.Caption = "Documento";
            gridColumn22.FieldName = "Documento";
            gridColumn22.Name = "gridColumn22";
            gridColumn22.OptionsColumn.FixedWidth = true;
            gridColumn22.Visible = true;
            gridColumn22.VisibleIndex = 3;
            gridColumn22.Width = 70;
            // 
            // gridColumn20
            // 
            gridColumn20.Caption = "Cliente/Fornecedor";
            gridColumn20.FieldName = "Cliente";
            gridColumn20.Name = "gridColumn20";
            gridColumn20.Visible = true;
            gridColumn20.VisibleIndex = 5;
            gridColumn20.Width = 28;
            // 
            // gridColumn16
            // 
            gridColumn16.Caption = "Série";
            gridColumn16.FieldName = "Serie";
            gridColumn16.Name = "gridColumn16";
            gridColumn16.OptionsColumn.FixedWidth = true;
            gridColumn16.Visible = true;
            gridColumn16.VisibleIndex = 2;
            gridColumn16.Width = 70;
            // 
            // gridColumn17
            // 
            gridColumn17.Caption = "Emissão";
            gridColumn17.FieldName = "Data";
            gridColumn17.Name = "gridColumn17";
            gridColumn17.OptionsColumn.FixedWidth = true;
            gridColumn17.Visible = true;
            gridColumn17.VisibleIndex = 4;
            gridColumn17.Width = 70;
            // 
            // gridColumn18
            // 
            gridColumn18.Caption = "Movimento";
            gridColumn18.FieldName = "Movimento";
            gridColumn18.Name = "gridColumn18";
            gridColumn18.OptionsColumn.FixedWidth = true;
            gridColumn18.Visible = true;
            gridColumn18.VisibleIndex = 6;
            gridColumn18.Width = 150;
            // 
            // gridColumn19
            // 
            gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn19.Caption = "Total";
            gridColumn19.FieldName = "Valor";
            gridColumn19.Name = "gridColumn19";
            gridColumn19.OptionsColumn.FixedWidth = true;
            gridColumn19.Visible = true;
            gridColumn19.VisibleIndex = 7;
            gridColumn19.Width = 70;
            // 
            // gridColumn14
            // 
            gridColumn14.Caption = "Vendedor 1";
            gridColumn14.FieldName = "Vendedor1";
            gridColumn14.Name = "gridColumn14";
            gridColumn14.OptionsColumn.FixedWidth = true;
            gridColumn14.Visible = true;
            gridColumn14.VisibleIndex = 8;
            gridColumn14.Width = 70;
            // 
            // gridColumn15
            // 
            gridColumn15.Caption = "Vendedor 2";
            gridColumn15.FieldName = "Vendedor2";
            gridColumn15.Name = "gridColumn15";
            gridColumn15.OptionsColumn.FixedWidth = true;
            gridColumn15.Visible = true;
            gridColumn15.VisibleIndex = 9;
            gridColumn15.Width = 70;
            // 
            // memoEdit_Obs_Nota
            // 
            memoEdit_Obs_Nota.Location = new System.Drawing.Point(541, 52);
            memoEdit_Obs_Nota.Name = "memoEdit_Obs_Nota";
            memoEdit_Obs_Nota.Properties.MaxLength = 500;
            memoEdit_Obs_Nota.Size = new System.Drawing.Size(398, 64);
            memoEdit_Obs_Nota.StyleController = layoutControl2;
            memoEdit_Obs_Nota.TabIndex = 182;
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup4.GroupBordersVisible = false;
            layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3, layoutControlItem5, layoutControlItem6, layoutControlItem11, layoutControlItem18 });
            layoutControlGroup4.Name = "Root";
            layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup4.Size = new System.Drawing.Size(943, 120);
            layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = searchLookUpEdit_Documentos_Vinculados;
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(939, 24);
            layoutControlItem3.Text = "Documento:";
            layoutControlItem3.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = textEdit_Cliente;
            layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(939, 24);
            layoutControlItem5.Text = "Cliente/Fornecedor:";
            layoutControlItem5.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = textEdit_Tipo_Movimento;
            layoutControlItem6.Location = new System.Drawing.Point(0, 48);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(482, 24);
            layoutControlItem6.Text = "Tipo de Movimento:";
            layoutControlItem6.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = comboBoxEdit_Tipo_Tarefa;
            layoutControlItem11.Location = new System.Drawing.Point(0, 72);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(482, 44);
            layoutControlItem11.Text = "Tipo de Tarefa:";
            layoutControlItem11.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem18
            // 
            layoutControlItem18.Control = memoEdit_Obs_Nota;
            layoutControlItem18.Location = new System.Drawing.Point(482, 48);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.Size = new System.Drawing.Size(457, 68);
            layoutControlItem18.Text = "Obs. App:";
            layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem18.TextSize = new System.Drawing.Size(50, 20);
            layoutControlItem18.TextToControlDistance = 5;
            // 
            // xtraTabPage_Documento_Avulso
            // 
            xtraTabPage_Documento_Avulso.Controls.Add(layoutControl3);
            xtraTabPage_Documento_Avulso.Name = "xtraTabPage_Documento_Avulso";
            xtraTabPage_Documento_Avulso.Size = new System.Drawing.Size(943, 117);
            xtraTabPage_Documento_Avulso.Text = "Documento Avulso";
            // 
            // layoutControl3
            // 
            layoutControl3.Controls.Add(radioGroup_Tipo);
            layoutControl3.Controls.Add(textEdit_Avulso_Entidade);
            layoutControl3.Controls.Add(searchLookUpEdit_Avulso_Entidade);
            layoutControl3.Controls.Add(textEdit_Avulso_Documento);
            layoutControl3.Controls.Add(comboBoxEdit_Avulso_Tipo_Tarefa);
            layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl3.Location = new System.Drawing.Point(0, 0);
            layoutControl3.Name = "layoutControl3";
            layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(915, 206, 650, 400);
            layoutControl3.Root = layoutControlGroup5;
            layoutControl3.Size = new System.Drawing.Size(943, 117);
            layoutControl3.TabIndex = 0;
            layoutControl3.Text = "layoutControl3";
            // 
            // radioGroup_Tipo
            // 
            radioGroup_Tipo.Location = new System.Drawing.Point(573, 52);
            radioGroup_Tipo.Name = "radioGroup_Tipo";
            radioGroup_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem('F', "Fornecedor"), new DevExpress.XtraEditors.Controls.RadioGroupItem('C', "Cliente") });
            radioGroup_Tipo.Properties.ReadOnly = true;
            radioGroup_Tipo.Size = new System.Drawing.Size(320, 44);
            radioGroup_Tipo.StyleController = layoutControl3;
            radioGroup_Tipo.TabIndex = 176;
            // 
            // textEdit_Avulso_Entidade
            // 
            textEdit_Avulso_Entidade.Location = new System.Drawing.Point(112, 28);
            textEdit_Avulso_Entidade.Name = "textEdit_Avulso_Entidade";
            textEdit_Avulso_Entidade.Properties.ReadOnly = true;
            textEdit_Avulso_Entidade.Size = new System.Drawing.Size(827, 20);
            textEdit_Avulso_Entidade.StyleController = layoutControl3;
            textEdit_Avulso_Entidade.TabIndex = 175;
            // 
            // searchLookUpEdit_Avulso_Entidade
            // 
            searchLookUpEdit_Avulso_Entidade.Location = new System.Drawing.Point(112, 76);
            searchLookUpEdit_Avulso_Entidade.Name = "searchLookUpEdit_Avulso_Entidade";
            searchLookUpEdit_Avulso_Entidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            searchLookUpEdit_Avulso_Entidade.Properties.PopupView = gridView1;
            searchLookUpEdit_Avulso_Entidade.Size = new System.Drawing.Size(349, 20);
            searchLookUpEdit_Avulso_Entidade.StyleController = layoutControl3;
            searchLookUpEdit_Avulso_Entidade.TabIndex = 174;
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn23, gridColumn24, gridColumn25 });
            gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView1.Name = "gridView1";
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn23
            // 
            gridColumn23.Caption = "Tipo";
            gridColumn23.FieldName = "Tipo";
            gridColumn23.Name = "gridColumn23";
            gridColumn23.OptionsColumn.FixedWidth = true;
            gridColumn23.Visible = true;
            gridColumn23.VisibleIndex = 0;
            gridColumn23.Width = 70;
            // 
            // gridColumn24
            // 
            gridColumn24.Caption = "Código";
            gridColumn24.FieldName = "Codigo";
            gridColumn24.Name = "gridColumn24";
            gridColumn24.OptionsColumn.FixedWidth = true;
            gridColumn24.Visible = true;
            gridColumn24.VisibleIndex = 1;
            gridColumn24.Width = 70;
            // 
            // gridColumn25
            // 
            gridColumn25.Caption = "Razão Social";
            gridColumn25.FieldName = "Razao_Social";
            gridColumn25.Name = "gridColumn25";
            gridColumn25.OptionsColumn.FixedWidth = true;
            gridColumn25.Visible = true;
            gridColumn25.VisibleIndex = 2;
            gridColumn25.Width = 600;
            // 
            // textEdit_Avulso_Documento
            // 
            textEdit_Avulso_Documento.Location = new System.Drawing.Point(112, 4);
            textEdit_Avulso_Documento.Name = "textEdit_Avulso_Documento";
            textEdit_Avulso_Documento.Size = new System.Drawing.Size(827, 20);
            textEdit_Avulso_Documento.StyleController = layoutControl3;
            textEdit_Avulso_Documento.TabIndex = 4;
            // 
            // comboBoxEdit_Avulso_Tipo_Tarefa
            // 
            comboBoxEdit_Avulso_Tipo_Tarefa.Location = new System.Drawing.Point(112, 52);
            comboBoxEdit_Avulso_Tipo_Tarefa.Name = "comboBoxEdit_Avulso_Tipo_Tarefa";
            comboBoxEdit_Avulso_Tipo_Tarefa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Avulso_Tipo_Tarefa.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Avulso_Tipo_Tarefa.Size = new System.Drawing.Size(349, 20);
            comboBoxEdit_Avulso_Tipo_Tarefa.StyleController = layoutControl3;
            comboBoxEdit_Avulso_Tipo_Tarefa.TabIndex = 173;
            // 
            // layoutControlGroup5
            // 
            layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup5.GroupBordersVisible = false;
            layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { Root2 });
            layoutControlGroup5.Name = "Root";
            layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup5.Size = new System.Drawing.Size(943, 117);
            layoutControlGroup5.TextVisible = false;
            // 
            // Root2
            // 
            Root2.CustomizationFormText = "Root";
            Root2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root2.GroupBordersVisible = false;
            Root2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem14, layoutControlItem21, layoutControlItem12, layoutControlItem20, layoutControlItem22 });
            Root2.Location = new System.Drawing.Point(0, 0);
            Root2.Name = "Root2";
            Root2.OptionsItemText.TextToControlDistance = 3;
            Root2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root2.Size = new System.Drawing.Size(943, 117);
            Root2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root2.Text = "Root";
            Root2.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = textEdit_Avulso_Documento;
            layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new System.Drawing.Size(939, 24);
            layoutControlItem14.Text = "Documento:";
            layoutControlItem14.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem21
            // 
            layoutControlItem21.Control = textEdit_Avulso_Entidade;
            layoutControlItem21.Location = new System.Drawing.Point(0, 24);
            layoutControlItem21.Name = "layoutControlItem21";
            layoutControlItem21.Size = new System.Drawing.Size(939, 24);
            layoutControlItem21.Text = "Cliente/Fornecedor:";
            layoutControlItem21.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = comboBoxEdit_Avulso_Tipo_Tarefa;
            layoutControlItem12.Location = new System.Drawing.Point(0, 48);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(461, 24);
            layoutControlItem12.Text = "Tipo de Tarefa:";
            layoutControlItem12.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem20
            // 
            layoutControlItem20.Control = searchLookUpEdit_Avulso_Entidade;
            layoutControlItem20.Location = new System.Drawing.Point(0, 72);
            layoutControlItem20.MaxSize = new System.Drawing.Size(461, 24);
            layoutControlItem20.MinSize = new System.Drawing.Size(461, 24);
            layoutControlItem20.Name = "layoutControlItem20";
            layoutControlItem20.Size = new System.Drawing.Size(461, 41);
            layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem20.Text = "Código:";
            layoutControlItem20.TextLocation = DevExpress.Utils.Locations.Left;
            layoutControlItem20.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem22
            // 
            layoutControlItem22.Control = radioGroup_Tipo;
            layoutControlItem22.Location = new System.Drawing.Point(461, 48);
            layoutControlItem22.MaxSize = new System.Drawing.Size(432, 48);
            layoutControlItem22.MinSize = new System.Drawing.Size(432, 48);
            layoutControlItem22.Name = "layoutControlItem22";
            layoutControlItem22.Size = new System.Drawing.Size(478, 65);
            layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem22.Text = "Tipo Entidade:";
            layoutControlItem22.TextSize = new System.Drawing.Size(96, 13);
            // 
            // memoEdit_Observacao
            // 
            memoEdit_Observacao.Location = new System.Drawing.Point(129, 126);
            memoEdit_Observacao.Name = "memoEdit_Observacao";
            memoEdit_Observacao.Size = new System.Drawing.Size(825, 33);
            memoEdit_Observacao.StyleController = layoutControl1;
            memoEdit_Observacao.TabIndex = 176;
            // 
            // caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo
            // 
            caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Location = new System.Drawing.Point(129, 78);
            caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Name = "caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo";
            caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Size = new System.Drawing.Size(724, 20);
            caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.TabIndex = 174;
            caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Veiculo = null;
            // 
            // uscFiltro_Motorista_Persistencia_Simples1
            // 
            uscFiltro_Motorista_Persistencia_Simples1.Funcionario = null;
            uscFiltro_Motorista_Persistencia_Simples1.Location = new System.Drawing.Point(129, 54);
            uscFiltro_Motorista_Persistencia_Simples1.Name = "uscFiltro_Motorista_Persistencia_Simples1";
            uscFiltro_Motorista_Persistencia_Simples1.Size = new System.Drawing.Size(724, 20);
            uscFiltro_Motorista_Persistencia_Simples1.TabIndex = 171;
            // 
            // gridControl_Item
            // 
            gridControl_Item.Location = new System.Drawing.Point(4, 439);
            gridControl_Item.MainView = gridView_Itens;
            gridControl_Item.Name = "gridControl_Item";
            gridControl_Item.Size = new System.Drawing.Size(861, 76);
            gridControl_Item.TabIndex = 168;
            gridControl_Item.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Itens });
            // 
            // gridView_Itens
            // 
            gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn7, gridColumn4, gridColumn10, gridColumn1, gridColumn2 });
            gridView_Itens.GridControl = gridControl_Item;
            gridView_Itens.Name = "gridView_Itens";
            gridView_Itens.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "ID";
            gridColumn7.FieldName = "augi_id";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.FixedWidth = true;
            gridColumn7.Width = 50;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Produto";
            gridColumn4.FieldName = "prod_bar__code";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 0;
            gridColumn4.Width = 100;
            // 
            // gridColumn10
            // 
            gridColumn10.Caption = "Descrição";
            gridColumn10.FieldName = "prod_desc";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.OptionsColumn.FixedWidth = true;
            gridColumn10.Visible = true;
            gridColumn10.VisibleIndex = 1;
            gridColumn10.Width = 250;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Quantidade";
            gridColumn1.FieldName = "augi_cf_quantidade";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 2;
            gridColumn1.Width = 80;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Observação";
            gridColumn2.FieldName = "augi_cf_observacao";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 3;
            gridColumn2.Width = 400;
            // 
            // timeSpanEdit_Hora_Agenda_Inicio
            // 
            timeSpanEdit_Hora_Agenda_Inicio.EditValue = System.TimeSpan.Parse("00:00:00");
            timeSpanEdit_Hora_Agenda_Inicio.Location = new System.Drawing.Point(374, 194);
            timeSpanEdit_Hora_Agenda_Inicio.Name = "timeSpanEdit_Hora_Agenda_Inicio";
            timeSpanEdit_Hora_Agenda_Inicio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            timeSpanEdit_Hora_Agenda_Inicio.Size = new System.Drawing.Size(103, 20);
            timeSpanEdit_Hora_Agenda_Inicio.StyleController = layoutControl1;
            timeSpanEdit_Hora_Agenda_Inicio.TabIndex = 166;
            // 
            // dateEdit_Data_Agenda_Fim
            // 
            dateEdit_Data_Agenda_Fim.EditValue = null;
            dateEdit_Data_Agenda_Fim.Location = new System.Drawing.Point(129, 218);
            dateEdit_Data_Agenda_Fim.Name = "dateEdit_Data_Agenda_Fim";
            dateEdit_Data_Agenda_Fim.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Data_Agenda_Fim.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Data_Agenda_Fim.Size = new System.Drawing.Size(136, 20);
            dateEdit_Data_Agenda_Fim.StyleController = layoutControl1;
            dateEdit_Data_Agenda_Fim.TabIndex = 165;
            // 
            // dateEdit_Data_Agenda_Inicio
            // 
            dateEdit_Data_Agenda_Inicio.EditValue = null;
            dateEdit_Data_Agenda_Inicio.Location = new System.Drawing.Point(129, 194);
            dateEdit_Data_Agenda_Inicio.Name = "dateEdit_Data_Agenda_Inicio";
            dateEdit_Data_Agenda_Inicio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Data_Agenda_Inicio.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Data_Agenda_Inicio.Size = new System.Drawing.Size(136, 20);
            dateEdit_Data_Agenda_Inicio.StyleController = layoutControl1;
            dateEdit_Data_Agenda_Inicio.TabIndex = 164;
            // 
            // textEdit_ID
            // 
            textEdit_ID.Location = new System.Drawing.Point(129, 30);
            textEdit_ID.Name = "textEdit_ID";
            textEdit_ID.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_ID.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit_ID.Properties.ReadOnly = true;
            textEdit_ID.Size = new System.Drawing.Size(137, 20);
            textEdit_ID.StyleController = layoutControl1;
            textEdit_ID.TabIndex = 4;
            // 
            // timeSpanEdit_Hora_Agenda_Fim
            // 
            timeSpanEdit_Hora_Agenda_Fim.EditValue = System.TimeSpan.Parse("00:00:00");
            timeSpanEdit_Hora_Agenda_Fim.Location = new System.Drawing.Point(374, 218);
            timeSpanEdit_Hora_Agenda_Fim.Name = "timeSpanEdit_Hora_Agenda_Fim";
            timeSpanEdit_Hora_Agenda_Fim.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            timeSpanEdit_Hora_Agenda_Fim.Size = new System.Drawing.Size(103, 20);
            timeSpanEdit_Hora_Agenda_Fim.StyleController = layoutControl1;
            timeSpanEdit_Hora_Agenda_Fim.TabIndex = 166;
            // 
            // dateEdit_Emissao
            // 
            dateEdit_Emissao.EditValue = null;
            dateEdit_Emissao.Location = new System.Drawing.Point(385, 30);
            dateEdit_Emissao.Name = "dateEdit_Emissao";
            dateEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Emissao.Properties.ReadOnly = true;
            dateEdit_Emissao.Size = new System.Drawing.Size(166, 20);
            dateEdit_Emissao.StyleController = layoutControl1;
            dateEdit_Emissao.TabIndex = 164;
            // 
            // simpleButton_Remover
            // 
            simpleButton_Remover.Location = new System.Drawing.Point(869, 465);
            simpleButton_Remover.Name = "simpleButton_Remover";
            simpleButton_Remover.Size = new System.Drawing.Size(90, 22);
            simpleButton_Remover.StyleController = layoutControl1;
            simpleButton_Remover.TabIndex = 182;
            simpleButton_Remover.Text = "Remover";
            // 
            // comboBoxEdit_Tempo_Espera
            // 
            comboBoxEdit_Tempo_Espera.Location = new System.Drawing.Point(650, 194);
            comboBoxEdit_Tempo_Espera.Name = "comboBoxEdit_Tempo_Espera";
            comboBoxEdit_Tempo_Espera.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Tempo_Espera.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Tempo_Espera.Size = new System.Drawing.Size(128, 20);
            comboBoxEdit_Tempo_Espera.StyleController = layoutControl1;
            comboBoxEdit_Tempo_Espera.TabIndex = 181;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup2, layoutControlGroup3, layoutControlGroup1, layoutControlItem2, layoutControlItem17, emptySpaceItem2, layoutControlItem23, layoutControlItem24, layoutControlItem25, layoutControlItem26, layoutControlItem29, layoutControlItem28, layoutControlItem27, layoutControlItem30, layoutControlItem32 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root.Size = new System.Drawing.Size(963, 616);
            Root.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem3, layoutControlItem7, layoutControlItem8, layoutControlItem_Hora_Inicio, emptySpaceItem5, layoutControlItem_Hora_Inicio1, layoutControlItem19, layoutControlItem16 });
            layoutControlGroup2.Location = new System.Drawing.Point(0, 164);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup2.Size = new System.Drawing.Size(959, 79);
            layoutControlGroup2.Text = "Horário do Agendamento";
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.Location = new System.Drawing.Point(773, 24);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(176, 24);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = dateEdit_Data_Agenda_Inicio;
            layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(260, 24);
            layoutControlItem7.Text = "Data Início:";
            layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem7.TextSize = new System.Drawing.Size(115, 13);
            layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = dateEdit_Data_Agenda_Fim;
            layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(260, 24);
            layoutControlItem8.Text = "Data Términio:";
            layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem8.TextSize = new System.Drawing.Size(115, 13);
            layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem_Hora_Inicio
            // 
            layoutControlItem_Hora_Inicio.Control = timeSpanEdit_Hora_Agenda_Inicio;
            layoutControlItem_Hora_Inicio.Location = new System.Drawing.Point(260, 0);
            layoutControlItem_Hora_Inicio.Name = "layoutControlItem_Hora_Inicio";
            layoutControlItem_Hora_Inicio.Size = new System.Drawing.Size(212, 24);
            layoutControlItem_Hora_Inicio.Text = "Hora Início:";
            layoutControlItem_Hora_Inicio.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Hora_Inicio.TextSize = new System.Drawing.Size(100, 13);
            layoutControlItem_Hora_Inicio.TextToControlDistance = 5;
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.Location = new System.Drawing.Point(773, 0);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new System.Drawing.Size(176, 24);
            // 
            // layoutControlItem_Hora_Inicio1
            // 
            layoutControlItem_Hora_Inicio1.Control = timeSpanEdit_Hora_Agenda_Fim;
            layoutControlItem_Hora_Inicio1.ControlAlignment = ContentAlignment.TopLeft;
            layoutControlItem_Hora_Inicio1.CustomizationFormText = "Hora:";
            layoutControlItem_Hora_Inicio1.Location = new System.Drawing.Point(260, 24);
            layoutControlItem_Hora_Inicio1.Name = "layoutControlItem_Hora_Inicio1";
            layoutControlItem_Hora_Inicio1.Size = new System.Drawing.Size(212, 24);
            layoutControlItem_Hora_Inicio1.Text = "Hora Término:";
            layoutControlItem_Hora_Inicio1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Hora_Inicio1.TextSize = new System.Drawing.Size(100, 13);
            layoutControlItem_Hora_Inicio1.TextToControlDistance = 5;
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.Control = comboBoxEdit_Tempo_Espera;
            layoutControlItem19.ControlAlignment = ContentAlignment.TopLeft;
            layoutControlItem19.CustomizationFormText = "Período:";
            layoutControlItem19.Location = new System.Drawing.Point(472, 0);
            layoutControlItem19.Name = "layoutControlItem19";
            layoutControlItem19.Size = new System.Drawing.Size(301, 24);
            layoutControlItem19.Text = "Quantidade de Horas Estimadas:";
            layoutControlItem19.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = comboBoxEdit_Periodos;
            layoutControlItem16.Location = new System.Drawing.Point(472, 24);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new System.Drawing.Size(301, 24);
            layoutControlItem16.Text = "Período:";
            layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem16.TextSize = new System.Drawing.Size(70, 13);
            layoutControlItem16.TextToControlDistance = 5;
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem9, layoutControlItem13, layoutControlItem15, layoutControlItem_Data_Emissao, emptySpaceItem1, layoutControlItem31, layoutControlItem10, layoutControlItem33, emptySpaceItem4, layoutControlItem34 });
            layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup3.Name = "layoutControlGroup3";
            layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup3.Size = new System.Drawing.Size(959, 164);
            layoutControlGroup3.Text = "Dados do Agendamento";
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textEdit_ID;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem1.MinSize = new System.Drawing.Size(141, 24);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(261, 24);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.Text = "ID:";
            layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem1.TextSize = new System.Drawing.Size(115, 13);
            layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = uscFiltro_Motorista_Persistencia_Simples1;
            layoutControlItem9.Location = new System.Drawing.Point(0, 24);
            layoutControlItem9.MaxSize = new System.Drawing.Size(848, 0);
            layoutControlItem9.MinSize = new System.Drawing.Size(848, 24);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(949, 24);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.Text = "Motorista:";
            layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem9.TextSize = new System.Drawing.Size(115, 13);
            layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo;
            layoutControlItem13.Location = new System.Drawing.Point(0, 48);
            layoutControlItem13.MaxSize = new System.Drawing.Size(848, 0);
            layoutControlItem13.MinSize = new System.Drawing.Size(848, 24);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new System.Drawing.Size(949, 24);
            layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem13.Text = "Veículo:";
            layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem13.TextSize = new System.Drawing.Size(115, 13);
            layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = memoEdit_Observacao;
            layoutControlItem15.Location = new System.Drawing.Point(0, 96);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(949, 37);
            layoutControlItem15.Text = "Observações Internas:";
            layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem15.TextSize = new System.Drawing.Size(115, 13);
            layoutControlItem15.TextToControlDistance = 5;
            // 
            // layoutControlItem_Data_Emissao
            // 
            layoutControlItem_Data_Emissao.Control = dateEdit_Emissao;
            layoutControlItem_Data_Emissao.ControlAlignment = ContentAlignment.TopLeft;
            layoutControlItem_Data_Emissao.CustomizationFormText = "Data Ínicio:";
            layoutControlItem_Data_Emissao.Location = new System.Drawing.Point(261, 0);
            layoutControlItem_Data_Emissao.Name = "layoutControlItem_Data_Emissao";
            layoutControlItem_Data_Emissao.Size = new System.Drawing.Size(285, 24);
            layoutControlItem_Data_Emissao.Text = "Data Emissão:";
            layoutControlItem_Data_Emissao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Data_Emissao.TextSize = new System.Drawing.Size(110, 13);
            layoutControlItem_Data_Emissao.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(546, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(64, 24);
            // 
            // layoutControlItem31
            // 
            layoutControlItem31.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem31.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            layoutControlItem31.Control = textEdit_Evento_CRM;
            layoutControlItem31.Location = new System.Drawing.Point(610, 0);
            layoutControlItem31.Name = "layoutControlItem31";
            layoutControlItem31.Size = new System.Drawing.Size(339, 24);
            layoutControlItem31.Text = "Último Evento CRM:";
            layoutControlItem31.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = comboBoxEdit_Consultor_Acompanha;
            layoutControlItem10.Location = new System.Drawing.Point(0, 72);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(213, 24);
            layoutControlItem10.Text = "Consultor Acompanha:";
            layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem10.TextSize = new System.Drawing.Size(115, 13);
            layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem33
            // 
            layoutControlItem33.Control = comboBoxEdit_Profissional_Acompanha;
            layoutControlItem33.Location = new System.Drawing.Point(213, 72);
            layoutControlItem33.Name = "layoutControlItem33";
            layoutControlItem33.Size = new System.Drawing.Size(265, 24);
            layoutControlItem33.Text = "Profissional Acompanha:";
            layoutControlItem33.TextSize = new System.Drawing.Size(157, 13);
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.Location = new System.Drawing.Point(737, 72);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(212, 24);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem4 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 243);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup1.Size = new System.Drawing.Size(959, 168);
            layoutControlGroup1.Text = "Documentos Vinculados  / Avulso";
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = xtraTabControl_Documentos;
            layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            layoutControlItem4.MinSize = new System.Drawing.Size(201, 24);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(949, 137);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = gridControl_Item;
            layoutControlItem2.Location = new System.Drawing.Point(0, 435);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(865, 80);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = simpleButton_Remover;
            layoutControlItem17.Location = new System.Drawing.Point(865, 461);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new System.Drawing.Size(94, 26);
            layoutControlItem17.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new System.Drawing.Point(865, 487);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(94, 28);
            // 
            // layoutControlItem23
            // 
            layoutControlItem23.Control = uscSessao_Detalhe_Alteracao;
            layoutControlItem23.Location = new System.Drawing.Point(153, 515);
            layoutControlItem23.MaxSize = new System.Drawing.Size(806, 24);
            layoutControlItem23.MinSize = new System.Drawing.Size(806, 24);
            layoutControlItem23.Name = "layoutControlItem23";
            layoutControlItem23.Size = new System.Drawing.Size(806, 24);
            layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem23.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            layoutControlItem24.Control = uscSessao_Detalhe_Criacao;
            layoutControlItem24.Location = new System.Drawing.Point(153, 539);
            layoutControlItem24.MaxSize = new System.Drawing.Size(806, 24);
            layoutControlItem24.MinSize = new System.Drawing.Size(806, 24);
            layoutControlItem24.Name = "layoutControlItem24";
            layoutControlItem24.Size = new System.Drawing.Size(806, 24);
            layoutControlItem24.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            layoutControlItem25.Control = label6;
            layoutControlItem25.Location = new System.Drawing.Point(0, 515);
            layoutControlItem25.Name = "layoutControlItem25";
            layoutControlItem25.Size = new System.Drawing.Size(153, 24);
            layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            layoutControlItem26.Control = label5;
            layoutControlItem26.Location = new System.Drawing.Point(0, 539);
            layoutControlItem26.Name = "layoutControlItem26";
            layoutControlItem26.Size = new System.Drawing.Size(153, 24);
            layoutControlItem26.TextVisible = false;
            // 
            // layoutControlItem29
            // 
            layoutControlItem29.Control = label1;
            layoutControlItem29.Location = new System.Drawing.Point(0, 563);
            layoutControlItem29.Name = "layoutControlItem29";
            layoutControlItem29.Size = new System.Drawing.Size(153, 49);
            layoutControlItem29.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            layoutControlItem28.Control = uscSessao_Detalhe_Importacao;
            layoutControlItem28.Location = new System.Drawing.Point(153, 563);
            layoutControlItem28.Name = "layoutControlItem28";
            layoutControlItem28.Size = new System.Drawing.Size(806, 49);
            layoutControlItem28.TextVisible = false;
            // 
            // layoutControlItem27
            // 
            layoutControlItem27.Control = uscFiltro_Produto_Persistencia_Simples_Produto;
            layoutControlItem27.Location = new System.Drawing.Point(0, 411);
            layoutControlItem27.Name = "layoutControlItem27";
            layoutControlItem27.Size = new System.Drawing.Size(686, 24);
            layoutControlItem27.Text = "Produto:";
            layoutControlItem27.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItem30
            // 
            layoutControlItem30.Control = simpleButton_Adicionar;
            layoutControlItem30.Location = new System.Drawing.Point(865, 435);
            layoutControlItem30.Name = "layoutControlItem30";
            layoutControlItem30.Size = new System.Drawing.Size(94, 26);
            layoutControlItem30.TextVisible = false;
            // 
            // layoutControlItem32
            // 
            layoutControlItem32.Control = textEdit_Produto_Qtde;
            layoutControlItem32.Location = new System.Drawing.Point(686, 411);
            layoutControlItem32.Name = "layoutControlItem32";
            layoutControlItem32.Size = new System.Drawing.Size(273, 24);
            layoutControlItem32.Text = "Quantidade";
            layoutControlItem32.TextSize = new System.Drawing.Size(157, 13);
            // 
            // caltarixValidacao_Agenda
            // 
            caltarixValidacao_Agenda.CALTARIX_ParentForm = null;
            // 
            // simpleSeparator1
            // 
            simpleSeparator1.Location = new System.Drawing.Point(0, 96);
            simpleSeparator1.Name = "simpleSeparator1";
            simpleSeparator1.Size = new System.Drawing.Size(822, 4);
            // 
            // comboBoxEdit_Demonstracao_Acompanha
            // 
            comboBoxEdit_Demonstracao_Acompanha.Location = new System.Drawing.Point(656, 102);
            comboBoxEdit_Demonstracao_Acompanha.Name = "comboBoxEdit_Demonstracao_Acompanha";
            comboBoxEdit_Demonstracao_Acompanha.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Demonstracao_Acompanha.Size = new System.Drawing.Size(86, 20);
            comboBoxEdit_Demonstracao_Acompanha.StyleController = layoutControl1;
            comboBoxEdit_Demonstracao_Acompanha.TabIndex = 196;
            // 
            // layoutControlItem34
            // 
            layoutControlItem34.Control = comboBoxEdit_Demonstracao_Acompanha;
            layoutControlItem34.ControlAlignment = ContentAlignment.TopLeft;
            layoutControlItem34.CustomizationFormText = "Demonstração Acompanha:";
            layoutControlItem34.Location = new System.Drawing.Point(478, 72);
            layoutControlItem34.Name = "layoutControlItem34";
            layoutControlItem34.Size = new System.Drawing.Size(259, 24);
            layoutControlItem34.Text = "Demonstração Acompanha:";
            layoutControlItem34.TextSize = new System.Drawing.Size(157, 13);
            // 
            // frmAgenda
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(963, 616);
            Controls.Add(layoutControl1);
            Name = "frmAgenda";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Agenda";
            Load += frmAgenda_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Profissional_Acompanha.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Consultor_Acompanha.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Evento_CRM.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Periodos.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_Documentos).EndInit();
            xtraTabControl_Documentos.ResumeLayout(false);
            xtraTabPage_Documento_Vinculado.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl2).EndInit();
            layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Tipo_Tarefa.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Tipo_Movimento.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Cliente.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit_Documentos_Vinculados.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Obs_Nota.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem18).EndInit();
            xtraTabPage_Documento_Avulso.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl3).EndInit();
            layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)radioGroup_Tipo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Avulso_Entidade.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit_Avulso_Entidade.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Avulso_Documento.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Avulso_Tipo_Tarefa.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem21).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem22).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Item).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)timeSpanEdit_Hora_Agenda_Inicio.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data_Agenda_Fim.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data_Agenda_Fim.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data_Agenda_Inicio.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data_Agenda_Inicio.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ID.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)timeSpanEdit_Hora_Agenda_Fim.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Emissao.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Emissao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Tempo_Espera.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Hora_Inicio).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Hora_Inicio1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Data_Emissao).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem31).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem33).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem23).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem24).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem25).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem26).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem29).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem28).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem27).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem30).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem32).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator1).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Demonstracao_Acompanha.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem34).EndInit();
            ResumeLayout(false);

        }
    }
}
