/*
 * Edits one row of CALTARIX_Restricao_Asalreraa in a dialog. The constructor builds the controls,
 * fills the entity combo from CALTARIX_Restricao_Asalreraa_Entidade, registers the entity combo
 * and name field for validation and sets defaults for the unit combo and both check boxes.
 * Carregar sets ID and fills every field, including creation, change and inactivation details,
 * from one joined query. Salvar, handed to the dialog-adjusting extension with eTP_Conf.Salvar,
 * validates and then inserts while ID is still int.MinValue or updates the row with that ID
 * otherwise, each method opening its own connection and closing it in finally.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;

namespace BriveVan._Painel_Controle.Restricao_Asalreraa
{
    public partial class frmRestricao_Asalreraa : XtraForm
    {
        // Atributos
        public int ID { get; set; } = int.MinValue;

        // Construtores
        public frmRestricao_Asalreraa()
        {
            // InitializeComponent has to run first because Inicializar_Componentes fills,
            // validates and sets the controls it creates.
            InitializeComponent();
            Inicializar_Componentes();
        }

        // Inicializações - Componentes
        private void Inicializar_Componentes()
        {
            // Ajustar dialog.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, Salvar);

            // Carregar entidade.
            ConexaoSqlClient cdb = null;

            // A failure while loading entities goes to caltarixErro and construction carries on,
            // so the form still opens with only the entities added before the failure.
            try
            {
                // The connection is created inside try so a failure here is reported the same way
                // and cdb stays null for the finally check.
                cdb = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Carregar dados.
                DataSet dados_entidade = cdb.Carregar_DataSet("SELECT * FROM CALTARIX_Restricao_Asalreraa_Entidade ORDER BY craen_id");

                // Gerar dados.
                comboBoxEdit_Entidade.Properties.TextEditStyle = TextEditStyles.HideTextEditor;

                // Adicionar entidades.
                comboBoxEdit_Entidade.Properties.BeginUpdate();
                // Each row becomes one item keyed by craen_id as text and captioned "id - name"; a
                // row with craen_id 3 and craen_nome "X" shows "3 - X" under key "3", the key
                // Carregar positions by and Salvar reads back as Chave.
                foreach (DataRow row in dados_entidade.Tables[0].Rows)
                {
                    comboBoxEdit_Entidade.CALTARIX_Adicionar_Item(row["craen_id"].ToString(), $"{row["craen_id"]} - {row["craen_nome"]}");
                }
                comboBoxEdit_Entidade.Properties.EndUpdate();
            }
            catch (Exception ex)
            {
                Componentes.CALTARIXErro.caltarixErro caltarixErro = new Componentes.CALTARIXErro.caltarixErro();
                caltarixErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // Closes only when the connection was created and is still open.
                if ((cdb != null) && (cdb.Estado_Conexao == ConnectionState.Open)) cdb.Fechar();
            }

            // Inicializar caltarixValidação.
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Entidade, string.Empty);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, string.Empty);
            // The parameterless call in Salvar is the one whose result decides whether saving goes
            // ahead.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            // Ajustar combobx que recebe a unidade de medida.
            comboBoxEdit_Alcada_Unidade.Properties.TextEditStyle = TextEditStyles.HideTextEditor;

            // The empty key means no unit; selecting it below makes a new record start without
            // one, matching the empty string Salvar writes when nothing is picked.
            comboBoxEdit_Alcada_Unidade.CALTARIX_Adicionar_Item("", "(sem unidade)");
            comboBoxEdit_Alcada_Unidade.CALTARIX_Adicionar_Item("%", "% (percentual)");
            comboBoxEdit_Alcada_Unidade.CALTARIX_Adicionar_Item("R$", "R$ (valor em reais)");

            comboBoxEdit_Alcada_Unidade.CALTARIX_Posicionar_Item("");
            // Defaults for a new record, alçada control off and self-release on; Carregar
            // overwrites both from the row.
            checkEdit_Controlar_Alcada.Checked = false;
            checkEdit_Permitir_Autoliberacao.Checked = true;
        }

        // Carregar
        public void Carregar(int iCpdra_id)
        {
            // ID is set before the query, so even when no row matches, a later Salvar takes the
            // update path for this ID instead of inserting.
            ID = iCpdra_id;

            // A parir do ID selecionado, carregar os demais dados.
            ConexaoSqlClient cdb = null;

            try
            {
                cdb                     = new ConexaoSqlClient(Util.Logon.String_Conexao);

                StringBuilder consultar = new StringBuilder();

                consultar.AppendLine("SELECT");
                consultar.AppendLine("    CALTARIX_Restricao_Asalreraa.*,");
                consultar.AppendLine("    Criacao_Cuse.cuse_pkey AS Criacao_cuse_pkey,");
                consultar.AppendLine("    Criacao_Cuse.cuse_desc AS Criacao_cuse_desc,");
                consultar.AppendLine("    Alteracao_Cuse.cuse_pkey AS Alteracao_cuse_pkey,");
                consultar.AppendLine("    Alteracao_Cuse.cuse_desc AS Alteracao_cuse_desc,");
                consultar.AppendLine("    Inativacao_Cuse.cuse_pkey AS Inativacao_cuse_pkey,");
                consultar.AppendLine("    Inativacao_Cuse.cuse_desc AS Inativacao_cuse_desc");
                consultar.AppendLine("FROM CALTARIX_Restricao_Asalreraa");
                // Creation and change joins are INNER, so a row comes back only when both sessions
                // resolve to users; the inactivation joins are LEFT, so their columns can be
                // DBNull.
                consultar.AppendLine("INNER JOIN CALTARIX_Sessao AS Criacao_Sessa ON cpdra_criacao_sessa_id = Criacao_Sessa.sessa_id");
                consultar.AppendLine("INNER JOIN CALTARIX_User AS Criacao_Cuse ON Criacao_Sessa.sessa_cuse_fkey = Criacao_Cuse.cuse_pkey");
                consultar.AppendLine("INNER JOIN CALTARIX_Sessao AS Alteracao_Sessa ON cpdra_alteracao_sessa_id = Alteracao_Sessa.sessa_id");
                consultar.AppendLine("INNER JOIN CALTARIX_User AS Alteracao_Cuse ON Alteracao_Sessa.sessa_cuse_fkey = Alteracao_Cuse.cuse_pkey");
                consultar.AppendLine("LEFT JOIN CALTARIX_Sessao AS Inativacao_Sessa ON cpdra_alteracao_sessa_id = Inativacao_Sessa.sessa_id");
                consultar.AppendLine("LEFT JOIN CALTARIX_User AS Inativacao_Cuse ON Inativacao_Sessa.sessa_cuse_fkey = Inativacao_Cuse.cuse_pkey");
                consultar.AppendLine($"WHERE cpdra_id = {ID}");

                DataSet dados = cdb.Carregar_DataSet(consultar.ToString());

                // With no matching row the fields keep their construction defaults and no error is
                // shown.
                if (dados.Tables[0].Rows.Count > 0)
                {
                    DataRow row = dados.Tables[0].Rows[0];

                    // Pegar.
                    textEdit_ID.Text        = row["cpdra_id"].ToString();
                    textEdit_Nome.Text      = row["cpdra_nome"].ToString();
                    memoEdit_Observacoes.Text = row["cpdra_memo"].ToString();

                    // Positions by the entity key text, which must match the craen_id keys added
                    // in Inicializar_Componentes.
                    comboBoxEdit_Entidade.CALTARIX_Posicionar_Item(row["cpdra_craen_id"].ToString());

                    checkEdit_Permitir_Autoliberacao.Checked = Convert.ToBoolean(row["cpdra_permitir_autoliberacao"]);
                    checkEdit_Controlar_Alcada.Checked = Convert.ToBoolean(row["cpdra_controlar_alcada"]);
                    // Trimmed so trailing spaces in the stored value still match the keys "", "%"
                    // and "R$".
                    comboBoxEdit_Alcada_Unidade.CALTARIX_Posicionar_Item(row["cpdra_alcada_unidade"].ToString().Trim());

                    caltarixSessaoDetalhe_Criacao.CALTARIX_Data = Convert.ToDateTime(row["cpdra_data_criacao"]);
                    // The user object gets only ID and Nome, both taken from the joined columns.
                    caltarixSessaoDetalhe_Criacao.CALTARIX_Sessao = new Objetos.clsSessao(new Objetos.clsUsuario(cdb) { ID = row["Criacao_cuse_pkey"].ToString(), Nome = row["Criacao_cuse_desc"].ToString() });

                    caltarixSessaoDetalhe_Alteracao.CALTARIX_Data = Convert.ToDateTime(row["cpdra_data_alteracao"]);
                    caltarixSessaoDetalhe_Alteracao.CALTARIX_Sessao = new Objetos.clsSessao(new Objetos.clsUsuario(cdb) { ID = row["Alteracao_cuse_pkey"].ToString(), Nome = row["Alteracao_cuse_desc"].ToString() });

                    // Inactivation detail is filled only when both the user key and the
                    // inactivation date are non-null; otherwise the control keeps its designer
                    // values of DateTime ticks 0 and a null session.
                    if (!row["Inativacao_cuse_pkey"].Equals(DBNull.Value) && !row["cpdra_data_inativacao"].Equals(DBNull.Value))
                    {
                        caltarixSessaoDetalhe_Inativacao.CALTARIX_Data = Convert.ToDateTime(row["cpdra_data_inativacao"]);
                        caltarixSessaoDetalhe_Inativacao.CALTARIX_Sessao = new Objetos.clsSessao(new Objetos.clsUsuario(cdb) { ID = row["Inativacao_cuse_pkey"].ToString(), Nome = row["Inativacao_cuse_desc"].ToString() });
                    }

                    // Re-executar caltarixValidacao
                    caltarixValidacao.CALTARIX_Executar_Validacao(false);
                }
            }
            catch (Exception ex)
            {
                Componentes.CALTARIXErro.caltarixErro caltarixErro = new Componentes.CALTARIXErro.caltarixErro();
                caltarixErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if ((cdb != null) && (cdb.Estado_Conexao == ConnectionState.Open)) cdb.Fechar();
            }
        }

        // Salvar
        public void Salvar()
        {
            // Validar.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            // Salvar
            ConexaoSqlClient cdb = null;

            try
            {
                // Conexão.
                cdb = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Novo ou alterar?
                SQLEdit sql_edit = new SQLEdit();

                // int.MinValue is the property's initial value, meaning Carregar was never called;
                // only this branch writes the creation session and date, so updates leave them
                // untouched.
                if (ID == int.MinValue)
                {
                    // Novo.
                    sql_edit.AddNew("CALTARIX_Restricao_Asalreraa", SQLEdit.eType.SQLServer);
                    sql_edit.Fd("cpdra_criacao_sessa_id", Util.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Int, 0, false);
                    sql_edit.Fd("cpdra_data_criacao", "GETDATE()", SQLEdit.eSQLEdit_DataType.DateTime, 0, false);
                }
                else
                {
                    // Update.
                    sql_edit.Edit("CALTARIX_Restricao_Asalreraa", $"WHERE cpdra_id = {ID}", SQLEdit.eType.SQLServer);
                }

                // Preencher campos.
                sql_edit.Fd("cpdra_craen_id", comboBoxEdit_Entidade.CALTARIX_Pegar_Item().Chave, SQLEdit.eSQLEdit_DataType.Int, 0, false);
                // Name and memo are trimmed before saving, so surrounding spaces are never stored.
                sql_edit.Fd("cpdra_nome", textEdit_Nome.Text.Trim());
                sql_edit.Fd("cpdra_memo", memoEdit_Observacoes.Text.Trim());
                sql_edit.Fd("cpdra_permitir_autoliberacao", checkEdit_Permitir_Autoliberacao.Checked, SQLEdit.eSQLEdit_DataType.Bool, 0, false);
                sql_edit.Fd("cpdra_controlar_alcada", checkEdit_Controlar_Alcada.Checked, SQLEdit.eSQLEdit_DataType.Bool, 0, false);
                // When no unit item is selected the null result is replaced by an empty string,
                // the same value stored for "(sem unidade)".
                sql_edit.Fd("cpdra_alcada_unidade", comboBoxEdit_Alcada_Unidade.CALTARIX_Pegar_Item() == null ? string.Empty : comboBoxEdit_Alcada_Unidade.CALTARIX_Pegar_Item().Chave);

                // Alteração.
                sql_edit.Fd("cpdra_alteracao_sessa_id", Util.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Int, 0, false);
                // Change session and date are written on both insert and update.
                sql_edit.Fd("cpdra_data_alteracao", "GETDATE()", SQLEdit.eSQLEdit_DataType.DateTime, 0, false);

                // Criar sql_edit
                sql_edit.CreateSQL();

                // Executar SQL.
                cdb.Executar_Sql(sql_edit.SQL.ToString());

                // Fechar.
                Close();
                // Reached only when Executar_Sql did not throw; an exception skips Close and
                // leaves the form open with its data.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Save errors go to Util.Erros.Processar_Erro, while the constructor and Carregar
                // use caltarixErro.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Same closing rule as in the other methods: only a created, still-open connection
                // is closed.
                if ((cdb != null) && (cdb.Estado_Conexao == ConnectionState.Open)) cdb.Fechar();
            }
        }
    }
}
