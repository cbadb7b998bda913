/*
 * Sets up the control and does all of its database work. Inicializar_Componentes, run once through
 * Carregar, assigns icons, binds the options bar to the lot grid and configures both grids.
 * Atualizar_Grid fills the lot grid from a stored procedure, and Carregar_Atributos fills the
 * attribute grid for the focused lot. The add and remove handlers insert or delete Lote_Atributos
 * rows and then call Carregar_Atributos so the grid matches the table. Every method opens its own
 * ConexaoSqlClient and closes it with Fechar when done.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX.Resources;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;

namespace BriveVan.Qualidade.Certificados
{
    partial class uscManutencao_Certificados_Lotes : UserControl
    {
        private void Inicializar_Componentes()
        {
            ribbonControl_Atributos.Images          = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbonControl_Atributos.LargeImages     = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // These indexes point into the 16 and 32 pixel collections assigned just above, so
            // replacing those collections changes the icons.
            barSubItem_Adicionar.ImageIndex         = 16;
            barSubItem_Adicionar.LargeImageIndex    = 16;

            barButtonItem_Remover.ImageIndex        = 18;
            barButtonItem_Remover.LargeImageIndex   = 18;

            // The options bar acts only on the lot grid. The attribute grid gets none of its
            // buttons.
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado     = gridView_Sintetico;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas    = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar  = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar     = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir   = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar   = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir   = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar     = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar  = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher   = false;

            // Lot grid setup: read-only, with the auto filter row shown.
            ExtGridView.GridView_Atributos obj = new ExtGridView.GridView_Atributos();
            obj.Editavel = DevExpress.Utils.DefaultBoolean.False;                   // Torna ou não as células editáveis.
            obj.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;        // Exibe header da coluna em 2 linhas.
            obj.Quebrar_Linha_Row = false;                                          // Exibe row da coluna em 2 linhas.
            obj.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;          // Exibe ou não os combos de filtro dentro da Grid.
            obj.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;  // Exibe ou não a coluna indicador de registro.
            obj.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;   // Exibe ou não as linhas horizontais.
            obj.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;    // Exibe ou não as linhas verticais.
            obj.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;      // Exibe ou não as linhas zebradas.
            obj.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;                  // Exibe ou não o rodapé da grid.
            obj.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;     // Exibe ou não o painel de agrupamento.
            obj.Exibir_Checkbox_Selecao = false;                                    // Exibe ou não a seleção via checkbox.
            obj.Exibir_Foco_Na_Selecao = true;                                      // Exibe ou não o foco na seleção quando DetailView.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, obj);
            // The attribute grid's settings match the lot grid's except that Editavel is True and
            // Exibir_Auto_Filtro is False.
            obj = new ExtGridView.GridView_Atributos();
            obj.Editavel = DevExpress.Utils.DefaultBoolean.True;                    // Torna ou não as células editáveis.
            obj.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;        // Exibe header da coluna em 2 linhas.
            obj.Quebrar_Linha_Row = false;                                          // Exibe row da coluna em 2 linhas.
            obj.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;         // Exibe ou não os combos de filtro dentro da Grid.
            obj.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;  // Exibe ou não a coluna indicador de registro.
            obj.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;   // Exibe ou não as linhas horizontais.
            obj.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;    // Exibe ou não as linhas verticais.
            obj.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;      // Exibe ou não as linhas zebradas.
            obj.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;                  // Exibe ou não o rodapé da grid.
            obj.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;     // Exibe ou não o painel de agrupamento.
            obj.Exibir_Checkbox_Selecao = false;                                    // Exibe ou não a seleção via checkbox.
            obj.Exibir_Foco_Na_Selecao = true;                                      // Exibe ou não o foco na seleção quando DetailView.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Atributos, obj);
            // The four text fields are the ones listed as editable. loatt_id is not among them,
            // and it is the key that the update and delete statements use.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Atributos, new string[] { "loatt_nome",
                                                                                "loatt_especificacao",
                                                                                "loatt_valor_default",
                                                                                "loatt_nome_formula_crystal" });

            // Resets the filter to positive balance before the first refresh.
            Limpar_Filtros();
        }

        /// <summary>
        /// Safe to call repeatedly: later calls skip setup and only set the flag again.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado) Inicializar_Componentes();

            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient comando = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_uscManutencao_Certificados_Lotes_Atualizar_Grid");
            if (radioGroup_Saldo.EditValue.ToString() == "SALDO")
            {
                sp.Adicionar_Parametro("@lote_saldo",           SqlDbType.Decimal,      0);
            }
            else
            {
                sp.Adicionar_Parametro("@lote_saldo",           SqlDbType.Decimal,      -999999);
            }
            comando.Carregar_Stored_Procedure(sp);
            // Only the first table of the result is bound. The connection is closed afterwards,
            // while the DataTable stays as the grid's data source.
            gridControl_Sintetico.DataSource = sp.Retorno_DataSet.Tables[0];
            comando.Fechar();

            Util.Trabalho.Descansar();
        }

        private void Carregar_Atributos()
        {
            // A negative handle means no data row has focus. With the auto filter row enabled,
            // focusing that row gives a negative handle too, and the attribute grid is then
            // cleared.
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                gridControl_Atributos.DataSource = null;
            }
            else
            {
                CALTARIX.ConexaoSqlClient comando = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_uscManutencao_Certificados_Lotes_Carregar_Atributos");

                // The pair prod_pkey and lote_numero identifies a lot's attributes. The add
                // handlers write the same pair into loatt_prod_fkey and loatt_numero.
                sp.Adicionar_Parametro("@loatt_prod_fkey",          SqlDbType.Char,         gridView_Sintetico.GetFocusedRowCellValue("prod_pkey").ToString());
                sp.Adicionar_Parametro("@loatt_numero",             SqlDbType.VarChar,      gridView_Sintetico.GetFocusedRowCellValue("lote_numero").ToString());

                comando.Carregar_Stored_Procedure(sp);
                gridControl_Atributos.DataSource = sp.Retorno_DataSet.Tables[0];
                comando.Fechar();
            }
        }

        private void Gerenciar_Ribbon()
        {
        }

        /// <summary>
        /// Copies the attribute list of the product's certificate model into Lote_Atributos for the
        /// focused lot.
        /// </summary>
        private void BarButtonItem_Adicionar_Modelo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // With no lot focused, nothing is inserted and the attribute grid is just cleared.
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                gridControl_Atributos.DataSource = null;
            }
            else
            {
                Util.Trabalho.Iniciar(true);

                    string lote_prod        = gridView_Sintetico.GetFocusedRowCellValue("prod_pkey").ToString();
                    string lote_numero      = gridView_Sintetico.GetFocusedRowCellValue("lote_numero").ToString();

                    CALTARIX.ConexaoSqlClient comando_Fixos      = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    // Only the first model found (objModelos[0]) is used when a product has
                    // several. If there are none, nothing is inserted and the grid is only
                    // reloaded.
                    List<clsModelo_Certificado> objModelos  = clsModelo_Certificado.Pegar_Modelos_Por_Produto(comando_Fixos, new clsProduto((clsSessao)null) { Pkey = lote_prod });
                    if (objModelos.Count > 0)
                    {
                        // The model is reloaded in full on the same connection so its Atributos
                        // are available. If Carregar returns false, no rows are inserted.
                        clsModelo_Certificado objModelo     = new clsModelo_Certificado(Util.Sessao.Sessao_Atual, comando_Fixos);
                        objModelo.ID                        = objModelos[0].ID;

                        if(objModelo.Carregar())
                        {
                            // Each model attribute becomes one INSERT copying its name, RPT
                            // formula, specification and default value. Nothing checks for rows
                            // already present, so each click appends another full copy.
                            foreach (clsModelo_Certificado_Atributo itemAtributo_Fixos in objModelo.Atributos)
                            {
                                CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();
                                sql.AddNew("Lote_Atributos",                  CALTARIX.SQLEdit.eType.SQLServer);
                                sql.Fd("loatt_prod_fkey",    lote_prod);
                                sql.Fd("loatt_numero",    lote_numero);
                                sql.Fd("loatt_nome",          itemAtributo_Fixos.Nome);
                                sql.Fd("loatt_nome_formula_crystal", itemAtributo_Fixos.Formula_RPT);
                                sql.Fd("loatt_especificacao", itemAtributo_Fixos.Especificacao);
                                sql.Fd("loatt_valor_default",   itemAtributo_Fixos.Valor_Padrao);
                                sql.CreateSQL();
                                comando_Fixos.Executar_Sql(sql.SQL);
                            }
                        }
                    }

                    // Closed after all inserts. Carregar_Atributos then opens a connection of its
                    // own.
                    comando_Fixos.Fechar();
                
                Carregar_Atributos();

                Util.Trabalho.Descansar();
            }
        }

        private void GridView_Atributos_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Key of the edited row, passed through Int64 so the WHERE clause gets plain integer
            // text: an id of 42 yields "WHERE loatt_id = 42".
            string pkey = Convert.ToInt64(gridView_Atributos.GetRowCellValue(e.RowHandle, "loatt_id")).ToString();

            CALTARIX.SQLEdit altera = new CALTARIX.SQLEdit();
            altera.Edit("Lote_Atributos", "WHERE loatt_id = " + pkey, CALTARIX.SQLEdit.eType.SQLServer);
            // Only the edited column is written, with its value trimmed. Typing " pH " into Nome
            // stores "pH".
            altera.Fd(e.Column.FieldName, e.Value.ToString().Trim());
            altera.CreateSQL();
            
            // The grid is not reloaded here, so it keeps showing the value exactly as typed until
            // the next load.
            CALTARIX.ConexaoSqlClient comando = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            comando.Executar_Sql(altera.SQL);
            comando.Fechar();
        }

        private void BarButtonItem_Remover_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Nothing happens, not even the question, unless an attribute row has focus.
            if (gridView_Atributos.FocusedRowHandle < 0) return;

            DialogResult opnResultado = Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024);
            // Only an explicit No cancels. Any other dialog result goes on to delete.
            if (opnResultado == DialogResult.No) return;
            
            // Despite the name, this holds the attribute row's loatt_id, not a product key.
            string lote_prod        = Convert.ToInt64(gridView_Atributos.GetFocusedRowCellValue("loatt_id")).ToString();
            
            string sql = "DELETE FROM Lote_Atributos" +
                         " WHERE loatt_id = " + lote_prod;

            CALTARIX.ConexaoSqlClient comando    = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            comando.Executar_Sql(sql);
            comando.Fechar();

            // Reloads so the deleted row leaves the grid.
            Carregar_Atributos();
        }

        /// <summary>
        /// Inserts one row for the focused lot with the placeholder texts "Nome", "Especificação"
        /// and "Valor" and an empty formula. The user then overwrites them in the grid, where each
        /// edit is saved by GridView_Atributos_CellValueChanged.
        /// </summary>
        private void BarButtonItem_Adicionar_Avulso_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                gridControl_Atributos.DataSource = null;
            }
            else
            {
                Util.Trabalho.Iniciar(true);

                string lote_prod        = gridView_Sintetico.GetFocusedRowCellValue("prod_pkey").ToString();
                string lote_numero      = gridView_Sintetico.GetFocusedRowCellValue("lote_numero").ToString();

                CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();
                sql.AddNew("Lote_Atributos",                  CALTARIX.SQLEdit.eType.SQLServer);
                sql.Fd("loatt_prod_fkey",    lote_prod);
                sql.Fd("loatt_numero",    lote_numero);
                sql.Fd("loatt_nome",          "Nome");
                sql.Fd("loatt_nome_formula_crystal", string.Empty);
                sql.Fd("loatt_especificacao",   "Especificação");
                sql.Fd("loatt_valor_default",   "Valor");
                sql.CreateSQL();
                CALTARIX.ConexaoSqlClient comando    = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                comando.Executar_Sql(sql.SQL);
                comando.Fechar();

                // The new row appears only after this reload, since the insert does not touch the
                // bound DataTable.
                Carregar_Atributos();

                Util.Trabalho.Descansar();
            }
        }
    }
}
