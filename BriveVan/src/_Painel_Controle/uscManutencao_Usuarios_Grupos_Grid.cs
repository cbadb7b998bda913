/*
 * Shows users and groups together in one DevExpress grid and turns selected rows back into loaded
 * user or group objects. Atualizar_Grid fills the grid from a stored procedure, can drop one kind
 * of row, and adds an image column with a per-row icon. Pegar_Selecionados reads the ID_Composto
 * keys of the selected rows, splits them by their U or G prefix and loads each object over one
 * shared connection. A double click passes the first of these to CALTARIX_Duplo_Clique
 * subscribers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

using CALTARIX;
using CALTARIX.Resources;

using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan._Painel_Controle
{
    public partial class uscManutencao_Usuarios_Grupos_Grid : UserControl
    {
        #region Constructors

        /// <summary>
        /// Wires the grid events this control handles; Inicializar_Componentes then docks the
        /// control, binds the options bar to the grid and applies the layout.
        /// </summary>
        public uscManutencao_Usuarios_Grupos_Grid()
        {
            InitializeComponent();

            this.gridView_Consulta.DoubleClick += new EventHandler(this.gridView_Consulta_DoubleClick);
            this.gridView_Consulta.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.gridView_Consulta_CustomRowCellEdit); ;
            this.gridView_Consulta.EndGrouping += new EventHandler(this.gridView_Consulta_EndGrouping);
            this.Inicializar_Componentes();
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// Raised on double click with the first selected row as a loaded user or a loaded group;
        /// only one of the two properties is set.
        /// </summary>
        public event EventHandler<clsUsrGrpSelecionado_EventArgs> CALTARIX_Duplo_Clique;

        #endregion Events

        #region Methods

        /// <summary>
        /// Goes through Pegar_Selecionados, so each double click loads every selected row from the
        /// database; only the first result is passed on, and nothing is raised when nothing is
        /// selected.
        /// </summary>
        private void gridView_Consulta_DoubleClick(object sender, EventArgs e)
        {
            List<clsUsrGrpSelecionado_EventArgs> Lista_Selecionados = this.Pegar_Selecionados();
            if (Lista_Selecionados.Count == 0)
            {
                return;
            }

            clsUsrGrpSelecionado_EventArgs rRetorno = Lista_Selecionados[0];
            this.CALTARIX_Duplo_Clique?.Invoke(sender, rRetorno);
        }

        /// <summary>
        /// Opens all groups whenever grouping changes, so newly grouped rows show at once instead
        /// of sitting in collapsed groups.
        /// </summary>
        private void gridView_Consulta_EndGrouping(object sender, EventArgs e)
        {
            (sender as GridView).ExpandAllGroups();
        }

        /// <summary>
        /// In the auto-filter row the Icone column would otherwise get the picture editor; a plain
        /// RepositoryItem replaces it there only, and data rows still show their icons.
        /// </summary>
        private void gridView_Consulta_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            GridView rSender = sender as GridView;

            if ((e.Column.FieldName == "Icone") && (rSender.IsFilterRow(e.RowHandle)))
            {
                e.RepositoryItem = new RepositoryItem();
            }
        }

        public List<clsUsrGrpSelecionado_EventArgs> Pegar_Selecionados()
        {
            List<String> Lista_Selecionados = this.gridView_Consulta.CALTARIX_Pegar_Chaves("ID_Composto");
            // Returns an empty list without opening a connection when no key is selected.
            if (Lista_Selecionados.Count == 0)
            {
                return new List<clsUsrGrpSelecionado_EventArgs>();
            }

            #region Preparar_Conexões

            ConexaoSqlClient rCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

            #endregion Preparar_Conexões

            #region Ler_SelectedRows

            List<clsUsrGrpSelecionado_EventArgs> rRetorno = new List<clsUsrGrpSelecionado_EventArgs>();
            foreach (String rComposto in Lista_Selecionados)
            {
                // Keys are a one-letter type prefix and a bar before the ID, as in U|42, where
                // removing U| leaves the user ID 42; keys starting with any other letter are
                // skipped.
                if (rComposto.Substring(0, 1) == "U")
                {
                    clsUsuario rUsuario = new clsUsuario(rCon)
                                          {
                                              ID = rComposto.Replace("U|", String.Empty)
                                          };
                    rUsuario.Carregar();

                    clsUsrGrpSelecionado_EventArgs rUsr = new clsUsrGrpSelecionado_EventArgs(rUsuario);
                    rRetorno.Add(rUsr);
                }
                else
                  if (rComposto.Substring(0, 1) == "G")
                {
                    // Groups, unlike users, are also built with the current session.
                    clsGrupo rGrupo = new clsGrupo(Util.Sessao.Sessao_Atual, rCon)
                                          {
                                              ID = rComposto.Replace("G|", String.Empty)
                                          };
                    rGrupo.Carregar();

                    clsUsrGrpSelecionado_EventArgs rGrp = new clsUsrGrpSelecionado_EventArgs(rGrupo);
                    rRetorno.Add(rGrp);
                }
            }

            #endregion Ler_SelectedRows

            #region Fechar_Conexão
            // The connection is shared by every Carregar call in the loop and closed after the
            // last one.
            rCon.Fechar();

            #endregion Fechar_Conexão

            return rRetorno;
        }

        /// <summary>
        /// Ambos starts at 1, so the enum's default value matches none of its members.
        /// </summary>
        public enum eTipoBusca
        {
            Ambos = 1,
            Usuarios,
            Grupos
        }

        /// <summary>
        /// Passes bExibir_Inativos as the procedure's only parameter, then narrows by TipoBusca in
        /// memory.
        /// </summary>
        public void Atualizar_Grid(bool bExibir_Inativos, eTipoBusca TipoBusca = eTipoBusca.Ambos)
        {
            ConexaoSqlClient rCon = new ConexaoSqlClient(Util.Logon.String_Conexao);


            #region Preparar_Stored_Procedure

            Stored_Procedure rSP = new Stored_Procedure("sp_EVRANO_frmManutencao_Usuarios_Grupos_Atualizar_Grid");

            rSP.Adicionar_Parametro("@Exibir_Inativos", SqlDbType.Bit, bExibir_Inativos);

            #endregion Preparar_Stored_Procedure

            #region Executar_Stored_Procedure

            rCon.Carregar_Stored_Procedure(rSP, ConexaoSqlClient.eTipo_Retorno_SP.Dataset);

            #endregion Executar_Stored_Procedure

            #region Filter_Tipo


            if (TipoBusca != eTipoBusca.Ambos)
            {
                DataRow[] Rows;
                // The rows removed are the opposite kind: asking for Grupos deletes the rows whose
                // Tipo is Usuário, and asking for Usuarios deletes those whose Tipo is Grupo.
                if (TipoBusca == eTipoBusca.Grupos) Rows = rSP.Retorno_DataSet.Tables[0].Select("Tipo='Usuário'");
                else Rows = rSP.Retorno_DataSet.Tables[0].Select("Tipo='Grupo'");
                foreach (DataRow item in Rows) item.Delete();
                // Delete only marks rows as deleted; AcceptChanges removes them from the table
                // before it is bound, so the grid never receives them.
                rSP.Retorno_DataSet.AcceptChanges();
            }

            #endregion Filter_Tipo

            #region AddColum_Image

            // The image column is added in memory after loading and before binding, so the
            // designer column with field name Icone finds it.
            DataColumn ImageCol = new DataColumn("Icone", typeof(System.Drawing.Image));
            rSP.Retorno_DataSet.Tables[0].Columns.Add(ImageCol);

            #endregion AddColum_Image

            #region Mostrar_Na_Tela

            this.gridControl_Consulta.DataSource = rSP.Retorno_DataSet.Tables[0];

            #region Icone_Linha

            // Rows whose Tipo is Usuário get the user icon and all other rows get the group icon;
            // indexes run over the view's rows after binding.
            for (int i = 0; i < this.gridView_Consulta.RowCount; i++)
            {
                if (this.gridView_Consulta.GetRowCellValue(i, "Tipo").ToString() == "Usuário")
                    this.gridView_Consulta.SetRowCellValue(i, "Icone", Icones_16.Usuario);
                else
                    this.gridView_Consulta.SetRowCellValue(i, "Icone", Icones_16.Usuario_Grupo);
            }
            #endregion Icone_Linha

            #endregion Mostrar_Na_Tela

            #region Fechar_Conexão
            rCon.Fechar();

            #endregion Fechar_Conexão
        }

        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;

            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Consulta;

            // The grid starts without selection checkboxes. CALTARIX_Habilitar_CheckBox_Selecao
            // reapplies the same layout with checkboxes turned on.
            this.Ajustar_UI_Grid(false);
        }

        /// <summary>
        /// Builds the full attribute set on every call, so a later call replaces the whole layout
        /// and differs from the first only in the checkbox setting.
        /// </summary>
        private void Ajustar_UI_Grid(Boolean bExibir_CheckBox_Selecao)
        {
            #region Atributos
            ExtGridView.GridView_Atributos Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = bExibir_CheckBox_Selecao,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            this.gridView_Consulta.CALTARIX_Ajustar_UI(Atributos);
            #endregion
        }

        public void CALTARIX_Habilitar_CheckBox_Selecao()
        {
            this.Ajustar_UI_Grid(true);
        }

        #endregion
    }
}
