/*
 * Windows Forms user control that lists third-party invoices for a chosen period and attaches NF-e
 * XML files to those invoices, taking the files either from a folder tree or from stored e-mail
 * attachments copied to the temp folder. A host calls Criar_RibbonPage to add the import buttons.
 * Each batch clears the warnings list, then runs every file through Importar_XML on one shared
 * connection. Importar_XML reads the file with Importar_XML_V4, finds the issuer and the invoice,
 * attaches the XML, and maps the items through Importar_Itens and Pegar_Item. Results build up in
 * myAtividades, which the warnings tab shows.
 */
using CALTARIX;
using BriveVan.Objetos;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Fiscal.Repositorio_XML
{
    /// <summary>
    /// Hidden from the designer toolbox, since the control is created in code and its setup runs
    /// only on Load. Grid layouts are built in InitializeComponent, options and filters in
    /// Inicializar_Componentes, and import work in the ribbon handlers.
    /// </summary>
    [ToolboxItem(false)]
    public class uscRepositorio_XML_NF_Terceiros : UserControl
    {
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Terceiros;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Terceiros_Listagem;
        private DevExpress.XtraGrid.GridControl gridControl_Terceiros;
        private GridView gridView_Terceiros;
        /// <summary>
        /// Listing grid columns. InitializeComponent binds them by FieldName (fiin_date, fiin_code,
        /// fiin_valu and so on), so the first table returned by the grid procedure must carry those
        /// column names, or the cells stay empty.
        /// </summary>
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// Option bar for the listing grid. It controls nothing until Inicializar_Componentes
        /// assigns gridView_Terceiros to it.
        /// </summary>
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Terceiros;
        private DevExpress.XtraEditors.PanelControl panelControl_Terceiro_Top;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        /// <summary>
        /// Period picker whose start and end dates become the two parameters of Atualizar_Grid.
        /// Limpar_Filtros resets it.
        /// </summary>
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Terceiros_Data;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Terceiros_Avisos;
        private DevExpress.XtraGrid.GridControl gridControl_Terceiros_Avisos;
        private GridView gridView_Terceiros_Avisos;
        /// <summary>
        /// Warnings grid columns, bound to the field names Arquivo, Aviso and Observacoes. Each
        /// clsAtividade entry in myAtividades must expose those names.
        /// </summary>
        private GridColumn gridColumn14;
        /// <summary>
        /// Memo editors for the Arquivo and Aviso columns. Together with RowAutoHeight, they let
        /// long values wrap inside the cell.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit_Arquivo;
        private GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit_Aviso;
        private GridColumn gridColumn15;
        private DevExpress.XtraEditors.PanelControl panelControl_Terceiros_Anexar_Avisos;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Terceiros_Avisos;
        /// <summary>
        /// Folder picker used only by the folder import. Its SelectedPath is the root of the
        /// recursive *.xml search.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog_Procurar;
        private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios_Anexos;

        /// <summary>
        /// Backing list for the warnings grid. The same instance is bound on every update.
        /// Limpar_Atividade empties it at the start of each batch, so the tab shows only the last
        /// run.
        /// </summary>
        List<clsAtividade> myAtividades = new List<clsAtividade>();
        /// <summary>
        /// Designer container. Dispose releases the components registered in it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the designer controls. Docking, grid options, buttons and default dates wait
        /// for the Load event, because Inicializar_Componentes runs from there.
        /// </summary>
        public uscRepositorio_XML_NF_Terceiros()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so setup runs once when the control is first
        /// shown, not in the constructor.
        /// </summary>
        private void uscRepositorio_XML_NF_Terceiros_Load(object sender, EventArgs e)
        {
            Inicializar_Componentes();
        }

        /// <summary>
        /// Setup runs in this order: dock fill, the two toolbar buttons, the look of both grids,
        /// the option bars, then the default period. The listing grid is not loaded here; it fills
        /// only when the refresh button is clicked.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;

            // Both buttons go into the top filter panel. Their click actions are the two methods
            // passed in, so clearing filters does not reload the grid by itself.
            Util.Guidelines.Criar_Botao_Limpar_Filtros("simpleButton_Limpar_Filtros_Terceiros", panelControl_Terceiro_Top, Limpar_Filtros);
            Util.Guidelines.Criar_Botao_Atualizar_Grid("simpleButton_Atualizar_Grid_Terceiros", panelControl_Terceiro_Top, Atualizar_Grid);

            // The two attribute sets below differ only in zebra striping: the listing grid has
            // none and the warnings grid has it.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos myAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Terceiros, myAtributos);

            myAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Terceiros_Avisos, myAtributos);
            // RowAutoHeight lets the memo columns wrap long file paths and long messages across
            // several lines.
            gridView_Terceiros_Avisos.OptionsView.RowAutoHeight = true;

            // These code settings override the designer values for this bar. The designer leaves
            // its controlled grid null and hides export and print. Here export and print are
            // turned on and every other button is hidden.
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_GridView_Controlado = gridView_Terceiros_Avisos;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Colunas = false;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Expandir = false;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Recolher = false;

            // The listing grid's bar gets the same choice: export and print only.
            evranoOpcoesGridView_Terceiros.CALTARIX_GridView_Controlado = gridView_Terceiros;
            evranoOpcoesGridView_Terceiros.CALTARIX_Exibir_Botao_Colunas = false;
            evranoOpcoesGridView_Terceiros.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Terceiros.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Terceiros.CALTARIX_Exibir_Botao_Expandir = false;
            evranoOpcoesGridView_Terceiros.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Terceiros.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Terceiros.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Terceiros.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Terceiros.CALTARIX_Exibir_Botao_Recolher = false;

            // Called last, so the period filter already holds its default dates before the user
            // can refresh the grid.
            Limpar_Filtros();
        }

        #region "< Botões do Layout >"
        /// <summary>
        /// Replaces the designer's fixed dates with a period relative to today. Example: if Now is
        /// the 31st at 14:00, the start is the 1st at 14:00 of a 30-day-earlier span. Only the day
        /// part matters, because Atualizar_Grid sends both values as SqlDbType.Date.
        /// </summary>
        private void Limpar_Filtros()
        {
            // The default filter covers the last 30 days, counted back from the current time.
            evranoPeriodo_Terceiros_Data.CALTARIX_Data_Inicial = System.DateTime.Now.AddDays(-30);
            evranoPeriodo_Terceiros_Data.CALTARIX_Data_Final = System.DateTime.Now;
        }
        #endregion

        #region "< Eventos do Objetos>"
        /// <summary>
        /// Runs one stored procedure with the period dates and binds its first table to the listing
        /// grid. A new connection is created on each call. The radio choice between Emissão and
        /// Entrada is not passed.
        /// </summary>
        private void Atualizar_Grid()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_frmRepositorio_XML_Atualizar_Grid_Terceiros");
            // SqlDbType.Date drops the time part. A period ending today at 23:59 reaches the
            // procedure as just today's date.
            objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.Date, evranoPeriodo_Terceiros_Data.CALTARIX_Data_Inicial);
            objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.Date, evranoPeriodo_Terceiros_Data.CALTARIX_Data_Final);
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            // Only the first result set of the procedure is bound to the grid.
            gridControl_Terceiros.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];
        }
        #endregion

        #region "< Métodos de Apoio >"
        #region "< Logs do Sistema >"
        /// <summary>
        /// Public, so a host can also clear the log. Both batch handlers call it just before their
        /// file loop and then switch to the warnings tab.
        /// </summary>
        public void Limpar_Atividade()
        {
            myAtividades.Clear();
            // The same list instance is assigned again and then refreshed, because the grid does
            // not see changes to a plain List on its own.
            gridControl_Terceiros_Avisos.DataSource = myAtividades;
            gridControl_Terceiros_Avisos.RefreshDataSource();
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Public entry for adding one warning row. sObservacoes may be an empty string, as in the
        /// version checks of Importar_XML. The three texts go to the Arquivo, Aviso and Observacoes
        /// columns.
        /// </summary>
        public void Registrar_Atividade(string sArquivo, string sAviso, string sObservacoes)
        {
            // Inserting at index 0 keeps the newest warning at the top. DoEvents lets the grid
            // repaint while the import loop keeps the UI thread busy.
            myAtividades.Insert(0, new clsAtividade(sArquivo, sAviso, sObservacoes));
            gridControl_Terceiros_Avisos.DataSource = myAtividades;
            gridControl_Terceiros_Avisos.RefreshDataSource();
            Application.DoEvents();
        }
        #endregion

        /// <summary>
        /// Handles one file: reads it, finds the issuer and the invoice, then attaches the XML and
        /// maps the items. Every outcome, success or failure, is written to the warnings grid;
        /// nothing is thrown to the caller except from the registry loads.
        /// </summary>
        private void Importar_XML(string sArquivo_XML, ConexaoSqlClient objConexao)
        {
            // These defaults stand only when the version is blank or unknown. Otherwise every out
            // parameter is overwritten by Importar_XML_V4, even when it returns false.
            string sSerie = string.Empty;
            string sVersao = string.Empty;
            string sNumero = string.Empty;
            string sCNPJ_CPF = string.Empty;
            string sNFE_Chave_Acesso = string.Empty;
            string sNFE_Protocolo = string.Empty;
            decimal dTotal = 0;
            List<clsUtil_NFe_Item_Resumido> objItens = new List<clsUtil_NFe_Item_Resumido>();

            bool Processa = false;

            // A blank result sends the file to the "XML Desconhecido" warning in the else branch
            // below. Nothing else is read from the file in that case.
            sVersao = CALTARIX.NFe.Schemas.Std.Util.Pegar_Versao_XML(sArquivo_XML);

            if (!string.IsNullOrWhiteSpace(sVersao))
            {
                // Only the first character of the version is compared, so "4.00" becomes "4".
                // Versions 2, 3 and 4 all go through the same parser. Any other leading digit
                // leaves Processa false and is logged as "not NF-e".
                sVersao = sVersao.Substring(0, 1);
                if (sVersao == "2")
                {
                    Processa = Importar_XML_V4(sArquivo_XML, out sSerie, out sNumero, out sCNPJ_CPF, out dTotal, out sNFE_Chave_Acesso, out sNFE_Protocolo, out objItens);
                }
                else if (sVersao == "3")
                {
                    Processa = Importar_XML_V4(sArquivo_XML, out sSerie, out sNumero, out sCNPJ_CPF, out dTotal, out sNFE_Chave_Acesso, out sNFE_Protocolo, out objItens);
                }
                else if (sVersao == "4")
                {
                    Processa = Importar_XML_V4(sArquivo_XML, out sSerie, out sNumero, out sCNPJ_CPF, out dTotal, out sNFE_Chave_Acesso, out sNFE_Protocolo, out objItens);
                }

                if (Processa == false)
                {
                    Registrar_Atividade(sArquivo_XML, "Alerta: Arquivo XML não parece ser NF-e", string.Empty);
                }
            }
            else
            {
                Processa = false;
                Registrar_Atividade(sArquivo_XML, "Alerta: Arquivo XML Desconhecido", string.Empty);
            }

            if (Processa == true)
            {
                // Every registry object uses the current session and the batch's shared
                // connection, so they read through the connection the ribbon handler opened.
                clsNota_Fiscal_Terceiros objNota = new clsNota_Fiscal_Terceiros(Sessao.Sessao_Atual, objConexao);
                clsFornecedor objFornecedor = new clsFornecedor(Sessao.Sessao_Atual, objConexao);
                clsCliente objCliente = new clsCliente(Sessao.Sessao_Atual, objConexao);
                // Set when the issuer is found in either registry. It is the only gate to the
                // invoice lookup below.
                bool bAchou = false;

                // An 11-digit ID is set as a CPF and a 14-digit ID as a CNPJ. Any other length
                // sets neither field, so both lookups below run with no document number.
                if (sCNPJ_CPF.Length == 11)
                {
                    objFornecedor.CPF = sCNPJ_CPF;
                    objCliente.CPF = sCNPJ_CPF;
                }
                else if (sCNPJ_CPF.Length == 14)
                {
                    objFornecedor.CNPJ = sCNPJ_CPF;
                    objCliente.CNPJ = sCNPJ_CPF;
                }

                // The supplier and the customer registries are both searched. Finding the issuer
                // in either one is enough, and when it is found in both, the note gets both
                // references.
                if (objFornecedor.Carregar_Por_CPF_CNPJ())
                {
                    objNota.Emitente.Fornecedor = objFornecedor;
                    bAchou = true;
                }

                if (objCliente.Carregar_Por_CPF_CNPJ())
                {
                    objNota.Emitente.Cliente = objCliente;
                    bAchou = true;
                }

                if (bAchou == true)
                {
                    // The number is padded to 10 characters so it has the same width as the stored
                    // invoice number. This assumes Preencher_Zeros left-pads with zeros, so "1234"
                    // would become "0000001234". The alerts below log this padded form for the
                    // same reason.
                    objNota.Numero = CALTARIX.Funcoes.Texto.Preencher_Zeros(sNumero, 10);
                    // The lookup is made with Numero, set just above, after the issuer has been
                    // found.
                    if (objNota.Carregar_Por_Numero())
                    {
                        // Matching needs the same number and an exact decimal total. A note found
                        // by number but with a different total is only reported, never attached.
                        if (objNota.Total_Nota == dTotal)
                        {
                            // Only the file name is compared, case-insensitively, ignoring the
                            // folder. The same file re-imported from another folder counts as
                            // already attached, while a different file name for the same note goes
                            // on to attach again.
                            if (string.IsNullOrWhiteSpace(objNota.Arquivo_XML_Nome) || (objNota.Arquivo_XML_Nome.ToUpper() != sArquivo_XML.Split('\\').LastOrDefault().ToUpper()))
                            {
                                // A file without an authorization protocol is never attached. It
                                // only produces an alert or an informative message, depending on
                                // whether the note already has an XML.
                                if (string.IsNullOrWhiteSpace(sNFE_Protocolo))
                                {
                                    if (objNota.Arquivo_XML_Nome == string.Empty)
                                    {
                                        Registrar_Atividade(sArquivo_XML, "Alerta: XML de NF-e não autorizada (falta protocolo)", "Nota: " + objNota.Numero + " | Total: " + objNota.Total_Nota + " | O XML não possui protocolo, a nota foi localizada no sistema e não possui XML anexado.");
                                    }
                                    else
                                    {
                                        Registrar_Atividade(sArquivo_XML, "Informativo: XML ignorado (falta protocolo)", "Nota: " + objNota.Numero + " | Total: " + objNota.Total_Nota + " | O XML não possui protocolo, a nota foi localizada no sistema porém já possui um XML anexado.");
                                    }
                                }
                                else
                                {
                                    // Reached only for a note found by number and total, whose
                                    // stored file name differs or is blank, with a non-blank
                                    // protocol.
                                    try
                                    {
                                        // The XML is attached before the items are mapped. If
                                        // attaching throws, the catch logs the error and no items
                                        // are imported for that note.
                                        objNota.Anexar_XML_NFe(sArquivo_XML, sNFE_Chave_Acesso, sNFE_Protocolo);
                                        // The success line is written before the items are mapped.
                                        // If Importar_Itens then throws, the catch adds an error
                                        // line too, so one file can show both entries.
                                        Registrar_Atividade(sArquivo_XML, "Informativo: XML anexado com sucesso", "Nota: " + objNota.Numero + " | Total: " + objNota.Total_Nota);
                                        
                                        Importar_Itens(objConexao, objNota, objItens);
                                    }
                                    catch (Exception erro)
                                    {
                                        Registrar_Atividade(sArquivo_XML, "Erro: Problema ao tentar anexar XML", "Nota: " + objNota.Numero + " | Total: " + objNota.Total_Nota + " | Erro: " + erro.Message);
                                    } 
                                }
                            }
                            else
                            {
                                Registrar_Atividade(sArquivo_XML, "Informativo: XML já foi anexado anteriormente", "Nota: " + objNota.Numero + " | Total: " + objNota.Total_Nota);
                                // On this branch the item mapping also runs for a note whose XML
                                // was attached earlier.
                                Importar_Itens(objConexao, objNota, objItens);
                            }
                        }
                        else
                        {
                            // dTotal and Total_Nota are turned into text with the machine's
                            // culture. The decimal separator in this message can differ from the
                            // one in the XML.
                            Registrar_Atividade(sArquivo_XML, "Alerta: Total Divergente Entre XML x Sistema", "Total XML: " + dTotal.ToString() + " | Total Sistema: " + objNota.Total_Nota.ToString() + " | Número: " + CALTARIX.Funcoes.Texto.Preencher_Zeros(sNumero, 10));
                        }
                    }
                    else
                    {
                        Registrar_Atividade(sArquivo_XML, "Alerta: Nota Fiscal Não Encontrada", "Número: " + CALTARIX.Funcoes.Texto.Preencher_Zeros(sNumero, 10));
                    }
                }
                else
                {
                    // An ID of a length other than 11 or 14 set no document number, so it ends
                    // here too. The raw ID is logged to show the value that was searched.
                    Registrar_Atividade(sArquivo_XML, "Alerta: Emitente Não Encontrado", "CNPJ/CPF: " + sCNPJ_CPF);
                }
            }
        }

        /// <summary>
        /// Each XML item that matches a line of the registered note produces one De_Para record.
        /// XML items with no matching line are skipped without any warning.
        /// </summary>
        private void Importar_Itens(ConexaoSqlClient objConexao, clsNota_Fiscal_Terceiros objNF, List<clsUtil_NFe_Item_Resumido> objItens)
        {
            // Each XML item is matched against objNF.Itens_Nota as loaded on the note. Inserir
            // writes through the connection given to the constructor, which is the batch's shared
            // one. Order follows the XML det rows.
            foreach (clsUtil_NFe_Item_Resumido objXML_Item in objItens)
            {
                clsNota_Fiscal_Terceiros_Item objItem = Pegar_Item(objXML_Item, objNF.Itens_Nota);
                if (objItem != null)
                {
                    clsNota_Fiscal_Terceiros_Item_De_Para objDe_Para = new clsNota_Fiscal_Terceiros_Item_De_Para(Sessao.Sessao_Atual, objConexao);
                    objDe_Para.Nota_Fiscal_Terceiros_Item = objItem;
                    // Every XML_ field copies the parsed item as is. Amounts that failed to parse
                    // in Importar_XML_V4 arrive here as 0.
                    objDe_Para.XML_nItem = objXML_Item.nItem;
                    objDe_Para.XML_cProd = objXML_Item.cProd;
                    objDe_Para.XML_cEAN = objXML_Item.cEAN;
                    objDe_Para.XML_xProd = objXML_Item.xProd;
                    objDe_Para.XML_NCM = objXML_Item.NCM;
                    objDe_Para.XML_CFOP = objXML_Item.CFOP;
                    objDe_Para.XML_uCom = objXML_Item.uCom;
                    objDe_Para.XML_qCom = objXML_Item.qCom;
                    objDe_Para.XML_vUnCom = objXML_Item.vUnCom;
                    objDe_Para.XML_uTrib = objXML_Item.uTrib;
                    objDe_Para.XML_qTrib = objXML_Item.qTrib;
                    objDe_Para.XML_vUnTrib = objXML_Item.vUnTrib;
                    objDe_Para.XML_vProd = objXML_Item.vProd;
                    objDe_Para.XML_vFrete = objXML_Item.vFrete;
                    objDe_Para.XML_vSeg = objXML_Item.vSeg;
                    objDe_Para.XML_vDesc = objXML_Item.vDesc;
                    objDe_Para.XML_vOutro = objXML_Item.vOutro;
                    objDe_Para.Inserir();
                }
            }
        }

        /// <summary>
        /// Returns the first note line that matches, or null when none does. Several XML items can
        /// resolve to the same note line, because matched lines are never removed from the list.
        /// </summary>
        private clsNota_Fiscal_Terceiros_Item Pegar_Item(clsUtil_NFe_Item_Resumido objXML_Item, List<clsNota_Fiscal_Terceiros_Item> objItens_Nota)
        {
            clsNota_Fiscal_Terceiros_Item objItem = null;

            // Both tests run on each note line before the next line is tried. So an early line
            // that matches only by product total wins over a later line that matches quantity and
            // price exactly.
            foreach (clsNota_Fiscal_Terceiros_Item objItem_Item in objItens_Nota)
            {
                // The primary test is an exact match on taxable quantity and taxable unit price.
                if (objItem_Item.Quantidade == objXML_Item.qTrib && objItem_Item.Unitario == objXML_Item.vUnTrib)
                {
                    objItem = objItem_Item;
                    break;
                }
                else if (Math.Round(objItem_Item.Quantidade * objItem_Item.Unitario,2) == objXML_Item.vProd)
                {
                    objItem = objItem_Item;
                    break;
                }
            }

            return objItem;
        }

        /// <summary>
        /// Reads one NF-e file into flat values and an item list. It returns true only when the
        /// header, the issuer and the total were all read. Only a file that cannot be opened logs
        /// its own warning; every other failure just returns false, and Importar_XML logs it. All
        /// out values are reset first, so an early false leaves them empty.
        /// </summary>
        private bool Importar_XML_V4(string sArquivo_XML,
                                     out string sSerie,
                                     out string sNumero,
                                     out string sCNPJ_CPF,
                                     out decimal dTotal,
                                     out string sNFE_Chave_Acesso,
                                     out string sNFE_Protocolo,
                                     out List<clsUtil_NFe_Item_Resumido> objItens)
        {
            // Every version accepted by Importar_XML is read with this one typed DataSet, so a
            // file of any of those versions must fit its infNFe layout.
            pl_009_V4_NT_2016_002_v1_50.NewDataSet objDS = new pl_009_V4_NT_2016_002_v1_50.NewDataSet();

            sSerie = string.Empty;
            sNumero = string.Empty;
            sCNPJ_CPF = string.Empty;
            dTotal = 0;
            sNFE_Chave_Acesso = string.Empty;
            sNFE_Protocolo = string.Empty;
            objItens = new List<clsUtil_NFe_Item_Resumido>();

            pl_009_V4_NT_2016_002_v1_50.NewDataSet.infNFeRow objinfNFeRow;

            // The read and the protocol lookup form one attempt. If either throws, the catch
            // repeats the same pair once; only a second failure is logged and stops the file.
            try
            {
                ((DataTable)objDS.infNFe).ReadXml(sArquivo_XML);

                // A blank protocol is what Importar_XML treats as a file without an authorization,
                // which it never attaches.
                sNFE_Protocolo = CALTARIX.NFe.Schemas.Std.Util.Pegar_Protocolo(sArquivo_XML);
            }
            catch 
            {
                try
                {
                    ((DataTable)objDS.infNFe).ReadXml(sArquivo_XML);

                    sNFE_Protocolo = CALTARIX.NFe.Schemas.Std.Util.Pegar_Protocolo(sArquivo_XML);
                }
                catch (Exception erro)
                {
                    Registrar_Atividade(sArquivo_XML, "Erro: Não foi possível abrir o arquivo", erro.Message);
                    return false;
                }
            }

            try
            {
                // A file that parses but has no infNFe row returns false. The caller then logs it
                // as "not NF-e" with no extra detail.
                objinfNFeRow = objDS.infNFe[0];
            }
            catch 
            {
                return false;
            }

            try
            {
                // If more than one row exists, the values from the last row win. The access key is
                // read from the parent infNFe row, so it is the same on every pass.
                foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ideRow objRow in objinfNFeRow.GetideRows())
                {
                    sSerie = objRow.serie;
                    sNumero = objRow.nNF;
                    // The infNFe Id is taken as a three-character prefix followed by the
                    // 44-character access key, so this skips 3 characters and keeps the next 44.
                    // An Id shorter than 47 characters throws here, and the outer catch then
                    // returns false.
                    sNFE_Chave_Acesso = objinfNFeRow.Id.Substring(3, 44);
                }

                // The document is kept exactly as read. Importar_XML then picks CPF or CNPJ from
                // its length, 11 or 14 characters.
                foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.emitRow objRow in objinfNFeRow.GetemitRows())
                {
                    try
                    {
                        // In a typed DataSet, reading a column that is null throws. When the
                        // issuer has no CPF, this read fails and the catch falls back to the CNPJ.
                        sCNPJ_CPF = objRow.CPF;
                    }
                    catch
                    {
                        sCNPJ_CPF = objRow.CNPJ;
                    }
                }

                // XML amounts always use a dot as the decimal separator. Parsing with the "en"
                // culture reads "1234.56" as 1234.56 whatever the machine's culture is; with a
                // comma-decimal culture the same text would parse to a different value.
                CultureInfo objCulture = new CultureInfo("en");

                // The total comes from ICMSTot vNF. Unlike the item amounts, it has no own try
                // block: an unreadable vNF throws to the outer catch, and the whole file returns
                // false.
                foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.totalRow objRow in objinfNFeRow.GettotalRows())
                {
                    foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSTotRow objRow2 in objRow.GetICMSTotRows())
                    {
                        dTotal = Convert.ToDecimal(objRow2.vNF, objCulture);
                    }
                }

                // Each det row gives exactly one item, even one with no prod row. In that case
                // only nItem is set and the other fields keep their defaults.
                foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.detRow objRow in objinfNFeRow.GetdetRows())
                {
                    clsUtil_NFe_Item_Resumido objItem = new clsUtil_NFe_Item_Resumido();
                    // nItem must be numeric and fit in a 16-bit integer. A value such as "40000"
                    // throws here and rejects the whole file, not just this item.
                    objItem.nItem = Convert.ToInt16(objRow.nItem);
                    // Usually one prod row per det. If there are more, each later row overwrites
                    // the earlier values.
                    foreach (pl_009_V4_NT_2016_002_v1_50.NewDataSet.prodRow objRow2 in objRow.GetprodRows())
                    {
                        objItem.cProd = objRow2.cProd;
                        objItem.cEAN = objRow2.cEAN;
                        objItem.xProd = objRow2.xProd;
                        objItem.NCM = objRow2.NCM;
                        objItem.CFOP = objRow2.CFOP;
                        objItem.uCom = objRow2.uCom;
                        
                        // Each amount is parsed in its own try block, so a missing or unreadable
                        // optional field (for example vFrete on an item with no freight) becomes 0
                        // and does not discard the item or the whole file.
                        try
                        {
                            objItem.qCom = Convert.ToDecimal(objRow2.qCom, objCulture);
                        }
                        catch
                        {
                            objItem.qCom = 0;
                        }

                        try
                        {
                            objItem.vUnCom = Convert.ToDecimal(objRow2.vUnCom, objCulture);
                        }
                        catch
                        {
                            objItem.vUnCom = 0;
                        }

                        objItem.uTrib = objRow2.uTrib;

                        try
                        {
                            objItem.qTrib = Convert.ToDecimal(objRow2.qTrib, objCulture);
                        }
                        catch
                        {
                            objItem.qTrib = 0;
                        }

                        try
                        {
                            objItem.vUnTrib = Convert.ToDecimal(objRow2.vUnTrib, objCulture);
                        }
                        catch
                        {
                            objItem.vUnTrib = 0;
                        }

                        try
                        {
                            objItem.vProd = Convert.ToDecimal(objRow2.vProd, objCulture);
                        }
                        catch
                        {
                            objItem.vProd = 0;
                        }

                        try
                        {
                            objItem.vFrete = Convert.ToDecimal(objRow2.vFrete, objCulture);
                        }
                        catch
                        {
                            objItem.vFrete = 0;
                        }

                        try
                        {
                            objItem.vSeg = Convert.ToDecimal(objRow2.vSeg, objCulture);
                        }
                        catch
                        {
                            objItem.vSeg = 0;
                        }

                        try
                        {
                            objItem.vDesc = Convert.ToDecimal(objRow2.vDesc, objCulture);
                        }
                        catch
                        {
                            objItem.vDesc = 0;
                        }

                        try
                        {
                            objItem.vOutro = Convert.ToDecimal(objRow2.vOutro, objCulture);
                        }
                        catch
                        {
                            objItem.vOutro = 0;
                        }
                    }
                    objItens.Add(objItem);
                }

                // Reaching this line means every header field was read. Any unexpected failure
                // above is caught below and reported as false, which the caller also logs as "not
                // NF-e".
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region "< Ribbon Page >"
        /// <summary>
        /// The host must call this with its ribbon page for either import to be reachable. It adds
        /// a group with the folder and e-mail import buttons and a group with a close button. Both
        /// import buttons share one caption and differ only in icon and name.
        /// </summary>
        public void Criar_RibbonPage(RibbonPage objRibbonPage)
        {
            //--------------Criar Grupo--------------//
            RibbonPageGroup objRibbonPageGroup_Terceiros = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Notas de Terceiros", "ribbonPageGroup_Notas_Terceiros");
            objRibbonPageGroup_Terceiros.Tag = "##";

            BarButtonItem objBotao_Ler_Nota_XML = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Terceiros, "Anexar Arquivos XML", "barButtonItem_Terceiros_Importar",
                                                    CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Anexo_1, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Anexo_1);
            objBotao_Ler_Nota_XML.ItemClick += new ItemClickEventHandler(ObjBotao_Importar_XML_ItemClick);

            BarButtonItem objBotao_Importar_Email = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Terceiros, "Anexar Arquivos XML", "barButtonItem_Terceiros_Importar_Email",
                                                    CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Email_1, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Email_1);
            objBotao_Importar_Email.ItemClick += new ItemClickEventHandler(ObjBotao_Importar_XML_Email_ItemClick);

            //-------------Criar Grupo------------------//
            RibbonPageGroup objRibbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            BarButtonItem objBotao_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar",
                                            CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar);
            objBotao_Fechar.ItemClick += new ItemClickEventHandler(ObjBotao_Fechar_ItemClick);
        }

        /// <summary>
        /// E-mail import: a dialog supplies the period, matching attachment records are fetched,
        /// each file is downloaded to the temp folder, and the downloaded files go through
        /// Importar_XML like the folder import.
        /// </summary>
        private void ObjBotao_Importar_XML_Email_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                frmRepositorio_XML_NF objForm = new frmRepositorio_XML_NF();
                // Nothing happens unless the dialog returns OK. Its Data_Inicial and Data_Final
                // are passed straight to Pegar_Anexo_Email.
                if (objForm.ShowDialog() == DialogResult.OK)
                {
                    Util.Trabalho.Iniciar(true);

                    ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                    // Passed unchanged as the @Emcon_Id parameter of the attachment query.
                    string sID_Conta = "2";

                    DataTable objDataTable_Arquivos = Pegar_Anexo_Email(objForm.Data_Inicial, objForm.Data_Final, sID_Conta);

                    string sPath_Temp = System.IO.Path.GetTempPath();
                    List<string> myArquivos_XML = new List<string>();

                    foreach (DataRow objRow in objDataTable_Arquivos.Rows)
                    {
                        // Name and extension are joined with no separator, so any dot comes from
                        // the stored extension value. The same text names both the stored file and
                        // the local copy.
                        string sArquivo = objRow["emanx_arquivo_nome"].ToString() + objRow["emanx_arquivo_extensao"].ToString();
                        string sRepositorio = objRow["emanx_caminho"].ToString();
                        // GetTempPath returns a path ending in a separator, so plain concatenation
                        // gives a valid file path. Attachments with the same name overwrite each
                        // other in the temp folder.
                        String sLocalDownload = sPath_Temp + sArquivo;

                        // The download reports failure by returning an Exception instead of
                        // throwing it. Failed downloads and files missing after download are
                        // skipped without any warning entry.
                        Exception erro = CALTARIX.IO.Repositorio.Download_Arquivo(sRepositorio, sArquivo, sPath_Temp);
                        if (erro == null)
                        {
                            FileInfo objFileInfo = new FileInfo(sLocalDownload);
                            if (objFileInfo.Exists)
                            {
                                myArquivos_XML.Add(objFileInfo.FullName);
                            }
                        }
                    }

                    // The progress maximum counts only the files that were downloaded
                    // successfully, not every attachment row returned by the query.
                    Util.Trabalho.Progresso.Iniciar(myArquivos_XML.Count, false);
                    // Progress starts before the log is cleared and the tab switched, so the
                    // warnings tab opens empty and fills as files are handled.
                    Limpar_Atividade();
                    xtraTabControl_Terceiros.SelectedTabPage = xtraTabPage_Terceiros_Avisos;

                    foreach (string sArquivo in myArquivos_XML)
                    {
                        // The message is built before Incrementar, so it shows the count as it
                        // stood before this file was counted.
                        Util.Trabalho.Progresso.Atualizar("Analisando arquivo " + Util.Trabalho.Progresso.Progresso_Atual + " de " + Util.Trabalho.Progresso.Maximo + " | " + sArquivo + ", aguarde...");
                        Util.Trabalho.Progresso.Incrementar();

                        // One connection is shared by every file in the batch and is closed only
                        // after the loop finishes.
                        Importar_XML(sArquivo, objConexao);
                    }

                    // The connection is closed, and the busy state ended, only after every
                    // downloaded file has been handled.
                    objConexao.Fechar();
                    objConexao = null;

                    Util.Trabalho.Descansar();
                }
            }
            catch (Exception erro)
            {
                Util.ValnoTra.Tratar_Erro(erro);
                // Descansar is also called on error, so the busy state started by Iniciar is ended
                // even when the batch fails.
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Runs the attachment query for the period and account and returns its first table. The
        /// dates go as SqlDbType.Date, so only the day part is used. The callers read the
        /// emanx_arquivo_nome, emanx_arquivo_extensao and emanx_caminho columns from this table.
        /// </summary>
        private DataTable Pegar_Anexo_Email(DateTime Data_Inicial, DateTime Data_Final, string sID_Conta)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_frmRepositorio_XML_NF_Terceiros");
            objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.Date, Data_Inicial);
            objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.Date, Data_Final);
            objStored_Procedure.Adicionar_Parametro("@Emcon_Id", SqlDbType.VarChar, sID_Conta);
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            DataTable objDataTable = objStored_Procedure.Retorno_DataSet.Tables[0];

            return objDataTable;
        }

        /// <summary>
        /// Scans the chosen folder and its subfolders for *.xml files and imports each one. There
        /// is no catch here, so an exception stops the batch and leaves the remaining files
        /// unprocessed.
        /// </summary>
        private void ObjBotao_Importar_XML_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (folderBrowserDialog_Procurar.ShowDialog() == DialogResult.OK)
            {
                Util.Trabalho.Iniciar(true);

                // The progress maximum is set from the number of files found before any file is
                // processed.
                List<string> myArquivos_XML = CALTARIX.Funcoes.Util.Buscar_Arquivos_Recursivo(folderBrowserDialog_Procurar.SelectedPath, "*.xml");
                Util.Trabalho.Progresso.Iniciar(myArquivos_XML.Count, false);

                // One connection serves the whole batch. Every registry object created in
                // Importar_XML works through it.
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                Limpar_Atividade();
                xtraTabControl_Terceiros.SelectedTabPage = xtraTabPage_Terceiros_Avisos;

                // Files are handled in the order the recursive search returns them. Each file's
                // results go to the top of the warnings list as they are logged.
                foreach (string sArquivo in myArquivos_XML)
                {
                    Util.Trabalho.Progresso.Atualizar("Analisando arquivo " + Util.Trabalho.Progresso.Progresso_Atual + " de " + Util.Trabalho.Progresso.Maximo + " | " + sArquivo + ", aguarde...");
                    Util.Trabalho.Progresso.Incrementar();

                    Importar_XML(sArquivo, objConexao);
                }

                // Closing here also ends the connection used by every note and De_Para insert of
                // the batch.
                objConexao.Fechar();
                objConexao = null;

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Closes the whole form that hosts this control, not just the control.
        /// </summary>
        private void ObjBotao_Fechar_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ParentForm.Close();
        }
        #endregion

        /// <summary>
        /// Standard designer disposal: the components container is released only on an explicit
        /// dispose, and the base class always runs last.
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
        /// Designer-built layout with two bottom tabs. "Listagem" stacks the period filter panel,
        /// the option bar and the invoice grid. "Anexar XML - Alertas" holds a thin option bar and
        /// the warnings grid, whose footer counts warnings. The period dates set here are replaced
        /// by Limpar_Filtros on Load, and the option bar settings are replaced in
        /// Inicializar_Componentes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xtraTabControl_Terceiros = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Terceiros_Listagem = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Terceiros = new DevExpress.XtraGrid.GridControl();
            this.gridView_Terceiros = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Terceiros = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.panelControl_Terceiro_Top = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.evranoPeriodo_Terceiros_Data = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.xtraTabPage_Terceiros_Avisos = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Terceiros_Avisos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Terceiros_Avisos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit_Arquivo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit_Aviso = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Terceiros_Anexar_Avisos = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Terceiros_Avisos = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.folderBrowserDialog_Procurar = new System.Windows.Forms.FolderBrowserDialog();
            this.caltarixFormularios_Anexos = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Terceiros)).BeginInit();
            this.xtraTabControl_Terceiros.SuspendLayout();
            this.xtraTabPage_Terceiros_Listagem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Terceiros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Terceiros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Terceiro_Top)).BeginInit();
            this.panelControl_Terceiro_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            this.xtraTabPage_Terceiros_Avisos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Terceiros_Avisos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Terceiros_Avisos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit_Arquivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit_Aviso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Terceiros_Anexar_Avisos)).BeginInit();
            this.panelControl_Terceiros_Anexar_Avisos.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl_Terceiros
            // 
            this.xtraTabControl_Terceiros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Terceiros.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.xtraTabControl_Terceiros.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Terceiros.Name = "xtraTabControl_Terceiros";
            this.xtraTabControl_Terceiros.SelectedTabPage = this.xtraTabPage_Terceiros_Listagem;
            this.xtraTabControl_Terceiros.Size = new System.Drawing.Size(890, 469);
            this.xtraTabControl_Terceiros.TabIndex = 4;
            this.xtraTabControl_Terceiros.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Terceiros_Listagem,
            this.xtraTabPage_Terceiros_Avisos});
            // 
            // xtraTabPage_Terceiros_Listagem
            // 
            this.xtraTabPage_Terceiros_Listagem.Controls.Add(this.gridControl_Terceiros);
            this.xtraTabPage_Terceiros_Listagem.Controls.Add(this.panelControl1);
            this.xtraTabPage_Terceiros_Listagem.Controls.Add(this.panelControl_Terceiro_Top);
            this.xtraTabPage_Terceiros_Listagem.Name = "xtraTabPage_Terceiros_Listagem";
            this.xtraTabPage_Terceiros_Listagem.Size = new System.Drawing.Size(888, 444);
            this.xtraTabPage_Terceiros_Listagem.Text = "Listagem";
            // 
            // gridControl_Terceiros
            // 
            this.gridControl_Terceiros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Terceiros.Location = new System.Drawing.Point(0, 129);
            this.gridControl_Terceiros.MainView = this.gridView_Terceiros;
            this.gridControl_Terceiros.Name = "gridControl_Terceiros";
            this.gridControl_Terceiros.Size = new System.Drawing.Size(888, 315);
            this.gridControl_Terceiros.TabIndex = 3;
            this.gridControl_Terceiros.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Terceiros});
            // 
            // gridView_Terceiros
            // 
            this.gridView_Terceiros.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13});
            this.gridView_Terceiros.GridControl = this.gridControl_Terceiros;
            this.gridView_Terceiros.Name = "gridView_Terceiros";
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Emissão";
            this.gridColumn2.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn2.FieldName = "fiin_date";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 66;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Entrada";
            this.gridColumn3.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn3.FieldName = "fiin_in___date";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 102;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "Número";
            this.gridColumn4.FieldName = "fiin_code";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 71;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "Série";
            this.gridColumn5.FieldName = "fiin_type";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Width = 42;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Modelo";
            this.gridColumn6.FieldName = "Modelo";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 4;
            this.gridColumn6.Width = 123;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Cod Emt";
            this.gridColumn7.FieldName = "dist_code";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 5;
            this.gridColumn7.Width = 49;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Emitente (Fantasia)";
            this.gridColumn8.FieldName = "dist_alia";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 6;
            this.gridColumn8.Width = 127;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn9.Caption = "Total";
            this.gridColumn9.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "fiin_valu";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "fiin_valu", "{0:C2}")});
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 7;
            this.gridColumn9.Width = 78;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Chave de Acesso";
            this.gridColumn10.FieldName = "fiin_nfe_chave_acesso";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 8;
            this.gridColumn10.Width = 125;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Protocolo";
            this.gridColumn11.FieldName = "fiin_nfe_protocolo";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 9;
            this.gridColumn11.Width = 125;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Arquivo XML";
            this.gridColumn12.FieldName = "fiin_nfe_xml_filename";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 10;
            this.gridColumn12.Width = 160;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "fiin_pkey";
            this.gridColumn13.FieldName = "fiin_pkey";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.evranoOpcoesGridView_Terceiros);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 93);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(888, 36);
            this.panelControl1.TabIndex = 4;
            // 
            // evranoOpcoesGridView_Terceiros
            // 
            this.evranoOpcoesGridView_Terceiros.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Terceiros.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Terceiros.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Terceiros.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Terceiros.Location = new System.Drawing.Point(519, 2);
            this.evranoOpcoesGridView_Terceiros.Name = "evranoOpcoesGridView_Terceiros";
            this.evranoOpcoesGridView_Terceiros.Size = new System.Drawing.Size(367, 32);
            this.evranoOpcoesGridView_Terceiros.TabIndex = 0;
            // 
            // panelControl_Terceiro_Top
            // 
            this.panelControl_Terceiro_Top.Controls.Add(this.groupControl1);
            this.panelControl_Terceiro_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Terceiro_Top.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Terceiro_Top.Name = "panelControl_Terceiro_Top";
            this.panelControl_Terceiro_Top.Size = new System.Drawing.Size(888, 93);
            this.panelControl_Terceiro_Top.TabIndex = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.radioGroup1);
            this.groupControl1.Controls.Add(this.evranoPeriodo_Terceiros_Data);
            this.groupControl1.Location = new System.Drawing.Point(5, 5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(219, 73);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Período";
            // 
            // radioGroup1
            // 
            this.radioGroup1.Location = new System.Drawing.Point(5, 23);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Emissão"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Entrada")});
            this.radioGroup1.Size = new System.Drawing.Size(209, 22);
            this.radioGroup1.TabIndex = 1;
            // 
            // evranoPeriodo_Terceiros_Data
            // 
            this.evranoPeriodo_Terceiros_Data.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.evranoPeriodo_Terceiros_Data.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.evranoPeriodo_Terceiros_Data.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.evranoPeriodo_Terceiros_Data.CALTARIX_Exibir_CheckEdit = false;
            this.evranoPeriodo_Terceiros_Data.Location = new System.Drawing.Point(5, 47);
            this.evranoPeriodo_Terceiros_Data.Margin = new System.Windows.Forms.Padding(2);
            this.evranoPeriodo_Terceiros_Data.Name = "evranoPeriodo_Terceiros_Data";
            this.evranoPeriodo_Terceiros_Data.Size = new System.Drawing.Size(209, 20);
            this.evranoPeriodo_Terceiros_Data.TabIndex = 1;
            // 
            // xtraTabPage_Terceiros_Avisos
            // 
            this.xtraTabPage_Terceiros_Avisos.Controls.Add(this.gridControl_Terceiros_Avisos);
            this.xtraTabPage_Terceiros_Avisos.Controls.Add(this.panelControl_Terceiros_Anexar_Avisos);
            this.xtraTabPage_Terceiros_Avisos.Name = "xtraTabPage_Terceiros_Avisos";
            this.xtraTabPage_Terceiros_Avisos.Size = new System.Drawing.Size(888, 444);
            this.xtraTabPage_Terceiros_Avisos.Text = "Anexar XML - Alertas";
            // 
            // gridControl_Terceiros_Avisos
            // 
            this.gridControl_Terceiros_Avisos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Terceiros_Avisos.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Terceiros_Avisos.MainView = this.gridView_Terceiros_Avisos;
            this.gridControl_Terceiros_Avisos.Name = "gridControl_Terceiros_Avisos";
            this.gridControl_Terceiros_Avisos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit_Aviso,
            this.repositoryItemMemoEdit_Arquivo});
            this.gridControl_Terceiros_Avisos.Size = new System.Drawing.Size(888, 408);
            this.gridControl_Terceiros_Avisos.TabIndex = 3;
            this.gridControl_Terceiros_Avisos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Terceiros_Avisos});
            // 
            // gridView_Terceiros_Avisos
            // 
            this.gridView_Terceiros_Avisos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn14,
            this.gridColumn1,
            this.gridColumn15});
            this.gridView_Terceiros_Avisos.GridControl = this.gridControl_Terceiros_Avisos;
            this.gridView_Terceiros_Avisos.Name = "gridView_Terceiros_Avisos";
            this.gridView_Terceiros_Avisos.OptionsView.ShowFooter = true;
            this.gridView_Terceiros_Avisos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Arquivo";
            this.gridColumn14.ColumnEdit = this.repositoryItemMemoEdit_Arquivo;
            this.gridColumn14.FieldName = "Arquivo";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 0;
            this.gridColumn14.Width = 297;
            // 
            // repositoryItemMemoEdit_Arquivo
            // 
            this.repositoryItemMemoEdit_Arquivo.Name = "repositoryItemMemoEdit_Arquivo";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Aviso";
            this.gridColumn1.ColumnEdit = this.repositoryItemMemoEdit_Aviso;
            this.gridColumn1.FieldName = "Aviso";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Atividade", "Total de Avisos: {0}")});
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 220;
            // 
            // repositoryItemMemoEdit_Aviso
            // 
            this.repositoryItemMemoEdit_Aviso.Name = "repositoryItemMemoEdit_Aviso";
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Observações";
            this.gridColumn15.FieldName = "Observacoes";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 2;
            this.gridColumn15.Width = 299;
            // 
            // panelControl_Terceiros_Anexar_Avisos
            // 
            this.panelControl_Terceiros_Anexar_Avisos.Controls.Add(this.evranoOpcoesGridView_Terceiros_Avisos);
            this.panelControl_Terceiros_Anexar_Avisos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Terceiros_Anexar_Avisos.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Terceiros_Anexar_Avisos.Name = "panelControl_Terceiros_Anexar_Avisos";
            this.panelControl_Terceiros_Anexar_Avisos.Size = new System.Drawing.Size(888, 36);
            this.panelControl_Terceiros_Anexar_Avisos.TabIndex = 2;
            // 
            // evranoOpcoesGridView_Terceiros_Avisos
            // 
            this.evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Colunas = false;
            this.evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Expandir = false;
            this.evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Exportar = false;
            this.evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Imprimir = false;
            this.evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_Exibir_Botao_Recolher = false;
            this.evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Terceiros_Avisos.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Terceiros_Avisos.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Terceiros_Avisos.Location = new System.Drawing.Point(778, 2);
            this.evranoOpcoesGridView_Terceiros_Avisos.Name = "evranoOpcoesGridView_Terceiros_Avisos";
            this.evranoOpcoesGridView_Terceiros_Avisos.Size = new System.Drawing.Size(108, 32);
            this.evranoOpcoesGridView_Terceiros_Avisos.TabIndex = 0;
            // 
            // uscRepositorio_XML_NF_Terceiros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_Terceiros);
            this.Name = "uscRepositorio_XML_NF_Terceiros";
            this.Size = new System.Drawing.Size(890, 469);
            this.Load += new System.EventHandler(this.uscRepositorio_XML_NF_Terceiros_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Terceiros)).EndInit();
            this.xtraTabControl_Terceiros.ResumeLayout(false);
            this.xtraTabPage_Terceiros_Listagem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Terceiros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Terceiros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Terceiro_Top)).EndInit();
            this.panelControl_Terceiro_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            this.xtraTabPage_Terceiros_Avisos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Terceiros_Avisos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Terceiros_Avisos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit_Arquivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit_Aviso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Terceiros_Anexar_Avisos)).EndInit();
            this.panelControl_Terceiros_Anexar_Avisos.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
