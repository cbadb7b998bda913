/*
 * Shows three on/off stock parameters on checkboxes, loads their stored values from the database
 * when built, and saves each change through UtilParametros.Alterar_CheckEdit. Each checkbox's Tag
 * holds its parameter key; loading reads the keys from the Tags, and each handler passes the
 * changed checkbox as sender. The serial-number and backdated-movement options first ask for a
 * critical confirmation and undo the click if it is refused. The myCarregando flag is shared by
 * loading and undo, so neither one triggers a save.
 */
using System;
using DevExpress.XtraEditors;
using static BriveVan.Util;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXFormularios;


namespace BriveVan._Painel_Controle.Parametros.Estoque
{
    public partial class uscEstoque_Geral : XtraUserControl
    {
        /// <summary>
        /// True while values are being loaded or a refused click is being undone; every handler
        /// returns at once while it is set.
        /// </summary>
        bool myCarregando;
        public uscEstoque_Geral()
        {
            InitializeComponent();
            Inicializar_Componentes();
            // The handlers are attached after Inicializar_Componentes has run, so setting the
            // loaded values does not save anything.
            this.checkEdit_ERP_ESTO_TRAN_MAN_AUDITAR.CheckedChanged += new EventHandler(CheckEdit_CheckedChanged);
            checkEdit_STOCK_LOCK_RETR.CheckedChanged += new EventHandler(CheckEdit_STOCK_LOCK_RETR_CheckedChanged);
            checkEdit_ESTOQUE_MODO_NUM_SERIE.CheckedChanged += new EventHandler(CheckEdit_ESTOQUE_MODO_NUM_SERIE_CheckedChanged);
        }

        void CheckEdit_ESTOQUE_MODO_NUM_SERIE_CheckedChanged(object sender, EventArgs e)
        {
            if (this.myCarregando) { return; }

            string mensagem = checkEdit_ESTOQUE_MODO_NUM_SERIE.Checked
                ? "O estoque passará a funcionar por número de série: inventário, transferência, ajuste de saldo e faturamento tratam cada número de série como um lote. Vale a partir do próximo acesso ao sistema."
                : "O estoque deixará de funcionar por número de série e os lotes voltam a ser tratados pela quantidade. Vale a partir do próximo acesso ao sistema.";

            CALTARIXFormularios objFormularios = new CALTARIXFormularios();
            if (!objFormularios.CALTARIX_Exibir_Confirmacao_Critica("Estoque por Número de Série", mensagem))
            {
                // Flips the checkbox back with the flag raised, so the CheckedChanged this raises
                // returns at once instead of prompting again; nothing is saved.
                this.myCarregando = true;
                checkEdit_ESTOQUE_MODO_NUM_SERIE.Checked = !checkEdit_ESTOQUE_MODO_NUM_SERIE.Checked;
                this.myCarregando = false;
                return;
            }

            // Reached only after the user confirms.
            UtilParametros.Alterar_CheckEdit(sender);
        }

        void CheckEdit_STOCK_LOCK_RETR_CheckedChanged(object sender, EventArgs e)
        {
            if (this.myCarregando) { return; }

            string mensagem = checkEdit_STOCK_LOCK_RETR.Checked
                ? "As movimentações de estoque que respeitam este parâmetro passarão a ocorrer sempre na data e hora atuais, sem escolha de data passada."
                : "As movimentações de estoque poderão voltar a ser lançadas em data passada, o que recalcula o saldo e o custo médio desde aquela data.";

            CALTARIXFormularios objFormularios = new CALTARIXFormularios();
            if (!objFormularios.CALTARIX_Exibir_Confirmacao_Critica("Movimentação Retroativa de Estoque", mensagem))
            {
                this.myCarregando = true;
                checkEdit_STOCK_LOCK_RETR.Checked = !checkEdit_STOCK_LOCK_RETR.Checked;
                this.myCarregando = false;
                return;
            }

            UtilParametros.Alterar_CheckEdit(sender);
        }

        void CheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.myCarregando) { return; }

            UtilParametros.Alterar_CheckEdit(sender);
        }

        void Inicializar_Componentes()
        {
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myCarregando = true;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            // These keys are read back in Carregar and reach Alterar_CheckEdit through the
            // sender's Tag.
            this.checkEdit_ERP_ESTO_TRAN_MAN_AUDITAR.Tag = "ERP_ESTO_TRAN_MAN_AUDITAR";
            this.checkEdit_STOCK_LOCK_RETR.Tag = "STOCK_LOCK_RETR";
            this.checkEdit_ESTOQUE_MODO_NUM_SERIE.Tag = "ESTOQUE_MODO_NUM_SERIE";

            Carregar(objConexao);

            objConexao.Fechar();

            this.myCarregando = false;
        }

        void Carregar(ConexaoSqlClient objConexao)
        {
            // Parsed as an integer: "0" unchecks and any other integer checks (e.g. "2" gives
            // true); non-numeric text makes Convert.ToInt32 throw.
            this.checkEdit_ERP_ESTO_TRAN_MAN_AUDITAR.Checked = Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, this.checkEdit_ERP_ESTO_TRAN_MAN_AUDITAR.Tag.ToString(), "0").Valor));
            // Only the exact text "1", after trimming, checks the box: " 1 " gives true, "2" gives
            // false.
            this.checkEdit_STOCK_LOCK_RETR.Checked = clsParametro.Pegar(objConexao, this.checkEdit_STOCK_LOCK_RETR.Tag.ToString(), "0").Valor.Trim() == "1";
            this.checkEdit_ESTOQUE_MODO_NUM_SERIE.Checked = clsParametro.Pegar(objConexao, this.checkEdit_ESTOQUE_MODO_NUM_SERIE.Tag.ToString(), "0").Valor.Trim() == "1";
        }
    }
}
