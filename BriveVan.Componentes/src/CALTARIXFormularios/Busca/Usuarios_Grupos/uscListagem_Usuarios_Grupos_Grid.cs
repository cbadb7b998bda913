/*
 * Lists users and groups in a grid and turns the selected rows back into loaded user or group
 * objects. Atualizar_Grid fills the grid from a stored procedure, can drop one kind of row, and
 * adds an image column holding each row's icon. Pegar_Selecionados reads the composite keys of the
 * selected rows and loads each item over a shared connection. The double-click handler passes the
 * first of these to CALTARIX_Duplo_Clique. The constructor wires the grid events, then sets up the
 * options bar and the grid's look.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca.Usuarios_Grupos
{
    public partial class uscListagem_Usuarios_Grupos_Grid : UserControl
    {
        /// <summary>
        /// Ambos is 1, so Usuarios is 2 and Grupos is 3; Ambos, the default in Atualizar_Grid,
        /// keeps every row.
        /// </summary>
        public enum eTipoBusca { Ambos = 1, Usuarios, Grupos }

        #region " Eventos "

        /// <summary>
        /// Raised with only the first selected item, and the grid view is passed as sender.
        /// </summary>
        public event EventHandler<clsUsrGrpSelecionado_EventArgs> CALTARIX_Duplo_Clique;
        private void gridView_Consulta_DoubleClick(object sender, EventArgs e)
        {
            var selecionados = this.Pegar_Selecionados();
            // With nothing selected the event is not raised at all.
            if (selecionados.Count == 0) return;
            var args = selecionados[0];

            this.CALTARIX_Duplo_Clique?.Invoke(sender, args);
        }

        private void gridView_Consulta_EndGrouping(object sender, EventArgs e)
        {
            var view = sender as GridView;
            // Keeps every group expanded after each grouping change.
            view.ExpandAllGroups();
        }

        private void gridView_Consulta_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            GridView view = sender as GridView;

            // In the auto-filter row the Icone column gets a plain RepositoryItem instead of the
            // picture editor, so that cell has no image editor.
            if (e.Column.FieldName == "Icone" && (view.IsFilterRow(e.RowHandle)))
            {
                e.RepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItem();
            }
        }

        #endregion

        #region " Retorno (Seleção) "

        public List<clsUsrGrpSelecionado_EventArgs> Pegar_Selecionados()
        {
            // Keys come from the hidden ID_Composto column and carry a type prefix, e.g. "U|42"
            // for a user or "G|7" for a group.
            var chaves = this.gridView_Consulta.CALTARIX_Pegar_Chaves("ID_Composto", false);

            if (chaves.Count == 0) return new List<clsUsrGrpSelecionado_EventArgs>();

            // One connection serves every load in the loop and is closed once after it.
            var cn = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            var lstRetorno = new List<clsUsrGrpSelecionado_EventArgs>();

            foreach (var chave in chaves)
            {
                // The first character picks the type; a key starting with any other character is
                // skipped and adds nothing to the result.
                if (chave.Substring(0, 1) == "U")
                {
                    // Stripping "U|" from "U|42" leaves the ID "42", which Carregar then uses to
                    // fill the object.
                    var usuario = new clsUsuario(cn) { ID = chave.Replace("U|", string.Empty) };
                    usuario.Carregar();
                    var evento = new clsUsrGrpSelecionado_EventArgs(usuario);
                    lstRetorno.Add(evento);
                }
                else if (chave.Substring(0, 1) == "G")
                {
                    // Unlike users, groups also need the current session to be loaded.
                    var grupo = new clsGrupo(GlobalUtil.Sessao.Sessao_Atual, cn) { ID = chave.Replace("G|", string.Empty) };
                    grupo.Carregar();
                    var evento = new clsUsrGrpSelecionado_EventArgs(grupo);
                    lstRetorno.Add(evento);
                }
            }

            cn.Fechar();

            return lstRetorno;
        }
        #endregion

        #region " Métodos "

        /// <summary>
        /// Rebuilds the whole grid from the database on each call; bExibir_Inativos is sent to the
        /// procedure as a bit.
        /// </summary>
        public void Atualizar_Grid(bool bExibir_Inativos, eTipoBusca TipoBusca = eTipoBusca.Ambos)
        {
            var cn = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            var sp = new Stored_Procedure("sp_Componentes_uscListagem_Usuarios_Grupos_Grid_Atualizar_Grid");
            sp.Adicionar_Parametro("@Exibir_Inativos", SqlDbType.Bit, bExibir_Inativos, false);
            cn.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.Conjunto_Registros);
           
            // The procedure's Tipo column holds "Usuário" or "Grupo", and the rows of the unwanted
            // kind are removed here.
            if (TipoBusca != eTipoBusca.Ambos) //Filtrar users ou grps
            {
                DataRow[] rows;
                if (TipoBusca == eTipoBusca.Grupos)
                {
                    rows = sp.Retorno_DataSet.Tables[0].Select("Tipo='Usuário'"); //Remove usuários
                }
                else
                {
                    rows = sp.Retorno_DataSet.Tables[0].Select("Tipo='Grupo'"); //Remove Grupos
                }

                foreach (DataRow row in rows) { row.Delete(); }
                // AcceptChanges turns the deleted rows into real removals, so they are gone from
                // the table before it is bound.
                sp.Retorno_DataSet.AcceptChanges();
            }

            // The Icone column is added after filtering and before binding, so the grid's Icone
            // column finds it as soon as the table becomes the data source.
            var dc = new DataColumn("Icone", typeof(Image));
            sp.Retorno_DataSet.Tables[0].Columns.Add(dc);

            this.gridControl_Consulta.DataSource = sp.Retorno_DataSet.Tables[0];

            // Icons are written through the view by row handle; any Tipo other than "Usuário" gets
            // the group icon.
            for(int i = 0; i < gridView_Consulta.RowCount; i++)
            {
                if (gridView_Consulta.GetRowCellValue(i, "Tipo").ToString() == "Usuário")
                {
                    gridView_Consulta.SetRowCellValue(i, "Icone", CALTARIX.Resources.Icones_16.Usuario);
                }
                else
                {
                    gridView_Consulta.SetRowCellValue(i, "Icone", CALTARIX.Resources.Icones_16.Usuario_Grupo);
                }
            }

            cn.Fechar();
        }
        

        /// <summary>
        /// Sets which buttons the options bar shows and ties the bar to gridView_Consulta.
        /// </summary>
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

            // Starts without selection checkboxes; CALTARIX_Habilitar_CheckBox_Selecao turns them
            // on.
            this.Ajustar_UI_Grid(false);
        }

        /// <summary>
        /// Only the selection-checkbox flag varies between calls; every other grid attribute is the
        /// same fixed set each time.
        /// </summary>
        private void Ajustar_UI_Grid(bool bExibir_CheckBox_Selecao)
        {
            var atributos = new ExtGridView.GridView_Atributos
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
                Exibir_Painel_Busca = true,
            };

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Consulta, atributos);
        }

        #endregion

        #region " Funções Publicas "

        /// <summary>
        /// Reapplies the full grid attribute set with checkboxes turned on; there is no matching
        /// call to turn them off.
        /// </summary>
        public void CALTARIX_Habilitar_CheckBox_Selecao()
        {
            this.Ajustar_UI_Grid(true);
        }

        #endregion

        #region " Construtor "
        public uscListagem_Usuarios_Grupos_Grid()
        {
            // InitializeComponent must run first, since the handlers below attach to
            // gridView_Consulta, which it creates.
            InitializeComponent();

            this.gridView_Consulta.DoubleClick += gridView_Consulta_DoubleClick;
            this.gridView_Consulta.CustomRowCellEdit += this.gridView_Consulta_CustomRowCellEdit;
            this.gridView_Consulta.EndGrouping += gridView_Consulta_EndGrouping;

            this.Inicializar_Componentes();
        }
        #endregion
    }

    #region " Eventos "

    /// <summary>
    /// Doble Clique (Selecionar Registro) da Grid de Usuários e Grupos.
    /// </summary>
    public class clsUsrGrpSelecionado_EventArgs : EventArgs
    {
        /// <summary>
        /// The one-argument constructors set exactly one of Usuario and Grupo and leave the other
        /// null; the parameterless one leaves both null.
        /// </summary>
        public clsUsuario Usuario { get; private set; }
        public clsGrupo Grupo { get; private set; }

        public clsUsrGrpSelecionado_EventArgs()
        {
            this.Usuario = null;
            this.Grupo = null;
        }
        public clsUsrGrpSelecionado_EventArgs(clsUsuario Usuario)
        {
            this.Usuario = Usuario;
            this.Grupo = null;
        }
        public clsUsrGrpSelecionado_EventArgs(clsGrupo Grupo)
        {
            this.Usuario = null;
            this.Grupo = Grupo;
        }
    }

    #endregion
}
