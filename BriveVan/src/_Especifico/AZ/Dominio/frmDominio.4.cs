/*
 * Builds the Domínio export file for one branch and period, shows a per-note log of the run, and
 * lets the user edit the two accumulator tables. Load wires the buttons, fills the filters,
 * restores the saved output folder, creates the log table and binds the accumulator grids.
 * Generating checks the branch and folder, then Gerar_DOMINIO clears the log, subscribes to static
 * progress and log events, indexes the period's entry documents by note number and calls
 * Montar_Blocos. Each log event becomes a grid row enriched from that index. The accumulator grids
 * save each edited cell straight to the database.
 */
using CALTARIX.Funcoes;
using BriveVan.Componentes;
using BriveVan.Objetos;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using BriveVan.Objetos.DOMINIO;
using CALTARIX.Dominio.Std;
using BriveVan.Negocios.DFe;

namespace BriveVan._Especifico.AZ.Dominio
{
    public partial class frmDominio : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Registry key under which simpleButton_Local_Click stores the chosen output folder and
        /// from which Inicializar_Componentes reads it back. Both must use the same key for the
        /// folder to survive a restart.
        /// </summary>
        private const String sCnt_Chave_Caminho = "Dominio_Caminho";

        /// <summary>
        /// Backing table of gridControl_Log, created in Inicializar_Componentes. Its column names
        /// must match the FieldName of each gridView_Log column. While it is still null,
        /// AdicionarLog ignores calls.
        /// </summary>
        private DataTable _dtLog = null;

        // Documentos de entrada do período, agrupados pelo número da nota e consultados
        // ao preencher o log. Cada nota pode ter vários documentos, por isso o valor é uma lista.
        private Dictionary<string, List<DataRow>> _dictDocumentos_Log = null;

        private String cntMensagem = "Access denied to resource. The access token expired.";

        public frmDominio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Event handlers are attached here rather than in the designer, and only then does
        /// Inicializar_Componentes load data. Nothing is bound or loaded before the form's Load
        /// event.
        /// </summary>
        private void frmDominio_Load(object sender, EventArgs e)
        {
            simpleButton_Local.Click += new EventHandler(simpleButton_Local_Click);
            barButtonItem_Gerar.ItemClick += new ItemClickEventHandler(barButtonItem_Gerar_ItemClick);
            barButtonItem_Bloco_0500.ItemClick += new ItemClickEventHandler(barButtonItem_Bloco_0500_ItemClick);

            this.Inicializar_Componentes();
        }

        /// <summary>
        /// Opens the form named frmManutencao_Plano_Contas_Contabil from the Fiscal module as a
        /// child of this form's parent.
        /// </summary>
        private void barButtonItem_Bloco_0500_ItemClick(object sender, ItemClickEventArgs e)
        {
            Util.Abrir_Formulario_Filho(this.ParentForm, "Fiscal", "frmManutencao_Plano_Contas_Contabil", false);
        }
        /// <summary>
        /// The checks run in order: a branch must be chosen, an output folder must be set, and the
        /// user must confirm. Any failed check returns before the log is touched. The busy
        /// indicator started by Iniciar is ended with Descansar in both outcomes, before the result
        /// message appears.
        /// </summary>
        private void barButtonItem_Gerar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A null Filial means no single branch is selected. The file is built for one branch
            // at a time, and Gerar_DOMINIO reads Filial.ID without checking it for null.
            if (uscFiltro_Filial_searchLookUpEdit_Filial.Filial == null)
            {
                Util.Mensagem.Exibir_Aviso("O arquivo DOMÍNIO não pode ser gerado para todas as filiais. Selecione uma filial e gere os arquivos separadamente.");
                return;
            }

