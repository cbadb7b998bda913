/*
 * Imports spreadsheet rows as stock adjustment items into the stock transaction held in
 * Transacao_Estoque. A CALTARIXImportador control placed on the form reads the file using the
 * layout picked in the combo. The constructor ties the importer's events together:
 * CALTARIX_Iniciar opens the shared connection, each CALTARIX_Validar event passes one row to
 * Importar_Item, and CALTARIX_Terminar closes the connection. Importar_Item maps the row's columns
 * onto a new clsTransacao_Estoque_Item and stops at the first column that fails. It inserts the
 * item only when every column passes, and it writes the outcome back into the event arguments for
 * the importer to show.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXImportador;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Estoque.Transacao_Estoque
{
    public class frmImportacao_Excel_Ajuste_Saldo : DevExpress.XtraEditors.XtraForm
    {


        /// <summary>
        /// Each imported item is attached to this transaction, and the duplicate check reads its
        /// ID, so callers must set it before any rows are validated.
        /// </summary>
        public BriveVan.Objetos.clsTransacao_Estoque Transacao_Estoque { get; set; }

        /// <summary>
        /// False unless the caller sets it, so by default a quantity of zero is reported as
        /// invalid.
        /// </summary>
        public bool CALTARIX_Permitir_Quantidade_Zero { get; set; }


        /// <summary>
        /// Created in code by Inicializar_Componentes rather than by the designer, so it is null
        /// until that method has run.
        /// </summary>
        private CALTARIXImportador myUscEDI_Esquema;
        /// <summary>
        /// Stays null until the importer first raises CALTARIX_Iniciar. Every business object built
        /// in Importar_Item shares this one connection.
        /// </summary>
        private CALTARIX.ConexaoSqlClient myConexao;

        /// <summary>
        /// The event subscriptions below need myUscEDI_Esquema, which Inicializar_Componentes
        /// creates, so the two initialisation calls must come first.
        /// </summary>
        public frmImportacao_Excel_Ajuste_Saldo()
        {
            // This must run before Inicializar_Componentes, which uses comboBoxEdit_Layout,
            // xtraUserControl_Main and svgImageCollection, all of which are created here.
            this.InitializeComponent();
            this.Inicializar_Componentes();

            this.comboBoxEdit_Layout.EditValueChanged += (s, e) =>
            {
                // The combo item keys are the enum's integer values stored as strings, so they are
                // converted back to eLayout here.
                this.myUscEDI_Esquema.Carregar((CALTARIXImportador.eLayout)Convert.ToInt32(this.comboBoxEdit_Layout.EditValue));
            };

            //Evento iniciado 
            this.myUscEDI_Esquema.CALTARIX_Iniciar += (s, e) =>
            {
                // The connection lives from CALTARIX_Iniciar to CALTARIX_Terminar, and
                // Importar_Item reads myConexao. Rows must therefore be validated only inside that
                // window.
                this.myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            };

            // The connection is closed only if it exists and is open, so a finish event that had
            // no matching start does nothing. The field keeps its reference afterwards.
            this.myUscEDI_Esquema.CALTARIX_Terminar += (s, e) =>
            {
                if (this.myConexao != null
                    && this.myConexao.Estado_Conexao == ConnectionState.Open)
                { this.myConexao.Fechar(); }
            };

            // The event arguments carry the row's data in and take the result back out through
            // Sucesso and Mensagem_Erro.
            this.myUscEDI_Esquema.CALTARIX_Validar += (s, e) =>
            {
                this.Importar_Item(e);
            };
        }

        /// <summary>
        /// Styles the form, puts the importer inside the designer's host panel, and fills the
        /// layout combo with the one layout available.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            // Uses the image that InitializeComponent registered under the key "exporttoxlsx", so
            // it depends on that call having already run.
            this.CALTARIX_Ajustar_Icone(this.svgImageCollection["exporttoxlsx"]);


            //Importador
            this.myUscEDI_Esquema = new CALTARIXImportador();
            // Fill docking makes the importer take up the whole host panel, which the layout
            // control places below the top row.
            this.myUscEDI_Esquema.Dock = DockStyle.Fill;
            this.xtraUserControl_Main.Controls.Add(this.myUscEDI_Esquema);

            // Hiding the text editor stops the user from typing free text, so EditValue can only
            // be one of the keys added below.
            this.comboBoxEdit_Layout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // The finally block makes sure EndUpdate runs even if adding an item throws, so the
            // combo is never left frozen.
            this.comboBoxEdit_Layout.Properties.BeginUpdate();
            try
            {
                //Preenche os layouts que estão vigentes para uso
                this.comboBoxEdit_Layout.CALTARIX_Adicionar_Item(Convert.ToInt32(CALTARIXImportador.eLayout.MicroSiga_Dominio_Transacao_Manual_Estoque_Layout1).ToString(), "Transação Manual de Estoque - Layout 1");
                this.comboBoxEdit_Layout.SelectedIndex = 0;
            }
            finally
            { this.comboBoxEdit_Layout.Properties.EndUpdate(); }

            // This loads the default layout explicitly, since the EditValueChanged handler is not
            // yet attached at this point.
            this.myUscEDI_Esquema.Carregar(CALTARIXImportador.eLayout.MicroSiga_Dominio_Transacao_Manual_Estoque_Layout1);
        }


        /// <summary>
        /// This runs once per spreadsheet row. It builds one clsTransacao_Estoque_Item, inserts it
        /// only if every column passes, and reports the result through row.Sucesso and
        /// row.Mensagem_Erro.
        /// </summary>
        private void Importar_Item(CALTARIXImportador.EDI_Validar_EventArgs row)
        {
            // Holds the letter of the column being processed so the catch block can report it. It
            // stays empty if the exception happens before the first column.
            string sLinha = String.Empty;
            // Declared outside the loop because the Tipo_Codigo column sets it and the later
            // treit_prod_fkey column reads it within the same row.
            string sTipoCodigo = String.Empty;
            try
            {
                // The finally block also calls Descansar, so the busy state ends even when the row
                // throws.
                Util.Trabalho.Iniciar(true);
                //Detalhe + codigo principal (se existir)
                bool Sucesso = true;
                // These defaults apply to every imported line, because the layout supplies no date
                // or lot columns.
                BriveVan.Objetos.clsTransacao_Estoque_Item myItem = new BriveVan.Objetos.clsTransacao_Estoque_Item(Util.Sessao.Sessao_Atual, this.myConexao);
                myItem.Transacao_Estoque = this.Transacao_Estoque;
                myItem.Data_Transacao = DateTime.MinValue;
                myItem.Lote_Numero = String.Empty;
                myItem.Lote_Validade = DateTime.MinValue;

                // Columns are handled in record order, so Tipo_Codigo must come before
                // treit_prod_fkey. Otherwise sTipoCodigo is still empty when the product is read,
                // no lookup runs, and the product is reported as not found.
                foreach (CALTARIXImportador.EDI_Dado LinhaDado in row.Linha.Registro)
                {
                    string mensagemErro = String.Empty;
                    // Set before the column is handled, so an exception raised while handling it
                    // is reported against this column.
                    sLinha = LinhaDado.XLXS_Coluna;
                    // Field names are compared case-insensitively. Fields not listed here are
                    // ignored.
                    if (LinhaDado.Fieldname.ToUpper() == ("treit_origem_almx_id").ToUpper())
                    {
                        // A new object is built for every warehouse cell and uses the shared
                        // connection opened by CALTARIX_Iniciar.
                        BriveVan.Objetos.clsAlmoxarifado myAlmx = new BriveVan.Objetos.clsAlmoxarifado(Util.Sessao.Sessao_Atual, this.myConexao);
                        // The warehouse code is padded with CALTARIX_Preencher_Zeros to length 10
                        // before the lookup.
                        myAlmx.Codigo = LinhaDado.XLXS_Valor[0].Trim().CALTARIX_Preencher_Zeros(10);
                        // A false result, meaning no warehouse matches the padded code, turns into
                        // the error message below.
                        if (myAlmx.Carregar_Por_Codigo())
                        {
                            myItem.Almoxarifado_Origem = myAlmx;
                            // Only the origin warehouse is set for these adjustment lines.
                            myItem.Almoxarifado_Destino = null;
                        }
                        else
                        {
                            // Each message shows the column letter followed by Numero + 1. For
                            // example, column "B" with Numero 4 gives "Linha B5".
                            mensagemErro = $"Linha {LinhaDado.XLXS_Coluna}{row.Linha.Numero + 1}: Almoxarifado '{LinhaDado.XLXS_Valor[0]}' não encontrado.";
                        }
                    }
                    else if (LinhaDado.Fieldname.ToUpper() == ("Tipo_Codigo").ToUpper())
                    {
                        // A code type of "4" passes this check but has no lookup branch below.
                        List<string> Tipos = new List<string>() { "1", "2", "3", "4" };
                        // The value is trimmed before the check, so " 2 " is accepted and is
                        // stored as "2".
                        if (Tipos.Contains(LinhaDado.XLXS_Valor[0].Trim()))
                        {
                            sTipoCodigo = LinhaDado.XLXS_Valor[0].Trim();
                        }
                        else
                        {
                            mensagemErro = $"Linha {LinhaDado.XLXS_Coluna}{row.Linha.Numero + 1}: Tipo de Código '{LinhaDado.XLXS_Valor[0]}' inválido.";
                        }
                    }
                    else if (LinhaDado.Fieldname.ToUpper() == ("treit_prod_fkey").ToUpper())
                    {
                        // Built before the code type is checked, so the Carregado test below
                        // always has an object to look at, whatever the code type is.
                        BriveVan.Objetos.clsProduto myProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, this.myConexao);
                        if (sTipoCodigo == "1") //Código: Número interno do produto
                        {
                            myProduto.Codigo = LinhaDado.XLXS_Valor[0].Trim();
                            myProduto.Carregar_Por_Codigo();
                        }
                        else if (sTipoCodigo == "2") //Código de barra GTIN 
                        {
                            myProduto.Codigo = LinhaDado.XLXS_Valor[0].Trim();
                            myProduto.Carregar_Por_Codigo_GTIN();
                        }
                        else if (sTipoCodigo == "3") //Código resumido
                        {
                            myProduto.Codigo = LinhaDado.XLXS_Valor[0].Trim();
                            myProduto.Carregar_Por_Codigo_Resumido();
                        }
                        if (myProduto.Carregado)
                        {
                            bool AdicionarEsseProduto = true;
                            // The checkbox starts checked, as set in InitializeComponent. When it
                            // is unchecked, the query is skipped and a product already in the
                            // transaction is added again.
                            if (this.checkEdit_Ignorar_Duplicados.Checked == true)
                            {
                                StringBuilder sSQLVerifCod = new StringBuilder();
                                sSQLVerifCod.AppendLine("SELECT COUNT(0)");
                                sSQLVerifCod.AppendLine("FROM Transacao_Estoque_Itens");
                                sSQLVerifCod.AppendLine("WHERE");
                                // Counts the items in this transaction that already have the same
                                // product key. Pegar_Campo returns that single value, which is
                                // then converted to an integer.
                                sSQLVerifCod.AppendLine("    treit_trest_id = " + this.Transacao_Estoque.ID);
                                sSQLVerifCod.AppendLine("    AND treit_prod_fkey = '" + myProduto.Pkey + "'");
                                // A product already in this transaction is treated as a row error,
                                // so the whole row is skipped and the message is shown to the
                                // user.
                                if (Convert.ToInt32(myConexao.Pegar_Campo(sSQLVerifCod.ToString(), null)) > 0)
                                {
                                    mensagemErro = $"Linha {LinhaDado.XLXS_Coluna}{row.Linha.Numero + 1}: O Produto código ['{myProduto.Codigo}'] e ID [{myProduto.Pkey}] já consta na listagem e será ignorado.";
                                    AdicionarEsseProduto = false;
                                }
                            }

                            // When this flag is false, an error message has also been set, so the
                            // loop breaks before any other column is read.
                            if (AdicionarEsseProduto)
                            { myItem.Produto = myProduto; }
                        }
                        else
                        {
                            mensagemErro = $"Linha {LinhaDado.XLXS_Coluna}{row.Linha.Numero + 1}: Produto '{LinhaDado.XLXS_Valor[0]}' não encontrado.";
                        }
                    }
                    else if (LinhaDado.Fieldname.ToUpper() == ("treit_tipo").ToUpper())
                    {
                        List<string> Tipos = new List<string>() { "1", "2", "3" };
                        if (Tipos.Contains(LinhaDado.XLXS_Valor[0].Trim()))
                        {
                            if (LinhaDado.XLXS_Valor[0].Trim() == "1") { myItem.Tipo = BriveVan.Objetos.clsTransacao_Estoque_Item.eTipo.Ajuste_Com_Entrada; }
                            else if (LinhaDado.XLXS_Valor[0].Trim() == "2") { myItem.Tipo = BriveVan.Objetos.clsTransacao_Estoque_Item.eTipo.Ajuste_Com_Saida; }
                            else if (LinhaDado.XLXS_Valor[0].Trim() == "3") { myItem.Tipo = BriveVan.Objetos.clsTransacao_Estoque_Item.eTipo.Ajuste_Zera_Estoque; }
                            else { myItem.Tipo = BriveVan.Objetos.clsTransacao_Estoque_Item.eTipo.Desconhecido; }
                        }
                        else
                        {
                            mensagemErro = $"Linha {LinhaDado.XLXS_Coluna}{row.Linha.Numero + 1}: Operação '{LinhaDado.XLXS_Valor[0]}' inválida.";
                        }
                    }
                    else if (LinhaDado.Fieldname.ToUpper() == ("treit_quantidade").ToUpper())
                    {
                        // The extracted digits are used only to check that some are present. The
                        // parse below works on the original cell text.
                        string strNumeros = LinhaDado.XLXS_Valor[0].Trim().CALTARIX_Pegar_Numeros();
                        decimal QTD = decimal.MinValue;
                        if (strNumeros.IsNullOrWhiteSpace() == false)
                        {
                            // decimal.MinValue marks an empty or unparsable cell. The
                            // CALTARIX_Pegar_Numeros check sends text with no digits straight to
                            // that value. The parse uses the current culture and the untrimmed
                            // cell text.
                            QTD = decimal.TryParse(LinhaDado.XLXS_Valor[0], out decimal _QTD) ? _QTD : decimal.MinValue;
                        }

                        // Negative values are always rejected. Zero is accepted only when
                        // CALTARIX_Permitir_Quantidade_Zero is set. For example, "0" fails by
                        // default and "2,5" passes wherever the culture's decimal separator is a
                        // comma.
                        if (QTD != decimal.MinValue && (QTD > 0 || (QTD == 0 && this.CALTARIX_Permitir_Quantidade_Zero)))
                        {
                            myItem.Quantidade = QTD;
                        }
                        else
                        {
                            mensagemErro = $"Linha {LinhaDado.XLXS_Coluna}{row.Linha.Numero + 1}: Quantidade '{LinhaDado.XLXS_Valor[0]}' inválida.";
                        }
                    }
                    else if (LinhaDado.Fieldname.ToUpper() == ("treit_custo").ToUpper())
                    {
                        // Parsed the same way as the quantity. The variable named QTD holds the
                        // cost here.
                        string strNumeros = LinhaDado.XLXS_Valor[0].Trim().CALTARIX_Pegar_Numeros();
                        decimal QTD = decimal.MinValue;
                        if (strNumeros.IsNullOrWhiteSpace() == false)
                        {
                            QTD = decimal.TryParse(LinhaDado.XLXS_Valor[0], out decimal _QTD) ? _QTD : decimal.MinValue;
                        }
                        // Cost is not validated. An empty or unparsable cell is stored as
                        // decimal.MinValue and raises no error.
                        myItem.Custo = QTD;
                    }
                    else if (LinhaDado.Fieldname.ToUpper() == ("treit_documento").ToUpper())
                    {
                        // Document text is stored trimmed and is not validated, so an empty cell
                        // leaves it empty.
                        myItem.Documento = LinhaDado.XLXS_Valor[0].Trim();
                    }
                    else if (LinhaDado.Fieldname.ToUpper() == ("treit_observacoes").ToUpper())
                    {
                        // Like the document field, this is stored trimmed with no check.
                        myItem.Observacoes = LinhaDado.XLXS_Valor[0].Trim();
                    }


                    //TRATAMENTO DE ERROS: Se a msg não estiver em branco, o item não será importado e será exibido ao usuário
                    if (mensagemErro != String.Empty)
                    {
                        // Stopping at the first error means each row reports only one message, and
                        // any columns after it are never read.
                        Sucesso = false;
                        row.Sucesso = false;
                        row.Mensagem_Erro = mensagemErro;
                        break;
                    }
                }

                // Sucesso is needed besides row.Sucesso, because only a fully valid row reaches
                // the insert.
                if (Sucesso) //Grava somente se sucesso
                {
                    // The row is marked successful only after Inserir returns. If the insert
                    // throws, the catch block marks the row as failed instead. Any column missing
                    // from the layout leaves its item property at the default set above or the
                    // object's own default.
                    myItem.Inserir(true);
                    row.Sucesso = true;
                }
                // Ends the busy state on the normal path. The finally block calls Descansar again
                // once this returns.
                Util.Trabalho.Descansar();
            }
            catch (Exception erro)
            {
                // Any exception fails just this row, and the importer continues with the next one.
                row.Sucesso = false;
                // sLinha fills both places in the message. For example, column "C" with Numero 9
                // gives "Linha C10 Coluna C: " followed by the exception text.
                row.Mensagem_Erro = $"Linha {sLinha}{row.Linha.Numero + 1} Coluna {sLinha}: {erro.Message}";
            }
            finally
            {
                // Runs after both success and failure, so the busy indicator never stays on after
                // a row.
                Util.Trabalho.Descansar();
            }
        }




        #region [DESIGNER] 

        /// <summary>
        /// Holds non-visual components such as svgImageCollection, which Dispose releases along
        /// with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Layout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Ignorar_Duplicados;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        /// <summary>
        /// The components container is released only when disposing is true. Child controls are
        /// released by the base class.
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
        /// Lays out a top row with the layout combo, the duplicate checkbox and a spacer, and fills
        /// the space below with the importer's host panel. It sets the checkbox to checked and
        /// registers the form's icon image.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            checkEdit_Ignorar_Duplicados = new DevExpress.XtraEditors.CheckEdit();
            xtraUserControl_Main = new DevExpress.XtraEditors.XtraUserControl();
            comboBoxEdit_Layout = new DevExpress.XtraEditors.ComboBoxEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(components);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Ignorar_Duplicados.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Layout.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(checkEdit_Ignorar_Duplicados);
            layoutControl1.Controls.Add(xtraUserControl_Main);
            layoutControl1.Controls.Add(comboBoxEdit_Layout);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(1072, 581);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // checkEdit_Ignorar_Duplicados
            // 
            checkEdit_Ignorar_Duplicados.EditValue = true;
            checkEdit_Ignorar_Duplicados.Location = new System.Drawing.Point(538, 7);
            checkEdit_Ignorar_Duplicados.Name = "checkEdit_Ignorar_Duplicados";
            checkEdit_Ignorar_Duplicados.Properties.Caption = "Não importar produtos já existentes na relação para evitar duplicidades";
            checkEdit_Ignorar_Duplicados.Size = new System.Drawing.Size(366, 20);
            checkEdit_Ignorar_Duplicados.StyleController = layoutControl1;
            checkEdit_Ignorar_Duplicados.TabIndex = 6;
            // 
            // xtraUserControl_Main
            // 
            xtraUserControl_Main.Location = new System.Drawing.Point(7, 31);
            xtraUserControl_Main.Name = "xtraUserControl_Main";
            xtraUserControl_Main.Size = new System.Drawing.Size(1058, 543);
            xtraUserControl_Main.TabIndex = 5;
            // 
            // comboBoxEdit_Layout
            // 
            comboBoxEdit_Layout.Location = new System.Drawing.Point(49, 7);
            comboBoxEdit_Layout.Name = "comboBoxEdit_Layout";
            comboBoxEdit_Layout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Layout.Size = new System.Drawing.Size(485, 20);
            comboBoxEdit_Layout.StyleController = layoutControl1;
            comboBoxEdit_Layout.TabIndex = 4;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, emptySpaceItem2, layoutControlItem2, layoutControlItem3 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            Root.Size = new System.Drawing.Size(1072, 581);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = comboBoxEdit_Layout;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(531, 24);
            layoutControlItem1.Text = "Layout:";
            layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem1.TextSize = new System.Drawing.Size(37, 13);
            layoutControlItem1.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(901, 0);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(161, 24);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = xtraUserControl_Main;
            layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(1062, 547);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = checkEdit_Ignorar_Duplicados;
            layoutControlItem3.Location = new System.Drawing.Point(531, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(370, 24);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // svgImageCollection
            // 
            svgImageCollection.Add("exporttoxlsx", "image://svgimages/export/exporttoxlsx.svg");
            // 
            // frmImportacao_Excel_Ajuste_Saldo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1072, 581);
            Controls.Add(layoutControl1);
            Name = "frmImportacao_Excel_Ajuste_Saldo";
            Text = "Acerto Manual de Estoque - Importação de Dados do Excel";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEdit_Ignorar_Duplicados.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Layout.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}
