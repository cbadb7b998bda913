/*
 * A dialog that assigns a driver and a vehicle to a set of schedule rows whose ids are held in
 * Agendas. Picking a driver looks up a vehicle whose employee key matches and preselects it in the
 * vehicle lookup. Saving asks for confirmation first. For each id, it then builds an UPDATE on
 * Fenvetor_Umov_Agenda that sets the driver key, vehicle key, change time and session id. All of
 * these updates run on one shared connection. An empty selection in either control writes an empty
 * string to its key column.
 */
using CALTARIX;
using BriveVan.Consultas;
using BriveVan.Objetos;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    public partial class frmAlterarMotorista : DevExpress.XtraEditors.XtraForm
    {
        #region Declaracoes  
        /// <summary>
        /// Ids of the schedule rows to update. Only Salvar reads it, so it must be filled before
        /// the save action runs. With an empty list, no UPDATE is issued.
        /// </summary>
        public List<string> Agendas = new List<String>();
        /// <summary>
        /// Only passed to the save confirmation prompt.
        /// </summary>
        public string ID { get; set; }
        #endregion
        #region Construtor  
        public frmAlterarMotorista()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }
        #endregion
        #region Metodos  

        private void Inicializar_Componentes()
        {
            this.uscFiltro_Motorista_Persistencia_Simples1.Controle_Persistencia_Simples.Carregou += Controle_Persistencia_Simples_Carregou;
            // Passes Salvar as the callback for the save action configured by this helper.
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            // This connection exists only to fill the vehicle lookup and is closed right after.
            ConexaoSqlClient Conexao = new ConexaoSqlClient(Logon.String_Conexao);

            caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.CALTARIX_Carregar(Conexao);

            Conexao.Fechar();
        }

        /// <summary>
        /// Runs when the driver control reports it has loaded. With no driver selected, nothing
        /// changes and the current vehicle choice stays.
        /// </summary>
        private void Controle_Persistencia_Simples_Carregou(object sender, EventArgs e)
        {
            if (uscFiltro_Motorista_Persistencia_Simples1.Funcionario != null)
            {
                string IDFuncionario = uscFiltro_Motorista_Persistencia_Simples1.Funcionario.ID;

                ConexaoSqlClient Conexao = new ConexaoSqlClient(Logon.String_Conexao);
                System.Text.StringBuilder Sql = new System.Text.StringBuilder();

                // Single quotes in the id are doubled before it is embedded in the SQL literal, so
                // O'B becomes O''B.
                Sql.Append($"select veic_pkey from Veiculos where veic_empl_fkey ='{IDFuncionario?.Replace("'", "''")}'");

                DataSet dsVeiculos = Conexao.Carregar_DataSet(Sql.ToString());

                // If the driver has several vehicles, only the first returned row is used. With
                // none, the vehicle lookup keeps whatever it already held.
                if (dsVeiculos.Tables[0].Rows.Count > 0)
                {
                    clsVeiculo mVeiculo = new clsVeiculo(Sessao.Sessao_Atual, Conexao);
                    mVeiculo.ID = dsVeiculos.Tables[0].Rows[0]["veic_pkey"].ToString();
                    mVeiculo.Carregar();

                    caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Veiculo = mVeiculo;
                }
                Conexao.Fechar();
            }
        }

        private void Salvar()
        {
            // Answering No returns at once, leaving the form open with nothing written.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(this.ID) == DialogResult.No)
                return;

            CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);           

            foreach (string iD in Agendas)
            {
                try
                {
                    CALTARIX.SQLEdit SQLEditLocal = null;

                    SQLEditLocal = new CALTARIX.SQLEdit();
                    // Limits the update to the row whose auge_id equals this id, with quotes
                    // doubled as in the driver lookup.
                    SQLEditLocal.Edit("Fenvetor_Umov_Agenda", "WHERE auge_id = '" + iD?.Replace("'", "''") + "'", CALTARIX.SQLEdit.eType.Atualizar);

                    if (this.uscFiltro_Motorista_Persistencia_Simples1.Funcionario != null)
                    {
                        SQLEditLocal.Fd("auge_empl_fkey", this.uscFiltro_Motorista_Persistencia_Simples1.Funcionario.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.STRING, 0, false);
                    }
                    else
                    {
                        SQLEditLocal.Fd("auge_empl_fkey", "", CALTARIX.SQLEdit.eSQLEdit_DataType.STRING, 0, false);
                    }

                    if (this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Veiculo != null)
                    {
                        SQLEditLocal.Fd("auge_veic_fkey", this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Veiculo.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.STRING, 0, false);
                    }
                    else
                    {
                        SQLEditLocal.Fd("auge_veic_fkey", "", CALTARIX.SQLEdit.eSQLEdit_DataType.STRING, 0, false);
                    }

                    // Each row is stamped with the current local time and the id of the current
                    // session.
                    SQLEditLocal.Fd("auge_alteracao_data", System.DateTime.Now, CALTARIX.SQLEdit.eSQLEdit_DataType.DATETIME, 0, false);
                    SQLEditLocal.Fd("auge_alteracao_sessa_id", Util.Sessao.Sessao_Atual.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.INT, 0, false);

                    SQLEditLocal.CreateSQL();
                    Conexao.Executar_Sql(SQLEditLocal.SQL);

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception ex)
                {
                    Conexao.Fechar();
                    Util.Erros.Processar_Erro(ex, null);
                }
            }
            Conexao.Fechar();
        }

        /// <summary>
        /// Closes with DialogResult.Cancel, so a caller checking for OK sees that no save happened.
        /// </summary>
        private void Fechar()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
