/*
 * Edits the presets that link a full TAG to attribute/value pairs, kept as a header row in
 * Preset_CDI_Mapeamento with pair rows in Preset_CDI_Mapeamento_Pares, and any
 * Preset_CDI_Mapeamento_Ficha_Tecnica rows are deleted along with a header. The form hosts three
 * user controls (preset, attributes and items), and each button calls the preset control's
 * CALTARIX_Executar_Processar with a mode string. That mode comes back through CALTARIX_Processar,
 * whose handler opens myConexao and, for NOVO/ALTERAR, rewrites the header and asks the attributes
 * control for a grid, whose CALTARIX_Gerou_Grade handler writes the pairs under
 * myProximo_PRMAP_ID. The two Carregar_Por_TAG overloads pick single-TAG or multiple-TAG editing
 * and the button panel shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Producao.Codigo_Inteligente;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace BriveVan._Especifico.AZ
{
    public partial class frmCodigo_Inteligente_Preset_Vinculo : XtraForm
    {
        /// <summary>
        /// Null until the first CALTARIX_Processar run; each run replaces it with a new connection,
        /// which the Gerou_Grade handler also uses for its queries and pair inserts.
        /// </summary>
        private ConexaoSqlClient myConexao;
        private uscCodigo_Inteligente_Preset myUscCodigo_Inteligente_Preset = new uscCodigo_Inteligente_Preset();
        private uscCodigo_Inteligente_Atributos myUscCodigo_Inteligente_Atributos = new uscCodigo_Inteligente_Atributos(uscCodigo_Inteligente_Atributos.eModo_Uso.Simplificado);
        private uscCodigo_Inteligente_Itens myUscCodigo_Inteligente_Itens = new uscCodigo_Inteligente_Itens(uscCodigo_Inteligente_Itens.eModo_Uso.Simplificado);
        /// <summary>
        /// Header id the pair rows are written under; set either from MAX+1 or from an existing
        /// header lookup, then read by the Gerou_Grade handler and by the multiple-edit pair loop.
        /// </summary>
        private int myProximo_PRMAP_ID = 0; // Adiciona a variável para armazenar o próximo PRMAP_ID
        /// <summary>
        /// TAG loaded by the single-TAG Carregar_Por_TAG; in ALTERAR mode its mapping is deleted
        /// before the edited one is saved, so a renamed TAG does not leave its old mapping behind.
        /// </summary>
        private string myTAG_Carregada = string.Empty;
        /// <summary>
        /// TAGs processed one by one in multiple-edit mode; holds the caller's list object itself,
        /// not a copy.
        /// </summary>
        private List<string> myTAG_Carregadas = new List<string>();

        /// <summary>
        /// Wires the child controls' events and the buttons; every save button only passes a mode
        /// string, and the real work happens when the preset control raises CALTARIX_Processar.
        /// </summary>
        public frmCodigo_Inteligente_Preset_Vinculo()
        {
            InitializeComponent();

            myUscCodigo_Inteligente_Preset.CALTARIX_Processar += MyCodigo_Inteligente_Preset_CALTARIX_Processar;
            myUscCodigo_Inteligente_Atributos.CALTARIX_Gerou_Grade += MyUscCodigo_Inteligente_Atributos_CALTARIX_Gerou_Grade;

            //==================
            simpleButton_Fechar.Click += (s, e) => Fechar();
            simpleButton_Fechar2.Click += (s, e) => Fechar();

            // Saves as a new preset but leaves the form open, so further presets can be created in
            // the same session.
            simpleButton_Novo_Manter.Click += (s, e) =>
            {
                myUscCodigo_Inteligente_Preset.CALTARIX_Executar_Processar("NOVO");
            };

            simpleButton_Novo.Click += (s, e) =>
            {
                myUscCodigo_Inteligente_Preset.CALTARIX_Executar_Processar("NOVO");

                this.DialogResult = DialogResult.OK;
                this.Close();
            };

            simpleButton_Alterar.Click += (s, e) =>
            {
                myUscCodigo_Inteligente_Preset.CALTARIX_Executar_Processar("ALTERAR");

                this.DialogResult = DialogResult.OK;
                this.Close();
            };

            //==== EDICAO MULTIPLA
            simpleButton_Multiplo_Novo.Click += (s, e) =>
            {
                myUscCodigo_Inteligente_Preset.CALTARIX_Executar_Processar("MULTIPLO_NOVO");

                this.DialogResult = DialogResult.OK;
                this.Close();
            };

            simpleButton_Multiplo_Alterar.Click += (s, e) =>
            {
                myUscCodigo_Inteligente_Preset.CALTARIX_Executar_Processar("MULTIPLO_ALTERAR");

                this.DialogResult = DialogResult.OK;
                this.Close();
            };

            Inicializar_Componentes();
        }

        /// <summary>
        /// Converts the value to text and doubles each single quote so it can be embedded inside a
        /// quoted SQL literal, e.g. a'b becomes a''b; a null value becomes an empty string through
        /// Convert.ToString.
        /// </summary>
        private static string Texto_Sql(object oValor)
        {
            return Convert.ToString(oValor).Replace("'", "''");
        }

        /// <summary>
        /// Shared by both Desistir buttons; closes with Cancel and does not touch the database.
        /// </summary>
        private void Fechar()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// With no mode text this is a search: items matching all the grid's attribute pairs are
        /// added to the items control, and success means at least one was found, while an empty
        /// pair set is a failure. With NOVO or ALTERAR it saves the pairs and always reports
        /// success, even when there are no pairs.
        /// </summary>
        private void MyUscCodigo_Inteligente_Atributos_CALTARIX_Gerou_Grade(object sender, CALTARIX_Gerar_Grade_Retorno_EventArgs e)
        {
            if (e.CALTARIX_Info_Adicional_Livre.IsNullOrWhiteSpace())
            {
                if (e.Atributos_Valores.Count > 0)
                {
                    List<clsCodigo_Inteligente_Item> listaItens = Util_Codigo_Iteligente.Localizar_Itens_Por_Grupo_Atributo(myConexao, e.Atributos_Valores);
                    e.Sucesso = listaItens.Count > 0;

                    foreach (clsCodigo_Inteligente_Item iTem in listaItens)
                    {
                        myUscCodigo_Inteligente_Itens.Adicionar_Item(iTem);
                    }
                }
                else
                {
                    e.Sucesso = false;
                }
            }
            else if (e.CALTARIX_Info_Adicional_Livre == "NOVO" || e.CALTARIX_Info_Adicional_Livre == "ALTERAR")
            {
                // Each pair first deletes any row with the same attribute key under the current
                // header, so a header keeps at most one value per attribute; it runs on myConexao
                // inside the transaction the Processar handler opened.
                foreach (KeyValuePair<string, string> par in e.Atributos_Valores)
                {
                    //====
                    string sDelete_Existente = $"DELETE FROM Preset_CDI_Mapeamento_Pares " +
                                     $"WHERE pcmpr_prmap_id = {myProximo_PRMAP_ID} AND pcmpr_patd_fkey = '{Texto_Sql(par.Key)}'";
                    myConexao.Executar_Sql(sDelete_Existente);

                    SQLEdit sqleditParesPreset = new SQLEdit();
                    sqleditParesPreset.AddNew("Preset_CDI_Mapeamento_Pares", SQLEdit.eType.Insert);
                    sqleditParesPreset.Fd("pcmpr_prmap_id", myProximo_PRMAP_ID, SQLEdit.eSQLEdit_DataType.Numeric);
                    sqleditParesPreset.Fd("pcmpr_patd_fkey", par.Key, SQLEdit.eSQLEdit_DataType.String);
                    sqleditParesPreset.Fd("pcmpr_padv_fkey", par.Value, SQLEdit.eSQLEdit_DataType.String);
                    sqleditParesPreset.Fd("pcmpr_sessa_id", Util.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Numeric);
                    sqleditParesPreset.Fd("pcmpr_data_registro", "GETDATE()", SQLEdit.eSQLEdit_DataType.Raw);
                    sqleditParesPreset.CreateSQL();
                    myConexao.Executar_Sql(sqleditParesPreset.SQL);
                }
                e.Sucesso = true;
            }
        }

        /// <summary>
        /// Runs every mode under the busy indicator, on a fresh connection; the finally block
        /// closes the connection and ends the busy state on every path, including exceptions.
        /// </summary>
        private void MyCodigo_Inteligente_Preset_CALTARIX_Processar(object sender, uscCodigo_Inteligente_Preset_EventArgs e)
        {
            Util.Trabalho.Iniciar(true);

            // Cleared first so a search shows only the items found by this run.
            myUscCodigo_Inteligente_Itens.CALTARIX_Limpar();

            myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {

            if (e.CALTARIX_Info_Adicional_Livre.IsNullOrWhiteSpace()) //Processar
            {
                myUscCodigo_Inteligente_Atributos.Gerar_Grade(string.Empty);
            }
            else if (e.CALTARIX_Info_Adicional_Livre == "NOVO" || e.CALTARIX_Info_Adicional_Livre == "ALTERAR")
            {
                // Deletes, header insert and pair inserts share one transaction, so they are kept
                // or discarded together according to the grid result below.
                myConexao.Transacao_Begin();

                string sSql;

                // Children go before the header because their subqueries find the ids through the
                // header rows; deleting the header first would leave those children unmatched and
                // in place.
                if (e.CALTARIX_Info_Adicional_Livre == "ALTERAR")
                {
                    sSql = $"DELETE FROM Preset_CDI_Mapeamento_Ficha_Tecnica WHERE pqsft_prmap_id IN (SELECT prmap_id FROM Preset_CDI_Mapeamento WHERE prmap_tag_completa = '{Texto_Sql(myTAG_Carregada)}')";
                    myConexao.Executar_Sql(sSql);

                    sSql = $"DELETE FROM Preset_CDI_Mapeamento_Pares WHERE pcmpr_prmap_id IN (SELECT prmap_id FROM Preset_CDI_Mapeamento WHERE prmap_tag_completa = '{Texto_Sql(myTAG_Carregada)}')";
                    myConexao.Executar_Sql(sSql);

                    sSql = $"DELETE FROM Preset_CDI_Mapeamento WHERE prmap_tag_completa = '{Texto_Sql(myTAG_Carregada)}'";
                    myConexao.Executar_Sql(sSql);
                }

                // Also clears any mapping already stored under the target TAG, so the new header
                // replaces it and one TAG does not end up with two headers.
                sSql = $"DELETE FROM Preset_CDI_Mapeamento_Ficha_Tecnica WHERE pqsft_prmap_id IN (SELECT prmap_id FROM Preset_CDI_Mapeamento WHERE prmap_tag_completa = '{Texto_Sql(e.CALTARIX_TAG)}')";
                myConexao.Executar_Sql(sSql);

                sSql = $"DELETE FROM Preset_CDI_Mapeamento_Pares WHERE pcmpr_prmap_id IN (SELECT prmap_id FROM Preset_CDI_Mapeamento WHERE prmap_tag_completa = '{Texto_Sql(e.CALTARIX_TAG)}')";
                myConexao.Executar_Sql(sSql);

                sSql = $"DELETE FROM Preset_CDI_Mapeamento WHERE prmap_tag_completa = '{Texto_Sql(e.CALTARIX_TAG)}'";
                myConexao.Executar_Sql(sSql);

                //===========================
                SQLEdit sqleditPresetMap = new SQLEdit();

                // Next id is the current maximum plus one, e.g. a maximum of 41 gives 42; on an
                // empty table ISNULL turns the missing maximum into 0, giving 1.
                myProximo_PRMAP_ID = Convert.ToInt32(myConexao.Pegar_Campo("SELECT (ISNULL(MAX(prmap_id), 0) + 1) AS PROXIMO FROM Preset_CDI_Mapeamento", null));

                sqleditPresetMap.AddNew("Preset_CDI_Mapeamento", SQLEdit.eType.Insert);
                sqleditPresetMap.Fd("prmap_id", myProximo_PRMAP_ID, SQLEdit.eSQLEdit_DataType.Numeric);
                sqleditPresetMap.Fd("prmap_prcdi_id", 1, SQLEdit.eSQLEdit_DataType.Numeric);
                sqleditPresetMap.Fd("prmap_sessa_id", Util.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Numeric);
                sqleditPresetMap.Fd("prmap_data_alteracao", "GETDATE()", SQLEdit.eSQLEdit_DataType.Raw);
                sqleditPresetMap.Fd("prmap_tag_completa", e.CALTARIX_TAG, SQLEdit.eSQLEdit_DataType.String);

                sqleditPresetMap.CreateSQL();
                myConexao.Executar_Sql(sqleditPresetMap.SQL);

                // The pairs are written by the Gerou_Grade handler under the id just inserted; the
                // whole transaction commits only when Gerar_Grade returns true and is rolled back
                // otherwise.
                if (myUscCodigo_Inteligente_Atributos.Gerar_Grade(string.Empty, true, "NOVO"))
                {
                    myConexao.Transacao_Commit(false);
                }
                else
                {
                    myConexao.Transacao_Rollback();
                }
            }
            //==============
            else if (e.CALTARIX_Info_Adicional_Livre == "MULTIPLO_NOVO" || e.CALTARIX_Info_Adicional_Livre == "MULTIPLO_ALTERAR")
            {
                // Both multiple modes copy each loaded TAG; only MULTIPLO_ALTERAR also removes the
                // original afterwards.
                bool bExcluirOriginal = e.CALTARIX_Info_Adicional_Livre == "MULTIPLO_ALTERAR";
                Processar_Alteracao_Multipla(bExcluirOriginal, e.CALTARIX_TAG);
            }
            }
            finally
            {
                // Undoes a transaction an error left open, then closes the connection.
                myConexao.Fechar_e_Rollback();
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// For each loaded TAG builds a new TAG from the pattern two characters at a time: "00"
        /// keeps the original pair, "**" writes "00", and any other pair replaces it. E.g. original
        /// A1B2C3 with pattern 00**X9 gives A1 + 00 + X9 = A100X9. The loop count comes from the
        /// original's length, so the pattern must be at least that long, and an odd final character
        /// of the original is not copied.
        /// </summary>
        private void Processar_Alteracao_Multipla(bool bExcluir_Anteriores, string sTAG_Parcial)
        {
            Util.Trabalho.Progresso.Iniciar(myTAG_Carregadas.Count, true);

            foreach (string i in myTAG_Carregadas)
            {
                Util.Trabalho.Progresso.Atualizar($"Processando TAG {Util.Trabalho.Progresso.Progresso_Atual +1} de {myTAG_Carregadas.Count}");

                string sTAG_Nova = string.Empty;
                int nCaracter = i.Length / 2;

                for (int x = 0; x < nCaracter; x++)
                {
                    string sTAG_Part = sTAG_Parcial.Substring(x * 2, 2);

                    if (sTAG_Part == "00")
                    {
                        sTAG_Nova += i.Substring(x * 2, 2);
                    }
                    else
                    {
                        if (sTAG_Part == "**") sTAG_Part = "00";
                        sTAG_Nova += sTAG_Part;
                    }
                }

                // One transaction per TAG, committed at the end of the iteration; TAGs already
                // committed stay saved if a later one throws, and the caller's finally rolls back
                // only the open one.
                myConexao.Transacao_Begin();

                string sSql;

                // A changed TAG gets a fresh header: any mapping already under the new TAG is
                // cleared, a header is inserted with MAX+1, and the original's pairs are copied
                // onto it.
                if (sTAG_Nova != i)
                {
                    sSql = $"DELETE FROM Preset_CDI_Mapeamento_Ficha_Tecnica WHERE pqsft_prmap_id IN (SELECT prmap_id FROM Preset_CDI_Mapeamento WHERE prmap_tag_completa = '{Texto_Sql(sTAG_Nova)}')";
                    myConexao.Executar_Sql(sSql);

                    sSql = $"DELETE FROM Preset_CDI_Mapeamento_Pares WHERE pcmpr_prmap_id IN (SELECT prmap_id FROM Preset_CDI_Mapeamento WHERE prmap_tag_completa = '{Texto_Sql(sTAG_Nova)}')";
                    myConexao.Executar_Sql(sSql);

                    sSql = $"DELETE FROM Preset_CDI_Mapeamento WHERE prmap_tag_completa = '{Texto_Sql(sTAG_Nova)}'";
                    myConexao.Executar_Sql(sSql);

                    //===========================
                    SQLEdit sqleditPreset = new SQLEdit();

                    myProximo_PRMAP_ID = Convert.ToInt32(myConexao.Pegar_Campo("SELECT (ISNULL(MAX(prmap_id), 0) + 1) AS PROXIMO FROM Preset_CDI_Mapeamento", null));

                    sqleditPreset.AddNew("Preset_CDI_Mapeamento", SQLEdit.eType.Insert);
                    sqleditPreset.Fd("prmap_id", myProximo_PRMAP_ID, SQLEdit.eSQLEdit_DataType.Numeric);
                    sqleditPreset.Fd("prmap_prcdi_id", 1, SQLEdit.eSQLEdit_DataType.Numeric);
                    sqleditPreset.Fd("prmap_sessa_id", Util.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Numeric);
                    sqleditPreset.Fd("prmap_data_alteracao", "GETDATE()", SQLEdit.eSQLEdit_DataType.Raw);
                    sqleditPreset.Fd("prmap_tag_completa", sTAG_Nova, SQLEdit.eSQLEdit_DataType.String);

                    sqleditPreset.CreateSQL();
                    myConexao.Executar_Sql(sqleditPreset.SQL);

                    //============ CRIAR OS MAPEAMENTOS NOVOS
                    System.Text.StringBuilder insertSqlDetalhesPreset = new System.Text.StringBuilder();
                    // Copies every pair of the original TAG's headers in one INSERT ... SELECT,
                    // stamping them with the new header id and the current session.
                    insertSqlDetalhesPreset.Append("INSERT INTO Preset_CDI_Mapeamento_Pares (pcmpr_prmap_id, pcmpr_patd_fkey, pcmpr_padv_fkey, pcmpr_sessa_id, pcmpr_data_registro) ");
                    insertSqlDetalhesPreset.Append($"SELECT {myProximo_PRMAP_ID}, pcmpr_patd_fkey, pcmpr_padv_fkey, {Util.Sessao.Sessao_Atual.ID}, GETDATE() ");
                    insertSqlDetalhesPreset.Append("FROM Preset_CDI_Mapeamento_Pares ");
                    insertSqlDetalhesPreset.Append($"WHERE pcmpr_prmap_id IN (SELECT prmap_id FROM Preset_CDI_Mapeamento WHERE prmap_tag_completa = '{Texto_Sql(i)}')");

                    myConexao.Executar_Sql(insertSqlDetalhesPreset.ToString());
                }
                else
                {
                    // Unchanged TAG: edits go straight onto the existing header, whose id is
                    // looked up instead of creating a new one.
                    sSql = $"SELECT prmap_id FROM Preset_CDI_Mapeamento WHERE prmap_tag_completa = '{Texto_Sql(i)}'";
                    myProximo_PRMAP_ID = Convert.ToInt32(myConexao.Pegar_Campo(sSql, null));
                }

                // Applies the grid over the copied or existing pairs. Rows with a blank value are
                // skipped and keep their pair, rows with a value replace the pair for that
                // attribute, and a value equal to Guid.Empty deletes the pair without inserting,
                // clearing that attribute.
                foreach (System.Data.DataRow irow in myUscCodigo_Inteligente_Atributos.Dados.Rows)
                {
                    if (!irow["padv_pkey"].ToString().IsNullOrWhiteSpace())
                    {
                        sSql = $"DELETE FROM Preset_CDI_Mapeamento_Pares WHERE pcmpr_prmap_id = {myProximo_PRMAP_ID} AND pcmpr_patd_fkey = '{Texto_Sql(irow["patd_pkey"])}'";
                        myConexao.Executar_Sql(sSql);

                        string sValor = irow["padv_pkey"].ToString();

                        if (sValor != Guid.Empty.ToString())
                        {
                            SQLEdit sqleditParesPreset = new SQLEdit();
                            sqleditParesPreset.AddNew("Preset_CDI_Mapeamento_Pares", SQLEdit.eType.Insert);
                            sqleditParesPreset.Fd("pcmpr_prmap_id", myProximo_PRMAP_ID, SQLEdit.eSQLEdit_DataType.Numeric);
                            sqleditParesPreset.Fd("pcmpr_patd_fkey", irow["patd_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.String);
                            sqleditParesPreset.Fd("pcmpr_padv_fkey", irow["padv_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.String);
                            sqleditParesPreset.Fd("pcmpr_sessa_id", Util.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Numeric);
                            sqleditParesPreset.Fd("pcmpr_data_registro", "GETDATE()", SQLEdit.eSQLEdit_DataType.Raw);
                            sqleditParesPreset.CreateSQL();
                            myConexao.Executar_Sql(sqleditParesPreset.SQL);
                        }
                    }
                }

                // Only a changed TAG can have its original removed; with an unchanged TAG this
                // would delete the header just edited.
                if (sTAG_Nova != i)
                {
                    if (bExcluir_Anteriores)
                    {
                        // Runs after the pair copy above, since that copy reads the original's
                        // rows; children are deleted before the header for the same subquery
                        // reason as in single mode.
                        sSql = $"DELETE FROM Preset_CDI_Mapeamento_Ficha_Tecnica WHERE pqsft_prmap_id IN (SELECT prmap_id FROM Preset_CDI_Mapeamento WHERE prmap_tag_completa = '{Texto_Sql(i)}')";
                        myConexao.Executar_Sql(sSql);

                        sSql = $"DELETE FROM Preset_CDI_Mapeamento_Pares WHERE pcmpr_prmap_id IN (SELECT prmap_id FROM Preset_CDI_Mapeamento WHERE prmap_tag_completa = '{Texto_Sql(i)}')";
                        myConexao.Executar_Sql(sSql);

                        sSql = $"DELETE FROM Preset_CDI_Mapeamento WHERE prmap_tag_completa = '{Texto_Sql(i)}'";
                        myConexao.Executar_Sql(sSql);
                    }
                }

                myConexao.Transacao_Commit(false);

                Util.Trabalho.Progresso.Incrementar();
            }

            Util.Trabalho.Progresso.Descansar();
        }

        /// <summary>
        /// Docks the user controls into the designer's placeholder controls and loads the preset
        /// and attribute controls; Alterar stays disabled until a single TAG is loaded, since
        /// ALTERAR deletes by myTAG_Carregada.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.Icon = System.Drawing.Icon.FromHandle(CALTARIX.Resources.Icones_16.Atmos_1.GetHicon());
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;

            myUscCodigo_Inteligente_Preset.Dock = DockStyle.Fill;
            myUscCodigo_Inteligente_Preset.Carregar();

            myUscCodigo_Inteligente_Atributos.Dock = DockStyle.Fill;
            myUscCodigo_Inteligente_Atributos.Carregar();

            myUscCodigo_Inteligente_Itens.Dock = DockStyle.Fill;
            myUscCodigo_Inteligente_Itens.CALTARIX_Modo_Simplificado = false;

            xtraUserControl_Preset.Controls.Add(myUscCodigo_Inteligente_Preset);
            xtraUserControl_Atributos.Controls.Add(myUscCodigo_Inteligente_Atributos);
            xtraUserControl_Produtos.Controls.Add(myUscCodigo_Inteligente_Itens);

            myUscCodigo_Inteligente_Preset.CALTARIX_Descricao_Botao_Processar = "Procurar Itens";

            simpleButton_Fechar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Fechar);
            simpleButton_Alterar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Editar);
            simpleButton_Novo.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Novo);
            simpleButton_Novo_Manter.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Novo);
            //====
            simpleButton_Multiplo_Alterar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Editar);
            simpleButton_Multiplo_Novo.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Editar);

            simpleButton_Alterar.Enabled = false;
        }

        /// <summary>
        /// Single-TAG mode: fills both controls from the TAG, remembers it for ALTERAR and shows
        /// only the single-selection buttons.
        /// </summary>
        public void Carregar_Por_TAG(string sTAG)
        {
            myUscCodigo_Inteligente_Preset.Carregar_TAG(sTAG);
            myUscCodigo_Inteligente_Atributos.Preencher_Por_Preset_TAG(sTAG);

            simpleButton_Alterar.Enabled = true;
            myTAG_Carregada = sTAG;

            layoutControlItem_Selecao_Multipla.Visibility = LayoutVisibility.Never;
            layoutControlItem_Selecao_Simples.Visibility = LayoutVisibility.Always;
        }

        /// <summary>
        /// Multiple-TAG mode: hides the preset control's process button, reloads both controls with
        /// TAG clearing enabled and shows only the multiple-selection buttons, whose save runs
        /// Processar_Alteracao_Multipla over these TAGs.
        /// </summary>
        public void Carregar_Por_TAG(List<string> TAGs)
        {
            myTAG_Carregadas = TAGs;

            myUscCodigo_Inteligente_Preset.CALTARIX_LayoutControlItem_Botao_Processar.Visibility = LayoutVisibility.Never;
            myUscCodigo_Inteligente_Preset.CALTARIX_Habilitar_TAG_Limpar = true;
            myUscCodigo_Inteligente_Preset.Carregar();

            myUscCodigo_Inteligente_Atributos.CALTARIX_Habilitar_TAG_Limpar = true;
            myUscCodigo_Inteligente_Atributos.Carregar();

            layoutControlItem_Selecao_Multipla.Visibility = LayoutVisibility.Always;
            layoutControlItem_Selecao_Simples.Visibility = LayoutVisibility.Never;
        }
    }
}
