/*
 * Shows the DDA boletos stored for one filial's CNPJ in a vencimento range, classified against
 * payable titles, and lets the user link, ignore or undo them. Atualizar loads the data through
 * DDA_Boletos.Classificar and DDA_Busca.Canais and stores it in three list fields. Aplicar_Mostrar
 * filters myBoletos by the Mostrar combo, binds the result and rebuilds the summary label.
 * Mostrar_Candidatos then shows the candidates whose Boleto_ID matches the focused boleto. Each
 * action checks a permission through Possui_Diretiva, calls the backend and then runs Atualizar,
 * so the grid is always re-read from storage instead of being patched in memory.
 */
using CALTARIX;
using BriveVan._Util;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar;
using BriveVan.Negocios.Integracao.Bancos;
using static BriveVan.Negocios.Integracao.Bancos.DDA_Boletos;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Financeiro.DDA
{
    /// <summary>
    /// Os boletos do DDA guardados para o CNPJ da filial, com os títulos candidatos de cada um, para
    /// vincular, ignorar e desfazer. A baixa efetiva fica na consulta do envio ao banco.
    /// </summary>
    public partial class frmBoletos_DDA : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region "Variáveis Locais"

        /// <summary>
        /// Stays false until the Shown handler has loaded the filial lookup. The combo and filial
        /// handlers check it, so the SelectedIndex = 0 set in Inicializar_Componentes and the first
        /// filial value do not start Aplicar_Mostrar or Atualizar before the form is ready.
        /// </summary>
        private bool myCarregado;
        /// <summary>
        /// The full classified list for the current filial and period. Atualizar replaces it as a
        /// whole. The grid is bound to a filtered copy of it, which is why the group caption can
        /// show both counts.
        /// </summary>
        private List<Boleto_Classificado> myBoletos = new List<Boleto_Classificado>();
        /// <summary>
        /// Candidates for every boleto in myBoletos, in one list. Mostrar_Candidatos picks the ones
        /// for the focused boleto by Boleto_ID.
        /// </summary>
        private List<Candidato> myCandidatos = new List<Candidato>();
        /// <summary>
        /// Bank API channels with DDA for the filial. An empty list turns the summary label into an
        /// alert and changes its text through Descrever_Canais.
        /// </summary>
        private List<Negocios.Integracao.Bancos.DDA_Busca.Canal> myCanais = new List<Negocios.Integracao.Bancos.DDA_Busca.Canal>();

        /// <summary>
        /// Permission key that Possui_Diretiva registers in clsRestricoes before each validation.
        /// </summary>
        private const string cntDiretiva = "DRTV_FIN_PAGAR_DDA";
        /// <summary>
        /// Source label passed to every linking call: batch, dialog and candidate double click.
        /// </summary>
        private const string cntFonte = "Boletos DDA";
        /// <summary>
        /// Default vencimento window, set once at start. If today is the 10th, the start is the 5th
        /// and the end is 60 days after the 10th.
        /// </summary>
        private const int cntDias_Antes = 5;
        private const int cntDias_Depois = 60;

        /// <summary>
        /// Keys of the Mostrar combo items, matched in Mostra. SEM_TITULO is also used in
        /// Aplicar_Mostrar as a class name in the summary list, so the key and the class value must
        /// stay equal.
        /// </summary>
        private const string cntMostrar_Resolver = "RESOLVER";
        private const string cntMostrar_Sugeridos = "SUGERIDOS";
        private const string cntMostrar_Conferir = "CONFERIR";
        private const string cntMostrar_Sem_Titulo = "SEM_TITULO";
        private const string cntMostrar_Vinculados = "VINCULADOS";
        private const string cntMostrar_Ignorados = "IGNORADOS";
        private const string cntMostrar_Liquidados = "LIQUIDADOS";
        private const string cntMostrar_Todos = "TODOS";

        #endregion

        #region "Construtor"

        /// <summary>
        /// Order matters here: the designer controls exist first, then the handlers are wired, then
        /// defaults are set while myCarregado is still false, and the first load waits for Shown.
        /// </summary>
        public frmBoletos_DDA()
        {
            this.InitializeComponent();

            this.barButtonItem_Buscar_Banco.ItemClick += (s, e) => this.Buscar_Banco();
            this.barButtonItem_Vincular_Sugeridos.ItemClick += (s, e) => this.Vincular_Sugeridos();
            this.barButtonItem_Vincular_Titulo.ItemClick += (s, e) => this.Vincular_Titulo();
            this.barButtonItem_Ignorar.ItemClick += (s, e) => this.Ignorar();
            this.barButtonItem_Desfazer.ItemClick += (s, e) => this.Desfazer();
            this.barButtonItem_Atualizar.ItemClick += (s, e) => this.Atualizar();
            this.barButtonItem_Abrir_Titulo.ItemClick += (s, e) => this.Abrir_Titulo();
            this.barButtonItem_Fechar.ItemClick += (s, e) => this.Close();

            // Each focus change rebuilds the candidate grid. Aplicar_Mostrar also calls
            // Mostrar_Candidatos itself after rebinding the list.
            this.gridView_Boletos.FocusedRowChanged += (s, e) => this.Mostrar_Candidatos();
            this.gridView_Candidatos.DoubleClick += (s, e) => this.Vincular_Candidato();

            // Changing the view only re-filters the loaded list. It does not query the backend
            // again.
            this.comboBoxEdit_Mostrar.SelectedIndexChanged += (s, e) =>
            {
                if (this.myCarregado)
                {
                    this.Aplicar_Mostrar();
                }
            };

            // Changing the filial reloads from the backend, because boletos and channels both
            // depend on the filial.
            this.caltarixFiltro_Filial.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (this.myCarregado)
                {
                    this.Atualizar();
                }
            };

            // Runs before myCarregado is set, so filling the combo and choosing its first item
            // here does not start Aplicar_Mostrar on an empty list.
            this.Inicializar_Componentes();

            // On Shown the filial list is loaded, then the flag is set, then the first load runs.
            // If no filial ends up chosen, Conferir_Filtro shows the warning to choose a filial.
            this.Shown += (s, e) =>
            {
                this.Carregar_Filial();
                this.myCarregado = true;

                this.Atualizar();
            };
        }

        #endregion

        #region "Componentes"

        /// <summary>
        /// Sets up grid styling, the display-text and colour handlers, the default dates and the
        /// Mostrar options.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.labelControl_Resumo.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Informacao, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);

            // Only the boleto grid gets the footer, which shows the Valor sum from the designer,
            // and checkbox selection. The batch actions read the marks from that selection.
            this.gridView_Boletos.CALTARIX_Ajustar_UI(this.Atributos(true));
            this.gridView_Candidatos.CALTARIX_Ajustar_UI(this.Atributos(false));

            // The grid holds codes. Classe is turned into text by DDA_Boletos.Descrever_Classe and
            // Estado by Descrever_Estado. Filtering and sorting still work on the raw values.
            this.gridView_Boletos.CustomColumnDisplayText += (s, e) =>
            {
                if (e.Column == this.gridColumn_Classe)
                {
                    e.DisplayText = DDA_Boletos.Descrever_Classe(e.Value?.ToString());
                }
                else if (e.Column == this.gridColumn_Estado)
                {
                    e.DisplayText = this.Descrever_Estado(e.Value);
                }
            };

            this.gridView_Boletos.RowCellStyle += (s, e) =>
            {
                // Skips rows that are not a Boleto_Classificado, so only real data rows get
                // styled.
                if (!(this.gridView_Boletos.GetRow(e.RowHandle) is Boleto_Classificado objBoleto))
                {
                    return;
                }

                // The three closed classes are painted grey in every cell, which is also what the
                // default view hides.
                if (objBoleto.Classe == "VINCULADO" || objBoleto.Classe == "IGNORADO" || objBoleto.Classe == "LIQUIDADO")
                {
                    e.Appearance.ForeColor = Color.Gray;
                }
                else if (objBoleto.Classe == "SUGERIDO_RAIZ" && e.Column == this.gridColumn_Classe)
                {
                    // SUGERIDO_RAIZ is only bolded in the Situação cell. The other cells of the
                    // row keep the normal font.
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
            };

            this.gridView_Candidatos.CustomColumnDisplayText += (s, e) =>
            {
                // This event gives a list-source index, so it is turned into a row handle to get
                // the Candidato. A negative index maps to -1, no object is found, and the default
                // text stays.
                if (!(this.gridView_Candidatos.GetRow(e.ListSourceRowIndex >= 0 ? this.gridView_Candidatos.GetRowHandle(e.ListSourceRowIndex) : -1) is Candidato objCandidato))
                {
                    return;
                }

                if (e.Column == this.gridColumn_Cand_Nivel)
                {
                    e.DisplayText = this.Descrever_Nivel(objCandidato.Nivel);
                }
                else if (e.Column == this.gridColumn_Cand_Viavel)
                {
                    e.DisplayText = this.Descrever_Viavel(objCandidato);
                }
            };

            this.gridView_Candidatos.RowCellStyle += (s, e) =>
            {
                // Candidates that cannot be linked are greyed, so they match the 'Não, ...' text
                // that Descrever_Viavel puts in the Pode Vincular column.
                if (this.gridView_Candidatos.GetRow(e.RowHandle) is Candidato objCandidato && !objCandidato.Viavel)
                {
                    e.Appearance.ForeColor = Color.Gray;
                }
            };

            this.dateEdit_Inicio.DateTime = DateTime.Today.AddDays(-cntDias_Antes);
            this.dateEdit_Fim.DateTime = DateTime.Today.AddDays(cntDias_Depois);

            // Items are cleared and added in a fixed order. SelectedIndex = 0 selects RESOLVER,
            // which is also the fallback that Aplicar_Mostrar uses when no item is selected.
            this.comboBoxEdit_Mostrar.Properties.Items.Clear();
            this.comboBoxEdit_Mostrar.CALTARIX_Adicionar_Item(cntMostrar_Resolver, "A resolver (tudo menos vinculados, ignorados e liquidados)");
            this.comboBoxEdit_Mostrar.CALTARIX_Adicionar_Item(cntMostrar_Sugeridos, "Sugeridos e código já no título");
            this.comboBoxEdit_Mostrar.CALTARIX_Adicionar_Item(cntMostrar_Conferir, "Mais de um título e divergentes");
            this.comboBoxEdit_Mostrar.CALTARIX_Adicionar_Item(cntMostrar_Sem_Titulo, "Sem título");
            this.comboBoxEdit_Mostrar.CALTARIX_Adicionar_Item(cntMostrar_Vinculados, "Vinculados");
            this.comboBoxEdit_Mostrar.CALTARIX_Adicionar_Item(cntMostrar_Ignorados, "Ignorados");
            this.comboBoxEdit_Mostrar.CALTARIX_Adicionar_Item(cntMostrar_Liquidados, "Liquidados no banco");
            this.comboBoxEdit_Mostrar.CALTARIX_Adicionar_Item(cntMostrar_Todos, "Todos");
            this.comboBoxEdit_Mostrar.SelectedIndex = 0;
        }

        /// <summary>
        /// marcar is true for the boleto grid and false for the candidate grid. It switches both
        /// the footer and the selection checkboxes. All other settings are shared, including a
        /// read-only grid and a per-column auto filter.
        /// </summary>
        private ExtGridView.GridView_Atributos Atributos(bool marcar)
        {
            return new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = marcar ? DefaultBoolean.True : DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = marcar,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true,
            };
        }

        #endregion

        #region "Carregar"

        /// <summary>
        /// Fills the filial lookup from a fresh connection. The error is held until after finally,
        /// so the wait indicator is ended and the connection closed before any error is shown.
        /// </summary>
        private void Carregar_Filial()
        {
            ConexaoSqlClient objConexao = null;
            Exception exErro = null;

            try
            {
                this.CALTARIX_Trabalho_Iniciar();

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                this.caltarixFiltro_Filial.CALTARIX_Carregar(objConexao);
            }
            catch (Exception ex)
            {
                exErro = ex;
            }
            finally
            {
                this.CALTARIX_Trabalho_Descansar();

                // Closes the connection only if it was created and is open, so a failure in the
                // constructor does not cause a second error here.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            if (exErro != null)
            {
                Util.Erros.Processar_Erro(exErro);
            }
        }

        /// <summary>
        /// Returns the trimmed EditValue of the lookup. With no value chosen it returns an empty
        /// string, which Conferir_Filtro rejects. Every backend call and the permission check use
        /// this value.
        /// </summary>
        private string Filial_ID()
        {
            return this.caltarixFiltro_Filial.CALTARIX_Controle_SearchLookUpEdit.EditValue?.ToString().Trim() ?? string.Empty;
        }

        /// <summary>
        /// Checks filial, both dates, then their order, and warns on the first failure. Only the
        /// date parts are compared, so a start and end on the same day is accepted.
        /// </summary>
        private bool Conferir_Filtro()
        {
            if (this.Filial_ID().Length == 0)
            {
                Util.Mensagem.Exibir_Aviso("Escolha a filial.", this);

                return false;
            }

            if (this.dateEdit_Inicio.EditValue == null || this.dateEdit_Fim.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe o período de vencimento.", this);

                return false;
            }

            if (this.dateEdit_Fim.DateTime.Date < this.dateEdit_Inicio.DateTime.Date)
            {
                Util.Mensagem.Exibir_Aviso("O fim do período de vencimento não pode ser anterior ao início.", this);

                return false;
            }

            return true;
        }

        private void Atualizar()
        {
            if (!this.Conferir_Filtro())
            {
                return;
            }

            // Keeps the focused boleto's ID so the focus can be restored after the reload.
            // int.MinValue means that no row was focused.
            int intBoleto_ID = this.Boleto_Focado()?.Boleto_ID ?? int.MinValue;

            Exception exErro = null;
            List<Boleto_Classificado> listBoletos = null;
            List<Candidato> listCandidatos = null;
            List<Negocios.Integracao.Bancos.DDA_Busca.Canal> listCanais = null;

            try
            {
                this.CALTARIX_Trabalho_Iniciar();

                // The ?? means Canais runs only when Classificar returned no error. On any error
                // the method returns below before the lists are assigned, so the null lists are
                // never stored.
                exErro = DDA_Boletos.Classificar(this.Filial_ID(), this.dateEdit_Inicio.DateTime.Date, this.dateEdit_Fim.DateTime.Date, out listBoletos, out listCandidatos)
                         ?? DDA_Busca.Canais(this.Filial_ID(), out listCanais);
            }
            catch (Exception ex)
            {
                exErro = ex;
            }
            finally
            {
                this.CALTARIX_Trabalho_Descansar();
            }

            // On error the fields are left as they were, so the grid keeps showing the previous
            // data.
            if (exErro != null)
            {
                Util.Erros.Processar_Erro_Flyout(exErro, this);

                return;
            }

            this.myBoletos = listBoletos;
            this.myCandidatos = listCandidatos;
            this.myCanais = listCanais;

            // Rebinds the view and rebuilds the summary before focus is restored, because the row
            // can only be found in the newly bound list.
            this.Aplicar_Mostrar();

            if (intBoleto_ID != int.MinValue)
            {
                // A negative result means the boleto is not in the current filter. For example, it
                // became VINCULADO while the view is 'A resolver'. The grid's own focus is then
                // left unchanged.
                int intLinha = this.gridView_Boletos.LocateByValue("Boleto_ID", intBoleto_ID);

                if (intLinha >= 0)
                {
                    this.gridView_Boletos.FocusedRowHandle = intLinha;
                }
            }
        }

        #endregion

        #region "Lista"

        private void Aplicar_Mostrar()
        {
            // If no item is selected, it falls back to RESOLVER, which shows everything except
            // vinculados, ignorados and liquidados.
            string strMostrar = this.comboBoxEdit_Mostrar.CALTARIX_Pegar_Item()?.Chave ?? cntMostrar_Resolver;

            List<Boleto_Classificado> listMostrar = this.myBoletos.Where(x => Mostra(strMostrar, x.Classe)).ToList();

            // Checkbox marks are cleared before each rebind, so they never carry over to another
            // filter or to a reload after an action.
            this.gridView_Boletos.ClearSelection();

            this.gridControl_Boletos.DataSource = listMostrar;

            // The caption counts the filtered list against the whole list. With 12 boletos loaded
            // and 4 shown it reads 'Boletos do DDA (4 de 12)'.
            this.groupControl_Boletos.Text = string.Format("Boletos do DDA ({0} de {1})", listMostrar.Count, this.myBoletos.Count);

            // The channel text always starts the summary, so the user sees a missing DDA channel
            // even when boletos exist.
            string strCanal = Descrever_Canais(this.myCanais);

            this.labelControl_Resumo.CALTARIX_Estilo_Informativo(this.myCanais.Count == 0 ? ExtLabelControl.eTipo_Informativo.Alerta : ExtLabelControl.eTipo_Informativo.Informacao, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);

            if (this.myBoletos.Count == 0)
            {
                // The hint to search the bank is only added when the filial has at least one
                // channel.
                this.labelControl_Resumo.Text = strCanal + "   Nenhum boleto do DDA guardado para o CNPJ da filial no período." + (this.myCanais.Count > 0 ? " Buscar no Banco traz os boletos do banco." : string.Empty);
            }
            else
            {
                // Counts each class in this fixed order and drops the classes with zero. With 3
                // SUGERIDO and 1 EMPATE the text has two parts, each class's description with its
                // count, joined by ' | '.
                List<string> listResumo = new[] { "SUGERIDO", "NO_TITULO", "SUGERIDO_RAIZ", "EMPATE", "DIVERGENTE", cntMostrar_Sem_Titulo, "VINCULADO", "IGNORADO", "LIQUIDADO" }
                                            .Select(x => new { Classe = x, Quantidade = this.myBoletos.Count(b => b.Classe == x) })
                                            .Where(x => x.Quantidade > 0)
                                            .Select(x => string.Format("{0}: {1}", DDA_Boletos.Descrever_Classe(x.Classe), x.Quantidade))
                                            .ToList();

                // Max is safe here because this branch only runs when myBoletos has at least one
                // boleto.
                DateTime dt_Ultima_Busca = this.myBoletos.Max(x => x.Ultima_Vez);

                this.labelControl_Resumo.Text = string.Format("{0}   {1}.   Última busca no banco: {2:g}.", strCanal, string.Join("   |   ", listResumo), dt_Ultima_Busca);
            }

            this.Mostrar_Candidatos();
        }

        /// <summary>
        /// Maps a view key to the classes it shows. The default case covers RESOLVER and any
        /// unknown key, and hides the three closed classes.
        /// </summary>
        private static bool Mostra(string strMostrar, string strClasse)
        {
            switch (strMostrar)
            {
                case cntMostrar_Sugeridos:
                    return strClasse == "SUGERIDO" || strClasse == "SUGERIDO_RAIZ" || strClasse == "NO_TITULO";
                case cntMostrar_Conferir:
                    return strClasse == "EMPATE" || strClasse == "DIVERGENTE";
                case cntMostrar_Sem_Titulo:
                    return strClasse == "SEM_TITULO";
                case cntMostrar_Vinculados:
                    return strClasse == "VINCULADO";
                case cntMostrar_Ignorados:
                    return strClasse == "IGNORADO";
                case cntMostrar_Liquidados:
                    return strClasse == "LIQUIDADO";
                case cntMostrar_Todos:
                    return true;
                default:
                    return strClasse != "VINCULADO" && strClasse != "IGNORADO" && strClasse != "LIQUIDADO";
            }
        }

        #endregion

        #region "Candidatos"

        /// <summary>
        /// With no focused boleto, it binds an empty list and uses the generic caption instead of
        /// leaving the old candidates on screen.
        /// </summary>
        private void Mostrar_Candidatos()
        {
            Boleto_Classificado objBoleto = this.Boleto_Focado();

            List<Candidato> listMostrar = objBoleto == null
                                            ? new List<Candidato>()
                                            : this.myCandidatos.Where(x => x.Boleto_ID == objBoleto.Boleto_ID).ToList();

            this.gridControl_Candidatos.DataSource = listMostrar;

            this.groupControl_Candidatos.Text = objBoleto == null
                                                    ? "Títulos candidatos do boleto em foco"
                                                    : string.Format("Títulos candidatos do boleto de {0}, {1:C2}, venc. {2:dd/MM/yyyy} ({3}). Duplo clique vincula", objBoleto.Beneficiario_Nome, objBoleto.Valor, objBoleto.Vencimento, listMostrar.Count);
        }

        /// <summary>
        /// Returns null when no row is focused. Callers use this to skip or warn.
        /// </summary>
        private Boleto_Classificado Boleto_Focado()
        {
            return this.gridView_Boletos.GetFocusedRow() as Boleto_Classificado;
        }

        /// <summary>
        /// Reads the Boleto_ID keys from the grid and maps them back to the objects in myBoletos.
        /// Callers then check the Classe of the current load, not anything held by the grid.
        /// </summary>
        private List<Boleto_Classificado> Boletos_Escolhidos()
        {
            List<int> listIDs = this.gridView_Boletos.CALTARIX_Pegar_Chaves("Boleto_ID")
                                                     .Select(x => Convert.ToInt32(x))
                                                     .ToList();

            return this.myBoletos.Where(x => listIDs.Contains(x.Boleto_ID)).ToList();
        }

        #endregion

        #region "Ações"

        /// <summary>
        /// Builds the text for three cases: no channel (a setup hint), one channel (its
        /// description) or several (a count and a list). The several case tells the user that
        /// Buscar no Banco will ask which one to use.
        /// </summary>
        private static string Descrever_Canais(List<Negocios.Integracao.Bancos.DDA_Busca.Canal> listCanais)
        {
            if (listCanais.Count == 0)
            {
                return "A filial não tem aplicação de API ativa com o DDA. Cadastre em Parâmetros > Integrações > Aplicações de API Bancária.";
            }

            if (listCanais.Count == 1)
            {
                return "DDA pelo " + listCanais[0].Descricao + ".";
            }

            return string.Format("DDA em {0} bancos ({1}): o Buscar no Banco pergunta por qual ir.", listCanais.Count, string.Join("; ", listCanais.Select(x => x.Descricao)));
        }

        /// <summary>
        /// Abre o canal do DDA da filial: o único ele abre quieto; em vários o usuário escolhe
        /// por qual ir.
        /// </summary>
        internal static bool Escolher_Canal(Control objDono, string sFilial_ID, out Negocios.Integracao.Bancos.DDA_Busca.Canal objCanal)
        {
            // Set before any return, so every false result leaves objCanal null.
            objCanal = null;

            Exception exErro = null;
            List<Negocios.Integracao.Bancos.DDA_Busca.Canal> listCanais = null;

            try
            {
                // Uses the static Util.Trabalho instead of the form's own methods because this
                // method is static and also takes an outside owner control.
                Util.Trabalho.Iniciar(true);

                exErro = DDA_Busca.Canais(sFilial_ID, out listCanais);
            }
            catch (Exception ex)
            {
                exErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (exErro != null)
            {
                Util.Erros.Processar_Erro_Flyout(exErro, objDono);

                return false;
            }

            // With no channel it warns, naming the filial, and stops. With exactly one channel it
            // returns that channel without asking.
            if (listCanais.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("A filial " + sFilial_ID + " não tem aplicação de API ativa com o DDA. Cadastre em Parâmetros > Integrações > Aplicações de API Bancária.", objDono);

                return false;
            }

            if (listCanais.Count == 1)
            {
                objCanal = listCanais[0];

                return true;
            }

            // The options are keyed by Aplicacao_ID as text. Below, the chosen key is matched back
            // with First, so each Aplicacao_ID must appear only once in the list.
            List<Dicionario> listOpcoes = listCanais.Select(x => new Dicionario(x.Aplicacao_ID.ToString(), x.Descricao)).ToList();

            if (!new CALTARIXFormularios().CALTARIX_Exibir_Janela_ComboBoxEdit("Canal do DDA", string.Format("A filial {0} tem o DDA em {1} bancos. Os boletos são os mesmos em todos. Escolha por qual buscar:", sFilial_ID, listCanais.Count), true, listOpcoes, out Dicionario objItem, false))
            {
                return false;
            }

            objCanal = listCanais.First(x => x.Aplicacao_ID.ToString() == objItem.Chave);

            return true;
        }

        /// <summary>
        /// Order of steps: filter check, permission, channel choice, bank fetch, result message,
        /// reload. Cancelling the channel choice ends the method before anything is fetched.
        /// </summary>
        private void Buscar_Banco()
        {
            if (!this.Conferir_Filtro())
            {
                return;
            }

            if (!this.Possui_Diretiva("Buscar_Banco"))
            {
                return;
            }

            Exception exErro = null;

            if (!Escolher_Canal(this, this.Filial_ID(), out Negocios.Integracao.Bancos.DDA_Busca.Canal objCanal))
            {
                return;
            }

            DDA_Busca.Resultado objResultado = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                // The filial and dates sent to the bank are the same values that Atualizar uses,
                // so the reload afterwards covers the period that was just fetched.
                exErro = DDA_Busca.Buscar(objCanal, this.Filial_ID(), this.dateEdit_Inicio.DateTime.Date, this.dateEdit_Fim.DateTime.Date, out objResultado);
            }
            catch (Exception ex)
            {
                exErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (exErro != null)
            {
                Util.Erros.Processar_Erro_Flyout(exErro, this);

                return;
            }

            // In homologação, the message says the test bank's boletos were not written. The
            // reload still runs, and the list stays as stored.
            if (objResultado.Homologacao)
            {
                Util.Mensagem.Exibir_Aviso(string.Format("A aplicação do DDA ({0}) está em homologação. O banco de teste devolveu {1} boleto(s), e nada foi gravado. Para trazer os boletos de verdade, passe a aplicação para produção em {2}.", objCanal.Descricao, objResultado.Boletos.Count, "Parâmetros > Integrações > Aplicações de API Bancária"), this);
            }
            else
            {
                // For production, it reports how many boletos came back, split into new and
                // already known using the Gravacao counts.
                Util.Mensagem.Exibir_Informacao(objResultado.Boletos.Count == 0
                                                    ? "O " + objCanal.Banco_Nome + " não tem boleto no DDA para o CNPJ da filial no período."
                                                    : string.Format("O {0} devolveu {1} boleto(s): {2} novo(s) e {3} já conhecido(s).", objCanal.Banco_Nome, objResultado.Boletos.Count, objResultado.Gravacao.Novos, objResultado.Gravacao.Atualizados), this);
            }

            // Reloads so the new boletos are classified and shown with their suggestions.
            this.Atualizar();
        }

        private void Vincular_Sugeridos()
        {
            // The second argument true asks for the marked rows. With no marks the whole filtered
            // list on screen is used, so an unmarked click works on everything the current view
            // shows.
            List<int> listMarcados = this.gridView_Boletos.CALTARIX_Pegar_Chaves("Boleto_ID", true)
                                                          .Select(x => Convert.ToInt32(x))
                                                          .ToList();

            // The data source is the filtered list bound in Aplicar_Mostrar. If it is not a list
            // of this type, an empty list is used instead.
            List<Boleto_Classificado> listNaTelas = this.gridControl_Boletos.DataSource as List<Boleto_Classificado> ?? new List<Boleto_Classificado>();

            List<Boleto_Classificado> listEscolhidos = listMarcados.Count > 0
                                                           ? this.myBoletos.Where(x => listMarcados.Contains(x.Boleto_ID)).ToList()
                                                           : listNaTelas;

            // Only boletos flagged Vincula_Em_Lote go on. The warning below says that suggestions
            // through another filial of the issuer have to be linked one by one.
            List<Boleto_Classificado> listPodem = listEscolhidos.Where(x => x.Vincula_Em_Lote).ToList();

            if (listPodem.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso(listMarcados.Count > 0
                                                ? "Nenhum dos boletos marcados é uma sugestão pronta para vincular. A sugestão por outra filial do emissor é vinculada uma a uma, pelo Vincular ao Título."
                                                : "Nenhum boleto da lista é uma sugestão pronta para vincular.", this);

                return;
            }

            // The permission is checked only after there is something to link, so an empty
            // selection never triggers a permission prompt.
            if (!this.Possui_Diretiva("Vincular_Sugeridos"))
            {
                return;
            }

            // The total is the sum of the Valor of the boletos being linked, in currency format.
            // For example, 3 boletos of 100, 200 and 50 give '3 boleto(s), total de' followed by
            // 350.00 in the local format.
            string strAviso = string.Format("{0} boleto(s), total de {1:C2}. O código de barras de cada boleto será gravado no título sugerido.", listPodem.Count, listPodem.Sum(x => x.Valor));

            // When some chosen boletos were dropped, the text says how many and whether they came
            // from the marks or from the list.
            if (listEscolhidos.Count > listPodem.Count)
            {
                strAviso += string.Format(" {0} boleto(s) {1} não são sugestão e ficam de fora.", listEscolhidos.Count - listPodem.Count, listMarcados.Count > 0 ? "marcados" : "da lista");
            }

            // A single boleto gets a plain yes/no question naming the title. Two or more get the
            // critical confirmation with strAviso, so strAviso is only shown in that case.
            if (listPodem.Count == 1
                && Util.Mensagem.Exibir_Pergunta_Sim_Nao("Vincular o boleto de " + listPodem[0].Beneficiario_Nome + ", " + listPodem[0].Valor.ToString("C2") + ", ao título " + listPodem[0].Sugestao_Documento + "?", this) != DialogResult.Yes)
            {
                return;
            }

            if (listPodem.Count > 1 && !new CALTARIXFormularios().CALTARIX_Exibir_Confirmacao_Critica("Vincular sugeridos", strAviso))
            {
                return;
            }

            Exception exErro = null;
            Resultado_Lote objResultado = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                // Only the IDs are sent. The backend returns a count of linked boletos and a list
                // of failure texts in objResultado.
                exErro = DDA_Boletos.Vincular_Sugeridos(listPodem.Select(x => x.Boleto_ID).ToList(), cntFonte, out objResultado);
            }
            catch (Exception ex)
            {
                exErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            // On error it still reloads before returning. Atualizar's own error path does not do
            // this.
            if (exErro != null)
            {
                Util.Erros.Processar_Erro_Flyout(exErro, this);
                this.Atualizar();

                return;
            }

            string strMensagem = string.Format("{0} boleto(s) vinculado(s).", objResultado.Vinculados);

            // Failures are listed one per line under their count, after the number that were
            // linked.
            if (objResultado.Falhas.Count > 0)
            {
                strMensagem += System.Environment.NewLine + System.Environment.NewLine + string.Format("Não vinculados ({0}):", objResultado.Falhas.Count) + System.Environment.NewLine + string.Join(System.Environment.NewLine, objResultado.Falhas);
            }

            Util.Mensagem.Exibir_Informacao(strMensagem, this);

            this.Atualizar();
        }

        /// <summary>
        /// Links the focused boleto to a title picked in the dialog. The list is only reloaded when
        /// the dialog closes with OK.
        /// </summary>
        private void Vincular_Titulo()
        {
            Boleto_Classificado objBoleto = this.Boleto_Focado();

            if (objBoleto == null)
            {
                Util.Mensagem.Exibir_Aviso("Posicione no boleto a vincular.", this);

                return;
            }

            if (!this.Pode_Vincular(objBoleto))
            {
                return;
            }

            if (!this.Possui_Diretiva("Vincular_Titulo"))
            {
                return;
            }

            using (frmBoletos_DDA_Vincular frmVincular = new frmBoletos_DDA_Vincular(objBoleto, cntFonte))
            {
                if (frmVincular.ShowDialog(this) == DialogResult.OK)
                {
                    this.Atualizar();
                }
            }
        }

        /// <summary>
        /// Runs on double click in the candidate grid. Without both a focused boleto and a focused
        /// candidate it returns without any message.
        /// </summary>
        private void Vincular_Candidato()
        {
            Boleto_Classificado objBoleto = this.Boleto_Focado();
            Candidato objCandidato = this.gridView_Candidatos.GetFocusedRow() as Candidato;

            if (objBoleto == null || objCandidato == null)
            {
                return;
            }

            if (!this.Pode_Vincular(objBoleto))
            {
                return;
            }

            if (!this.Possui_Diretiva("Vincular_Candidato"))
            {
                return;
            }

            // Confirmar_E_Vincular receives the candidate's key and document. The list is reloaded
            // only when it returns true.
            if (frmBoletos_DDA_Vincular.Confirmar_E_Vincular(this, objBoleto, objCandidato.Titulo_Pkey, objCandidato.Documento, cntFonte))
            {
                this.Atualizar();
            }
        }

        /// <summary>
        /// Blocks VINCULADO and LIQUIDADO with their own messages. IGNORADO and every other class
        /// pass, so an ignored boleto can be linked directly.
        /// </summary>
        private bool Pode_Vincular(Boleto_Classificado objBoleto)
        {
            if (objBoleto.Classe == "VINCULADO")
            {
                Util.Mensagem.Exibir_Aviso("O boleto já está vinculado. Para vincular a outro título, desfaça antes.", this);

                return false;
            }

            if (objBoleto.Classe == "LIQUIDADO")
            {
                Util.Mensagem.Exibir_Aviso("O boleto já foi liquidado no banco e não é vinculado. A baixa segue pela consulta do envio ao banco.", this);

                return false;
            }

            return true;
        }

        private void Ignorar()
        {
            List<Boleto_Classificado> listBoletos = this.Boletos_Escolhidos();

            if (listBoletos.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Marque ou posicione nos boletos a ignorar.", this);

                return;
            }

            // If any chosen boleto is linked, the whole action stops. With 3 chosen and one of
            // them VINCULADO, none is ignored.
            List<Boleto_Classificado> listVinculados = listBoletos.Where(x => x.Classe == "VINCULADO").ToList();

            if (listVinculados.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso(string.Format("{0} boleto(s) escolhido(s) estão vinculados a título. Desfaça o vínculo antes de ignorar.", listVinculados.Count), this);

                return;
            }

            // Boletos that are already ignored are dropped without a message. Of two chosen where
            // one is IGNORADO, only the other goes on. If none remain, the user is warned.
            listBoletos = listBoletos.Where(x => x.Classe != "IGNORADO").ToList();

            if (listBoletos.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Os boletos escolhidos já estão ignorados.", this);

                return;
            }

            if (!this.Possui_Diretiva("Ignorar"))
            {
                return;
            }

            string strMotivo = string.Empty;
            // The prompt names the beneficiary and value for one boleto, or the count and total
            // for several.
            string strAviso = listBoletos.Count == 1
                                ? string.Format("Motivo para ignorar o boleto de {0}, {1:C2} (não é de nenhum título, duplicado, pago por fora...)", listBoletos[0].Beneficiario_Nome, listBoletos[0].Valor)
                                : string.Format("Motivo para ignorar os {0} boletos escolhidos, total de {1:C2}", listBoletos.Count, listBoletos.Sum(x => x.Valor));

            // The motive entered here is used for every boleto in the batch. The Desfazer prompt
            // calls its motive optional and passes false where this call passes true.
            if (!new CALTARIXFormularios().CALTARIX_Exibir_Janela_TextEdit("Ignorar boleto do DDA", strAviso, true, ref strMotivo))
            {
                return;
            }

            // The verb text is added to the summary message that Executar_Em_Cada shows when some
            // boletos fail.
            this.Executar_Em_Cada(listBoletos, x => DDA_Boletos.Ignorar(x.Boleto_ID, strMotivo), "ignorado(s)");
        }

        private void Desfazer()
        {
            // Only VINCULADO and IGNORADO boletos are kept. Others among the chosen are dropped
            // without a message unless none remain.
            List<Boleto_Classificado> listBoletos = this.Boletos_Escolhidos().Where(x => x.Classe == "VINCULADO" || x.Classe == "IGNORADO").ToList();

            if (listBoletos.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Marque ou posicione nos boletos vinculados ou ignorados a desfazer.", this);

                return;
            }

            if (!this.Possui_Diretiva("Desfazer"))
            {
                return;
            }

            string strMotivo = string.Empty;
            // The warning says that undoing does not remove the bar code already written to the
            // title; that is done from the title's Pagamento tab.
            string strAviso = string.Format("Os {0} boleto(s) voltam a pendentes. O código de barras já gravado no título fica, e sai pela aba Pagamento do título. Motivo (opcional)", listBoletos.Count);

            if (!new CALTARIXFormularios().CALTARIX_Exibir_Janela_TextEdit("Desfazer vínculo ou ignorar", strAviso, false, ref strMotivo))
            {
                return;
            }

            this.Executar_Em_Cada(listBoletos, x => DDA_Boletos.Desfazer(x.Boleto_ID, strMotivo), "voltaram a pendentes");
        }

        /// <summary>
        /// Runs fnAcao on each boleto in turn. The action reports failure by returning an
        /// Exception, not by throwing. Failures are collected as beneficiary, value and message,
        /// and the loop continues. A thrown exception ends the loop, and the boletos already done
        /// stay done.
        /// </summary>
        private void Executar_Em_Cada(List<Boleto_Classificado> listBoletos, Func<Boleto_Classificado, Exception> fnAcao, string strFeito)
        {
            int intFeitos = 0;
            List<string> listFalhas = new List<string>();
            Exception exErro = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                foreach (Boleto_Classificado objBoleto in listBoletos)
                {
                    Exception exAcao = fnAcao(objBoleto);

                    if (exAcao != null)
                    {
                        listFalhas.Add(string.Format("{0} {1:C2}: {2}", objBoleto.Beneficiario_Nome, objBoleto.Valor, exAcao.Message));
                    }
                    else
                    {
                        intFeitos++;
                    }
                }
            }
            catch (Exception ex)
            {
                exErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            // A thrown exception is shown instead of the failure list, so failures collected
            // before it are not reported.
            if (exErro != null)
            {
                Util.Erros.Processar_Erro_Flyout(exErro, this);
            }
            else if (listFalhas.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso(string.Format("{0} boleto(s) {1}. Não foi possível em {2}:", intFeitos, strFeito, listFalhas.Count) + System.Environment.NewLine + string.Join(System.Environment.NewLine, listFalhas), this);
            }

            // Reloads in every case, including errors and full success, so the grid shows the
            // stored state.
            this.Atualizar();
        }

        /// <summary>
        /// Picks the title to open in priority order: the focused candidate if the candidate grid
        /// has focus, then the focused boleto's suggested title, then the focused candidate anyway.
        /// </summary>
        private void Abrir_Titulo()
        {
            string strPkey = string.Empty;
            Candidato objCandidato = this.gridView_Candidatos.GetFocusedRow() as Candidato;
            Boleto_Classificado objBoleto = this.Boleto_Focado();
            int intID = 0;

            if (objCandidato != null && this.gridControl_Candidatos.ContainsFocus)
            {
                strPkey = objCandidato.Titulo_Pkey;
                intID = objCandidato.Titulo_ID;
            }
            else if (objBoleto != null && objBoleto.Sugestao_Titulo_ID.HasValue)
            {
                strPkey = objBoleto.Sugestao_Titulo_Pkey;
                intID = objBoleto.Sugestao_Titulo_ID.Value;
            }
            else if (objCandidato != null)
            {
                strPkey = objCandidato.Titulo_Pkey;
                intID = objCandidato.Titulo_ID;
            }

            // An empty key means none of the three sources gave a title.
            if (strPkey.Length == 0)
            {
                Util.Mensagem.Exibir_Aviso("Posicione num título candidato ou num boleto com título vinculado ou sugerido.", this);

                return;
            }

            try
            {
                Util.Trabalho.Iniciar(true);

                Manutencao_Titulos.Titulo_Pagar.frmTitulo_Pagar frmTitulo = new Manutencao_Titulos.Titulo_Pagar.frmTitulo_Pagar(false);

                frmTitulo.Carregar(new clsTitulo_Pagar(null) { ID = intID, Pkey = strPkey });

                // The wait indicator is ended before the modal dialog opens. The catch also ends
                // it, for errors raised while the form is being built or loaded.
                Util.Trabalho.Descansar();

                frmTitulo.ShowDialog(this);
                frmTitulo.Dispose();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(ex, null);
            }
        }

        #endregion

        #region "Auxiliares"

        /// <summary>
        /// The method name becomes part of the checked key. For example, "Ignorar" gives
        /// "BriveVan.Financeiro.DDA.frmBoletos_DDA.Ignorar()", so renaming the string changes the
        /// permission being checked.
        /// </summary>
        private bool Possui_Diretiva(string sMetodo)
        {
            // A new restriction set is built on each call with only the generic access permission
            // for cntDiretiva.
            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();

            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, cntDiretiva);

            // Validation gets the form caption, the current filial and a key built from this
            // type's full name and the method name followed by '()'.
            return objRestricoes.Validar(this.Text, this.Filial_ID(), GetType().FullName + "." + sMetodo + "()", "", null);
        }

        /// <summary>
        /// Maps the bank state code to text. null and DBNull count as 0, and 0 or any unknown code
        /// gives an empty cell.
        /// </summary>
        private string Descrever_Estado(object oValor)
        {
            switch (oValor == null || oValor == DBNull.Value ? 0 : Convert.ToInt32(oValor))
            {
                case 1:
                    return "A pagar";
                case 2:
                    return "Agendado";
                case 3:
                    return "Liquidado";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Names how the candidate was found: 0 by bar code, 1 by the issuer's CNPJ/CPF, 2 by
        /// another filial of the issuer. Any other value shows nothing.
        /// </summary>
        private string Descrever_Nivel(int iNivel)
        {
            switch (iNivel)
            {
                case 0:
                    return "Código de barras";
                case 1:
                    return "CNPJ/CPF do emitente";
                case 2:
                    return "Outra filial do emitente";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The first matching flag decides the text. A candidate with both Mesmo_Codigo and
        /// No_Banco shows 'Sim, já tem este código'. Only a candidate with none of the four flags
        /// gets a plain 'Sim'.
        /// </summary>
        private string Descrever_Viavel(Candidato objCandidato)
        {
            if (objCandidato.Mesmo_Codigo)
            {
                return "Sim, já tem este código";
            }

            if (objCandidato.Outro_Codigo)
            {
                return "Não, o título tem outro código";
            }

            if (objCandidato.No_Banco)
            {
                return "Não, o título está no banco";
            }

            if (objCandidato.Vinculado_Outro)
            {
                return "Não, já vinculado a outro boleto";
            }

            return "Sim";
        }

        #endregion
    }
}
