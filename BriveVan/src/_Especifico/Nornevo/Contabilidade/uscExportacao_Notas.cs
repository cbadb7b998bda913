/*
 * Loads service notes for an entry period from a stored procedure into a grid and writes them as a
 * semicolon-separated text file in a folder the user picks. Carregar runs the one-time setup: it
 * connects the options component to the grid, loads saved layouts, styles the grid and resets the
 * period. The filter container's refresh event calls Atualizar_Grid, which fills both the grid and
 * the dataTable field. The export button that Criar_Ribbon adds to the host's ribbon page reads
 * only that field, so exporting before any refresh writes a file with no lines.
 */
using static CALTARIX.Winforms.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.CommonDialogs;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.Nornevo.Contabilidade {
    [ToolboxItem(false)]
    public partial class uscExportacao_Notas : UserControl {

        /// <summary>
        /// Set after the first Carregar, so later calls skip Inicializar_Componentes and its layout
        /// loading.
        /// </summary>
        bool myCarregado = false;
        /// <summary>
        /// Passed through Guid.Parse on first load, so it must stay a valid GUID string or setup
        /// throws a FormatException.
        /// </summary>
        const string myGrid_Layout_ID = "01F45AD0-3DAE-4BE8-8C71-88F032FB491A";
        RibbonControl myRibbonControl;
        /// <summary>
        /// Holds the last result table from Atualizar_Grid. The export walks its rows directly, so
        /// search, filters and sorting applied in the grid view do not change which rows are
        /// written.
        /// </summary>
        DataTable dataTable = new DataTable();

        public uscExportacao_Notas() {
            InitializeComponent();

            // These handlers are attached before Carregar runs, so they are live as soon as the
            // control exists.
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { Atualizar_Grid(); };
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { Limpar_Filtros(); };
            // Focus and selection changes both re-run Gerenciar_Ribbon.
            this.gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            this.gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        /// <summary>
        /// Sets the period to run from one month before now up to now, passing the current time of
        /// day for both ends. The grid is not refreshed here.
        /// </summary>
        private void Limpar_Filtros() {
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now.AddMonths(-1);
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;
        }

        private void Inicializar_Componentes() {
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            // Layouts are looked up by the fixed grid key together with the logged-in user.
            this.caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            // Read-only grid with search panel and footer shown; the footer carries the sum
            // defined on the fiin_valu column.
            ExtGridView.GridView_Atributos attrs = new ExtGridView.GridView_Atributos() { Editavel = DefaultBoolean.False, Quebrar_Linha_Header = DefaultBoolean.True, Quebrar_Linha_Row = false, Exibir_Auto_Filtro = DefaultBoolean.True, Exibir_Indicador_Registro = DefaultBoolean.False, Exibir_Linhas_Horizontais = DefaultBoolean.True, Exibir_Linhas_Verticais = DefaultBoolean.False, Exibir_Linhas_Zebradas = DefaultBoolean.True, Exibir_Rodape = DefaultBoolean.True, Exibir_Painel_Agrupamento = DefaultBoolean.False, Exibir_Checkbox_Selecao = false, Exibir_Foco_Na_Selecao = true, Exibir_Painel_Busca = true};
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, attrs);
            this.Gerenciar_Ribbon();
            this.Limpar_Filtros();
        }

        /// <summary>
        /// The host calls this to initialize the control; repeated calls do nothing after the
        /// first.
        /// </summary>
        public void Carregar() {
            if (!this.myCarregado)
                Inicializar_Componentes();
            this.myCarregado = true;
        }

        /// <summary>
        /// An empty ID skips the repositioning loop, so focus stays wherever the new data source
        /// leaves it.
        /// </summary>
        private void Atualizar_Grid() {
            Atualizar_Grid(String.Empty);
        }
        private void Atualizar_Grid(string sID_Item_Selecionado) 
        {
            // Iniciar here and Descansar at the end bracket the whole refresh.
            Util.Trabalho.Iniciar(true);
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure storedProcedure = new CALTARIX.Stored_Procedure("sp_Pridanix_uscExportacao_Notas_Atualizar_Grid");
            storedProcedure.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial, false);
            storedProcedure.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, this.caltarixPeriodo_Emissao.CALTARIX_Data_Final, false);
            myConexao.Carregar_Stored_Procedure(storedProcedure);
            // The same Tables[0] instance is bound to the grid and kept for export.
            this.gridControl_Sintetico.DataSource = storedProcedure.Retorno_DataSet.Tables[0];
            dataTable = storedProcedure.Retorno_DataSet.Tables[0];

            // REPOSICIONA NA REGISTRO SELECIONADO
            if (!String.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Scans visible rows for the first whose "ID" value matches case-insensitively
                // through ToUpper, then focuses it and stops.
                for (int i = 0; i < this.gridView_Sintetico.RowCount; i++)
                {
                    if (this.gridView_Sintetico.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        this.gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            myConexao.Fechar(); myConexao = null;    
            this.Gerenciar_Ribbon();
            Util.Trabalho.Descansar();
        }
        /// <summary>
        /// Collects fiin_pkey keys from the grid; any exception is swallowed so grid focus and
        /// selection events never surface an error.
        /// </summary>
        private void Gerenciar_Ribbon() {
            try {
                List<string> keys = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("fiin_pkey", false);

            } catch {
                // Não faz nada
            }
        }
        /// <summary>
        /// Adds a Fechar group whose button closes the parent form, and a Principal group holding
        /// the export button.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage) 
        {
            this.myRibbonControl = objRibbonPage.Ribbon;
            RibbonPageGroup objGrupoFechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupoFechar.Tag = "##";
                BarButtonItem objBotao_Fechar = objGrupoFechar.CALTARIX_Criar_Botao_Fechar(null);
                objBotao_Fechar.ItemClick += (e, s) => { this.ParentForm.Close(); };
            RibbonPageGroup objGrupo_Principal = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objGrupo_Principal.Tag = "##";
                BarButtonItem objBotao_Exportar = Funcoes_RibbonControl.Criar_Botao(objGrupo_Principal, "Exportar Arquivo", "barButtonItem_Exportar", eIcones_ImageIndex_16_32.SEM_IMAGEM, eIcones_ImageIndex_16_32.SEM_IMAGEM);
                objBotao_Exportar.ItemClick += ObjBotao_Exportar_ItemClick;
        }

        /// <summary>
        /// Writes to the selected folder with today's date as ddMMyy in the name, overwriting a
        /// same-day file because append is false. Encoding.Default uses the system's default
        /// encoding.
        /// </summary>
        private void ObjBotao_Exportar_ItemClick(object sender, ItemClickEventArgs e)
        {
            XtraFolderBrowserDialog dialog = new XtraFolderBrowserDialog();
            dialog.DialogStyle = FolderBrowserDialogStyle.Compact;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                String caminho = dialog.SelectedPath;
                String nomeArquivo = "\\Exportacao_NFSe_";
                System.IO.StreamWriter out2 = new System.IO.StreamWriter(caminho + nomeArquivo+ DateTime.Now.Date.ToString("ddMMyy") + "_Dominio.txt", false, System.Text.Encoding.Default);

                foreach (DataRow row in dataTable.Rows)
                {
                    // Each row becomes one line of 27 semicolon-separated fields with no trailing
                    // separator. Values are written with ToString and are not quoted, so a
                    // semicolon inside a value adds an extra field. Column names, including "Valo
                    // CRF", must match the result exactly, or the DataRow indexer throws.
                    String linha = "";
                    linha = linha + row["CPF/CNPJ"].ToString() + ";";
                    linha = linha + row["Razão Social"].ToString() + ";";
                    linha = linha + row["UF"].ToString() + ";";
                    linha = linha + row["Município"].ToString() + ";";
                    linha = linha + row["Endereço"].ToString() + ";";
                    linha = linha + row["Número Documento"].ToString() + ";";
                    linha = linha + row["Série"].ToString() + ";";
                    // The date is turned into a string, parsed back with the current culture, and
                    // reformatted as dd/MM/yyyy.
                    linha = linha + Convert.ToDateTime(row["Data"].ToString()).ToString("dd/MM/yyyy") + ";";
                    // Two fixed values sit between the date and CFOP on every line.
                    linha = linha + "0;";
                    linha = linha + "1;";
                    linha = linha + row["CFOP"].ToString() + ";";
                    linha = linha + row["Valor Serviços"].ToString() + ";";
                    linha = linha + row["Valor Descontos"].ToString() + ";";
                    linha = linha + row["Valor Contábil"].ToString() + ";";
                    linha = linha + row["Base de Calculo"].ToString() + ";";
                    linha = linha + row["Alíquota ISS"].ToString() + ";";
                    linha = linha + row["Valor ISS Normal"].ToString() + ";";
                    linha = linha + row["Valor ISS Retido"].ToString() + ";";
                    linha = linha + row["Valor IRRF"].ToString() + ";";
                    linha = linha + row["Valor PIS"].ToString() + ";";
                    linha = linha + row["Valor COFINS"].ToString() + ";";
                    linha = linha + row["Valor CSLL"].ToString() + ";";
                    linha = linha + row["Valo CRF"].ToString() + ";";
                    linha = linha + row["Valor INSS"].ToString() + ";";
                    linha = linha + row["Código do Item"].ToString() + ";";
                    linha = linha + row["Quantidade"].ToString() + ";";
                    linha = linha + row["Valor Unitário"].ToString();
                    out2.WriteLine(linha);
                }

                // Flush and Close run before the success message, so the message appears only once
                // the file has been written.
                out2.Flush();
                out2.Close();
                Util.Mensagem.Exibir_Aviso("Arquivo gerado com sucesso!");
            }
        }
    }
}
