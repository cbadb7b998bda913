/*
 * Lists users and groups in a DevExpress grid and turns the rows a person picks into loaded user
 * or group objects. Atualizar_Grid runs a stored procedure, optionally drops rows of the unwanted
 * type, adds an icon column and binds the table. Pegar_Selecionados later reads each selected
 * row's ID_Composto key and loads a clsUsuario or clsGrupo from it, and a double click raises
 * CALTARIX_Duplo_Clique with the first of those results. Both methods open their own connection
 * from the logon connection string and close it at the end. clsUsrGrpSelecionado_EventArgs carries
 * each result as either a user or a group.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca.Usuarios_Grupos {
    /// <summary>
    /// Este User Control é um componente visual responsável por listar os usuários e grupos do sistema BriveVan, usando um grid.
    /// </summary>
    public partial class uscListagem_Usuarios_Grupos_Grid : UserControl
    {
        /// <summary>
        /// Evento que é disparado quando um ou varios usuários ou grupos são selecionados com duplo clique.
        /// </summary>
        public event EventHandler<clsUsrGrpSelecionado_EventArgs> CALTARIX_Duplo_Clique;

        /// <summary>
        /// Tipo de busca.
        /// </summary>
        public enum eTipoBusca : int {
            /// <summary>
            /// Ambos keeps every row returned; Usuarios and Grupos make Atualizar_Grid delete the
            /// rows whose Tipo text names the other kind.
            /// </summary>
            Ambos = 1,
            Usuarios = 2,
            Grupos = 3
        }

        public uscListagem_Usuarios_Grupos_Grid() {
            InitializeComponent();

            // Handlers are attached after InitializeComponent because gridView_Consulta only
            // exists once it has run; Inicializar_Componentes then applies the options bar and
            // grid attributes.
            this.gridView_Consulta.DoubleClick += new System.EventHandler(this.gridView_Consulta_DoubleClick);
            this.gridView_Consulta.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView_Consulta_CustomRowCellEdit);
            this.gridView_Consulta.EndGrouping += gridView_Consulta_EndGrouping;

            Inicializar_Componentes();
        }

        private void gridView_Consulta_DoubleClick(object sender, System.EventArgs e) {
            // The whole selection is built and every selected item is loaded from the database,
            // but only the first result is passed to subscribers; with nothing selected no event
            // is raised.
            List<clsUsrGrpSelecionado_EventArgs> listSelecionados = this.Pegar_Selecionados();
            if (listSelecionados.Count == 0) {
                return;
            }
            clsUsrGrpSelecionado_EventArgs eRetorno = listSelecionados[0];
            this.CALTARIX_Duplo_Clique?.Invoke(sender, eRetorno);
        }

        /// <summary>
        /// Expands every group as soon as grouping finishes, so rows are not left hidden inside
        /// collapsed groups.
        /// </summary>
        private void gridView_Consulta_EndGrouping(object sender, EventArgs e) {
            (sender as DevExpress.XtraGrid.Views.Grid.GridView).ExpandAllGroups();
        }

        private void gridView_Consulta_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e) {
            DevExpress.XtraGrid.Views.Grid.GridView gridView1 = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            // In the auto filter row the Icone cell gets a plain RepositoryItem instead of the
            // picture editor, so no image editor is shown there; data rows keep
            // repositoryItemPictureEdit1.
            if ((e.Column.FieldName == "Icone") && (gridView1.IsFilterRow(e.RowHandle))) {
                e.RepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItem();
            }
        }

        /// <summary>
        /// Pega os Usuários e Grupos selecionados.
        /// </summary>
        /// <returns>Lista de usuários e grupos selecionados.</returns>
        public List<clsUsrGrpSelecionado_EventArgs> Pegar_Selecionados() {
            // Keys come from the hidden ID_Composto column, whose text starts with a type letter
            // and a pipe, such as "U|42" or "G|7".
            List<string> listSelecionados = new List<string>(this.gridView_Consulta.CALTARIX_Pegar_Chaves("ID_Composto", false));
            if (listSelecionados.Count == 0) {
                return new List<clsUsrGrpSelecionado_EventArgs>();//retorna um lista vazia
            } else {
                // One connection serves every load in the loop below and is closed once the loop
                // ends.
                ConexaoSqlClient oCon = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                List<clsUsrGrpSelecionado_EventArgs> listUsrGrp = new List<clsUsrGrpSelecionado_EventArgs>();

                foreach (string sID in listSelecionados) {
                    // Only the first character decides the type; keys starting with any other
                    // letter are skipped, so the result can be shorter than the selection.
                    if (sID.Substring(0, 1) == "U") { //Usuário
                        clsUsuario oUsuario = new clsUsuario(oCon);
                        // Removing "U|" turns "U|42" into the ID "42", which Carregar then uses to
                        // read the user.
                        oUsuario.ID = sID.Replace("U|", string.Empty);
                        oUsuario.Carregar();

                        clsUsrGrpSelecionado_EventArgs eRetorno = new clsUsrGrpSelecionado_EventArgs(oUsuario);
                        listUsrGrp.Add(eRetorno);
                    } else if (sID.Substring(0, 1) == "G") {//Grupo
                        // Unlike a user, a group is built with the current session as well as the
                        // shared connection.
                        clsGrupo oGrupo = new clsGrupo(GlobalUtil.Sessao.Sessao_Atual, oCon);
                        oGrupo.ID = sID.Replace("G|", string.Empty);
                        oGrupo.Carregar();

                        clsUsrGrpSelecionado_EventArgs eRetorno = new clsUsrGrpSelecionado_EventArgs(oGrupo);
                        listUsrGrp.Add(eRetorno);
                    }
                }

                oCon.Fechar();
                return listUsrGrp;
            }
        }

        /// <summary>
        /// Atualiza a consulta do grid.
        /// </summary>
        /// <param name="bExibir_Inativos">Exibir As Linhas de Ativos e Inativos ?</param>
        public void Atualizar_Grid(bool bExibir_Inativos, eTipoBusca TipoBusca = eTipoBusca.Ambos) {
            ConexaoSqlClient oCon = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            // The procedure receives only the inactive flag; filtering by type happens here, on
            // the returned table.
            Stored_Procedure oSP = new Stored_Procedure("sp_Componentes_uscListagem_Usuarios_Grupos_Grid_Atualizar_Grid");
            oSP.Adicionar_Parametro("@Exibir_Inativos", SqlDbType.Bit, bExibir_Inativos);
            oCon.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.SP_RETORNA_DATASET);

            //filtra o Dataset
            if (TipoBusca != eTipoBusca.Ambos) {
                DataRow[] dataRows;
                if (TipoBusca == eTipoBusca.Grupos) {
                    // Grupos deletes the 'Usuário' rows and Usuarios deletes the 'Grupo' rows, so
                    // each choice keeps only its own kind.
                    dataRows = oSP.Retorno_DataSet.Tables[0].Select("Tipo='Usuário'");
                } else {
                    dataRows = oSP.Retorno_DataSet.Tables[0].Select("Tipo='Grupo'");
                }

                foreach (DataRow dr in dataRows) {
                    dr.Delete();
                }

                // Delete only marks rows as deleted; AcceptChanges removes them from the table so
                // the grid never counts or shows them.
                oSP.Retorno_DataSet.AcceptChanges();
            }

            //Cria a Coluna de Icones
            DataColumn oColuna_Icone_Valor = new DataColumn("Icone", typeof(System.Drawing.Image));
            // The image column is added before binding so the designer's Icone grid column finds a
            // matching field in the table.
            oSP.Retorno_DataSet.Tables[0].Columns.Add(oColuna_Icone_Valor);

            this.gridControl_Consulta.DataSource = oSP.Retorno_DataSet.Tables[0];

            //Preenche os icones
            for (int I = 0; I < this.gridView_Consulta.RowCount; I++) {
                // Any Tipo other than 'Usuário' gets the group icon; values are written through
                // the view by row handle, after the table is bound.
                if (this.gridView_Consulta.GetRowCellValue(I, "Tipo").ToString() == "Usuário") {
                    this.gridView_Consulta.SetRowCellValue(I, "Icone", CALTARIX.Resources.Icones_16.Usuario);
                } else {
                    this.gridView_Consulta.SetRowCellValue(I, "Icone", CALTARIX.Resources.Icones_16.Usuario_Grupo);
                }
            }

            oCon.Fechar();
        }

        /// <summary>
        /// Faz a inicialização dos compontentes
        /// </summary>
        private void Inicializar_Componentes() {
            // Fills the parent container so the options bar and grid take all available space.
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
            // Links the options bar buttons, such as export, print and expand, to this grid's
            // view.
            this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Consulta;

            // Selection checkboxes start off; CALTARIX_Habilitar_CheckBox_Selecao applies every
            // attribute again with them on.
            this.Ajustar_UI_Grid(false);
        }

        /// <summary>
        /// Modifica a aparência do grid.
        /// </summary>
        private void Ajustar_UI_Grid(bool bExibir_CheckBox_Selecao) {
            // A fresh attribute set is built on each call, so the selection checkbox is the only
            // setting that changes between calls.
            Extensoes.ExtGridView.GridView_Atributos oAttr = new Extensoes.ExtGridView.GridView_Atributos();
            oAttr.Editavel = DevExpress.Utils.DefaultBoolean.False;
            oAttr.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
            oAttr.Quebrar_Linha_Row = false;

            oAttr.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
            oAttr.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            oAttr.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False;
            oAttr.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
            oAttr.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
            oAttr.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;
            oAttr.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            oAttr.Exibir_Checkbox_Selecao = bExibir_CheckBox_Selecao;
            oAttr.Exibir_Foco_Na_Selecao = true;
            oAttr.Exibir_Painel_Busca = true;

            // Applies the whole attribute set to the view through the grid view extension.
            this.gridView_Consulta.CALTARIX_Ajustar_UI(oAttr);
        }

        /// <summary>
        /// Exibe uma nova coluna de ckeck para marcar a seleção do usuário.
        /// </summary>
        public void CALTARIX_Habilitar_CheckBox_Selecao() {
            // Reapplies every grid attribute with the selection checkbox column shown.
            Ajustar_UI_Grid(true);
        }
    }

    /// <summary>
    /// Mantém as informações do Usuario ou Grupo selecionado
    /// </summary>
    public class clsUsrGrpSelecionado_EventArgs : System.EventArgs {
        /// <summary>
        /// Usuário selecionado
        /// </summary>            
        public clsUsuario Usuario { get; private set; }
        /// <summary>
        /// Grupo selecionado
        /// </summary>            
        public clsGrupo Grupo { get; private set; }

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public clsUsrGrpSelecionado_EventArgs() {
            // With this constructor both properties stay null, so a handler must check for that
            // before using either.
            Usuario = null;
            Grupo = null;
        }

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public clsUsrGrpSelecionado_EventArgs(clsUsuario Usuario) {
            // The typed constructors set exactly one property, so a handler can tell a user from a
            // group by which one is not null.
            this.Usuario = Usuario;
            this.Grupo = null;
        }

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public clsUsrGrpSelecionado_EventArgs(clsGrupo Grupo) {
            this.Usuario = null;
            this.Grupo = Grupo;
        }
    }
}
