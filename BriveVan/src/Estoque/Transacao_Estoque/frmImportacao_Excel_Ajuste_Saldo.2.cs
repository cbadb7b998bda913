/*
 * Hosts a spreadsheet importer control and turns each row it reads into one stock transaction item
 * that is inserted into the database. The importer's start and end events open and close the SQL
 * connection kept in myConexao, and every per-row validation event between them reuses that
 * connection. Transacao_Estoque must be set by the caller before importing, because every item is
 * attached to it and the duplicate check reads its ID. Each row's cells are read in order and
 * mapped to item properties by field name. The first cell that yields an error message stops the
 * row, and the result goes back through the event arguments instead of an insert.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static BriveVan.Util;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXImportador;
using static BriveVan.Componentes.CALTARIXImportador.CALTARIXImportador;
using BriveVan.Objetos;

namespace BriveVan.Estoque.Transacao_Estoque
{
    public class frmImportacao_Excel_Ajuste_Saldo : XtraForm
    {
        /// <summary>
        /// Created and docked inside xtraUserControl_Main by Inicializar_Componentes; the
        /// constructor subscribes to its events right after that.
        /// </summary>
        private CALTARIXImportador myUscEDI_Esquema;
        /// <summary>
        /// Null until the importer raises CALTARIX_Iniciar; from then on it is shared by every row
        /// handled in Importar_Item.
        /// </summary>
        private ConexaoSqlClient myConexao;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private XtraUserControl xtraUserControl_Main;
        private ComboBoxEdit comboBoxEdit_Layout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        /// <summary>
        /// Starts checked (EditValue true in InitializeComponent); while checked, a product that
        /// already has an item in the same transaction fails the row.
        /// </summary>
        private CheckEdit checkEdit_Ignorar_Duplicados;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private IContainer components = null;

        /// <summary>
        /// While false, a quantity of zero fails the row; when true, zero is stored as the
        /// quantity.
        /// </summary>
        public bool CALTARIX_Permitir_Quantidade_Zero { get; set; } = false;
        
        /// <summary>
        /// Read by Importar_Item for every row, both as the parent of each new item and for its ID
        /// in the duplicate query.
        /// </summary>
        public clsTransacao_Estoque Transacao_Estoque { get; set; }

        /// <summary>
        /// Cria uma instância de <see cref="frmImportacao_Excel_Ajuste_Saldo"/>
        /// </summary>
        public frmImportacao_Excel_Ajuste_Saldo()
        {
            // Must run first, because Inicializar_Componentes uses the designer-created controls
            // and the image collection.
            InitializeComponent();

            Inicializar_Componentes();

            // Subscribed only after Inicializar_Componentes, so setting SelectedIndex there does
            // not reach this handler; the first schema load is the direct Carregar call instead.
            comboBoxEdit_Layout.EditValueChanged += (s, e) =>
            {
                // Converts the combo's EditValue to an int and casts it to eLayout before
                // reloading the importer's schema.
                myUscEDI_Esquema.Carregar((eLayout)Convert.ToInt32(comboBoxEdit_Layout.EditValue));
            };

            myUscEDI_Esquema.CALTARIX_Iniciar += (s, e) =>
            {
                // A new connection is built from the logon connection string each time an import
                // run starts.
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            };

            myUscEDI_Esquema.CALTARIX_Terminar += (s, e) =>
            {                
                // Closes only an open connection; the field keeps its reference afterwards and is
                // replaced on the next start.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();                
            };

            myUscEDI_Esquema.CALTARIX_Validar += (s, e) =>
            {
                // Importar_Item reports back by setting Sucesso and Mensagem_Erro on these event
                // arguments.
                Importar_Item(e);
            };
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16();

            this.CALTARIX_Ajustar_Icone(svgImageCollection["exporttoxlsx"]);

            myUscEDI_Esquema = new CALTARIXImportador();
            myUscEDI_Esquema.Dock = DockStyle.Fill;
            xtraUserControl_Main.Controls.Add(myUscEDI_Esquema);

            comboBoxEdit_Layout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

            comboBoxEdit_Layout.Properties.BeginUpdate();
            // The only option: its value is the numeric value of eLayout._10 written as text,
            // shown with a readable caption.
            comboBoxEdit_Layout.CALTARIX_Adicionar_Item(Convert.ToInt32(eLayout._10).ToString(), "Transação Manual de Estoque - Layout 1");
            comboBoxEdit_Layout.SelectedIndex = 0;            
            comboBoxEdit_Layout.Properties.EndUpdate();

            // Loads the default layout explicitly, since the EditValueChanged handler is not
            // attached yet.
            myUscEDI_Esquema.Carregar(eLayout._10);
        }

        /// <summary>
        /// Builds one clsTransacao_Estoque_Item from the row's cells and inserts it when no cell
        /// produced an error. Otherwise it marks the row as failed with the message.
        /// </summary>
        private void Importar_Item(EDI_Validar_EventArgs row)
        {
            // Holds the column of the last cell visited so the exception message can point at it;
            // stays empty if the throw happens before the loop.
            string CALTARIX_XLXS_Coluna = string.Empty;
            // Written by the Tipo_Codigo cell and read by the treit_prod_fkey cell, so Tipo_Codigo
            // must come earlier in the record, or the product branch calls no lookup method.
            string strTipo_Codigo = string.Empty;

            try
            {
                Trabalho.Iniciar(true);

                bool Tudo_Certo = true;

                clsTransacao_Estoque_Item obj = new clsTransacao_Estoque_Item(Sessao.Sessao_Atual, myConexao);
                obj.Transacao_Estoque = this.Transacao_Estoque;
                obj.Data_Transacao = DateTime.MinValue;

                obj.Lote_Numero = string.Empty;
                obj.Lote_Validade = DateTime.MinValue;
                                
                // Field names are matched case-insensitively by upper-casing both sides; cells
                // whose name matches no branch are skipped without error.
                foreach (EDI_Dado edi_dado in row.Linha.Registro)
                {
                    string Msg = string.Empty;
                    string strItem = string.Empty;

                    CALTARIX_XLXS_Coluna = edi_dado.XLXS_Coluna; ;

                    //**********************************************
                    //Transacao_Estoque_Itens.treit_origem_almx_id
                    //**********************************************
                    if (edi_dado.Fieldname.ToUpper() == "treit_origem_almx_id".ToUpper())
                    {
                        clsAlmoxarifado obj_Aux = new clsAlmoxarifado(Sessao.Sessao_Atual, myConexao);
                        // The trimmed first value goes through CALTARIX_Preencher_Zeros(10) before
                        // the lookup by code.
                        obj_Aux.Codigo = edi_dado.XLXS_Valor[0].Trim().CALTARIX_Preencher_Zeros(10);
                        if (obj_Aux.Carregar_Por_Codigo())
                        {
                            obj.Almoxarifado_Origem = obj_Aux;
                            // A row that names an origin warehouse has its destination cleared.
                            obj.Almoxarifado_Destino = null;
                        }
                        else
                        {
                            // Column and row number are joined without a separator: column "B"
                            // with Numero 4 gives "Linha B5", because Numero is offset by one.
                            Msg = string.Format("Linha {0}{1}: Almoxarifado '{2}' não encontrado.", edi_dado.XLXS_Coluna, row.Linha.Numero + 1, edi_dado.XLXS_Valor[0]);
                        }
                    }
                    //**********************************************
                    //Transacao_Estoque_Itens.Tipo_Codigo
                    //**********************************************
                    else if (edi_dado.Fieldname.ToUpper() == "Tipo_Codigo".ToUpper())
                    {
                        // Accepts "1" to "4" only. Any other value, including blank, fails the row
                        // here.
                        List<string> opcoes = new List<string>() { "1", "2", "3", "4" };
                        if (opcoes.Contains(edi_dado.XLXS_Valor[0].Trim()))
                        {
                            strTipo_Codigo = edi_dado.XLXS_Valor[0].Trim();
                        }
                        else
                        {
                            Msg = string.Format("Linha {0}{1}: Tipo de Código '{2}' inválido.", edi_dado.XLXS_Coluna, row.Linha.Numero + 1, edi_dado.XLXS_Valor[0]);
                        }
                    }
                    //**********************************************
                    //Transacao_Estoque_Itens.treit_prod_fkey
                    //**********************************************
                    else if (edi_dado.Fieldname.ToUpper() == "treit_prod_fkey".ToUpper())
                    {
                        clsProduto obj_Aux = new clsProduto(Sessao.Sessao_Atual, myConexao);
                        // Lookup by strTipo_Codigo: "1" by code, "2" by GTIN, "3" by short code;
                        // "4" calls no lookup, so the branch then depends on Carregado of an
                        // object that was never loaded.
                        if (strTipo_Codigo == "1") { obj_Aux.Codigo = edi_dado.XLXS_Valor[0].Trim(); obj_Aux.Carregar_Por_Codigo(); }
                        else if (strTipo_Codigo == "2") { obj_Aux.Codigo = edi_dado.XLXS_Valor[0].Trim(); obj_Aux.Carregar_Por_Codigo_GTIN(); }
                        else if (strTipo_Codigo == "3") { obj_Aux.Codigo = edi_dado.XLXS_Valor[0].Trim(); obj_Aux.Carregar_Por_Codigo_Resumido(); }
                        else if (strTipo_Codigo == "4") { }

                        if (obj_Aux.Carregado)
                        {
                            bool aprovado = true;
                            // Counts existing items with the same transaction ID and product Pkey;
                            // single quotes in the Pkey are doubled before it is placed in the SQL
                            // text.
                            if (checkEdit_Ignorar_Duplicados.Checked)
                            {
                                StringBuilder sqlCount = new StringBuilder();
                                sqlCount.AppendLine("SELECT COUNT(0)");
                                sqlCount.AppendLine("FROM Transacao_Estoque_Itens");
                                sqlCount.AppendLine("WHERE");
                                sqlCount.AppendLine(string.Format("    treit_trest_id = {0}", this.Transacao_Estoque.ID));
                                sqlCount.AppendLine("    AND treit_prod_fkey = '" + Convert.ToString(obj_Aux.Pkey).Replace("'", "''") + "'");
                                int ct = Convert.ToInt32(myConexao.Pegar_Campo(sqlCount.ToString()));

                                // Setting Msg here fails the whole row at the check after the
                                // branches, not just the product assignment.
                                if (ct > 0)
                                {
                                    Msg = string.Format("Linha {0}{1}: O Produto código ['{2}'] e ID [{3}] já consta na listagem e será ignorado.", edi_dado.XLXS_Coluna, row.Linha.Numero + 1, obj_Aux.Codigo, obj_Aux.Pkey);
                                    aprovado = false;
                                }
                            }

                            if (aprovado)
                                obj.Produto = obj_Aux;
                        }
                        else
                        {
                            Msg = string.Format("Linha {0}{1}: Produto '{2}' não encontrado.", edi_dado.XLXS_Coluna, row.Linha.Numero + 1, edi_dado.XLXS_Valor[0]);
                        }
                    }
                    //**********************************************
                    //Transacao_Estoque_Itens.treit_tipo
                    //**********************************************
                    else if (edi_dado.Fieldname.ToUpper() == "treit_tipo".ToUpper())
                    {
                        // Only "1", "2" and "3" pass; they map to Somar, Subtrair and
                        // Transferencia_Entre_Almoxarifados.
                        List<string> opcoes = new List<string>() { "1", "2", "3" };
                        if (opcoes.Contains(edi_dado.XLXS_Valor[0].Trim()))
                        {
                            if (edi_dado.XLXS_Valor[0].Trim() == "1")
                                obj.Tipo = clsTransacao_Estoque_Item.eTipo.Somar;
                            else if (edi_dado.XLXS_Valor[0].Trim() == "2")
                                obj.Tipo = clsTransacao_Estoque_Item.eTipo.Subtrair;
                            else if (edi_dado.XLXS_Valor[0].Trim() == "3")
                                obj.Tipo = clsTransacao_Estoque_Item.eTipo.Transferencia_Entre_Almoxarifados;
                            else
                                obj.Tipo = clsTransacao_Estoque_Item.eTipo.Indefinido;
                        }
                        else
                        {
                            Msg = string.Format("Linha {0}{1}: Operação '{2}' inválida.", edi_dado.XLXS_Coluna, row.Linha.Numero + 1, edi_dado.XLXS_Valor[0]);
                        }
                    }
                    //**********************************************
                    //Transacao_Estoque_Itens.treit_quantidade
                    //**********************************************
                    else if (edi_dado.Fieldname.ToUpper() == "treit_quantidade".ToUpper())
                    {
                        // strItem, the CALTARIX_Pegar_Numeros result of the trimmed text, is only
                        // tested for emptiness. The parse runs on the raw, untrimmed value, and a
                        // failed parse leaves -1.
                        strItem = edi_dado.XLXS_Valor[0].Trim().CALTARIX_Pegar_Numeros();
                        decimal pontuacao = -1;
                        if (!strItem.IsNullOrWhiteSpace())
                        {
                            pontuacao = decimal.TryParse(edi_dado.XLXS_Valor[0], out pontuacao) ? pontuacao : -1;
                        }

                        // A quantity of -1 means "unparsed", so a literal -1 in the sheet is also
                        // rejected. Zero passes only when CALTARIX_Permitir_Quantidade_Zero is
                        // set, and negatives are always rejected.
                        if (pontuacao != -1 && (pontuacao > 0 || (pontuacao == 0 && CALTARIX_Permitir_Quantidade_Zero)))
                        {
                            obj.Quantidade = pontuacao;
                        }
                        else
                        {
                            Msg = string.Format("Linha {0}{1}: Quantidade '{2}' inválida.", edi_dado.XLXS_Coluna, row.Linha.Numero + 1, edi_dado.XLXS_Valor[0]);
                        }
                    }
                    //**********************************************
                    //Transacao_Estoque_Itens.treit_custo
                    //**********************************************
                    else if (edi_dado.Fieldname.ToUpper() == "treit_custo".ToUpper())
                    {
                        // Same parsing as the quantity, but nothing is rejected: a blank or
                        // unparsable cost is stored as -1.
                        strItem = edi_dado.XLXS_Valor[0].Trim().CALTARIX_Pegar_Numeros();
                        decimal valor = -1;
                        if (!strItem.IsNullOrWhiteSpace())
                        {
                            valor = decimal.TryParse(edi_dado.XLXS_Valor[0], out valor) ? valor : -1;
                        }

                        obj.Custo = valor;
                    }
                    //**********************************************
                    //Transacao_Estoque_Itens.treit_documento
                    //**********************************************
                    else if (edi_dado.Fieldname.ToUpper() == "treit_documento".ToUpper())
                    {
                        // Stored trimmed with no validation.
                        obj.Documento = edi_dado.XLXS_Valor[0].Trim();
                    }
                    //**********************************************
                    //Transacao_Estoque_Itens.treit_observacoes
                    //**********************************************
                    else if (edi_dado.Fieldname.ToUpper() == "treit_observacoes".ToUpper())
                    {
                        // Stored trimmed with no validation.
                        obj.Observacoes = edi_dado.XLXS_Valor[0].Trim();
                    }

                    // The first error ends the loop, so later cells of the row are not read and no
                    // insert happens.
                    if (Msg != string.Empty)
                    {
                        Tudo_Certo = false;
                        row.Sucesso = false;
                        row.Mensagem_Erro = Msg;
                        break;
                    }
                }

                //****************************************
                //Inserir Registro (procedimento)
                //****************************************
                if (Tudo_Certo)
                {
                    // Inserts through the item's own connection, the shared myConexao passed at
                    // construction.
                    obj.Inserir(true);
                    row.Sucesso = true;
                }
                Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                // Any exception, from lookups, the count query or Inserir, marks the row failed;
                // the column appears both in the "Linha" prefix and after "Coluna".
                row.Sucesso = false;
                row.Mensagem_Erro = string.Format("Linha {0}{1} Coluna {2}: {3}", CALTARIX_XLXS_Coluna, row.Linha.Numero + 1, CALTARIX_XLXS_Coluna, ex.Message);
            }
            finally
            {
                // Pairs with Trabalho.Iniciar on every path, including when an exception was
                // caught.
                Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns svgImageCollection, before the base form.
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
        /// Places the layout combo and the duplicate checkbox in the top row, with the importer
        /// host filling the area below them.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            checkEdit_Ignorar_Duplicados = new CheckEdit();
            xtraUserControl_Main = new XtraUserControl();
            comboBoxEdit_Layout = new ComboBoxEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(components);
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)checkEdit_Ignorar_Duplicados.Properties).BeginInit();
            ((ISupportInitialize)comboBoxEdit_Layout.Properties).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)emptySpaceItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)svgImageCollection).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(checkEdit_Ignorar_Duplicados);
            layoutControl1.Controls.Add(xtraUserControl_Main);
            layoutControl1.Controls.Add(comboBoxEdit_Layout);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(1072, 581);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // checkEdit_Ignorar_Duplicados
            // 
            checkEdit_Ignorar_Duplicados.EditValue = true;
            checkEdit_Ignorar_Duplicados.Location = new Point(538, 7);
            checkEdit_Ignorar_Duplicados.Name = "checkEdit_Ignorar_Duplicados";
            checkEdit_Ignorar_Duplicados.Properties.Caption = "Não importar produtos já existentes na relação para evitar duplicidades";
            checkEdit_Ignorar_Duplicados.Size = new Size(366, 20);
            checkEdit_Ignorar_Duplicados.StyleController = layoutControl1;
            checkEdit_Ignorar_Duplicados.TabIndex = 6;
            // 
            // xtraUserControl_Main
            // 
            xtraUserControl_Main.Location = new Point(7, 31);
            xtraUserControl_Main.Name = "xtraUserControl_Main";
            xtraUserControl_Main.Size = new Size(1058, 543);
            xtraUserControl_Main.TabIndex = 5;
            // 
            // comboBoxEdit_Layout
            // 
            comboBoxEdit_Layout.Location = new Point(49, 7);
            comboBoxEdit_Layout.Name = "comboBoxEdit_Layout";
            comboBoxEdit_Layout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEdit_Layout.Size = new Size(485, 20);
            comboBoxEdit_Layout.StyleController = layoutControl1;
            comboBoxEdit_Layout.TabIndex = 4;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem1,
                emptySpaceItem2,
                layoutControlItem2,
                layoutControlItem3});
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            Root.Size = new Size(1072, 581);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = comboBoxEdit_Layout;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(531, 24);
            layoutControlItem1.Text = "Layout:";
            layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem1.TextSize = new Size(37, 13);
            layoutControlItem1.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new Point(901, 0);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(161, 24);
            emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = xtraUserControl_Main;
            layoutControlItem2.Location = new Point(0, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(1062, 547);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = checkEdit_Ignorar_Duplicados;
            layoutControlItem3.Location = new Point(531, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(370, 24);
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // svgImageCollection
            // 
            svgImageCollection.Add("exporttoxlsx", "image://svgimages/export/exporttoxlsx.svg");
            // 
            // frmImportacao_Excel_Ajuste_Saldo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1072, 581);
            this.Controls.Add(layoutControl1);
            this.Name = "frmImportacao_Excel_Ajuste_Saldo";
            this.Text = "Acerto Manual de Estoque - Importação de Dados do Excel";
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)checkEdit_Ignorar_Duplicados.Properties).EndInit();
            ((ISupportInitialize)comboBoxEdit_Layout.Properties).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)emptySpaceItem2).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)svgImageCollection).EndInit();
            this.ResumeLayout(false);
        }
    }
}
