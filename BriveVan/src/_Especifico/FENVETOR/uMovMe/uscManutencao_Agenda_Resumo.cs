/*
 * Shows one day's schedule in six grids: morning, afternoon and evening, each split into a side
 * with a motorista assigned and a side without one, plus a grid of problem entries. Carregar runs
 * a one-time setup. It loads the motoristas from the Employee table, gives each one a color and a
 * column in the three assigned grids, and adds matching numbered columns to the three unassigned
 * grids. Atualizar_Grid, run by the refresh button, clears the grids and calls a stored procedure
 * for the chosen date. It then routes each returned row by period and by whether it carries a
 * Motorista_ID. Rows that cannot be drawn, and slots the grids report through
 * CALTARIX_Apontar_Indisponibilidade, go through Preencher_Grid into the shared myDocumentos list
 * behind the problems grid.
 */
using static CALTARIX.Winforms.Util;
using CALTARIX;
using CALTARIX.Winforms;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using static BriveVan.Componentes.Extensoes.ExtRibbonPageGroup;
using BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Agenda_Resumo : UserControl
    {
        /// <summary>
        /// Set by Carregar after setup so Inicializar_Componentes runs once. It stays false if that
        /// setup throws, so a later Carregar tries the setup again.
        /// </summary>
        private bool myCarregado = false;
        private List<Color> listCores = new(); // Esta é a lista com todas as cores que serão possíveis utilizar

        /// <summary>
        /// Rows behind the problems grid. Preencher_Grid appends here and rebinds, and only
        /// Atualizar_Grid empties the list, so entries collect across one whole refresh. The
        /// property names of clsAgendamento match the FieldName values of the grid's columns, which
        /// is how the grid finds its data.
        /// </summary>
        public List<clsAgendamento> myDocumentos = new();

        public uscManutencao_Agenda_Resumo()
        {
            // The refresh button works as soon as the control is built, but the six grids get
            // their titles, colors and columns only when Carregar runs Inicializar_Componentes.
            // Carregar therefore needs to run before the first refresh.
            this.InitializeComponent();
            this.simpleButton_Atualizar.Click += (s, e) =>
            {
                this.Atualizar_Grid();
            };
            // All six grids share the same three handlers. The handlers use only the event
            // arguments and never look at which grid (sender) raised the event.
            this.caltarixGrade_Manha_Atribuido.CALTARIX_Apontar_Sucesso += this.CaltarixGrade_CALTARIX_Apontar_Sucesso;
            this.caltarixGrade_Tarde_Atribuido.CALTARIX_Apontar_Sucesso += this.CaltarixGrade_CALTARIX_Apontar_Sucesso;
            this.caltarixGrade_Noite_Atribuido.CALTARIX_Apontar_Sucesso += this.CaltarixGrade_CALTARIX_Apontar_Sucesso;
            this.caltarixGrade_Manha_Nao_Atribuido.CALTARIX_Apontar_Sucesso += this.CaltarixGrade_CALTARIX_Apontar_Sucesso;
            this.caltarixGrade_Tarde_Nao_Atribuido.CALTARIX_Apontar_Sucesso += this.CaltarixGrade_CALTARIX_Apontar_Sucesso;
            this.caltarixGrade_Noite_Nao_Atribuido.CALTARIX_Apontar_Sucesso += this.CaltarixGrade_CALTARIX_Apontar_Sucesso;
            this.caltarixGrade_Manha_Atribuido.CALTARIX_Apontar_Colisao += this.CaltarixGrade_CALTARIX_Apontar_Colisao;
            this.caltarixGrade_Tarde_Atribuido.CALTARIX_Apontar_Colisao += this.CaltarixGrade_CALTARIX_Apontar_Colisao;
            this.caltarixGrade_Noite_Atribuido.CALTARIX_Apontar_Colisao += this.CaltarixGrade_CALTARIX_Apontar_Colisao;
            this.caltarixGrade_Manha_Nao_Atribuido.CALTARIX_Apontar_Colisao += this.CaltarixGrade_CALTARIX_Apontar_Colisao;
            this.caltarixGrade_Tarde_Nao_Atribuido.CALTARIX_Apontar_Colisao += this.CaltarixGrade_CALTARIX_Apontar_Colisao;
            this.caltarixGrade_Noite_Nao_Atribuido.CALTARIX_Apontar_Colisao += this.CaltarixGrade_CALTARIX_Apontar_Colisao;
            this.caltarixGrade_Manha_Atribuido.CALTARIX_Apontar_Indisponibilidade += this.CaltarixGrade_CALTARIX_Apontar_Indisponibilidade;
            this.caltarixGrade_Tarde_Atribuido.CALTARIX_Apontar_Indisponibilidade += this.CaltarixGrade_CALTARIX_Apontar_Indisponibilidade;
            this.caltarixGrade_Noite_Atribuido.CALTARIX_Apontar_Indisponibilidade += this.CaltarixGrade_CALTARIX_Apontar_Indisponibilidade;
            this.caltarixGrade_Manha_Nao_Atribuido.CALTARIX_Apontar_Indisponibilidade += this.CaltarixGrade_CALTARIX_Apontar_Indisponibilidade;
            this.caltarixGrade_Tarde_Nao_Atribuido.CALTARIX_Apontar_Indisponibilidade += this.CaltarixGrade_CALTARIX_Apontar_Indisponibilidade;
            this.caltarixGrade_Noite_Nao_Atribuido.CALTARIX_Apontar_Indisponibilidade += this.CaltarixGrade_CALTARIX_Apontar_Indisponibilidade;
            // The unassigned group starts hidden. The designer leaves
            // checkEdit_Agendamentos_Sem_Motorista unchecked, so the box and the group agree until
            // the user ticks it.
            this.layoutControlGroup2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        #region Eventos

        /// <summary>
        /// When one apontamento holds more than one registro, its three text lines are overwritten
        /// with "VÁRIOS", "DOCS" and an empty third line. With a single registro, the text the grid
        /// already set is kept.
        /// </summary>
        private void CaltarixGrade_CALTARIX_Apontar_Sucesso(object sender, CALTARIX_FENVETOR_Agenda_uMovMe.CALTARIX_Apontar_Sucesso_EventArgs e)
        {
            if (e.Apontamento.Registros.Count > 1)
            {
                e.Apontamento.Texto_Linha_1 = "VÁRIOS";
                e.Apontamento.Texto_Linha_2 = "DOCS";
                e.Apontamento.Texto_Linha_3 = "";
            }
        }

        private void CaltarixGrade_CALTARIX_Apontar_Colisao(object sender, CALTARIX_FENVETOR_Agenda_uMovMe.CALTARIX_Apontar_Colisao_EventArgs e)
        {
        }

        /// <summary>
        /// Reads the registro the way Atualizar_Grid built it. Info_3 (the motorista name or "Não
        /// atribuído") goes to the Motorista column, Info_2 to Período and Info_4 to
        /// Cliente/Fornecedor. The event's first two text lines fill Tipo Documento and Documento.
        /// The problem text is fixed as "Horário indisponível".
        /// </summary>
        private void CaltarixGrade_CALTARIX_Apontar_Indisponibilidade(object sender, CALTARIX_FENVETOR_Agenda_uMovMe.CALTARIX_Apontar_Indisponibilidade_EventArgs e)
        {
            this.Preencher_Grid(this.gridControl_Indisponibilidade, e.Registro.Info_3.ToString(), e.Texto_Linha_1, e.Texto_Linha_2, e.Registro.Info_2.ToString(), e.Registro.Info_4.ToString(), "Horário indisponível");
        }

        #endregion Eventos

        #region Métodos

        /// <summary>
        /// Called only from Carregar. The color list is sized from a count query before any
        /// resource is added, because the resource loop indexes listCores by row.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.simpleButton_Atualizar.ImageOptions.Image = CALTARIX.Resources.Icones_32.Atualizar;
            this.simpleButton_Atualizar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            // Replaces the designer's fixed EditValue with the current date and time.
            // Atualizar_Grid later drops the time part.
            this.dateEdit_Dia.EditValue = DateTime.Now;

            this.listCores = new List<Color>() {
                Color.LightGreen,
                Color.LightBlue,
                Color.LightSalmon,
                Color.LightYellow,
                Color.Salmon,
                Color.LightSlateGray,
                Color.SteelBlue,
                Color.LightPink,
                Color.LightCyan,
                Color.LightSeaGreen
            };
            // Counts employees with the same empl_posi_fkey value that the resource query further
            // down selects, so the color list can be grown to at least that many entries.
            ConexaoSqlClient objConexaoSqlClient = new(Util.Logon.String_Conexao);
            string sSQL = "SELECT COUNT(empl_pkey) AS Qtde FROM Employee WHERE empl_posi_fkey = '010010000003'";
            DataSet dataSet = objConexaoSqlClient.Carregar_DataSet(sSQL);
            objConexaoSqlClient.Fechar();

            int count = 0;
            // With a count of 10 or less, the fixed list is kept as it is. With a count of 13, the
            // loop adds three random colors at indices 10 to 12, each channel 0 to 255. Random
            // colors change between runs and can repeat.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                DataRow dataRow = dataSet.Tables[0].Rows[0];
                count = Convert.ToInt32(dataRow["Qtde"]);
                var rand = new Random();
                while (count > this.listCores.Count)
                {
                    Color color = Color.FromArgb(rand.Next(256), rand.Next(256), rand.Next(256));
                    this.listCores.Add(color);
                }
            }

            // Only the morning grids leave CALTARIX_Exibir_Cabecalho_Colunas untouched. The
            // afternoon and evening grids turn it off.
            this.caltarixGrade_Manha_Atribuido.CALTARIX_Titulo = "MANHÃ";
            // These values are the CALTARIX_Num_Maximo_Entregas per period: three for morning, two
            // for afternoon and one for evening. The two sides of each period use the same value
            // so the columns stay comparable.
            this.caltarixGrade_Manha_Atribuido.CALTARIX_Num_Maximo_Entregas = 3;

            this.caltarixGrade_Tarde_Atribuido.CALTARIX_Titulo = "TARDE";
            this.caltarixGrade_Tarde_Atribuido.CALTARIX_Num_Maximo_Entregas = 2;
            this.caltarixGrade_Tarde_Atribuido.CALTARIX_Exibir_Cabecalho_Colunas = false;

            this.caltarixGrade_Noite_Atribuido.CALTARIX_Titulo = "NOITE";
            this.caltarixGrade_Noite_Atribuido.CALTARIX_Num_Maximo_Entregas = 1;
            this.caltarixGrade_Noite_Atribuido.CALTARIX_Exibir_Cabecalho_Colunas = false;

            this.caltarixGrade_Manha_Nao_Atribuido.CALTARIX_Titulo = "MANHÃ";
            this.caltarixGrade_Manha_Nao_Atribuido.CALTARIX_Num_Maximo_Entregas = 3;

            this.caltarixGrade_Tarde_Nao_Atribuido.CALTARIX_Titulo = "TARDE";
            this.caltarixGrade_Tarde_Nao_Atribuido.CALTARIX_Num_Maximo_Entregas = 2;
            this.caltarixGrade_Tarde_Nao_Atribuido.CALTARIX_Exibir_Cabecalho_Colunas = false;

            this.caltarixGrade_Noite_Nao_Atribuido.CALTARIX_Titulo = "NOITE";
            this.caltarixGrade_Noite_Nao_Atribuido.CALTARIX_Num_Maximo_Entregas = 1;
            this.caltarixGrade_Noite_Nao_Atribuido.CALTARIX_Exibir_Cabecalho_Colunas = false;

            objConexaoSqlClient = new(Util.Logon.String_Conexao);
            // REPLACE removes the 'Motorista ' prefix from empl_desc for the column captions. Rows
            // are ordered by that shortened name, so colors follow that order: the first name gets
            // LightGreen, the second LightBlue, and so on.
            string sql = "SELECT empl_pkey, REPLACE(empl_desc, 'Motorista ', '') AS empl_desc FROM Employee WHERE empl_posi_fkey = '010010000003' ORDER BY empl_desc";
            dataSet = objConexaoSqlClient.Carregar_DataSet(sql);
            objConexaoSqlClient.Fechar();

            // For row i, each assigned grid gets a column keyed by empl_pkey in that motorista's
            // color. Each unassigned grid gets a black column keyed by i+1 with the caption being
            // a line break and i. With four motoristas, the unassigned grids have keys "1" to "4"
            // captioned 0 to 3, so both sides get the same number of columns.
            for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
            {
                DataRow dataRow = dataSet.Tables[0].Rows[i];
                this.caltarixGrade_Manha_Atribuido.CALTARIX_Adicionar_Recurso(dataRow["empl_pkey"].ToString(), dataRow["empl_desc"].ToString(), string.Empty, this.listCores[i]);
                this.caltarixGrade_Tarde_Atribuido.CALTARIX_Adicionar_Recurso(dataRow["empl_pkey"].ToString(), dataRow["empl_desc"].ToString(), string.Empty, this.listCores[i]);
                this.caltarixGrade_Noite_Atribuido.CALTARIX_Adicionar_Recurso(dataRow["empl_pkey"].ToString(), dataRow["empl_desc"].ToString(), string.Empty, this.listCores[i]);
                this.caltarixGrade_Manha_Nao_Atribuido.CALTARIX_Adicionar_Recurso((i + 1).ToString(), $"\r\n{i}", string.Empty, Color.Black);
                this.caltarixGrade_Tarde_Nao_Atribuido.CALTARIX_Adicionar_Recurso((i + 1).ToString(), $"\r\n{i}", string.Empty, Color.Black);
                this.caltarixGrade_Noite_Nao_Atribuido.CALTARIX_Adicionar_Recurso((i + 1).ToString(), $"\r\n{i}", string.Empty, Color.Black);
            }

            // CALTARIX_Inicializar_Agenda runs after all resources are added, so it sees the full
            // column set.
            this.caltarixGrade_Manha_Atribuido.CALTARIX_Inicializar_Agenda();
            this.caltarixGrade_Tarde_Atribuido.CALTARIX_Inicializar_Agenda();
            this.caltarixGrade_Noite_Atribuido.CALTARIX_Inicializar_Agenda();
            this.caltarixGrade_Manha_Nao_Atribuido.CALTARIX_Inicializar_Agenda();
            this.caltarixGrade_Tarde_Nao_Atribuido.CALTARIX_Inicializar_Agenda();
            this.caltarixGrade_Noite_Nao_Atribuido.CALTARIX_Inicializar_Agenda();

            // Settings for the problems grid: read-only, wrapped headers, horizontal lines and
            // zebra rows. It has no filter row, footer, group panel, checkbox column or search
            // panel.
            var atributos = new GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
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
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            this.gridView_Indisponibilidade.CALTARIX_Ajustar_UI(atributos);
        }

        /// <summary>
        /// Can be called any number of times. Setup runs only until one call completes it.
        /// </summary>
        public void Carregar()
        {
            if (!this.myCarregado)
                this.Inicializar_Componentes();

            this.myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // The busy indicator is started before the date check, and Descansar runs in the
            // finally block on every path.
            Util.Trabalho.Iniciar(true);
            try
            {
            // The problems list and its grid are emptied before the date check, so an empty date
            // still clears them. The six schedule grids are cleared only when a date is present.
            this.myDocumentos.Clear();
            this.gridControl_Indisponibilidade.DataSource = null;

            if (this.dateEdit_Dia.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Data Inválida");
            }
            else
            {
                this.caltarixGrade_Manha_Atribuido.CALTARIX_Limpar_Apontamentos();
                this.caltarixGrade_Tarde_Atribuido.CALTARIX_Limpar_Apontamentos();
                this.caltarixGrade_Noite_Atribuido.CALTARIX_Limpar_Apontamentos();
                this.caltarixGrade_Manha_Nao_Atribuido.CALTARIX_Limpar_Apontamentos();
                this.caltarixGrade_Tarde_Nao_Atribuido.CALTARIX_Limpar_Apontamentos();
                this.caltarixGrade_Noite_Nao_Atribuido.CALTARIX_Limpar_Apontamentos();
                CALTARIX_FENVETOR_Agenda_uMovMe.clsApontamento.clsRegistro registro;
                ConexaoSqlClient objConexaoSqlClient = new(Util.Logon.String_Conexao);
                Stored_Procedure storedProcedure = new Stored_Procedure("sp_FENVETOR_uscManutencao_Agenda_Resumo_Atualizar_Grid");
                // The time part is dropped and the day is sent as a 'yyyy-MM-dd' string for the
                // @Data_Referencia parameter of SQL type Date.
                DateTime date = Convert.ToDateTime(this.dateEdit_Dia.EditValue).Date;
                storedProcedure.Adicionar_Parametro("@Data_Referencia", System.Data.SqlDbType.Date, date.ToString("yyyy-MM-dd"), false);
                objConexaoSqlClient.Carregar_Stored_Procedure(storedProcedure);
                objConexaoSqlClient.Fechar();

                // Only the first result table is read. Each row needs the eight columns read
                // below. ToString turns a database NULL into "", so a NULL Motorista_ID takes the
                // unassigned branch.
                DataTable Lista_Agendamentos = storedProcedure.Retorno_DataSet.Tables[0];

                for (int i = 0; i < Lista_Agendamentos.Rows.Count; i++)
                {
                    clsAgendamento objAgendamento = new clsAgendamento()
                    {
                        Agenda_ID = Lista_Agendamentos.Rows[i]["Agenda_ID"].ToString(),

                        Tipo_Documento = Lista_Agendamentos.Rows[i]["Tipo_Documento"].ToString(),
                        Documento = Lista_Agendamentos.Rows[i]["Documento"].ToString(),
                        Periodo = Lista_Agendamentos.Rows[i]["Periodo"].ToString(),

                        Entidade_ID = Lista_Agendamentos.Rows[i]["Entidade_ID"].ToString(),
                        Entidade_Nome = Lista_Agendamentos.Rows[i]["Entidade_Nome"].ToString(),
                        Motorista_ID = Lista_Agendamentos.Rows[i]["Motorista_ID"].ToString(),
                        Motorista_Nome = Lista_Agendamentos.Rows[i]["Motorista_Nome"].ToString()
                    };

                    // Runs one Employee query per row. A nonzero result means the ID belongs to an
                    // employee with a different empl_posi_fkey. Such a row goes only to the
                    // problems grid as "Motorista Desconhecido" and is drawn in no schedule grid.
                    // An empty or unmatched ID returns 0 and falls through.
                    if (this.Verificar_Recurso(objAgendamento.Motorista_ID) > 0)
                    {
                        this.Preencher_Grid(this.gridControl_Indisponibilidade, objAgendamento.Motorista_Nome, objAgendamento.Tipo_Documento, objAgendamento.Documento, objAgendamento.Periodo, objAgendamento.Entidade_Nome, "Motorista Desconhecido");
                    }
                    else
                    {
                        // Example: a row with Motorista_ID "" and Periodo "Tarde" becomes a
                        // registro with Info_3 "Não atribuído". It is added to
                        // caltarixGrade_Tarde_Nao_Atribuido with string.Empty as the third
                        // argument.
                        if (objAgendamento.Motorista_ID == "")
                        {
                            registro = new CALTARIX_FENVETOR_Agenda_uMovMe.clsApontamento.clsRegistro
                            {
                                Info_1 = objAgendamento.Agenda_ID,
                                Info_2 = objAgendamento.Periodo,
                                Info_3 = "Não atribuído",
                                Info_4 = objAgendamento.Entidade_Nome,
                                Info_5 = ""
                            };
                            // For document type "AV", "Avulso" is passed instead of the document
                            // number. The change is made on objAgendamento after the registro is
                            // built, and the registro holds no document field.
                            if (objAgendamento.Tipo_Documento == "AV")
                                objAgendamento.Documento = "Avulso";

                            // The period match is exact and case-sensitive. Any value other than
                            // "Manha" or "Tarde", an empty one included, goes to the evening grid,
                            // here and in the assigned branch.
                            if (objAgendamento.Periodo == "Manha")
                            {
                                this.caltarixGrade_Manha_Nao_Atribuido.CALTARIX_Adicionar_Apontamento(registro, objAgendamento.Entidade_ID, string.Empty, objAgendamento.Tipo_Documento, objAgendamento.Documento, string.Empty);
                            }
                            else if (objAgendamento.Periodo == "Tarde")
                            {
                                this.caltarixGrade_Tarde_Nao_Atribuido.CALTARIX_Adicionar_Apontamento(registro, objAgendamento.Entidade_ID, string.Empty, objAgendamento.Tipo_Documento, objAgendamento.Documento, string.Empty);
                            }
                            else
                            {
                                this.caltarixGrade_Noite_Nao_Atribuido.CALTARIX_Adicionar_Apontamento(registro, objAgendamento.Entidade_ID, string.Empty, objAgendamento.Tipo_Documento, objAgendamento.Documento, string.Empty);
                            }
                        }
                        else
                        {
                            // Same shape as the unassigned registro, except that Info_3 carries
                            // Motorista_Nome, which the indisponibilidade handler later shows in
                            // the Motorista column.
                            registro = new CALTARIX_FENVETOR_Agenda_uMovMe.clsApontamento.clsRegistro
                            {
                                Info_1 = objAgendamento.Agenda_ID,
                                Info_2 = objAgendamento.Periodo,
                                Info_3 = objAgendamento.Motorista_Nome,
                                Info_4 = objAgendamento.Entidade_Nome,
                                Info_5 = ""
                            };
                            if (objAgendamento.Tipo_Documento == "AV")
                                objAgendamento.Documento = "Avulso";

                            if (objAgendamento.Periodo == "Manha")
                            {
                                // Motorista_ID is passed as the third argument, where the
                                // unassigned branch passes string.Empty. It is the same empl_pkey
                                // value used to add the assigned grids' columns.
                                this.caltarixGrade_Manha_Atribuido.CALTARIX_Adicionar_Apontamento(registro, objAgendamento.Entidade_ID, objAgendamento.Motorista_ID, objAgendamento.Tipo_Documento, objAgendamento.Documento, string.Empty);
                            }
                            else if (objAgendamento.Periodo == "Tarde")
                            {
                                this.caltarixGrade_Tarde_Atribuido.CALTARIX_Adicionar_Apontamento(registro, objAgendamento.Entidade_ID, objAgendamento.Motorista_ID, objAgendamento.Tipo_Documento, objAgendamento.Documento, string.Empty);
                            }
                            else
                            {
                                this.caltarixGrade_Noite_Atribuido.CALTARIX_Adicionar_Apontamento(registro, objAgendamento.Entidade_ID, objAgendamento.Motorista_ID, objAgendamento.Tipo_Documento, objAgendamento.Documento, string.Empty);
                            }
                        }
                    }
                }

            }
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Appends one problem row and rebinds the given grid to a new array of the whole list, so
        /// each call redraws every entry so far. For example, the third call binds a three-element
        /// array. Problema is the only place the Problema property gets a value.
        /// </summary>
        public void Preencher_Grid(DevExpress.XtraGrid.GridControl gridControl, string sMotorista_Nome, string sTipo_Documento, string sDocumento, string sPeriodo, string sEntidade_Nome, string sProblema)
        {
            this.myDocumentos.Add(new clsAgendamento
            {
                Motorista_Nome = sMotorista_Nome,
                Tipo_Documento = sTipo_Documento,
                Documento = sDocumento,
                Periodo = sPeriodo,
                Entidade_Nome = sEntidade_Nome,
                Problema = sProblema
            });

            gridControl.DataSource = this.myDocumentos.ToArray();
        }

        /// <summary>
        /// Returns 1 when sMotoristaID matches an Employee whose empl_posi_fkey differs from the
        /// value used for the motorista columns, otherwise 0. Single quotes in the ID are doubled
        /// to stay inside the SQL literal, and null is treated as empty. On an exception, the error
        /// goes to Util.Erros.Processar_Erro and 0 is returned, so the row is then handled as a
        /// normal schedule entry.
        /// </summary>
        public int Verificar_Recurso(string sMotoristaID)
        {
            int iRetorno = 0;
            ConexaoSqlClient objConexaoSqlClient = new(Util.Logon.String_Conexao);
            try
            {
                string sql = $"SELECT empl_pkey FROM Employee WHERE empl_posi_fkey <> '010010000003' AND empl_pkey = '{(sMotoristaID ?? string.Empty).Replace("'", "''")}'";
                DataSet dataSet = objConexaoSqlClient.Carregar_DataSet(sql);
                objConexaoSqlClient.Fechar();

                if (dataSet.Tables[0].Rows.Count > 0)
                    iRetorno = 1;
            }
            catch (Exception e)
            {
                Util.Erros.Processar_Erro(e, null);
            }

            return iRetorno;
        }

        #endregion Métodos

        #region RibbonControl

        private RibbonControl myRibbonControl;

        /// <summary>
        /// Keeps the page's ribbon and adds a "Fechar" group tagged "##". Its button closes the
        /// form that hosts this control.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;

            var ribbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";
            var barButtonItem_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            barButtonItem_Fechar.ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };
        }

        #endregion RibbonControl

        /// <summary>
        /// The unassigned group is visible only while the box is checked. The assigned group and
        /// the problems grid stay visible either way.
        /// </summary>
        private void checkEdit_Agendamentos_Sem_Motorista_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEdit_Agendamentos_Sem_Motorista.Checked)
            {
                this.layoutControlGroup2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                this.layoutControlGroup2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// One scheduled item from the stored procedure, or one row of the problems grid. Every
        /// property defaults to an empty string, so unset fields bind as blanks rather than nulls.
        /// </summary>
        public class clsAgendamento
        {
            public string Agenda_ID { get; set; } = string.Empty;
            public string Tipo_Documento { get; set; } = string.Empty;
            public string Documento { get; set; } = string.Empty;
            public string Periodo { get; set; } = string.Empty;
            public string Entidade_ID { get; set; } = string.Empty;
            public string Entidade_Nome { get; set; } = string.Empty;
            public string Motorista_ID { get; set; } = string.Empty;
            public string Motorista_Nome { get; set; } = string.Empty;
            public string Problema { get; set; } = string.Empty;
        }
    }
}
