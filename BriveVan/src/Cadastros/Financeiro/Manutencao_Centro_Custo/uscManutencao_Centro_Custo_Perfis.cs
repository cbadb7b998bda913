/*
 * Lists cost-center apportionment profiles in the left grid and the items of the focused profile
 * in the right grid. Carregar must run before the control is used: its first call styles both
 * grids, and every call reloads the profiles. Atualizar_Perfis reloads the list, builds a Situacao
 * text for each row, restores focus and reloads the items; a focus change also reloads the items.
 * New and edit open a modal dialog and then reload, focusing the saved ID. Delete asks for
 * confirmation, deletes under a wait form and reloads.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static BriveVan.Util;
using static BriveVan.Componentes.Extensoes.ExtGridView;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Centro_Custo
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Centro_Custo_Perfis : UserControl
    {
        /// <summary>
        /// Ribbon of the page last passed to Criar_Ribbon.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Set after the first Carregar so grid styling runs only once.
        /// </summary>
        private Boolean myCarregado;

        public uscManutencao_Centro_Custo_Perfis()
        {
            InitializeComponent();

            labelControl_Informativo.CALTARIX_Estilo_Informativo();

            // An empty ID makes Abrir_Perfil open the dialog in new-profile mode. Alterar passes
            // the focused ID, which is also empty when no row is focused.
            simpleButton_Novo.Click += (s, e) => Abrir_Perfil(String.Empty);
            simpleButton_Alterar.Click += (s, e) => Abrir_Perfil(ID_Focado());
            simpleButton_Excluir.Click += (s, e) => Excluir_Perfil();
            simpleButton_Atualizar.Click += (s, e) => Atualizar_Perfis();

            gridView_Perfis.DoubleClick += (s, e) =>
            {
                // A negative handle means no data row is under focus, so the double-click is
                // ignored.
                if (gridView_Perfis.FocusedRowHandle >= 0)
                {
                    Abrir_Perfil(ID_Focado());
                }
            };

            // Each focus change queries the database again for the focused profile's items.
            gridView_Perfis.FocusedRowChanged += (s, e) => Atualizar_Itens();

            gridView_Perfis.RowStyle += (s, e) =>
            {
                if (e.RowHandle < 0) return;

                // Any non-empty Situacao text built in Atualizar_Perfis paints the row in the
                // skin's critical color.
                if (Convert.ToString(gridView_Perfis.GetRowCellValue(e.RowHandle, "Situacao")).IsNullOrWhiteSpace() == false)
                {
                    e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
                }
            };

            gridView_Itens.RowStyle += (s, e) =>
            {
                if (e.RowHandle < 0) return;

                if (Convert.ToBoolean(gridView_Itens.GetRowCellValue(e.RowHandle, "Inativo")))
                {
                    e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
                }
            };
        }

        private void Inicializar_Componentes()
        {
            // One attribute object is reused for both grids. The changes after the first call
            // apply only to the items grid, so that order must be kept.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(objGridView: gridView_Perfis, Propriedades: objAtributos);
            // The footer shows the Percentual sum summary declared on the items grid's column.
            objAtributos.Exibir_Rodape = DefaultBoolean.True;
            objAtributos.Exibir_Painel_Busca = false;
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(objGridView: gridView_Itens, Propriedades: objAtributos);
        }

        public void Carregar()
        {
            if (myCarregado == false)
            {
                Inicializar_Componentes();
            }

            Atualizar_Perfis();
            myCarregado = true;
        }

        private String ID_Focado()
        {
            // Returns the focused profile's cctpl_id as text, or empty when no row is focused.
            if (gridView_Perfis.FocusedRowHandle < 0) return String.Empty;
            return Convert.ToString(gridView_Perfis.GetRowCellValue(gridView_Perfis.FocusedRowHandle, "cctpl_id"));
        }

        private void Atualizar_Perfis(String sFoco_ID = "")
        {
            // An empty sFoco_ID keeps the current focus. It is read here, before the data source
            // is replaced.
            if (sFoco_ID.IsNullOrWhiteSpace())
            {
                sFoco_ID = ID_Focado();
            }

            ConexaoSqlClient objConexaoSQL = null;

            try
            {
                objConexaoSQL = new ConexaoSqlClient(Logon.String_Conexao);

                DataTable tabela = clsCentro_Custo_Receita_Perfil.Listar(objConexaoSQL);

                // Situacao is computed on the client, not returned by Listar.
                tabela.Columns.Add("Situacao", typeof(String));

                foreach (DataRow linha in tabela.Rows)
                {
                    Int32 iQuantidade_Itens = Convert.ToInt32(linha["Itens"]);
                    Int32 iQuantidade_Inativas = Convert.ToInt32(linha["Inativos"]);
                    Decimal dSoma = Convert.ToDecimal(linha["Soma"]);

                    List<String> objPendencias = new List<String>();

                    // The else-if means an empty profile reports only "Sem centros". The
                    // comparison is exact: a sum of 99.999 fails it even though N2 shows it as
                    // 100.00.
                    if (iQuantidade_Itens == 0)
                    {
                        objPendencias.Add("Sem centros");
                    }
                    else if (dSoma != 100M)
                    {
                        objPendencias.Add(String.Format("Soma {0:N2}%, diferente de 100%", dSoma));
                    }

                    // This check runs independently of the sum check. For example, Itens 3, Soma
                    // 90 and Inativos 2 give "Soma 90.00%, diferente de 100%. 2 centros inativos,
                    // não pode ser aplicado".
                    if (iQuantidade_Inativas > 0)
                    {
                        objPendencias.Add((iQuantidade_Inativas == 1 ? "1 centro inativo" : String.Format("{0} centros inativos", iQuantidade_Inativas)) + ", não pode ser aplicado");
                    }

                    linha["Situacao"] = String.Join(". ", objPendencias);
                }

                gridControl_Perfis.DataSource = tabela;
            }
            catch (Exception erro)
            {
                Util.Erros.Processar_Erro(erro);
                // The early return skips the focus restore and the item reload, so the grids keep
                // their previous contents.
                return;
            }
            finally
            {
                if (objConexaoSQL != null && objConexaoSQL.Estado_Conexao == ConnectionState.Open)
                {
                    objConexaoSQL.Fechar();
                }
            }

            if (sFoco_ID.IsNullOrWhiteSpace() == false)
            {
                Int32 iLinha = gridView_Perfis.LocateByValue("cctpl_id", Convert.ToInt32(sFoco_ID));
                // LocateByValue gives a negative handle when the ID is not in the new list, and
                // focus is then left as the grid sets it.
                if (iLinha >= 0) gridView_Perfis.FocusedRowHandle = iLinha;
            }

            // Called explicitly so the item grid matches the reloaded data even when the focused
            // row did not change.
            Atualizar_Itens();
        }

        private void Atualizar_Itens()
        {
            String sPerfil_ID = ID_Focado();

            if (sPerfil_ID.IsNullOrWhiteSpace())
            {
                // With no profile focused, the item grid is cleared instead of being queried.
                gridControl_Itens.DataSource = null;
                return;
            }

            ConexaoSqlClient objConexaoSQL = null;

            try
            {
                objConexaoSQL = new ConexaoSqlClient(Logon.String_Conexao);

                gridControl_Itens.DataSource = clsCentro_Custo_Receita_Perfil.Listar_Itens(objConexaoSQL, sPerfil_ID);
            }
            catch (Exception erro)
            {
                Util.Erros.Processar_Erro(erro);
            }
            finally
            {
                if (objConexaoSQL != null && objConexaoSQL.Estado_Conexao == ConnectionState.Open)
                {
                    objConexaoSQL.Fechar();
                }
            }
        }

        private void Abrir_Perfil(String sID)
        {
            using (frmCentro_Custo_Perfil frm = new frmCentro_Custo_Perfil())
            {
                // A false result from Novo or Carregar closes the dialog without showing it.
                if (sID.IsNullOrWhiteSpace() ? frm.Novo() == false : frm.Carregar(sID) == false)
                {
                    return;
                }

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Focuses frm.ID, so a profile that was just created becomes the selected row.
                    Atualizar_Perfis(frm.ID);
                }
            }
        }

        private void Excluir_Perfil()
        {
            String sID = ID_Focado();

            if (sID.IsNullOrWhiteSpace())
            {
                Util.Mensagem.Exibir_Aviso("Nenhum perfil está selecionado. Para resolver, clique no perfil que deseja excluir e tente de novo.");
                return;
            }

            // The name is read from the grid only for the confirmation text.
            String sNome = Convert.ToString(gridView_Perfis.GetRowCellValue(gridView_Perfis.FocusedRowHandle, "cctpl_nome"));

            DialogResult objResposta = Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                "Confirma a exclusão do perfil " + sNome + "? Os títulos que já usaram o perfil não mudam.");

            // Only No cancels; any other answer goes on to the delete.
            if (objResposta == DialogResult.No)
            {
                return;
            }

            ConexaoSqlClient objConexaoSQL = null;
            // The error is kept and reported after finally, so the wait form is closed and the
            // connection is released before the message appears.
            Exception objErro = null;

            try
            {
                Util.Trabalho.Iniciar(bExibir_WaitForm: true);
                objConexaoSQL = new ConexaoSqlClient(Logon.String_Conexao);
                clsCentro_Custo_Receita_Perfil objPerfil = new clsCentro_Custo_Receita_Perfil(Sessao.Sessao_Atual, objConexaoSQL);
                objPerfil.ID = sID;

                // If the profile no longer loads, nothing is deleted and no error is raised, but
                // the list is still refreshed.
                if (objPerfil.Carregar())
                {
                    objPerfil.Excluir(new clsCALTARIX_Evento_Params_Simples(GetType().FullName + ".Excluir_Perfil()", ""));
                }
            }
            catch (Exception erro)
            {
                objErro = erro;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexaoSQL != null && objConexaoSQL.Estado_Conexao == ConnectionState.Open)
                {
                    objConexaoSQL.Fechar();
                }
            }

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            // The deleted ID is captured as the focus target but is not found, so focus is not
            // moved explicitly.
            Atualizar_Perfis();
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            // The named-group check stops repeated calls on the same page from adding a second
            // Close group.
            if (objRibbonPage.Groups.Cast<RibbonPageGroup>().Any(g => g.Name == "ribbonPageGroup_Fechar")) return;

            RibbonPageGroup ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";
            // Closes the whole hosting form, not just this control.
            ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => { ParentForm.Close(); };
        }
    }
}
