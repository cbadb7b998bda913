/*
 * Shows the purchase order models in a grid and gives ribbon actions for create, change, delete
 * and close. Carregar loads the rows through Manutencao_Modelos_Pedido on a short-lived
 * connection, and it tries to keep the focused model focused. Excluir works in two database passes
 * with a confirmation in between. The first pass finds which checked models already generated
 * orders. The second pass inactivates those models and deletes the others. Every database step
 * runs between Trabalho.Iniciar and Trabalho.Descansar, and it closes its connection in finally.
 * Changing the inactive checkbox reloads the grid only after the first successful load.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Compras.Pedido_Compra_Modelo;
using CALTARIX;
using DevExpress.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Compras.Manutencao_Pedido_Compra.Modelos
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscManutencao_Pedido_Compra_Modelos : UserControl
    {
        private Form myOwner;
        /// <summary>
        /// Set only at the end of a successful Carregar. Until then the inactive checkbox does not
        /// trigger a reload.
        /// </summary>
        private bool myCarregado;

        public uscManutencao_Pedido_Compra_Modelos(Form owner)
        {
            myOwner = owner;

            InitializeComponent();

            Inicializar_Componentes();
        }

        #region Inicializar_Componentes

        /// <summary>
        /// Applies the shared grid look and behaviour, including checkbox row selection, which
        /// Excluir relies on to collect the checked keys. It also wires the grid and checkbox
        /// events.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Modelos, new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,

                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true,
            });

            // BeginInvoke queues Alterar on the message loop, so it runs after the grid finishes
            // handling the double click instead of inside the event.
            gridView_Modelos.DoubleClick += (s, e) => gridView_Modelos.GridControl.BeginInvoke(new System.Action(Alterar));

            // Footer cells take the header's horizontal alignment. This keeps the centered
            // headers, such as Itens and Pedidos, in line with their footer summaries.
            gridView_Modelos.CustomDrawFooterCell += (s, e) => e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;

            gridView_Modelos.RowStyle += (s, e) =>
            {
                // Negative row handles belong to group rows, which have no GridCol_Inativo value.
                // Only data rows with the inactive flag set are greyed.
                if (e.RowHandle >= 0 && Convert.ToBoolean(gridView_Modelos.GetRowCellValue(e.RowHandle, "GridCol_Inativo")))
                {
                    e.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
                }
            };

            checkEdit_Inativos.CheckedChanged += (s, e) =>
            {
                // Reloads with the current focus preserved, so the list includes or drops inactive
                // models while keeping the selected model when it is still present.
                if (myCarregado)
                {
                    Carregar();
                }
            };
        }

        #endregion Inicializar_Componentes

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            var objGrupo_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupo_Principal.Tag = "##";

            objGrupo_Principal.CALTARIX_Criar_Botao_Novo(null, true, false).ItemClick += (s, e) => Novo();
            objGrupo_Principal.CALTARIX_Criar_Botao_Alterar(null, true, false).ItemClick += (s, e) => Alterar();
            objGrupo_Principal.CALTARIX_Criar_Botao_Excluir(null, true, false).ItemClick += (s, e) => Excluir();

            var objGrupo_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";

            // Closes the hosting form, not only this control.
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false).ItemClick += (s, e) => this.ParentForm.Close();
        }

        /// <summary>
        /// The default int.MinValue means "keep the current focus". The focused row's GridCol_ID is
        /// read before the data source is replaced. For example, if ID 42 is focused and is still
        /// returned, LocateByValue finds it and focus moves back to it. If ID 42 is gone, loc is
        /// negative and the focus is left as the new data source sets it.
        /// </summary>
        public void Carregar(int iID_Foco = int.MinValue)
        {
            if (iID_Foco == int.MinValue && gridView_Modelos.FocusedRowHandle >= 0)
            {
                iID_Foco = Convert.ToInt32(gridView_Modelos.GetFocusedRowCellValue("GridCol_ID"));
            }

            var dt = new DataTable();
            Exception objErro = null;
            ConexaoSqlClient Conn = null;

            try
            {
                // Shows the busy indicator. The finally block always turns it off, even when
                // loading fails.
                Util.Trabalho.Iniciar(true);

                Conn = new ConexaoSqlClient(Logon.String_Conexao);
                objErro = Manutencao_Modelos_Pedido.Carregar(Conn, checkEdit_Inativos.Checked, out dt);
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                if (Conn != null && Conn.Estado_Conexao == ConnectionState.Open)
                {
                    Conn.Fechar();
                }

                Util.Trabalho.Descansar();
            }

            // On failure the error is reported and the previous grid contents stay. myCarregado is
            // also left unchanged.
            if (objErro != null)
            {
                Erros.Processar_Erro(objErro);
                return;
            }

            gridControl_Modelos.DataSource = dt;
            // Binding a new table keeps no checked rows, so an earlier multi-select does not carry
            // over into the next Excluir.
            gridView_Modelos.ClearSelection();

            if (iID_Foco != int.MinValue)
            {
                int loc = gridView_Modelos.LocateByValue("GridCol_ID", iID_Foco);
                if (loc >= 0)
                {
                    gridView_Modelos.FocusedRowHandle = loc;
                }
            }

            myCarregado = true;
        }

        private void Novo()
        {
            Mensagem.Exibir_Informacao("A tela de cadastro do modelo chega na próxima etapa.");
        }

        private void Alterar()
        {
            // No-op when nothing is focused, for example when the list is empty or a group row is
            // focused.
            if (gridView_Modelos.FocusedRowHandle < 0) { return; }

            Mensagem.Exibir_Informacao("A tela de cadastro do modelo chega na próxima etapa.");
        }

        private void Excluir()
        {
            // Works on the checked rows' GridCol_ID keys, not the focused row. With nothing
            // checked, nothing happens and no permission is asked.
            List<int> objIDs = gridView_Modelos.CALTARIX_Pegar_Chaves("GridCol_ID").Select(x => Convert.ToInt32(x)).ToList();
            if (objIDs.Count == 0) { return; }

            // The permission check runs before any database work. The caller name passed is this
            // type's full name plus ".Excluir".
            if (!Diretiva_Modelos_Pedido.Permitir_Manter(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, $"{GetType().FullName}.Excluir"))
            {
                return;
            }

            var objInativos = new List<int>();
            Exception objErro = null;
            ConexaoSqlClient Conn = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                Conn = new ConexaoSqlClient(Logon.String_Conexao);

                foreach (var iId in objIDs)
                {
                    // A model with at least one generated order cannot be deleted, so it is queued
                    // for inactivation instead. The rest are deleted in the second pass.
                    if (Manutencao_Modelos_Pedido.Pedidos_Gerados(Conn, Sessao.Sessao_Atual, iId) > 0) { objInativos.Add(iId); }
                }
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                if (Conn != null && Conn.Estado_Conexao == ConnectionState.Open)
                {
                    Conn.Fechar();
                }

                Util.Trabalho.Descansar();
            }

            if (objErro != null)
            {
                Erros.Processar_Erro(objErro);
                return;
            }

            int qtdExcluir = objIDs.Count - objInativos.Count;
            string sPergunta;

            // The prompt has three cases. If none of the checked models has orders, it asks to
            // delete. If all have orders, it asks to inactivate. In the mixed case it gives both
            // counts. For example, with 5 checked and 2 having orders, qtdExcluir is 3, and the
            // message offers to inactivate 2 and delete 3.
            if (objInativos.Count == 0)
            {
                sPergunta = objIDs.Count == 1
                    ? "Excluir o modelo?"
                    : $"Excluir os {objIDs.Count} modelos marcados?";
            }
            else if (qtdExcluir == 0)
            {
                sPergunta = objInativos.Count == 1
                    ? "O modelo já gerou pedido e não pode ser excluído. Inativar o modelo? Ele deixa de aparecer na lista e os pedidos já gerados não mudam."
                    : $"Os {objInativos.Count} modelos marcados já geraram pedido e não podem ser excluídos. Inativar os modelos? Eles deixam de aparecer na lista e os pedidos já gerados não mudam.";
            }
            else
            {
                sPergunta = $"{objInativos.Count} dos modelos marcados já geraram pedido e não podem ser excluídos. Inativar esses {objInativos.Count} e excluir os outros {qtdExcluir}? Os pedidos já gerados não mudam.";
            }

            // The busy indicator is turned off again right before the modal yes/no question.
            Util.Trabalho.Descansar();

            if (Mensagem.Exibir_Pergunta_Sim_Nao(sPergunta) != DialogResult.Yes) { return; }

            // Resets the variable so the second finally block closes only a connection opened in
            // this pass.
            Conn = null;
            try
            {
                Util.Trabalho.Iniciar(true);

                Conn = new ConexaoSqlClient(Logon.String_Conexao);

                foreach (var iId in objIDs)
                {
                    // Each ID is routed by whether the first pass found orders for it. The loop
                    // stops at the first returned error, and the models handled before that error
                    // stay changed.
                    objErro = objInativos.Contains(iId) ? Manutencao_Modelos_Pedido.Inativar(Conn, Sessao.Sessao_Atual, iId) : Manutencao_Modelos_Pedido.Excluir(Conn, Sessao.Sessao_Atual, iId);
                    if (objErro != null) { break; }
                }
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                if (Conn != null && Conn.Estado_Conexao == ConnectionState.Open)
                {
                    Conn.Fechar();
                }

                Util.Trabalho.Descansar();
            }

            if (objErro != null)
            {
                Erros.Processar_Erro(objErro);
            }

            // Reloads even after an error, so the grid shows whatever part of the batch was
            // applied.
            Carregar();
        }
    }
}