            // A path of only spaces counts as empty. Otherwise the text is passed unchanged to
            // GerarArquivo.
            if (textEdit_Local.Text.Trim() == String.Empty)
            {
                Util.Mensagem.Exibir_Aviso("Informe o local para geração do arquivo.");
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma geração do arquivo?") == DialogResult.Yes)
            {
                Util.Trabalho.Iniciar(true);

                if (Gerar_DOMINIO())
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Informacao("Arquivo DOMÍNIO gerado com sucesso.");
                }
                else
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Erro("Não foi possível gerar o arquivo DOMÍNIO.");
                }
            }
        }
        /// <summary>
        /// Stores the chosen folder with a trailing backslash so a file name can be appended
        /// directly, e.g. C:\Saida becomes C:\Saida\. It then saves the folder to the registry so
        /// the next load restores it.
        /// </summary>
        private void simpleButton_Local_Click(object sender, EventArgs e)
        {
            folderBrowserDialog_Local.Description = "Selecione o local onde o arquivo do SPED deve ser gerado.";
            if (folderBrowserDialog_Local.ShowDialog() == DialogResult.OK)
            {
                textEdit_Local.Text = folderBrowserDialog_Local.SelectedPath;

                if (Texto.Pegar_Direita(textEdit_Local.Text, 1) != "\\")
                    textEdit_Local.Text += "\\";

                BriveVan.Componentes.Util.Registro.Setar(sCnt_Chave_Caminho, textEdit_Local.Text.Trim());
            }
        }

        /// <summary>
        /// Order matters here. The branch filter uses a connection that is closed right after
        /// loading. The log table is bound before any generation can add rows. The accumulator
        /// lookup is loaded before the suffix grid so its Acumulador column can show codes instead
        /// of ids.
        /// </summary>
        private void Inicializar_Componentes()
        {
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            uscFiltro_Filial_searchLookUpEdit_Filial.Carregar(objConexao);

            objConexao.Fechar();
            objConexao = null;

            // Both dates start at today. Carregar_Documentos_Log widens whatever dates are chosen
            // to whole days, from 00:00:00 to 23:59:59.
            evranoPeriodo_Periodo.CALTARIX_Exibir_CheckEdit = false;
            evranoPeriodo_Periodo.CALTARIX_Data_Inicial = DateTime.Now;
            evranoPeriodo_Periodo.CALTARIX_Data_Final = DateTime.Now;

            simpleButton_Local.Image = CALTARIX.Resources.Icones_16.Buscar;

            this.ribbon_SPED.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            this.ribbon_SPED.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // Adds a close button to the first ribbon page and wires it to close the form.
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(this.ribbon_SPED.Pages[0]).ItemClick += new ItemClickEventHandler(Fechar_ItemClick);

            barButtonItem_Contabilista.ImageIndex = 51;
            barButtonItem_Contabilista.LargeImageIndex = 51;
            barButtonItem_Gerar.ImageIndex = 10;
            barButtonItem_Gerar.LargeImageIndex = 10;

            // Restores the folder saved under sCnt_Chave_Caminho. The designer makes this field
            // read-only, so the folder button is the only way the user can change it.
            textEdit_Local.Text = BriveVan.Componentes.Util.Registro.Pegar(sCnt_Chave_Caminho);

            // Columns get the same names as the FieldName values in gridView_Log. DataEmissao is
            // typed DateTime so the grid's dd/MM/yyyy display format applies. It stays DBNull when
            // a note's emission date is ambiguous.
            _dtLog = new DataTable();
            _dtLog.Columns.Add("Status", typeof(string));
            _dtLog.Columns.Add("NotaFiscal", typeof(string));
            _dtLog.Columns.Add("Mensagem", typeof(string));
            _dtLog.Columns.Add("Atencao", typeof(string));
            _dtLog.Columns.Add("Modelo", typeof(string));
            _dtLog.Columns.Add("Categoria", typeof(string));
            _dtLog.Columns.Add("DataEmissao", typeof(DateTime));
            _dtLog.Columns.Add("Fornecedor", typeof(string));
            gridControl_Log.DataSource = _dtLog;

            // Mesma configuração de colunas de Acumulador e Acumulador x Sufixo.
            var atributosAcumulador = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };

            // Acumulador Domínio
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Acumulador, atributosAcumulador);
            // Only these fields are listed as editable. doacc_id is left out because it is the key
            // that every update and delete uses.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Acumulador,
                "doacc_codigo_acumulador", "doacc_conta_debito", "doacc_conta_credito", "doacc_codigo_historico");
            // The handler writes each cell change to the database at once; there is no separate
            // save step.
            gridView_Acumulador.CellValueChanged += GridView_Acumulador_CellValueChanged;
            // The designer names these buttons _Material, but here they add and remove rows of
            // Dominio_Acumulador_Conta.
            barButtonItem_Adicionar_Material.ItemClick += BarButtonItem_Adicionar_Acumulador_ItemClick;
            barButtonItem_Remover_Material.ItemClick += BarButtonItem_Remover_Acumulador_ItemClick;

            // Acumulador × Sufixo Domínio
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Acumulador_Sufixo, atributosAcumulador);
            // doca_doacc_id is the alias given to doac_doacc_id in Carregar_Grid_Acumulador_Sufixo
            // and is also the FieldName of the lookup column. The query alias, the column and this
            // list must stay in step.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Acumulador_Sufixo,
                "doac_empresa", "doac_cfop", "doac_sufixo", "doac_descricao", "doac_reg_100_codigo_grupo", "doca_doacc_id");
            gridView_Acumulador_Sufixo.CellValueChanged += GridView_AcumSufixo_CellValueChanged;
            barButtonItem1.ItemClick += BarButtonItem_Adicionar_AcumSufixo_ItemClick;
            barButtonItem2.ItemClick += BarButtonItem_Remover_AcumSufixo_ItemClick;

            // The lookup source is loaded first so the suffix grid's Acumulador column can resolve
            // stored ids to codes when its data arrives.
            Carregar_RepositoryItem_Acumulador();
            Carregar_Grid_Acumulador();
            Carregar_Grid_Acumulador_Sufixo();
        }

        private void Fechar_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Matches the Status_LogDominio event signature and forwards each message unchanged to
        /// AdicionarLog.
        /// </summary>
        private void ClsArquivo_Dominio_Log(string sStatus, string sNotaFiscal, string sMensagem)
        {
            AdicionarLog(sStatus, sNotaFiscal, sMensagem);
        }

        /// <summary>
        /// Adiciona uma entrada no log do grid.
        /// </summary>
        public void AdicionarLog(string status, string notaFiscal, string mensagem)
        {
            // Calls that arrive before Inicializar_Componentes has built the table are dropped.
            if (_dtLog == null)
                return;

            // When called from another thread, the whole call is re-run through Invoke on the
            // grid's thread. The DataTable bound to the grid is therefore only changed on that
            // thread.
            if (gridControl_Log.InvokeRequired)
            {
                gridControl_Log.Invoke(new Action(() => AdicionarLog(status, notaFiscal, mensagem)));
                return;
            }

            DataRow dr = _dtLog.NewRow();
            dr["Status"] = status;
            dr["NotaFiscal"] = notaFiscal;
            dr["Mensagem"] = mensagem;
            // Aviso em coluna própria para qualquer status diferente de OK.
            dr["Atencao"] = string.Equals(status, "OK", StringComparison.OrdinalIgnoreCase)
                ? string.Empty
                : "⚠";
            // Enrichment runs before the row is added, so Fornecedor, Modelo, Categoria and
            // DataEmissao are already set when the grid first shows the row. For a note with no
            // matching document these stay empty.
            Preencher_Dados_Documento(dr);
            _dtLog.Rows.Add(dr);

            if (gridControl_Log.InvokeRequired)
            {
                gridControl_Log.Invoke(new Action(() =>
                {
                    gridControl_Log.RefreshDataSource();
                    gridView_Log.MoveLast();
                }));
            }
            else
            {
                // MoveLast keeps the newest entry in view as rows accumulate.
                gridControl_Log.RefreshDataSource();
                gridView_Log.MoveLast();
            }
        }

        /// <summary>
        /// Returns the result of GerarArquivo. The log index must be built before Montar_Blocos,
        /// because the log events raised during it call AdicionarLog, which reads
        /// _dictDocumentos_Log.
        /// </summary>
        private Boolean Gerar_DOMINIO()
        {
            BLC_Dominio objBlocos = new BLC_Dominio();
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsFilial objFilial = new clsFilial(Util.Sessao.Sessao_Atual, objConexao);

            // Filial is not null here because barButtonItem_Gerar_ItemClick returns before calling
            // this method when it is.
            objFilial.ID = uscFiltro_Filial_searchLookUpEdit_Filial.Filial.ID;
            objFilial.Carregar();

            // Clearing the log and refreshing the grid first makes each run show only its own
            // entries.
            if (_dtLog != null)
                _dtLog.Clear();
            gridControl_Log.RefreshDataSource();

            // The events are reached through the class name, so handlers added on one run are
            // still there on the next. Removing before adding keeps a single subscription of each,
            // so a second run does not log every line twice.
            clsArquivo_Dominio.Status_MontaDominio -= ClsArquivo_Dominio_Status_MontaDominio;
            clsArquivo_Dominio.Status_LogDominio -= ClsArquivo_Dominio_Log;
            clsArquivo_Dominio.Status_MontaDominio += ClsArquivo_Dominio_Status_MontaDominio;
            clsArquivo_Dominio.Status_LogDominio += ClsArquivo_Dominio_Log;

            // The index is reset first so that a failed load leaves no index from a previous
            // period. Preencher_Dados_Documento then skips enrichment.
            _dictDocumentos_Log = null;
            try
            {
                _dictDocumentos_Log = Carregar_Documentos_Log(
                    objFilial,
                    evranoPeriodo_Periodo.CALTARIX_Data_Inicial,
                    evranoPeriodo_Periodo.CALTARIX_Data_Final);
            }
            catch (Exception ex)
            {
                // A failure here only loses the extra log columns. The warning row gets the ⚠ mark
                // because its status is not OK, and generation still continues.
                AdicionarLog("AVISO", string.Empty, "Não foi possível carregar Modelo/Categoria/Emissão para o log. O arquivo não é afetado: " + ex.Message);
            }

            // Builds the blocks into objBlocos from the branch, the period, the accounting-block
            // flag, an optional single note number and the four document-type flags. The
            // repository method is passed as a delegate, not called here.
            clsArquivo_Dominio.Montar_Blocos(
                objConexao,
                objBlocos,
                objFilial,
                evranoPeriodo_Periodo.CALTARIX_Data_Inicial,
                evranoPeriodo_Periodo.CALTARIX_Data_Final,
                checkEdit_Bloco_Lancamento_Contabil.Checked,
                textEdit_Numero_Nota.Text.Trim(),
                Repositorio_DFe_Terceiros.Pegar_Conteudo_XML_Nota_Terceiros,
                checkEdit_Processar_NFe.Checked,
                checkEdit_Processar_CTe.Checked,
                checkEdit_Processar_NFSe.Checked,
                checkEdit_Processar_Outros.Checked
            );

            // Writes to the folder chosen by the user, which simpleButton_Local_Click stores with
            // a trailing backslash.
            return objBlocos.GerarArquivo(textEdit_Local.Text);
        }

        /// <summary>
        /// Arrays are checked in order and the first match wins. 28 appears in both
        /// arrFimo_Servicos and arrFimo_Conta_Consumo, so it is labelled Serviços Gerais. Codes are
        /// compared as exact strings, so 1 and 01 each need their own entry, and a code in none of
        /// the arrays yields Não Identificado.
        /// </summary>
        private static string Classificar_Categoria(string sFimo)
        {
            if (arrFimo_Mercadorias.Contains(sFimo))    return "📦 Mercadorias";
            if (arrFimo_Servicos.Contains(sFimo))       return "🔧 Serviços Gerais";
            if (arrFimo_Transporte.Contains(sFimo))     return "🚚 Transporte";
            if (arrFimo_Bilhete.Contains(sFimo))        return "🎫 Bilhete de Passagem";
            if (arrFimo_Conta_Consumo.Contains(sFimo))  return "⚡ Conta de Consumo";
            if (arrFimo_Outros.Contains(sFimo))         return "📋 Outros Documentos";

            return "❓ Não Identificado";
        }

        /// <summary>
        /// Turns the processing model returned by clsArquivo_Dominio into a label. Every value
        /// other than NFe, CTe and NFSe is shown as Outros.
        /// </summary>
        private static string Classificar_Modelo(string sFimo)
        {
            switch (clsArquivo_Dominio.Classificar_Modelo_Processamento(sFimo))
            {
                case clsArquivo_Dominio.eModelo_Processamento.NFe:  return "NF-e";
                case clsArquivo_Dominio.eModelo_Processamento.CTe:  return "CT-e";
                case clsArquivo_Dominio.eModelo_Processamento.NFSe: return "NFS-e";
                default:                                            return "Outros";
            }
        }

        /// <summary>
        /// Busca os documentos de entrada do período, já com o participante resolvido
        /// (CNPJ/CPF ou cod+nome).
        /// </summary>
        private Dictionary<string, List<DataRow>> Carregar_Documentos_Log(clsFilial objFilial, DateTime dData_Inicio, DateTime dData_Final)
        {
            // Uses its own connection, which is closed in finally even if the query throws. The
            // exception then reaches Gerar_DOMINIO, which logs it as a warning.
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet objDataSet;

            try
            {
                StringBuilder sbSql = new StringBuilder();
                // ISNULL turns a missing customer key into an empty string. The loop below tests
                // that string to choose between the distributor and the customer.
                sbSql.Append("SELECT fiin_code, fiin_fimo_fkey, fiin_date, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, ");
                sbSql.Append("    dist_docu_01, dist_code, dist_desc, cust_docu_01, cust_code, cust_desc ");
                sbSql.Append("FROM Fiscal_Document_In ");
                sbSql.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
                // The distributor join is INNER, so only documents with a matching distributor are
                // returned. The customer join is LEFT, so documents without a customer still
                // appear.
                sbSql.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
                // Dates are formatted as whole days. A single-day period covers 00:00:00 to
                // 23:59:59 of that day, whatever time the period control holds.
                sbSql.AppendFormat(
                    "WHERE fiin_in___date BETWEEN '{0}' AND '{1}' ",
                    dData_Inicio.ToString("yyyy-MM-dd 00:00:00"),
                    dData_Final.ToString("yyyy-MM-dd 23:59:59"));
                // The branch ID is written as a quoted literal, with any single quotes doubled.
                sbSql.AppendFormat("    AND fiin_site = '{0}'", Convert.ToString(objFilial.ID)?.Replace("'", "''"));

                objDataSet = objConexao.Carregar_DataSet(sbSql.ToString());
            }
            finally
            {
                objConexao.Fechar();
                objConexao = null;
            }

            DataTable dtb_Documentos = objDataSet.Tables[0];
            // These extra columns are filled per row below. Preencher_Dados_Documento compares
            // Participante with the Fornec token of a log message and shows Participante_Nome.
            dtb_Documentos.Columns.Add("Participante", typeof(string));
            dtb_Documentos.Columns.Add("Participante_Nome", typeof(string));

            Dictionary<string, List<DataRow>> dicRetorno = new Dictionary<string, List<DataRow>>();

            foreach (DataRow drDocumento in dtb_Documentos.Rows)
            {
                // An empty Cust_Pkey means the document has no customer, so the distributor
                // identifies the participant. For example, no customer, an empty cleaned document
                // and dist_code 42 give FOR42. With a customer the same fallback uses the prefix
                // CLI.
                if (drDocumento["Cust_Pkey"].ToString().Trim() == string.Empty)
                {
                    string sDocumento = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(drDocumento["dist_docu_01"].ToString());
                    drDocumento["Participante"] = sDocumento == string.Empty ? ("FOR" + drDocumento["dist_code"].ToString()) : sDocumento;
                    drDocumento["Participante_Nome"] = drDocumento["dist_desc"].ToString().Trim();
                }
                else
                {
                    string sDocumento = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(drDocumento["cust_docu_01"].ToString());
                    drDocumento["Participante"] = sDocumento == string.Empty ? ("CLI" + drDocumento["cust_code"].ToString()) : sDocumento;
                    drDocumento["Participante_Nome"] = drDocumento["cust_desc"].ToString().Trim();
                }

                // Keys use the normalized number, so 000123 and 123 land in the same list. Several
                // documents sharing one number are kept together in that list.
                string sNumero = Normalizar_Numero_Nota(drDocumento["fiin_code"].ToString());
                if (!dicRetorno.ContainsKey(sNumero))
                    dicRetorno[sNumero] = new List<DataRow>();
                dicRetorno[sNumero].Add(drDocumento);
            }

            return dicRetorno;
        }

        /// <summary>
        /// Looks up the log row's note in the index and fills Fornecedor, Modelo, Categoria and
        /// DataEmissao. It does nothing when the index was not loaded or the note is absent.
        /// </summary>
        private void Preencher_Dados_Documento(DataRow drLog)
        {
            if (_dictDocumentos_Log == null)
                return;

            List<DataRow> lstDocumento;
            if (!_dictDocumentos_Log.TryGetValue(Normalizar_Numero_Nota(drLog["NotaFiscal"].ToString()), out lstDocumento))
                return;

            // Quando houver mais de um documento da mesma nota, prioriza os cujo participante
            // bate com o Fornec informado na mensagem.
            Match objFornec = Regex.Match(drLog["Mensagem"].ToString(), @"Fornec:\s*([^|\s]+)");
            // The regex takes the text after Fornec: up to a pipe or whitespace, so 'Fornec: FOR42
            // | ...' gives FOR42. If no document matches that value, all documents of the note are
            // kept.
            if (objFornec.Success)
            {
                var lstFiltrados = lstDocumento
                    .Where(d => d["Participante"].ToString() == objFornec.Groups[1].Value)
                    .ToList();
                if (lstFiltrados.Count > 0)
                    lstDocumento = lstFiltrados;
            }

            // Values from several documents are deduplicated and joined with ' / '. Documents of
            // models NF-e and CT-e, for example, show 'NF-e / CT-e'.
            drLog["Fornecedor"] = string.Join(" / ",
                lstDocumento.Select(d => d["Participante_Nome"].ToString()).Distinct());

            List<string> lstFimo = lstDocumento.Select(d => d["fiin_fimo_fkey"].ToString().Trim()).ToList();
            drLog["Modelo"] = string.Join(" / ", lstFimo.Select(Classificar_Modelo).Distinct());
            drLog["Categoria"] = string.Join(" / ", lstFimo.Select(Classificar_Categoria).Distinct());

            // Mais de uma emissao na mesma nota vira ambiguo e e omitido em vez de chutar.
            List<DateTime> lstEmissao = lstDocumento
                .Where(d => d["fiin_date"] != DBNull.Value)
                .Select(d => Convert.ToDateTime(d["fiin_date"]).Date)
                .Distinct()
                .ToList();
            // Times are dropped with .Date before Distinct, so two documents issued on the same
            // day count as one date.
            if (lstEmissao.Count == 1)
                drLog["DataEmissao"] = lstEmissao[0];
        }

        /// <summary>
        /// Remove os zeros iniciais do numero da nota, tornando o cruzamento
        /// independente de como a nota foi escrita.
        /// </summary>
        private static string Normalizar_Numero_Nota(string sNumero)
        {
            // Null becomes empty, then spaces and leading zeros are trimmed. ' 000450 ' becomes
            // 450, and 000 or an empty string becomes 0, so an all-zero number still gets a key.
            string sRetorno = (sNumero ?? "").Trim().TrimStart('0');
            return sRetorno == string.Empty ? "0" : sRetorno;
        }

        /// <summary>
        /// A positive current value drives the progress bar, which starts with the reported maximum
        /// when none is running. A later event that reports a different maximum uses the
        /// three-argument update to pass it on. Zero or a negative value ends the progress bar and
        /// shows the message as a notice.
        /// </summary>
        private void ClsArquivo_Dominio_Status_MontaDominio(string sMensagem, Int32 iProgresso_Atual, Int32 iProgresso_Maximo)
        {
            if (iProgresso_Atual > 0)
            {
                if (Util.Trabalho.Progresso.Maximo == 0)
                    Util.Trabalho.Progresso.Iniciar(iProgresso_Maximo, false);

                if (iProgresso_Maximo == Util.Trabalho.Progresso.Maximo)
                    Util.Trabalho.Progresso.Atualizar(sMensagem, iProgresso_Atual);
                else
                    Util.Trabalho.Progresso.Atualizar(sMensagem, iProgresso_Atual, iProgresso_Maximo);
            }
            else
            {
                Util.Trabalho.Progresso.Descansar();
                Util.Trabalho.Atualizar_Aviso(sMensagem, true);
            }
        }

        // ===== Acumuladores do Domínio =====

        private void Carregar_RepositoryItem_Acumulador()
        {
            // Loads the id and code of every row in Dominio_Acumulador_Conta as the lookup source
            // of the suffix grid's Acumulador column. The code is shown and the id is stored. An
            // empty NullText shows a blank cell for rows with no accumulator.
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet objDataSet = objConexao.Carregar_DataSet(
                "SELECT doacc_id, doacc_codigo_acumulador FROM Dominio_Acumulador_Conta ORDER BY doacc_codigo_acumulador");
            objConexao.Fechar();
            objConexao = null;

            repositoryItemSearchLookUpEdit1.DataSource = objDataSet.Tables[0];
            repositoryItemSearchLookUpEdit1.DisplayMember = "doacc_codigo_acumulador";
            repositoryItemSearchLookUpEdit1.ValueMember = "doacc_id";
            repositoryItemSearchLookUpEdit1.NullText = string.Empty;
        }

        private void Carregar_Grid_Acumulador()
        {
            // Each load binds a new table, so after every add or remove the grid reflects the
            // database.
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet objDataSet = objConexao.Carregar_DataSet(
                "SELECT doacc_id, doacc_codigo_acumulador, doacc_conta_debito, doacc_conta_credito, doacc_codigo_historico " +
                "FROM Dominio_Acumulador_Conta ORDER BY doacc_codigo_acumulador");
            objConexao.Fechar();
            objConexao = null;

            gridControl_Acumulador.DataSource = objDataSet.Tables[0];
        }

        private void Carregar_Grid_Acumulador_Sufixo()
        {
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The alias doca_doacc_id must match gridColumn12's FieldName and the editable-field
            // list in Inicializar_Componentes.
            DataSet objDataSet = objConexao.Carregar_DataSet(
                "SELECT doac_id, doac_empresa, doac_cfop, doac_sufixo, doac_descricao, doac_reg_100_codigo_grupo, doac_doacc_id AS doca_doacc_id " +
                "FROM Dominio_Acumulador ORDER BY doac_cfop, doac_sufixo");
            objConexao.Fechar();
            objConexao = null;

            gridControl_Acumulador_Sufixo.DataSource = objDataSet.Tables[0];
        }

        /// <summary>
        /// Writes all four fields of the edited row, not only the changed cell. Rows without an id
        /// are skipped.
        /// </summary>
        private void GridView_Acumulador_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView grid = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            DataRowView drv = (DataRowView)grid.GetRow(e.RowHandle);
            if (drv == null) return;

            String strId = drv["doacc_id"]?.ToString() ?? String.Empty;
            if (string.IsNullOrWhiteSpace(strId)) return;

            // Empty cells (DBNull) are stored as 0.
            Int32 iCodigoAcumulador = drv["doacc_codigo_acumulador"] == DBNull.Value ? 0 : Convert.ToInt32(drv["doacc_codigo_acumulador"]);
            Int32 iContaDebito = drv["doacc_conta_debito"] == DBNull.Value ? 0 : Convert.ToInt32(drv["doacc_conta_debito"]);
            Int32 iContaCredito = drv["doacc_conta_credito"] == DBNull.Value ? 0 : Convert.ToInt32(drv["doacc_conta_credito"]);
            Int32 iCodigoHistorico = drv["doacc_codigo_historico"] == DBNull.Value ? 0 : Convert.ToInt32(drv["doacc_codigo_historico"]);

            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // The four values are integers, so they are written without quotes. Only the id is
                // quoted, with any single quotes doubled.
                string sql = string.Format(@"UPDATE Dominio_Acumulador_Conta SET
                    doacc_codigo_acumulador = {0},
                    doacc_conta_debito      = {1},
                    doacc_conta_credito     = {2},
                    doacc_codigo_historico  = {3}
                    WHERE doacc_id = '{4}'",
                    iCodigoAcumulador, iContaDebito, iContaCredito, iCodigoHistorico, strId.Replace("'", "''"));
                objConexao.Executar_Sql(sql);
            }
            catch (Exception ex)
            {
                Util.Mensagem.Exibir_Erro("Erro ao salvar Acumulador: " + ex.Message);
            }
            finally
            {
                objConexao.Fechar();
                objConexao = null;
            }
        }

        /// <summary>
        /// Copies the edited row into a clsDominio_Acumulador and saves it, storing empty cells as
        /// 0. doca_doacc_id, the lookup's stored doacc_id, goes to Codigo_Acumulador. The
        /// conversions run inside the try, so a conversion error appears as a save error message.
        /// </summary>
        private void GridView_AcumSufixo_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView grid = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            DataRowView drv = (DataRowView)grid.GetRow(e.RowHandle);
            if (drv == null) return;

            String strId = drv["doac_id"]?.ToString() ?? String.Empty;
            if (string.IsNullOrWhiteSpace(strId)) return;

            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                var obj = new clsDominio_Acumulador(Util.Sessao.Sessao_Atual, objConexao);
                obj.ID = strId;
                obj.Empresa = drv["doac_empresa"] == DBNull.Value ? 0 : Convert.ToInt32(drv["doac_empresa"]);
                obj.CFOP = drv["doac_cfop"] == DBNull.Value ? 0 : Convert.ToInt32(drv["doac_cfop"]);
                obj.Sufixo = drv["doac_sufixo"] == DBNull.Value ? 0 : Convert.ToInt32(drv["doac_sufixo"]);
                obj.doca_reg_100_codigo_grupo = drv["doac_reg_100_codigo_grupo"] == DBNull.Value ? 0 : Convert.ToInt32(drv["doac_reg_100_codigo_grupo"]);
                obj.Codigo_Acumulador = drv["doca_doacc_id"] == DBNull.Value ? 0 : Convert.ToInt32(drv["doca_doacc_id"]);
                obj.Salvar();
            }
            catch (Exception ex)
            {
                Util.Mensagem.Exibir_Erro("Erro ao salvar Acumulador X Sufixo: " + ex.Message);
            }
            finally
            {
                objConexao.Fechar();
                objConexao = null;
            }
        }

        /// <summary>
        /// Inserts a row with all four values set to 0, then reloads both the grid and the lookup
        /// so the new accumulator is also offered in the suffix tab. The reloads run even if the
        /// insert failed.
        /// </summary>
        private void BarButtonItem_Adicionar_Acumulador_ItemClick(object sender, ItemClickEventArgs e)
        {
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                objConexao.Executar_Sql(
                    "INSERT INTO Dominio_Acumulador_Conta (doacc_codigo_acumulador, doacc_conta_debito, doacc_conta_credito, doacc_codigo_historico) VALUES (0, 0, 0, 0)");
            }
            catch (Exception ex)
            {
                Util.Mensagem.Exibir_Erro("Erro ao adicionar Acumulador: " + ex.Message);
            }
            finally
            {
                objConexao.Fechar();
                objConexao = null;
            }

            Carregar_Grid_Acumulador();
            Carregar_RepositoryItem_Acumulador();
        }

        /// <summary>
        /// Acts on the focused row. A row without an id, or a declined confirmation, leaves the
        /// table untouched.
        /// </summary>
        private void BarButtonItem_Remover_Acumulador_ItemClick(object sender, ItemClickEventArgs e)
        {
            var drv = (DataRowView)gridView_Acumulador.GetFocusedRow();
            if (drv == null) return;

            String strId = drv["doacc_id"]?.ToString() ?? String.Empty;
            if (string.IsNullOrWhiteSpace(strId)) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão do Acumulador?") != DialogResult.Yes)
                return;

            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                objConexao.Executar_Sql("DELETE FROM Dominio_Acumulador_Conta WHERE doacc_id = '" + strId.Replace("'", "''") + "'");
            }
            catch (Exception ex)
            {
                Util.Mensagem.Exibir_Erro("Erro ao remover Acumulador: " + ex.Message);
            }
            finally
            {
                objConexao.Fechar();
                objConexao = null;
            }

            // The lookup is reloaded too, so the suffix tab stops offering the removed id.
            Carregar_Grid_Acumulador();
            Carregar_RepositoryItem_Acumulador();
        }

        /// <summary>
        /// Saves a new clsDominio_Acumulador with no fields set, then reloads the grid so the new
        /// row appears for editing.
        /// </summary>
        private void BarButtonItem_Adicionar_AcumSufixo_ItemClick(object sender, ItemClickEventArgs e)
        {
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                var obj = new clsDominio_Acumulador(Util.Sessao.Sessao_Atual, objConexao);
                obj.Salvar();
            }
            catch (Exception ex)
            {
                Util.Mensagem.Exibir_Erro("Erro ao adicionar Acumulador X Sufixo: " + ex.Message);
            }
            finally
            {
                objConexao.Fechar();
                objConexao = null;
            }

            Carregar_Grid_Acumulador_Sufixo();
        }

        /// <summary>
        /// Follows the same steps as the accumulator removal, but against Dominio_Acumulador. The
        /// lookup source is not reloaded because it comes from the other table.
        /// </summary>
        private void BarButtonItem_Remover_AcumSufixo_ItemClick(object sender, ItemClickEventArgs e)
        {
            var drv = (DataRowView)gridView_Acumulador_Sufixo.GetFocusedRow();
            if (drv == null) return;

            String strId = drv["doac_id"]?.ToString() ?? String.Empty;
            if (string.IsNullOrWhiteSpace(strId)) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão do registro?") != DialogResult.Yes)
                return;

            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                objConexao.Executar_Sql("DELETE FROM Dominio_Acumulador WHERE doac_id = '" + strId.Replace("'", "''") + "'");
            }
            catch (Exception ex)
            {
                Util.Mensagem.Exibir_Erro("Erro ao remover Acumulador X Sufixo: " + ex.Message);
            }
            finally
            {
                objConexao.Fechar();
                objConexao = null;
            }

            Carregar_Grid_Acumulador_Sufixo();
        }
    }
}
