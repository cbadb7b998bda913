/*
 * Records one completed production entry for each route-step key it receives, and every entry
 * shares the chosen operator, date and production and setup minutes. The constructor stores the
 * key list and builds the layout. Inicializar_Componentes then loads the operator list, takes the
 * date from the server and registers the four inputs with the validator. Validar rejects two zero
 * times and then runs the validator. Salvar opens one connection, loads each step through a stored
 * procedure and inserts an entry built from that row and the shared inputs, showing progress on a
 * bar and label and returning the first error instead of throwing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;

using BriveVan.Objetos;
using BriveVan.Componentes;
using BriveVan.Componentes.Filtros;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Producao.Manutencao_OP
{
    /// <summary>
    /// Panel that applies one operator, date and pair of times to every route step in the key list.
    /// Call Validar before Salvar.
    /// </summary>
    public class uscOP_Apontamentos_Rota_Geral_Apont_Lote : XtraUserControl
    {
        /// <summary>
        /// Each key must parse as a Guid. A key that doesn't stops Salvar at that point, and
        /// entries already inserted for earlier keys are kept.
        /// </summary>
        private List<string> myList_Flcr_pkey;
        /// <summary>
        /// Copied into Sequencia_Rota of every entry Salvar inserts, so all entries in one batch
        /// share this value.
        /// </summary>
        private int mySequencia_Rota = 0;
        /// <summary>
        /// Copied into Codigo_Barra_Rota_de_Origem of every entry, so all entries in one batch
        /// share it; it starts empty.
        /// </summary>
        private string myCodigo_Barra_Rota_Origem = string.Empty;

        private LayoutControl layoutControl_Main;
        private LayoutControlGroup Root;
        private EmptySpaceItem emptySpaceItem1;
        private CALTARIXFiltro_Operador_Fabril_searchLookUpEdit caltarixFiltro_Operador_Fabril_searchLookUpEdit;
        private LayoutControlItem layoutControlItem7;
        private DateEdit dateEdit_Data;
        private LayoutControlItem layoutControlItem4;
        private TextEdit textEdit_Tempo_Setup;
        private TextEdit textEdit_Tempo_Producao;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem10;
        private SimpleLabelItem simpleLabelItem1;
        private SimpleLabelItem simpleLabelItem2;
        private CALTARIXValidacao caltarixValidacao;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem5;
        private LayoutControlGroup layoutControlGroup1;
        private EmptySpaceItem emptySpaceItem4;
        private ProgressBarControl progressBarControl_Progresso;
        private LayoutControlItem layoutControlItem_Progresso;
        private SimpleLabelItem simpleLabelItem_Progresso;
        private EmptySpaceItem emptySpaceItem6;
        private IContainer components = null;


        /// <summary>
        /// The list is stored by reference, so changes the caller makes to it before Salvar change
        /// which steps are saved.
        /// </summary>
        public uscOP_Apontamentos_Rota_Geral_Apont_Lote(List<string> listFlcr_pkey) 
        {

            myList_Flcr_pkey = listFlcr_pkey;

            InitializeComponent();
            // Must follow InitializeComponent, because it configures controls that call creates;
            // called earlier, the fields would still be null.
            Inicializar_Componentes();

        }

        private void Inicializar_Componentes() 
        {
        
            // One short-lived connection serves both the operator list and the server date, and it
            // is closed once both are read.
            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            caltarixFiltro_Operador_Fabril_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Operador_Fabril_searchLookUpEdit.CALTARIX_Carregar(conexao);

            // The date defaults to the server's date, not the local clock.
            dateEdit_Data.DateTime = conexao.Pegar_Data_Servidor();

            conexao.Fechar();

            // The progress bar and label stay hidden until Salvar starts.
            layoutControlItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            simpleLabelItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            textEdit_Tempo_Producao.CALTARIX_Ajustar_Campo_Numerico(true, "###0");
            textEdit_Tempo_Setup.CALTARIX_Ajustar_Campo_Numerico(true, "###0");

            // The validator holds the four inputs, with both times limited to zero or more, so a
            // negative time that passes Validar's both-zero check is still rejected here.
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Operador_Fabril_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit);
            caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Data);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Tempo_Producao, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Igual_Zero);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Tempo_Setup, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Igual_Zero);

            // Runs with false here and before the both-zero warning; only the argument-less call
            // in Validar decides the result.
            caltarixValidacao.CALTARIX_Executar_Validacao(false); 

        }

        /// <summary>
        /// Returns false from the both-zero check without using the validator's result; otherwise
        /// returns the result of the full validation run.
        /// </summary>
        public bool Validar() 
        {

            bool result = true;

            // Convert.ToDecimal returns 0 for a null EditValue, so an empty field counts as zero
            // here. This check runs before the non-negative rules, so two empty or zero times
            // always give this warning.
            if (Convert.ToDecimal(textEdit_Tempo_Producao.EditValue) == 0 && Convert.ToDecimal(textEdit_Tempo_Setup.EditValue) == 0)
            {
                // The validator still runs, with false, before the warning is shown, and its
                // return value is ignored.
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
                Util.Mensagem.Exibir_Aviso("Ao menos um dos tempos (Produção e Setup) precisam ser maior que zero.");
                return false;
            }

            result = caltarixValidacao.CALTARIX_Executar_Validacao();

            return result;           

        }

        /// <summary>
        /// Returns null on success, or the first exception raised. It never throws. The loop stops
        /// at the first failure.
        /// </summary>
        public Exception Salvar()
        {

            // Stays null unless the catch block assigns the exception.
            Exception result = null;

            ConexaoSqlClient conexao = null;

            try 
            {
               // Opening inside try means a connection failure is also returned, not thrown, and
               // conexao stays null so the finally block skips closing.
               conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

               // 1-based counter used for the label and bar; it advances for every key, including
               // keys whose procedure returns no rows.
               int loop = 1;

               // Position is set from the 1-based counter before each step is processed. With 3
               // keys the bar shows 1, 2 and 3 of 3, so it is full while the last step is still
               // being saved.
               progressBarControl_Progresso.Properties.Maximum = myList_Flcr_pkey.Count;
               layoutControlItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
               simpleLabelItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

               // Keys are processed in list order on the same connection; an empty list inserts
               // nothing and returns null.
               foreach (string item in myList_Flcr_pkey)
               {

                    // Tag keeps the {0}/{1} template, because Text is overwritten on every pass.
                    simpleLabelItem_Progresso.Text = string.Format(simpleLabelItem_Progresso.Tag.ToString(), loop, myList_Flcr_pkey.Count);

                    progressBarControl_Progresso.Position = loop;

                    // Lets the label and bar repaint during this synchronous loop. It also
                    // processes any pending user input.
                    Application.DoEvents();

                    Stored_Procedure oStored_Procedure = new Stored_Procedure("sp_uscOP_Apontamentos_Rota_Geral_Apont_Lote_Carregar_Rota");
                    // Guid.Parse throws FormatException for a key that isn't a Guid, which ends
                    // the loop through the catch block.
                    oStored_Procedure.Adicionar_Parametro("@flcr_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(item));
                    conexao.Carregar_Stored_Procedure(oStored_Procedure);

                    // A key whose procedure returns no rows is skipped without an entry but still
                    // advances the counter. Only the first row is used.
                    if (oStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {

                        DataRow row = oStored_Procedure.Retorno_DataSet.Tables[0].Rows[0];

                        // Each entry is bound to the shared connection, so all inserts in the
                        // batch go through it.
                        clsApontamento oApontamento = new clsApontamento(GlobalUtil.Sessao.Sessao_Atual, conexao);
                        oApontamento.Data_Apotamento = dateEdit_Data.DateTime;
                        // Product, equipment, operator and production order are set by key or ID
                        // only, built with a null session and not loaded.
                        oApontamento.Produto = new clsProduto(null) { Pkey = row["flcr_prod_fkey"].ToString() };

                        // A programming reference takes precedence. Exactly one of the two order
                        // references is set on each entry.
                        if (!row["flcr_prom_fkey"].Equals(DBNull.Value))
                        {
                            clsOrdem_Producao_Programacao oOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(Util.Sessao.Sessao_Atual, conexao);
                            oOrdem_Producao_Programacao.Pkey = row["flcr_prom_fkey"].ToString();
                            oOrdem_Producao_Programacao.Carregar();

                            oApontamento.Ordem_Producao_Programacao = oOrdem_Producao_Programacao;
                            oApontamento.Ordem_Producao = null;
                        }
                        else
                        {
                            oApontamento.Ordem_Producao_Programacao = null;
                            // pror_id is read through its string form, so a DBNull column reaches
                            // CALTARIX_ToInt32 as an empty string.
                            oApontamento.Ordem_Producao = new clsOrdem_Producao(null) { ID = row["pror_id"].ToString().CALTARIX_ToInt32() };
                        }

                        // Relies on an operator having been selected, which Validar checks.
                        oApontamento.Operador = new clsOperadores(null) { ID = caltarixFiltro_Operador_Fabril_searchLookUpEdit.Funcionario.ID };

                        // The operation is loaded in full through Carregar before it is attached,
                        // unlike the key-only references.
                        clsOperacao_Fabril oOperacao_Fabril = new clsOperacao_Fabril(GlobalUtil.Sessao.Sessao_Atual, conexao);
                        oOperacao_Fabril.ID = row["oper_id"].ToString().CALTARIX_ToInt32();
                        oOperacao_Fabril.Carregar();

                        oApontamento.Operacao_Fabril = oOperacao_Fabril;
                        oApontamento.Equipamento = new clsEquipamento(null) { ID = row["flcr_ouqu_fkey"].ToString() };

                        oApontamento.Codigo_Atividade_Rota = row["flcr_oper_code"].ToString();
                        // The standard production time is set to the entered time as well.
                        oApontamento.Tempo_Producao_Padrao = Convert.ToDecimal(textEdit_Tempo_Producao.EditValue);
                        oApontamento.Tempo_Producao = Convert.ToDecimal(textEdit_Tempo_Producao.EditValue);
                        // Every key gets the same two entered minute values, whatever its
                        // quantity.
                        oApontamento.Tempo_Setup = Convert.ToDecimal(textEdit_Tempo_Setup.EditValue);
                        // Rework and non-productive times are zero on every batch entry.
                        oApontamento.Tempo_Retrabalho = 0;
                        oApontamento.Tempo_Nao_Produtivo = 0;

                        // Every entry is recorded as completed, with the equipment not stopped.
                        oApontamento.Concluido = true;

                        // Quantity comes from the step's requested quantity, not from user input.
                        oApontamento.Quantidade = Convert.ToDecimal(row["Qtde_Solicitada"]);
                        oApontamento.Sequencia_Rota = mySequencia_Rota;
                        oApontamento.Equipamento_Parado = false;
                        oApontamento.Codigo_Barra_Rota_de_Origem = myCodigo_Barra_Rota_Origem;

                        // Each entry is written on its own pass, so a failure at any later key
                        // leaves the earlier inserts in place.
                        oApontamento.Inserir(false);

                    }

                    loop += 1;

               }

            }
            catch (Exception ex)
            {
               // An exception from the connection, the procedure, a Guid parse, a load or an
               // insert lands here and becomes the return value.
               result = ex;
            }
            finally 
            {

                // The connection is closed only if it is still open, whether the loop finished or
                // failed.
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                    conexao.Fechar();

            }

            // The progress bar and label stay visible after return, since nothing here hides them
            // again.
            return result;

        }

        /// <summary>
        /// The validator was created with the components container, so disposing that container
        /// comes before the base control cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the operator lookup on the first row, the date on the second with
        /// both minute fields in the group to its right, then the progress bar and label, whose Tag
        /// and Text start as the same template.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.layoutControl_Main = new LayoutControl();
            this.progressBarControl_Progresso = new ProgressBarControl();
            this.textEdit_Tempo_Setup = new TextEdit();
            this.textEdit_Tempo_Producao = new TextEdit();
            this.dateEdit_Data = new DateEdit();
            this.caltarixFiltro_Operador_Fabril_searchLookUpEdit = new CALTARIXFiltro_Operador_Fabril_searchLookUpEdit();
            this.Root = new LayoutControlGroup();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.emptySpaceItem4 = new EmptySpaceItem();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem9 = new LayoutControlItem();
            this.simpleLabelItem1 = new SimpleLabelItem();
            this.layoutControlItem10 = new LayoutControlItem();
            this.simpleLabelItem2 = new SimpleLabelItem();
            this.emptySpaceItem5 = new EmptySpaceItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.layoutControlItem_Progresso = new LayoutControlItem();
            this.caltarixValidacao = new CALTARIXValidacao(this.components);
            this.simpleLabelItem_Progresso = new SimpleLabelItem();
            this.emptySpaceItem6 = new EmptySpaceItem();
            ((ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((ISupportInitialize)(this.progressBarControl_Progresso.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Tempo_Setup.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Tempo_Producao.Properties)).BeginInit();
            ((ISupportInitialize)(this.dateEdit_Data.Properties)).BeginInit();
            ((ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Progresso)).BeginInit();
            ((ISupportInitialize)(this.simpleLabelItem_Progresso)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.progressBarControl_Progresso);
            this.layoutControl_Main.Controls.Add(this.textEdit_Tempo_Setup);
            this.layoutControl_Main.Controls.Add(this.textEdit_Tempo_Producao);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Data);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Operador_Fabril_searchLookUpEdit);
            this.layoutControl_Main.Dock = DockStyle.Fill;
            this.layoutControl_Main.Location = new Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(363, 429, 650, 346);
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new Size(683, 214);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl1";
            // 
            // progressBarControl_Progresso
            // 
            this.progressBarControl_Progresso.Location = new Point(4, 83);
            this.progressBarControl_Progresso.Name = "progressBarControl_Progresso";
            this.progressBarControl_Progresso.Size = new Size(675, 18);
            this.progressBarControl_Progresso.StyleController = this.layoutControl_Main;
            this.progressBarControl_Progresso.TabIndex = 162;
            // 
            // textEdit_Tempo_Setup
            // 
            this.textEdit_Tempo_Setup.Location = new Point(574, 54);
            this.textEdit_Tempo_Setup.Name = "textEdit_Tempo_Setup";
            this.textEdit_Tempo_Setup.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Tempo_Setup.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.textEdit_Tempo_Setup.Size = new Size(50, 20);
            this.textEdit_Tempo_Setup.StyleController = this.layoutControl_Main;
            this.textEdit_Tempo_Setup.TabIndex = 161;
            // 
            // textEdit_Tempo_Producao
            // 
            this.textEdit_Tempo_Producao.Location = new Point(383, 54);
            this.textEdit_Tempo_Producao.Name = "textEdit_Tempo_Producao";
            this.textEdit_Tempo_Producao.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Tempo_Producao.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.textEdit_Tempo_Producao.Size = new Size(50, 20);
            this.textEdit_Tempo_Producao.StyleController = this.layoutControl_Main;
            this.textEdit_Tempo_Producao.TabIndex = 160;
            // 
            // dateEdit_Data
            // 
            this.dateEdit_Data.EditValue = null;
            this.dateEdit_Data.Location = new Point(126, 28);
            this.dateEdit_Data.Name = "dateEdit_Data";
            this.dateEdit_Data.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateEdit_Data.Size = new Size(91, 20);
            this.dateEdit_Data.StyleController = this.layoutControl_Main;
            this.dateEdit_Data.TabIndex = 159;
            // 
            // caltarixFiltro_Operador_Fabril_searchLookUpEdit
            // 
            this.caltarixFiltro_Operador_Fabril_searchLookUpEdit.Funcionario = null;
            this.caltarixFiltro_Operador_Fabril_searchLookUpEdit.Location = new Point(126, 4);
            this.caltarixFiltro_Operador_Fabril_searchLookUpEdit.Margin = new Padding(2);
            this.caltarixFiltro_Operador_Fabril_searchLookUpEdit.Name = "caltarixFiltro_Operador_Fabril_searchLookUpEdit";
            this.caltarixFiltro_Operador_Fabril_searchLookUpEdit.Size = new Size(553, 20);
            this.caltarixFiltro_Operador_Fabril_searchLookUpEdit.TabIndex = 154;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlItem7,
            this.emptySpaceItem4,
            this.layoutControlGroup1,
            this.layoutControlItem_Progresso,
            this.simpleLabelItem_Progresso,
            this.emptySpaceItem6,
            this.layoutControlItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new Size(683, 214);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(0, 118);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(679, 92);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.caltarixFiltro_Operador_Fabril_searchLookUpEdit;
            this.layoutControlItem7.Location = new Point(0, 0);
            this.layoutControlItem7.MaxSize = new Size(0, 24);
            this.layoutControlItem7.MinSize = new Size(209, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(679, 24);
            this.layoutControlItem7.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Operador / Técnico:";
            this.layoutControlItem7.TextSize = new Size(110, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.dateEdit_Data;
            this.layoutControlItem4.Location = new Point(0, 24);
            this.layoutControlItem4.MaxSize = new Size(217, 24);
            this.layoutControlItem4.MinSize = new Size(217, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(217, 24);
            this.layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Data do Apontamento:";
            this.layoutControlItem4.TextSize = new Size(110, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new Point(217, 24);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new Size(87, 24);
            this.emptySpaceItem4.TextSize = new Size(0, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem9,
            this.simpleLabelItem1,
            this.layoutControlItem10,
            this.simpleLabelItem2,
            this.emptySpaceItem5,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Location = new Point(304, 24);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new Size(375, 55);
            this.layoutControlGroup1.Text = "Tempos Totais (Em Minutos)";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textEdit_Tempo_Producao;
            this.layoutControlItem9.Location = new Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new Size(124, 24);
            this.layoutControlItem9.Text = "De Produção:";
            this.layoutControlItem9.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem9.TextSize = new Size(65, 13);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.Location = new Point(124, 0);
            this.simpleLabelItem1.MaxSize = new Size(40, 17);
            this.simpleLabelItem1.MinSize = new Size(40, 17);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new Size(40, 24);
            this.simpleLabelItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.simpleLabelItem1.Text = "Min";
            this.simpleLabelItem1.TextSize = new Size(110, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEdit_Tempo_Setup;
            this.layoutControlItem10.Location = new Point(174, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new Size(141, 24);
            this.layoutControlItem10.Text = "Tempo de Setup:";
            this.layoutControlItem10.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem10.TextSize = new Size(82, 13);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.AllowHotTrack = false;
            this.simpleLabelItem2.Location = new Point(315, 0);
            this.simpleLabelItem2.MaxSize = new Size(40, 17);
            this.simpleLabelItem2.MinSize = new Size(40, 17);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new Size(40, 24);
            this.simpleLabelItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.simpleLabelItem2.Text = "Min";
            this.simpleLabelItem2.TextSize = new Size(110, 13);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new Point(164, 0);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new Size(10, 24);
            this.emptySpaceItem5.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new Point(355, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(10, 24);
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // layoutControlItem_Progresso
            // 
            this.layoutControlItem_Progresso.Control = this.progressBarControl_Progresso;
            this.layoutControlItem_Progresso.Location = new Point(0, 79);
            this.layoutControlItem_Progresso.MaxSize = new Size(0, 22);
            this.layoutControlItem_Progresso.MinSize = new Size(54, 22);
            this.layoutControlItem_Progresso.Name = "layoutControlItem_Progresso";
            this.layoutControlItem_Progresso.Size = new Size(679, 22);
            this.layoutControlItem_Progresso.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem_Progresso.TextSize = new Size(0, 0);
            this.layoutControlItem_Progresso.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // simpleLabelItem_Progresso
            // 
            this.simpleLabelItem_Progresso.AllowHotTrack = false;
            this.simpleLabelItem_Progresso.Location = new Point(0, 101);
            this.simpleLabelItem_Progresso.Name = "simpleLabelItem_Progresso";
            this.simpleLabelItem_Progresso.Size = new Size(679, 17);
            this.simpleLabelItem_Progresso.Tag = "Apontando registro {0} de {1}, aguarde...";
            this.simpleLabelItem_Progresso.Text = "Apontando registro {0} de {1}, aguarde...";
            this.simpleLabelItem_Progresso.TextAlignMode = TextAlignModeItem.AutoSize;
            this.simpleLabelItem_Progresso.TextSize = new Size(205, 13);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new Point(0, 48);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new Size(304, 31);
            this.emptySpaceItem6.TextSize = new Size(0, 0);
            // 
            // uscOP_Apontamentos_Rota_Geral_Apont_Lote
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "uscOP_Apontamentos_Rota_Geral_Apont_Lote";
            this.Size = new Size(683, 214);
            ((ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((ISupportInitialize)(this.progressBarControl_Progresso.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Tempo_Setup.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Tempo_Producao.Properties)).EndInit();
            ((ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dateEdit_Data.Properties)).EndInit();
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Progresso)).EndInit();
            ((ISupportInitialize)(this.simpleLabelItem_Progresso)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
